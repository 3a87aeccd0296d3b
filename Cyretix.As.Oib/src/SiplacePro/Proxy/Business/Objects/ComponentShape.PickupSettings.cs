/*
 * Holds the pickup and placement settings of a component shape, and pushes each change to a remote
 * service before the local copy is updated. Every setter follows one pattern: return early on an
 * unchanged value, open a TransactionScope on SessionInstance, lock LockObject, then loop while
 * the retry counter is below MaxNumberOfRetryAttempts, calling the channel setter with OID_Long,
 * recording the old value through RollbackManager and only then storing the new one. Communication
 * and socket errors go to ReliableChannelHelper, which works on the shared retry counter by ref.
 * Any other exception is logged and rethrown, so the scope is disposed without Commit.
 * DefaultReserveType also moves parent links and the sub-object cache, and two setters run a
 * business-rule hook after the transaction.
 */
using System;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class ComponentShape : ServerObjectBase, IRestrictionObjectBase
    {
        /// <summary>
        /// The other primitive setters below copy this sequence. Because of the Equals check,
        /// assigning the current value returns at once and makes no remote call. When the session
        /// reports the service down and is not initializing, ForceCheckAlive gets the retry counter
        /// by ref and the loop restarts without touching the channel. RollbackManager.Set receives
        /// the old field value only after the remote call has returned, so a call that throws
        /// leaves both the field and the rollback record untouched. Commit runs whenever the loop
        /// exits, whether by break or by the counter reaching the limit. The 0..450 RangeValue is
        /// metadata and is not checked here.
        /// </summary>
        [RangeValue(0, 450)]
        [System.ComponentModel.DefaultValue(150)]
        [Documentation("Amount of force (e.g., air pressure) required to ensure a nozzle is clear after placement.  This occurs after BlastAirPlacement.Units are in mBar.(For 0201 Placement Process Support)")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int BlastAirPutdown { get { return _fieldBlastAirPutdown; } set { using (new Log4NetRuntimeContextScope("set_int BlastAirPutdown")) { if (_fieldBlastAirPutdown.Equals(value)) return; using (TransactionScope scopeTransaction = new TransactionScope(SessionInstance)) { int retries = 0; lock (LockObject) { while (retries < SessionInstance.MaxNumberOfRetryAttempts) { try { if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries); continue; } GetChannel().set_BlastAirPutdown_Long(OID_Long, value); RollbackManager.Set(_fieldBlastAirPutdown, PropertyId.ComponentShape_BlastAirPutdown, this); _fieldBlastAirPutdown = value; SessionInstance.IsServiceAlive = true; break; } catch (System.ServiceModel.CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance); continue; } catch (System.Net.Sockets.SocketException e) { ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance); continue; } catch (Exception e) { Logger.DoLog("ComponentShape:int BlastAirPutdown: Got exception!", Logger.LogLevel.Error, e); throw; } } } scopeTransaction.Commit(); } } } }

        /// <summary>
        /// Uses the same transaction, lock and retry sequence as BlastAirPutdown. The setter does
        /// no bounds check, so a value such as 200000 goes to set_PlaceWaitingTime_Long as it is,
        /// despite the 0..100000 RangeValue. DefaultValue(0) only describes the default to
        /// designers and serializers and does not initialise _fieldPlaceWaitingTime.
        /// </summary>
        [RangeValue(0, 100000)]
        [System.ComponentModel.DefaultValue(0)]
        [Documentation("The waiting time (in ms) to place a component.  This property synchronizes the availability of the component on a nozzle with the availability of the designated placement location on the board. Units are in [ms].")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int PlaceWaitingTime { get { return _fieldPlaceWaitingTime; } set { using (new Log4NetRuntimeContextScope("set_int PlaceWaitingTime")) { if (_fieldPlaceWaitingTime.Equals(value)) return; using (TransactionScope scopeTransaction = new TransactionScope(SessionInstance)) { int retries = 0; lock (LockObject) { while (retries < SessionInstance.MaxNumberOfRetryAttempts) { try { if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries); continue; } GetChannel().set_PlaceWaitingTime_Long(OID_Long, value); RollbackManager.Set(_fieldPlaceWaitingTime, PropertyId.ComponentShape_PlaceWaitingTime, this); _fieldPlaceWaitingTime = value; SessionInstance.IsServiceAlive = true; break; } catch (System.ServiceModel.CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance); continue; } catch (System.Net.Sockets.SocketException e) { ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance); continue; } catch (Exception e) { Logger.DoLog("ComponentShape:int PlaceWaitingTime: Got exception!", Logger.LogLevel.Error, e); throw; } } } scopeTransaction.Commit(); } } } }

        /// <summary>
        /// The enum is cast to int for set_PickupMode_Int_Long, while the field and the rollback
        /// record keep the enum type. Any int held in a PickupMode variable, including one that
        /// matches no named member, is cast and sent without validation. The string passed to
        /// Log4NetRuntimeContextScope names this setter in the logging context and does not affect
        /// behaviour.
        /// </summary>
        [System.ComponentModel.DefaultValue(PickupMode.WithContact)]
        [Documentation("For use with 0201 components.  Since 0201 components are extremely small lightweight components, they can actually be picked up without actually contacting the nozzle (proximity-type pick up).")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public PickupMode PickupMode { get { return _fieldPickupMode; } set { using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.PickupMode PickupMode")) { if (_fieldPickupMode.Equals(value)) return; using (TransactionScope scopeTransaction = new TransactionScope(SessionInstance)) { int retries = 0; lock (LockObject) { while (retries < SessionInstance.MaxNumberOfRetryAttempts) { try { if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries); continue; } GetChannel().set_PickupMode_Int_Long(OID_Long, (int)value); RollbackManager.Set(_fieldPickupMode, PropertyId.ComponentShape_PickupMode, this); _fieldPickupMode = value; SessionInstance.IsServiceAlive = true; break; } catch (System.ServiceModel.CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance); continue; } catch (System.Net.Sockets.SocketException e) { ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance); continue; } catch (Exception e) { Logger.DoLog("ComponentShape:ProxyBizTypes.PickupMode PickupMode: Got exception!", Logger.LogLevel.Error, e); throw; } } } scopeTransaction.Commit(); } } } }

        /// <summary>
        /// Works like PickupMode. The enum is cast to int for set_VACSwitchMode_Int_Long, and
        /// Equals on the enum values decides whether the round trip is skipped. The property is
        /// named VACSwitchMode while its type is VacuumSwitchMode, and both the PropertyId member
        /// and the log text use the property name.
        /// </summary>
        [System.ComponentModel.DefaultValue(VacuumSwitchMode.Vacuum)]
        [Documentation("Affects how vacuum checks (to check for the presence of a component) are performed before 0201 pickup.VSM_EARLY_VACUUM: The vacuum is switched on by the head when the top light barrier is triggered.VSM_VACUUM (Default): The vacuum is switched on by the head as soon as the bottom light barrier of the Z axis is activated.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public VacuumSwitchMode VACSwitchMode { get { return _fieldVACSwitchMode; } set { using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.VacuumSwitchMode VACSwitchMode")) { if (_fieldVACSwitchMode.Equals(value)) return; using (TransactionScope scopeTransaction = new TransactionScope(SessionInstance)) { int retries = 0; lock (LockObject) { while (retries < SessionInstance.MaxNumberOfRetryAttempts) { try { if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries); continue; } GetChannel().set_VACSwitchMode_Int_Long(OID_Long, (int)value); RollbackManager.Set(_fieldVACSwitchMode, PropertyId.ComponentShape_VACSwitchMode, this); _fieldVACSwitchMode = value; SessionInstance.IsServiceAlive = true; break; } catch (System.ServiceModel.CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance); continue; } catch (System.Net.Sockets.SocketException e) { ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance); continue; } catch (Exception e) { Logger.DoLog("ComponentShape:ProxyBizTypes.VacuumSwitchMode VACSwitchMode: Got exception!", Logger.LogLevel.Error, e); throw; } } } scopeTransaction.Commit(); } } } }

        /// <summary>
        /// The early return uses double.Equals, an exact comparison, so 1.0 against 1.0000001
        /// counts as a change and costs a full remote transaction. The 0..65535 RangeValue is not
        /// enforced by the setter. The value is sent as a double to set_Thickness_Long and stored
        /// only after that call returns.
        /// </summary>
        [RangeValue(0, 65535)]
        [System.ComponentModel.DefaultValue(0)]
        [Documentation("The actual height of a component.  Notes:      Component body height and lead height contribute to ComponentShape Thickness; however, Thickness is not necessarily the sum of lead length and body height as leads are often mid-mounted on a body. Thickness value is best obtained from a data sheet.      Component length and width is handled via the DIPF object.       If a component's height exceeds 4mm, the component sensor camera can only check for presence of the component.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double Thickness { get { return _fieldThickness; } set { using (new Log4NetRuntimeContextScope("set_double Thickness")) { if (_fieldThickness.Equals(value)) return; using (TransactionScope scopeTransaction = new TransactionScope(SessionInstance)) { int retries = 0; lock (LockObject) { while (retries < SessionInstance.MaxNumberOfRetryAttempts) { try { if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries); continue; } GetChannel().set_Thickness_Long(OID_Long, value); RollbackManager.Set(_fieldThickness, PropertyId.ComponentShape_Thickness, this); _fieldThickness = value; SessionInstance.IsServiceAlive = true; break; } catch (System.ServiceModel.CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance); continue; } catch (System.Net.Sockets.SocketException e) { ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance); continue; } catch (Exception e) { Logger.DoLog("ComponentShape:double Thickness: Got exception!", Logger.LogLevel.Error, e); throw; } } } scopeTransaction.Commit(); } } } }

        /// <summary>
        /// Same sequence as Thickness, with a 0..4 RangeValue that is also not checked here.
        /// Setting 5.0 is sent to the channel, recorded for rollback and stored like any other
        /// value. A SocketException or CommunicationException on the call leaves
        /// _fieldThicknessTolerance unchanged until a later pass of the loop succeeds.
        /// </summary>
        [RangeValue(0, 4)]
        [System.ComponentModel.DefaultValue(0)]
        [Documentation("This property defines the component height expected by the component sensor (component height + 10-20%) to account for irregularly-shaped/turned components.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double ThicknessTolerance { get { return _fieldThicknessTolerance; } set { using (new Log4NetRuntimeContextScope("set_double ThicknessTolerance")) { if (_fieldThicknessTolerance.Equals(value)) return; using (TransactionScope scopeTransaction = new TransactionScope(SessionInstance)) { int retries = 0; lock (LockObject) { while (retries < SessionInstance.MaxNumberOfRetryAttempts) { try { if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries); continue; } GetChannel().set_ThicknessTolerance_Long(OID_Long, value); RollbackManager.Set(_fieldThicknessTolerance, PropertyId.ComponentShape_ThicknessTolerance, this); _fieldThicknessTolerance = value; SessionInstance.IsServiceAlive = true; break; } catch (System.ServiceModel.CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance); continue; } catch (System.Net.Sockets.SocketException e) { ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance); continue; } catch (Exception e) { Logger.DoLog("ComponentShape:double ThicknessTolerance: Got exception!", Logger.LogLevel.Error, e); throw; } } } scopeTransaction.Commit(); } } } }

        /// <summary>
        /// A bool setter with the shared pattern. Toggling true and then back to false makes two
        /// separate transactions, two remote calls and two RollbackManager.Set calls, each
        /// recording the value that was current at that moment.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        [Documentation("True if. Default: false")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool RejectFeeder { get { return _fieldRejectFeeder; } set { using (new Log4NetRuntimeContextScope("set_bool RejectFeeder")) { if (_fieldRejectFeeder.Equals(value)) return; using (TransactionScope scopeTransaction = new TransactionScope(SessionInstance)) { int retries = 0; lock (LockObject) { while (retries < SessionInstance.MaxNumberOfRetryAttempts) { try { if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries); continue; } GetChannel().set_RejectFeeder_Long(OID_Long, value); RollbackManager.Set(_fieldRejectFeeder, PropertyId.ComponentShape_RejectFeeder, this); _fieldRejectFeeder = value; SessionInstance.IsServiceAlive = true; break; } catch (System.ServiceModel.CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance); continue; } catch (System.Net.Sockets.SocketException e) { ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance); continue; } catch (Exception e) { Logger.DoLog("ComponentShape:bool RejectFeeder: Got exception!", Logger.LogLevel.Error, e); throw; } } } scopeTransaction.Commit(); } } } }

        /// <summary>
        /// Getter only. It hands out the held DipHandlingInfo instance, and no setter here can
        /// replace that reference. ExpandableObjectConverter lets property-grid style editors show
        /// its members nested under this property.
        /// </summary>
        [Documentation("Handling information concerning the dipping process of the Component Shape")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        public DipHandlingInfo DipHandlingInfo { get { return _fieldDipHandlingInfo; } }

        /// <summary>
        /// The early return only fires when the current reference is non-null and Equals the new
        /// value, so assigning null while already null still makes the remote call.
        /// ValidateObjectSessionInstances runs before any transaction opens. Inside the loop, a
        /// previous reference that differs from the new one is detached from the sub-object cache
        /// and from its parent before the channel call. A non-null value sends its OID_Long, is
        /// recorded for rollback, then gets this shape as its parent and joins the server-object
        /// sub-object cache. Null sends null and clears the field.
        /// OnBusinessRuleCheckSetDefaultReserveType runs after the transaction scope is disposed,
        /// and not when the early return or a rethrown exception ends the setter.
        /// </summary>
        [Documentation("Reference to the default ReserveType associated with this ComponentShape.")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [System.ComponentModel.DefaultValue(null)]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
        public IReserveType DefaultReserveType { get { return _fieldDefaultReserveType; } set { using (new Log4NetRuntimeContextScope("set_ProxyBizi.IReserveType DefaultReserveType")) { if (_fieldDefaultReserveType != null && _fieldDefaultReserveType.Equals(value)) return; this.ValidateObjectSessionInstances(value); using (TransactionScope scopeTransaction = new TransactionScope(SessionInstance)) { int retries = 0; lock (LockObject) { while (retries < SessionInstance.MaxNumberOfRetryAttempts) { try { if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries); continue; } if (_fieldDefaultReserveType != null && _fieldDefaultReserveType != value) ((ObjectBase)_fieldDefaultReserveType).RemoveFromSubObjectCacheAndSetParentNull(); if (value != null) { GetChannel().set_DefaultReserveType_Long(OID_Long, value.OID_Long); RollbackManager.Set(_fieldDefaultReserveType, PropertyId.ComponentShape_DefaultReserveTypeRef, this); _fieldDefaultReserveType = value; ((ObjectBase)_fieldDefaultReserveType).SetParent(this, false, true); ((ObjectBase)_fieldDefaultReserveType).AddToServerObjectSubObjectCache(this); } else { GetChannel().set_DefaultReserveType_Long(OID_Long, null); RollbackManager.Set(_fieldDefaultReserveType, PropertyId.ComponentShape_DefaultReserveTypeRef, this); _fieldDefaultReserveType = null; } SessionInstance.IsServiceAlive = true; break; } catch (System.ServiceModel.CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance); continue; } catch (System.Net.Sockets.SocketException e) { ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance); continue; } catch (Exception e) { Logger.DoLog("ComponentShape:ProxyBizi.IReserveType DefaultReserveType: Got exception!", Logger.LogLevel.Error, e); throw; } } } scopeTransaction.Commit(); } OnBusinessRuleCheckSetDefaultReserveType(); } } }

        /// <summary>
        /// Uses the same enum-to-int channel call as PickupMode, followed by
        /// OnBusinessRuleCheckSetTestModeBeforePlacement once the transaction scope has been
        /// committed and disposed. An unchanged value returns before the hook, and a rethrown
        /// non-communication exception skips both Commit and the hook. If the loop ends because
        /// retries ran out, Commit and the hook still run.
        /// </summary>
        [System.ComponentModel.DefaultValue(ComponentPresenceCheckMode.PresenceOnly)]
        [Documentation("Specifies the presence test to be used before placing the ComponentShape.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public ComponentPresenceCheckMode TestModeBeforePlacement { get { return _fieldTestModeBeforePlacement; } set { using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.ComponentPresenceCheckMode TestModeBeforePlacement")) { if (_fieldTestModeBeforePlacement.Equals(value)) return; using (TransactionScope scopeTransaction = new TransactionScope(SessionInstance)) { int retries = 0; lock (LockObject) { while (retries < SessionInstance.MaxNumberOfRetryAttempts) { try { if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries); continue; } GetChannel().set_TestModeBeforePlacement_Int_Long(OID_Long, (int)value); RollbackManager.Set(_fieldTestModeBeforePlacement, PropertyId.ComponentShape_TestModeBeforePlacement, this); _fieldTestModeBeforePlacement = value; SessionInstance.IsServiceAlive = true; break; } catch (System.ServiceModel.CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance); continue; } catch (System.Net.Sockets.SocketException e) { ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance); continue; } catch (Exception e) { Logger.DoLog("ComponentShape:ProxyBizTypes.ComponentPresenceCheckMode TestModeBeforePlacement: Got exception!", Logger.LogLevel.Error, e); throw; } } } scopeTransaction.Commit(); } OnBusinessRuleCheckSetTestModeBeforePlacement(); } } }
    }
}
