/*
 * Mirrors component settings held on a remote server: each getter returns a locally cached field,
 * and each setter writes the new value to the server before it updates that cache. Every setter
 * follows one path: return if the value is unchanged, open a TransactionScope on SessionInstance,
 * take LockObject, then loop up to SessionInstance.MaxNumberOfRetryAttempts times. Each pass
 * either probes the service through ReliableChannelHelper.ForceCheckAlive or calls the channel,
 * hands the old value to RollbackManager, stores the new one and sets IsServiceAlive.
 * Communication and socket errors go to ReliableChannelHelper with the shared loop counter; any
 * other exception is logged and rethrown, which skips Commit.
 */
using System;
using System.Net.Sockets;
using System.ServiceModel;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Linq;
using System.Security.Principal;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.EventArgs;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Support;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Context;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.AS.OIB.UserManagement.Extensions;
using Cyretix.As.Oib.Common.Utilities;
using Newtonsoft.Json;
using SerializationHelpers = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Utilities.SerializationHelpers;
using EqualityHelpers = Cyretix.As.Oib.Common.Proxy.Utilities.EqualityHelpers;
using ConvertHelpers = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Utilities.ConvertHelpers;
using HashCodeHelpers = Cyretix.As.Oib.Common.Proxy.Utilities.HashCodeHelpers;
using Cyretix.As.Oib.SiplacePro.Proxy.BusinessImpl;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.IdentityHandling.ReferenceTypes;
using System.ComponentModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using System.Security.Principal;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class Component : ServerObjectBase, IDeserializationCallback, IRestrictionObjectBase
    {

        #region Own Members

        #region Public Properties

        #region ValidationMode

        /// <summary>
        /// Related to traceability, this flag turns on/off validation of component barcodes.  Prior to 1.3, users would need to delete the barcodes to prevent checking them.  Now, the flag enables you to define the barcode data and turn on the validation separately.
        /// </summary>
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ValidationMode.None)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation(@"Related to traceability, this flag turns on/off validation of component barcodes.  Prior to 1.3, users would need to delete the barcodes to prevent checking them.  Now, the flag enables you to define the barcode data and turn on the validation separately.")]
        public ValidationMode ValidationMode
        {
            // Returns the cached field with no server call and without taking LockObject; the
            // field changes only after the channel call in the setter below has returned.
            get { return _fieldValidationMode; }
            // The order is server first, cache second, so a channel call that throws leaves the
            // cached value as it was and the getter keeps returning the last value this object
            // sent successfully.
            set
            {
                // The context scope wraps the whole setter, so it is disposed on every exit,
                // including the early return for an unchanged value and any rethrown exception.
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.ValidationMode ValidationMode"))
                {
                    // value type comparer (unfortunately no nullable or inheritance comparer exists)
                    if (_fieldValidationMode.Equals(value)) return;
                    // in case managed attribute is set to true we are running in a transaction
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        // The lock is taken inside the transaction scope and held for every retry
                        // attempt, so another thread locking the same LockObject waits until this
                        // write has either gone through or failed.
                        lock (LockObject)
                        {
                            // Worked example: with MaxNumberOfRetryAttempts of 3 and the service
                            // flagged dead, pass 0 only probes through ForceCheckAlive and pass 1
                            // attempts the write, unless a helper has moved counter. If no pass
                            // reaches the break, the loop ends without a write.
                            for (int counter = 0; counter < SessionInstance.MaxNumberOfRetryAttempts; counter++)
                            {
                                // One pass either probes or writes, never both; the write branch
                                // is the only place that leaves the loop through break.
                                try
                                {
                                    // check service status if not initializing
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // The counter goes in by reference so the helper can
                                        // change how many passes remain; the for statement still
                                        // adds one after this pass.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref counter);
                                    }
                                    else
                                    {
                                        // The enum goes over the channel as its underlying Int32,
                                        // so a member whose underlying value is 2 is sent as 2;
                                        // OID_Long selects the server object this proxy mirrors.
                                        GetChannel().set_ValidationMode_Int_Long(OID_Long, (Int32)value);
                                        // RollbackManager receives the field before it is
                                        // overwritten, tagged with the property id and this
                                        // object, and only after the server call has returned
                                        // without an exception.
                                        RollbackManager.Set(_fieldValidationMode,
                                            PropertyId.Component_ValidationMode, this);
                                        // Enum to int conversion
                                        _fieldValidationMode = value;
                                        // Flagging the service as alive lets the next setter in
                                        // this session skip the probe branch and write straight
                                        // away.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    // A CommunicationException does not leave the loop by itself;
                                    // whether another pass runs depends on the counter value the
                                    // helper leaves behind or on the helper throwing.
                                    ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    // Socket failures take the same route as communication
                                    // failures, so both draw on the same attempt budget.
                                    ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Every other exception type is not retried: it is logged with
                                    // the property name and passed on.
                                    Common.Proxy.Logging.Logger.DoLog("Component:ProxyBizTypes.ValidationMode ValidationMode: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    // The bare throw keeps the original stack trace and unwinds
                                    // through the lock and the using blocks, so Commit below is
                                    // not reached for this failure.
                                    throw;
                                }
                            }
                        }
                        // Commit is reached once the retry loop ends without an escaping
                        // exception; when an exception leaves the loop, the scope is disposed
                        // without this call.
                        transactionScope.Commit();
                    }
                }
            }
        }

        #endregion

        #region RejectFeeder

        /// <summary>
        /// Enables IComponent and IComponentShape to work with a reject feeder.  Reject feeders function as a storage area for components that fail vision system inspections  can be transferred for safe keeping, as a opposed to the reject bin, where the components may be damaged.  Once a component is moved to a reject feeder, users can collect them and return them to the manufacturer.  You cannot pick up components from a reject feeder. Default: false
        /// </summary>
        [DefaultValue(false)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation(@"Enables IComponent and IComponentShape to work with a reject feeder.  Reject feeders function as a storage area for components that fail vision system inspections  can be transferred for safe keeping, as a opposed to the reject bin, where the components may be damaged.  Once a component is moved to a reject feeder, users can collect them and return them to the manufacturer.  You cannot pick up components from a reject feeder. Default: false")]
        public bool RejectFeeder
        {
            // Cached flag; reading it never contacts the server.
            get { return _fieldRejectFeeder; }
            set
            {
                // Same write path as ValidationMode, except that the bool is sent to the server as
                // it is, with no conversion.
                using (new Log4NetRuntimeContextScope("set_bool RejectFeeder"))
                {
                    // value type comparer (unfortunately no nullable or inheritance comparer exists)
                    if (_fieldRejectFeeder.Equals(value)) return;
                    // in case managed attribute is set to true we are running in a transaction
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        // Holding the lock across the whole retry loop keeps the channel call, the
                        // rollback record and the field update of one write from interleaving with
                        // another write under the same lock.
                        lock (LockObject)
                        {
                            // The attempt limit comes from SessionInstance and is re-read at every
                            // check, so it is a session-wide setting shared by all these setters.
                            for (int counter = 0; counter < SessionInstance.MaxNumberOfRetryAttempts; counter++)
                            {
                                try
                                {
                                    // check service status if not initializing
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // While the service is flagged dead and the session is not
                                        // initializing, this pass writes nothing; it only lets the
                                        // helper probe the service and adjust the counter.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref counter);
                                    }
                                    else
                                    {
                                        // The server is updated before RollbackManager and the
                                        // field, so an exception thrown here leaves no rollback
                                        // entry and no local change for this pass.
                                        GetChannel().set_RejectFeeder_Long(OID_Long, value);
                                        RollbackManager.Set(_fieldRejectFeeder,
                                            PropertyId.Component_RejectFeeder, this);
                                        _fieldRejectFeeder = value;
                                        SessionInstance.IsServiceAlive = true;
                                        // Leaving through break is what stops the value being sent
                                        // a second time on the next pass.
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    // The helper decides through the shared counter whether a
                                    // later pass may retry the write.
                                    ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // The log text names the property, so failures from these
                                    // near-identical setters can be told apart in the log.
                                    Common.Proxy.Logging.Logger.DoLog("Component:bool RejectFeeder: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Commit runs after the lock has been released and outside the retry loop,
                        // once for each call that gets past the loop.
                        transactionScope.Commit();
                    }
                }
            }
        }

        #endregion

        #region DippingActive

        /// <summary>
        /// Flag that enables dipping for a Component
        /// </summary>
        [DefaultValue(false)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation(@"Flag that enables dipping for a Component")]
        public bool DippingActive
        {
            // Returns the cached flag without locking.
            get { return _fieldDippingActive; }
            set
            {
                // Because of the early return below, assigning the current value costs no
                // transaction, lock or server call; assigning false to a flag that is already
                // false does nothing.
                using (new Log4NetRuntimeContextScope("set_bool DippingActive"))
                {
                    // value type comparer (unfortunately no nullable or inheritance comparer exists)
                    if (_fieldDippingActive.Equals(value)) return;
                    // in case managed attribute is set to true we are running in a transaction
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        lock (LockObject)
                        {
                            // counter starts at 0 and the write may happen on any pass; both the
                            // probe branch and the catch blocks hand counter to helpers that may
                            // move it.
                            for (int counter = 0; counter < SessionInstance.MaxNumberOfRetryAttempts; counter++)
                            {
                                try
                                {
                                    // check service status if not initializing
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // During session initialization this probe is skipped and
                                        // the write is attempted even while the service is flagged
                                        // dead.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref counter);
                                    }
                                    else
                                    {
                                        // The channel method is keyed by OID_Long, so the write
                                        // targets the server object this proxy stands for.
                                        GetChannel().set_DippingActive_Long(OID_Long, value);
                                        RollbackManager.Set(_fieldDippingActive,
                                            PropertyId.Component_DippingActive, this);
                                        // The cache is updated only after the server accepted the
                                        // call and the rollback entry exists.
                                        _fieldDippingActive = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    // Retry handling for transport failures; the counter is shared
                                    // with the loop by reference.
                                    ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Common.Proxy.Logging.Logger.DoLog("Component:bool DippingActive: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    // Rethrowing exits the loop at once; later passes are not
                                    // tried for this kind of error.
                                    throw;
                                }
                            }
                        }
                        // Reached once the loop ends with no exception escaping it.
                        transactionScope.Commit();
                    }
                }
            }
        }

        #endregion

        #region NumberOfRepicks

        /// <summary>
        /// No of repicks
        /// </summary>
        [RangeValue(1, 255)]
        [DefaultValue(3)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation(@"No of repicks")]
        public int NumberOfRepicks
        {
            // Returns the cached count.
            get { return _fieldNumberOfRepicks; }
            set
            {
                // The value is forwarded to the server as given; the range 1 to 255 and the
                // default of 3 are only declared as attributes on the property, and this setter
                // does not compare against them.
                using (new Log4NetRuntimeContextScope("set_int NumberOfRepicks"))
                {
                    // value type comparer (unfortunately no nullable or inheritance comparer exists)
                    if (_fieldNumberOfRepicks.Equals(value)) return;
                    // in case managed attribute is set to true we are running in a transaction
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        // The lock covers the retries as well, so one slow or failing write holds
                        // back other writes on the same lock until it finishes.
                        lock (LockObject)
                        {
                            for (int counter = 0; counter < SessionInstance.MaxNumberOfRetryAttempts; counter++)
                            {
                                try
                                {
                                    // check service status if not initializing
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref counter);
                                    }
                                    else
                                    {
                                        // Worked example: changing the count from 3 to 5 sends 5
                                        // for this OID_Long, hands 3 to RollbackManager, then
                                        // caches 5.
                                        GetChannel().set_NumberOfRepicks_Long(OID_Long, value);
                                        RollbackManager.Set(_fieldNumberOfRepicks,
                                            PropertyId.Component_NumberOfRepicks, this);
                                        _fieldNumberOfRepicks = value;
                                        SessionInstance.IsServiceAlive = true;
                                        // break is the normal exit after a write; without it the
                                        // loop would send the same value again on the next pass.
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    // Socket errors are retried exactly like communication errors.
                                    ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Common.Proxy.Logging.Logger.DoLog("Component:int NumberOfRepicks: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    // Rethrowing skips Commit below; the transaction scope is
                                    // still disposed by its using block.
                                    throw;
                                }
                            }
                        }
                        // Commit follows the lock block, after the lock has been released.
                        transactionScope.Commit();
                    }
                }
            }
        }

        #endregion

        #region DefaultReserveType

        /// <summary>
        /// Reference to the default ReserveType for this Component.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue(null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        [Documentation(@"Reference to the default ReserveType for this Component.")]
        public IReserveType DefaultReserveType
        {
            // Returns the cached reference, which may be null; no server lookup is made.
            get { return _fieldDefaultReserveType; }
            // The early return needs a non-null current reference, so with the field null even
            // assigning null runs the full transaction and server call.
            // ValidateObjectSessionInstances runs before the transaction opens, so if it throws,
            // neither the server nor the cache has been touched.
            set
            {
                // Besides the server write, this setter keeps the parent and child link between
                // this component and the referenced reserve type, and after committing it runs
                // OnBusinessRuleCheckSetDefaultReserveType.
                using (new Log4NetRuntimeContextScope("set_ProxyBizi.IReserveType DefaultReserveType"))
                {
                    // comparison reference type
                    if (_fieldDefaultReserveType != null &&
                        _fieldDefaultReserveType.Equals(value)) return;
                    // valid value type
                    ValidateObjectSessionInstances(value);
                    // in case managed attribute is set to true we are running in a transaction
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        // Everything from detaching the old reference to adopting the new one
                        // happens under the lock, so other writers under the same lock never see a
                        // half-updated link.
                        lock (LockObject)
                        {
                            for (int counter = 0; counter < SessionInstance.MaxNumberOfRetryAttempts; counter++)
                            {
                                try
                                {
                                    // check service status if not initializing
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // No link changes happen on a probe pass; the old
                                        // reference is detached only in the write branch.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref counter);
                                    }
                                    else
                                    {
                                        // remove parent child relation to old value if not equal
                                        if (_fieldDefaultReserveType != null && !ReferenceEquals(_fieldDefaultReserveType,
                                                value))
                                        {
                                            ((ObjectBase)_fieldDefaultReserveType).RemoveFromSubObjectCacheAndSetParentNull();
                                        }
                                        // Just above, the old reference has been removed from the
                                        // sub-object cache and unparented when it differs by
                                        // reference from the new one. A non-null value is then
                                        // sent by its OID_Long and adopted as a child; null is
                                        // sent as a null id and only clears the field.
                                        if (value != null)
                                        {
                                            // Set value on server instance
                                            GetChannel().set_DefaultReserveType_Long(OID_Long, value.OID_Long);
                                            // The old reference goes to RollbackManager before the
                                            // field is replaced, in the same order the primitive
                                            // setters use.
                                            RollbackManager.Set(_fieldDefaultReserveType,
                                                PropertyId.Component_DefaultReserveTypeRef, this);
                                            // SetParent and AddToServerObjectSubObjectCache below
                                            // are both called through the field, so they act on
                                            // the reference just stored.
                                            _fieldDefaultReserveType = value;
                                            // Update parent/child relation
                                            ((ObjectBase)_fieldDefaultReserveType).SetParent(this, false, true);

                                            ((ObjectBase)_fieldDefaultReserveType).AddToServerObjectSubObjectCache(this);
                                        }
                                        else
                                        {
                                            // Set value on server instance
                                            GetChannel().set_DefaultReserveType_Long(OID_Long, null);
                                            // When clearing, the old reference is still handed to
                                            // RollbackManager, the same as when replacing.
                                            RollbackManager.Set(_fieldDefaultReserveType,
                                                PropertyId.Component_DefaultReserveTypeRef, this);
                                            // No parent or cache calls follow a null assignment;
                                            // the detach step above has already handled the old
                                            // reference.
                                            _fieldDefaultReserveType = null;
                                        }
                                        // Reached by both branches, so a successful null
                                        // assignment also marks the service alive.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    // A transport failure here can strike after the old reference
                                    // has already been detached; the next pass runs the write
                                    // branch again from the start.
                                    ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    // Socket failures share the retry budget with communication
                                    // failures.
                                    ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Non-transport failures, including any thrown by the parent
                                    // or cache calls, are logged and rethrown.
                                    Common.Proxy.Logging.Logger.DoLog("Component:ProxyBizi.IReserveType DefaultReserveType: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // The business rule check follows this line, outside the transaction
                        // scope, and runs only for a call that got past the early return with no
                        // exception escaping.
                        transactionScope.Commit();
                    }
                    // invoke rule check method on server
                    OnBusinessRuleCheckSetDefaultReserveType();
                }
            }
        }

        #endregion
        
        #region Comments

        /// <summary>
        /// Collection of Comments.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int,
            PropertyId.CommentCollection_Token1)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String,
            PropertyId.CommentCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        [Documentation(@"Collection of Comments.")]
        public DictionaryProxy<int, string> Comments
        {
            // Read-only property: callers change entries through the returned DictionaryProxy and
            // cannot replace it. Its CollectionType attributes map the int part and the string
            // part to CommentCollection_Token1 and CommentCollection_Token2.
            get { return _fieldComments; }
        }

        #endregion

        #region Pitch

        /// <summary>
        /// Global Pitch value of the component. (spacing between successive components).  This value overwrites the pitch entries in the ComponentShape (in case it's not zero). It get?s itself overwritten by the pitch values entered in the feeder offset for each assigned feeder (in case there is a value higher that zero)In general: values of the component always overwrite values of the component shape.
        /// </summary>
        [RangeValue(0, 999)]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation(@"Global Pitch value of the component. (spacing between successive components).  This value overwrites the pitch entries in the ComponentShape (in case it's not zero). It get?s itself overwritten by the pitch values entered in the feeder offset for each assigned feeder (in case there is a value higher that zero)In general: values of the component always overwrite values of the component shape.")]
        public int Pitch
        {
            // Returns the cached pitch; no server round trip.
            get { return _fieldPitch; }
            set
            {
                // Same path as the other int settings; the value is sent as given, with no check
                // against the declared range of 0 to 999.
                using (new Log4NetRuntimeContextScope("set_int Pitch"))
                {
                    // value type comparer (unfortunately no nullable or inheritance comparer exists)
                    if (_fieldPitch.Equals(value)) return;
                    // in case managed attribute is set to true we are running in a transaction
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        // The lock is taken only after the early-return check, so unchanged values
                        // never wait for it.
                        lock (LockObject)
                        {
                            for (int counter = 0; counter < SessionInstance.MaxNumberOfRetryAttempts; counter++)
                            {
                                try
                                {
                                    // check service status if not initializing
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref counter);
                                    }
                                    else
                                    {
                                        // Worked example: changing Pitch from 0 to 5 sends 5 for
                                        // this OID_Long, hands 0 to RollbackManager, then caches
                                        // 5; setting 5 again returns at the Equals check.
                                        GetChannel().set_Pitch_Long(OID_Long, value);
                                        RollbackManager.Set(_fieldPitch,
                                            PropertyId.Component_Pitch, this);
                                        _fieldPitch = value;
                                        SessionInstance.IsServiceAlive = true;
                                        // Leaves the loop after the first write that did not
                                        // throw.
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    // Transport failures are retried under the counter rules of
                                    // ReliableChannelHelper.
                                    ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Common.Proxy.Logging.Logger.DoLog("Component:int Pitch: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    // Rethrow after logging; the cached pitch keeps its old value
                                    // when the failure happened before the field assignment.
                                    throw;
                                }
                            }
                        }
                        // Committed once the retry loop is done with no exception escaping.
                        transactionScope.Commit();
                    }
                }
            }
        }

        #endregion

        #region ComponentType

        /// <summary>
        /// Defines possible types components according its functional usage.This can cause that special placement process technologies have to be used.
        /// </summary>
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ComponentType.Undefined)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation(@"Defines possible types components according its functional usage.This can cause that special placement process technologies have to be used.")]
        public ComponentType ComponentType
        {
            // Returns the cached enum value.
            get { return _fieldComponentType; }
            set
            {
                // The enum is compared with Equals on the enum type, then sent through the channel
                // as its underlying Int32.
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.ComponentType ComponentType"))
                {
                    // value type comparer (unfortunately no nullable or inheritance comparer exists)
                    if (_fieldComponentType.Equals(value)) return;
                    // in case managed attribute is set to true we are running in a transaction
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        lock (LockObject)
                        {
                            for (int counter = 0; counter < SessionInstance.MaxNumberOfRetryAttempts; counter++)
                            {
                                try
                                {
                                    // check service status if not initializing
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // A probe pass uses up an attempt without writing, which
                                        // leaves fewer attempts for the write itself.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref counter);
                                    }
                                    else
                                    {
                                        // Sent as the underlying Int32 just like ValidationMode,
                                        // while the cached field keeps the enum type, so a reader
                                        // sees the enum member and the server receives its number.
                                        GetChannel().set_ComponentType_Int_Long(OID_Long, (Int32) value);
                                        RollbackManager.Set(_fieldComponentType,
                                            PropertyId.Component_ComponentType, this);
                                        // Enum to int conversion
                                        _fieldComponentType = value;
                                        SessionInstance.IsServiceAlive = true;
                                        // The write happened, so no further pass runs.
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    // Handled with the loop counter by reference, as in the other
                                    // setters.
                                    ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Common.Proxy.Logging.Logger.DoLog("Component:ProxyBizTypes.ComponentType ComponentType: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    // Rethrown unchanged after logging.
                                    throw;
                                }
                            }
                        }
                        // Commit follows the release of the lock.
                        transactionScope.Commit();
                    }
                }
            }
        }

        #endregion

        #region ShortageTracking

        /// <summary>
        /// Selects a component for shortage tracking.
        /// </summary>
        [DefaultValue(false)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation(@"Selects a component for shortage tracking.")]
        public bool ShortageTracking
        {
            // Returns the cached flag.
            get { return _fieldShortageTracking; }
            set
            {
                // Same server-first, cache-second order as the other bool settings; nothing
                // changes locally until the channel call returns.
                using (new Log4NetRuntimeContextScope("set_bool ShortageTracking"))
                {
                    // value type comparer (unfortunately no nullable or inheritance comparer exists)
                    if (_fieldShortageTracking.Equals(value)) return;
                    // in case managed attribute is set to true we are running in a transaction
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        lock (LockObject)
                        {
                            // Each pass re-checks IsServiceAlive, so a probe on one pass can let
                            // the next pass write.
                            for (int counter = 0; counter < SessionInstance.MaxNumberOfRetryAttempts; counter++)
                            {
                                try
                                {
                                    // check service status if not initializing
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref counter);
                                    }
                                    else
                                    {
                                        // The bool is passed to the channel unconverted, together
                                        // with OID_Long.
                                        GetChannel().set_ShortageTracking_Long(OID_Long, value);
                                        // The old flag is handed over before it is overwritten.
                                        RollbackManager.Set(_fieldShortageTracking,
                                            PropertyId.Component_ShortageTracking, this);
                                        _fieldShortageTracking = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    // Retries of communication failures depend on the counter the
                                    // helper leaves.
                                    ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Common.Proxy.Logging.Logger.DoLog("Component:bool ShortageTracking: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    // Stops the setter; no further attempts run.
                                    throw;
                                }
                            }
                        }
                        // Commit follows the loop once no exception has escaped it.
                        transactionScope.Commit();
                    }
                }
            }
        }

        #endregion

        #region OrientationCheckByOperator

        /// <summary>
        /// Specifies that the orientation of the component has to be checked by the operator, whenever a component is setup on the station. This includes especially the refill operations.
        /// </summary>
        [DefaultValue(false)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation(@"Specifies that the orientation of the component has to be checked by the operator, whenever a component is setup on the station. This includes especially the refill operations.")]
        public bool OrientationCheckByOperator
        {
            // Returns the cached flag without contacting the server.
            get { return _fieldOrientationCheckByOperator; }
            set
            {
                // Last of the flag setters, with the same guard, transaction, lock and retry
                // structure as the ones above.
                using (new Log4NetRuntimeContextScope("set_bool OrientationCheckByOperator"))
                {
                    // value type comparer (unfortunately no nullable or inheritance comparer exists)
                    if (_fieldOrientationCheckByOperator.Equals(value)) return;
                    // in case managed attribute is set to true we are running in a transaction
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        lock (LockObject)
                        {
                            for (int counter = 0; counter < SessionInstance.MaxNumberOfRetryAttempts; counter++)
                            {
                                try
                                {
                                    // check service status if not initializing
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // The probe branch consumes this pass; the write waits for
                                        // a later pass.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref counter);
                                    }
                                    else
                                    {
                                        // Only after this call returns are the rollback entry and
                                        // the cached flag updated.
                                        GetChannel().set_OrientationCheckByOperator_Long(OID_Long, value);
                                        RollbackManager.Set(_fieldOrientationCheckByOperator,
                                            PropertyId.Component_OrientationCheckByOperator, this);
                                        _fieldOrientationCheckByOperator = value;
                                        // Records that the channel worked, so the next write in
                                        // the session goes straight to the channel.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Common.Proxy.Logging.Logger.DoLog("Component:bool OrientationCheckByOperator: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    // Rethrowing leaves the cached flag untouched, because the
                                    // field assignment comes after the channel call.
                                    throw;
                                }
                            }
                        }
                        // Commit runs after the lock is released, once the retry loop has ended
                        // without an escaping exception.
                        transactionScope.Commit();
                    }
                }
            }
        }

        #endregion
        #endregion
        #endregion
    }
}
