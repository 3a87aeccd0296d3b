#pragma warning disable 108

using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using BT=Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using SO=Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using ST=Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects{
#region StationSetup
public sealed partial class StationSetup : NonServerObjectBase,IDeserializationCallback,IProxy,IUndo{
/// <summary>
/// Reference to the associated reference object
///<para>Type: ProxyBiz.Scanner</para>
///<para>IsServerObject is false</para>
/// </summary>
[Documentation("Reference to the associated reference object")]
[Model(true)]
[PropertyStereoType(PropertyType.Reference)]
[TypeConverter(typeof(ExpandableObjectConverter))]
public Scanner BarcodeSystem{
 get{
	int _retryCount=0;
	   lock (LockObject){
		// Each pass either makes the service call or spends a retry on a liveness check, so the
		// loop ends after at most MaxNumberOfRetryAttempts rounds, assuming
		// HandleCommunicationError and ForceCheckAlive advance _retryCount.
		while (_retryCount<SessionInstance.MaxNumberOfRetryAttempts){  //Do not retry endlessly
		try{
			if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing){
				// The service is checked before any call while it is marked down. Skipping this
				// during initialization lets first-time loading reach the service before liveness
				// is established.
				ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref _retryCount);
				continue;
			}
				// get embedded reference object, but not for server object which may be locked somewhere; get object only first time
			if (_fieldBarcodeSystem == null) {
				// load embedded reference object
				if(_fieldBarcodeSystemId.IsLoaded){
					// A known id is resolved from the session cache first, so a Scanner already
					// loaded elsewhere in the session is reused instead of being fetched again.
					_fieldBarcodeSystem = SessionInstance.ObjectCache.GetSubObject<Scanner>(_fieldBarcodeSystemId.OID, true);
				}
				// nothing loaded before /with valid id?
				// and get new object from service
				if (_fieldBarcodeSystemId.IsEmpty || _fieldBarcodeSystem==null) {
					SO.Scanner newValue = GetChannel().get_BarcodeSystemNi_Long(OID_Long, ParentId_Long, ServerObjectId); // NI: internal get of the property
					// A successful reply is proof the service is reachable, so the flag is reset
					// here and the next access skips the liveness check.
					SessionInstance.IsServiceAlive = true;
					// create reference object
					if (newValue != null) {
						// The id is stored before the proxy is built, so later reads can resolve
						// the Scanner through the cache by this OID.
						_fieldBarcodeSystemId.SetOID(newValue.OID_Long, SessionInstance);
						// A null reply leaves both id and field unchanged, so the getter returns
						// null and the next read asks the service again.
						_fieldBarcodeSystem = ObjectInstanceHelper.GetOrCreateNonserverReference<SO.Scanner, Scanner>(SessionInstance, newValue, this, ServerParentNamed);
					}
				}
			}
			return _fieldBarcodeSystem;
		}
		catch (CommunicationException ex){
			// Communication and socket failures are counted as retries. Any other exception is
			// logged and rethrown to the caller.
			ReliableChannelHelper.HandleCommunicationError(ref _retryCount, ex, SessionInstance);
		}
		catch (SocketException ex){
			ReliableChannelHelper.HandleCommunicationError(ref _retryCount, ex, SessionInstance);
		}
		catch (Exception f_ex){
				Logger.DoLog("StationSetup:ProxyBiz.Scanner BarcodeSystem: Got exception!",Logger.LogLevel.Error,f_ex);
				throw;
			}
		}
		}
        // This is reached only when every retry was used up without a successful pass. It returns
        // whatever is cached, which can be null.
        return _fieldBarcodeSystem;
 }
 set{
	// Assigning the same Scanner is a no-op. Assigning null when no id was ever loaded also
	// returns at once, because there is nothing to clear.
	if ((_fieldBarcodeSystem != null && _fieldBarcodeSystem.Equals(value)) || (!_fieldBarcodeSystemId.IsLoaded && value == null)) {
		return;
	}
	// The check runs before the transaction opens, so a Scanner from another session is refused
	// before any service call or rollback entry is made.
	ValidateObjectSessionInstances(value);
	// All property writes share this pattern. The transaction wraps the lock, so the undo entry
	// recorded inside joins the surrounding transaction, and it is committed only after the loop.
	using (TransactionScope ts = new TransactionScope(SessionInstance)) {
	int _retryCount=0;
	   lock (LockObject){
		while (_retryCount<SessionInstance.MaxNumberOfRetryAttempts){  //Do not retry endlessly
		try{
			if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing){
				ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref _retryCount);
				continue;
			}
			// perform service call
			if (value != null) {
				// A negative OID together with a zero ServerObjectId means this setup has no
				// server object of its own. The value's ServerObjectId is then sent in its place
				// to identify the parent.
				if(OID_Long<0 && ServerObjectId==0){ // no ServerObject, use surrogate token for parent identification
					GetChannel().set_BarcodeSystemRef_Long(OID_Long,ParentId_Long,value.ServerObjectId,value.OID_Long);
				}
				else{
					GetChannel().set_BarcodeSystemRef_Long(OID_Long,ParentId_Long,ServerObjectId,value.OID_Long);
				}
				// The service is called first, and only then are the id, undo entry and field
				// changed. If the call throws, the local state and rollback history stay as they
				// were.
				_fieldBarcodeSystemId.SetOID(value.OID_Long, SessionInstance);
				// The old value is recorded before the overwrite, so an undo restores the Scanner
				// that was set before this assignment.
				RollbackManager.Set(_fieldBarcodeSystem, PropertyId.StationSetup_BarcodeSystem, this);
				_fieldBarcodeSystem = value;
			}
			else {
				// Clearing sends null through the plain setter, not the Ref variant, and resets
				// the id to 0. This makes the getter treat the reference as empty.
				GetChannel().set_BarcodeSystem_Long(OID_Long,ParentId_Long,ServerObjectId,null);
				_fieldBarcodeSystemId.SetOID(0, SessionInstance);
				RollbackManager.Set(_fieldBarcodeSystem, PropertyId.StationSetup_BarcodeSystem, this);
				if (ServerParentNamed != null) {
					// The cleared Scanner is detached from the named server parent, so the parent
					// no longer lists it as a sub-object.
					ServerParentNamed.RemoveSubObject(_fieldBarcodeSystem);
				}
				_fieldBarcodeSystem = null;
			}
			SessionInstance.IsServiceAlive=true;
			break; // exit loop
		}
		catch (CommunicationException ex){
			ReliableChannelHelper.HandleCommunicationError(ref _retryCount, ex, SessionInstance);
		}
		catch (SocketException ex){
			ReliableChannelHelper.HandleCommunicationError(ref _retryCount, ex, SessionInstance);
		}
		catch (Exception f_ex){
				Logger.DoLog("StationSetup:ProxyBiz.Scanner BarcodeSystem: Got exception!",Logger.LogLevel.Error,f_ex);
				throw;
			}
		}
		}
		// Commit runs once after the lock is released. An exception thrown inside the loop skips
		// it, so disposing the scope does not commit the change.
		ts.Commit();
		}
 }
}
/// <summary>
/// In case a station is omitted the optimizer won't assign any placement post ion of fiducial measuring to this station, further line control won't take this station into account while download. This mode has to be also enabled on the station software by setting it in the pass through mode.<para>Type: Boolean</para>
/// Default value: false
///<para>IsServerObject is false</para>
/// </summary>
[Documentation("In case a station is omitted the optimizer won't assign any placement post ion of fiducial measuring to this station, further line control won't take this station into account while download. This mode has to be also enabled on the station software by setting it in the pass through mode.")]
[Model(true)]
[PropertyStereoType(PropertyType.Primitive)]
[DefaultValue(false)]
public Boolean OmitStation{
 get{
    return _fieldOmitStation;
 }
 set{
	// Writing an unchanged flag returns before any transaction or service call, so repeated writes
	// leave no empty undo steps.
	if (_fieldOmitStation.Equals(value)) {
		return;
	}
	using (TransactionScope ts = new TransactionScope(SessionInstance)) {
	int _retryCount=0;
	   lock (LockObject){
		while (_retryCount<SessionInstance.MaxNumberOfRetryAttempts){  //Do not retry endlessly
		try{
			if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing){
				ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref _retryCount);
				continue;
			}
			// The server is updated before the undo entry and the field. A failed call leaves the
			// cached flag unchanged.
			GetChannel().set_OmitStation_Long(OID_Long,ParentId_Long,ServerObjectId,value);
			// The previous value goes to the rollback manager before the field is overwritten, so
			// undo can restore it.
			RollbackManager.Set(_fieldOmitStation, PropertyId.StationSetup_OmitStation, this);
			_fieldOmitStation = value;
			SessionInstance.IsServiceAlive=true;
			break; // exit loop
		}
		catch (CommunicationException ex){
			ReliableChannelHelper.HandleCommunicationError(ref _retryCount, ex, SessionInstance);
		}
		catch (SocketException ex){
			ReliableChannelHelper.HandleCommunicationError(ref _retryCount, ex, SessionInstance);
		}
		catch (Exception f_ex){
				Logger.DoLog("StationSetup:bool OmitStation: Got exception!",Logger.LogLevel.Error,f_ex);
				throw;
			}
		}
		}
		ts.Commit();
		}
 }
}
/// <summary>
/// Reference to the collection of station placingAreas
///<para>Type: ProxyBiz.Collection&lt;ProxyBiz.PlacingArea&gt;</para>
///<para>IsServerObject is false</para>
/// </summary>
[Documentation("Reference to the collection of station placingAreas")]
[Model(true)]
[PropertyStereoType(PropertyType.Collection)]
[TypeConverter(typeof(ExpandableObjectConverter))]
[CollectionType("PlacingArea", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.StaticObject, PropertyId.SPIPlacingAreaCollection_Token1)]
[CollectionType("SPIPlacingArea", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.SPIPlacingAreaCollection_Token2)]
public DictionaryProxy<PlacingArea,SPIPlacingArea> PlacingAreas{
 get{
	return _fieldPlacingAreas;
 }
}
/// <summary>
/// Whisper down the machine<para>Type: Boolean</para>
/// Default value: false
///<para>IsServerObject is false</para>
/// </summary>
[Documentation("Whisper down the machine")]
[Model(true)]
[PropertyStereoType(PropertyType.Primitive)]
[DefaultValue(false)]
public Boolean WhisperDownTheMachine{
 get{
    return _fieldWhisperDownTheMachine;
 }
 set{
	if (_fieldWhisperDownTheMachine.Equals(value)) {
		return;
	}
	using (TransactionScope ts = new TransactionScope(SessionInstance)) {
	int _retryCount=0;
	   lock (LockObject){
		while (_retryCount<SessionInstance.MaxNumberOfRetryAttempts){  //Do not retry endlessly
		try{
			if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing){
				ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref _retryCount);
				continue;
			}
			// This follows the same order as the other setters: service call, then undo entry with
			// the old value, then the local field.
			GetChannel().set_WhisperDownTheMachine_Long(OID_Long,ParentId_Long,ServerObjectId,value);
			RollbackManager.Set(_fieldWhisperDownTheMachine, PropertyId.StationSetup_WhisperDownTheMachine, this);
			_fieldWhisperDownTheMachine = value;
			SessionInstance.IsServiceAlive=true;
			break; // exit loop
		}
		catch (CommunicationException ex){
			ReliableChannelHelper.HandleCommunicationError(ref _retryCount, ex, SessionInstance);
		}
		catch (SocketException ex){
			ReliableChannelHelper.HandleCommunicationError(ref _retryCount, ex, SessionInstance);
		}
		catch (Exception f_ex){
				Logger.DoLog("StationSetup:bool WhisperDownTheMachine: Got exception!",Logger.LogLevel.Error,f_ex);
				throw;
			}
		}
		}
		ts.Commit();
		}
 }
}
/// <summary>
/// Slow conveyor mode<para>Type: Boolean</para>
/// Default value: false
///<para>IsServerObject is false</para>
/// </summary>
[Documentation("Slow conveyor mode")]
[Model(true)]
[PropertyStereoType(PropertyType.Primitive)]
[DefaultValue(false)]
public Boolean SlowConveyorMode{
 get{
    return _fieldSlowConveyorMode;
 }
 set{
	if (_fieldSlowConveyorMode.Equals(value)) {
		return;
	}
	using (TransactionScope ts = new TransactionScope(SessionInstance)) {
	int _retryCount=0;
	   lock (LockObject){
		while (_retryCount<SessionInstance.MaxNumberOfRetryAttempts){  //Do not retry endlessly
		try{
			if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing){
				ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref _retryCount);
				continue;
			}
			// The service receives the new mode first. The local field changes only after that
			// call returns without an exception.
			GetChannel().set_SlowConveyorMode_Long(OID_Long,ParentId_Long,ServerObjectId,value);
			RollbackManager.Set(_fieldSlowConveyorMode, PropertyId.StationSetup_SlowConveyorMode, this);
			_fieldSlowConveyorMode = value;
			SessionInstance.IsServiceAlive=true;
			break; // exit loop
		}
		catch (CommunicationException ex){
			ReliableChannelHelper.HandleCommunicationError(ref _retryCount, ex, SessionInstance);
		}
		catch (SocketException ex){
			ReliableChannelHelper.HandleCommunicationError(ref _retryCount, ex, SessionInstance);
		}
		catch (Exception f_ex){
				Logger.DoLog("StationSetup:bool SlowConveyorMode: Got exception!",Logger.LogLevel.Error,f_ex);
				throw;
			}
		}
		}
		ts.Commit();
		}
 }
}
/// <summary>
/// Switches the heavy board conveyor mode on and off for the station. The mode includes that the buffer conveyors are left empty and the conveyor is operated with less acceleration.<para>Type: Boolean</para>
/// Default value: false
///<para>IsServerObject is false</para>
/// </summary>
[Documentation("Switches the heavy board conveyor mode on and off for the station. The mode includes that the buffer conveyors are left empty and the conveyor is operated with less acceleration.")]
[Model(true)]
[PropertyStereoType(PropertyType.Primitive)]
[DefaultValue(false)]
public Boolean HeavyBoardConveyorMode{
 get{
    return _fieldHeavyBoardConveyorMode;
 }
 set{
	if (_fieldHeavyBoardConveyorMode.Equals(value)) {
		return;
	}
	using (TransactionScope ts = new TransactionScope(SessionInstance)) {
	int _retryCount=0;
	   lock (LockObject){
		while (_retryCount<SessionInstance.MaxNumberOfRetryAttempts){  //Do not retry endlessly
		try{
			if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing){
				ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref _retryCount);
				continue;
			}
			// As in the other flag setters, the order of service call, rollback record and field
			// update keeps undo and the cache in step with the server.
			GetChannel().set_HeavyBoardConveyorMode_Long(OID_Long,ParentId_Long,ServerObjectId,value);
			RollbackManager.Set(_fieldHeavyBoardConveyorMode, PropertyId.StationSetup_HeavyBoardConveyorMode, this);
			_fieldHeavyBoardConveyorMode = value;
			SessionInstance.IsServiceAlive=true;
			break; // exit loop
		}
		catch (CommunicationException ex){
			ReliableChannelHelper.HandleCommunicationError(ref _retryCount, ex, SessionInstance);
		}
		catch (SocketException ex){
			ReliableChannelHelper.HandleCommunicationError(ref _retryCount, ex, SessionInstance);
		}
		catch (Exception f_ex){
				Logger.DoLog("StationSetup:bool HeavyBoardConveyorMode: Got exception!",Logger.LogLevel.Error,f_ex);
				throw;
			}
		}
		}
		ts.Commit();
		}
 }
}
/// <summary>
/// Setup Settings for the conveyor system<para>Type: ProxyBiz.StationConveyorSystemSetup</para>
///<para>IsServerObject is false</para>
/// </summary>
[Documentation("Setup Settings for the conveyor system")]
[Model(true)]
[PropertyStereoType(PropertyType.Composite)]
[TypeConverter(typeof(ExpandableObjectConverter))]
public StationConveyorSystemSetup StationConveyorSystemSetup{
 get{
    return _fieldStationConveyorSystemSetup;
 }
}
/// <summary>
/// The attribute contains the station software version, which was selected in the station, when the setup was created.<para>Type: String</para>
/// Default value: string.Empty
///<para>IsServerObject is false</para>
/// </summary>
[Documentation("The attribute contains the station software version, which was selected in the station, when the setup was created.")]
[Model(true)]
[PropertyStereoType(PropertyType.Primitive)]
[DefaultValue("")]
[RangeValue(50)]
public String SoftwareVersion{
 get{
    return _fieldSoftwareVersion;
 }
 set{
	// This string is limited to 50 characters by its RangeValue attribute, and an equal string
	// returns early without a service call.
	if (_fieldSoftwareVersion.Equals(value)) {
		return;
	}
	using (TransactionScope ts = new TransactionScope(SessionInstance)) {
	int _retryCount=0;
	   lock (LockObject){
		while (_retryCount<SessionInstance.MaxNumberOfRetryAttempts){  //Do not retry endlessly
		try{
			if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing){
				ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref _retryCount);
				continue;
			}
			// The version string is sent before the local copy changes, so a failed call leaves
			// the old version in place.
			GetChannel().set_SoftwareVersion_Long(OID_Long,ParentId_Long,ServerObjectId,value);
			RollbackManager.Set(_fieldSoftwareVersion, PropertyId.StationSetup_SoftwareVersion, this);
			_fieldSoftwareVersion = value;
			SessionInstance.IsServiceAlive=true;
			break; // exit loop
		}
		catch (CommunicationException ex){
			ReliableChannelHelper.HandleCommunicationError(ref _retryCount, ex, SessionInstance);
		}
		catch (SocketException ex){
			ReliableChannelHelper.HandleCommunicationError(ref _retryCount, ex, SessionInstance);
		}
		catch (Exception f_ex){
				Logger.DoLog("StationSetup:string SoftwareVersion: Got exception!",Logger.LogLevel.Error,f_ex);
				throw;
			}
		}
		}
		ts.Commit();
		}
 }
}
/// <summary>
/// Contains the mode in which way arbitrary setup of components is supported.<para>Type: ProxyBiz.ArbitrarySetupMode</para>
/// Default value: BT.ArbitrarySetupMode.ExactPosition
///<para>IsServerObject is false</para>
/// </summary>
[Documentation("Contains the mode in which way arbitrary setup of components is supported.")]
[Model(true)]
[PropertyStereoType(PropertyType.Primitive)]
[DefaultValue(BT.ArbitrarySetupMode.ExactPosition)]
public BT.ArbitrarySetupMode ArbitrarySetupMode{
 get{
    return _fieldArbitrarySetupMode;
 }
 set{
	// Enum equality here compares the underlying values, so setting the current mode again does
	// nothing.
	if (_fieldArbitrarySetupMode.Equals(value)) {
		return;
	}
	using (TransactionScope ts = new TransactionScope(SessionInstance)) {
	int _retryCount=0;
	   lock (LockObject){
		while (_retryCount<SessionInstance.MaxNumberOfRetryAttempts){  //Do not retry endlessly
		try{
			if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing){
				ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref _retryCount);
				continue;
			}
			// The service takes the mode as its Int32 value, so the numeric values of
			// ArbitrarySetupMode must match those the service expects.
			GetChannel().set_ArbitrarySetupMode_Int_Long(OID_Long,ParentId_Long,ServerObjectId,(Int32)value);
			// The enum value itself is kept for undo, not the Int32 that was sent.
			RollbackManager.Set(_fieldArbitrarySetupMode, PropertyId.StationSetup_ArbitrarySetupMode, this);
			_fieldArbitrarySetupMode = value;
			SessionInstance.IsServiceAlive=true;
			break; // exit loop
		}
		catch (CommunicationException ex){
			ReliableChannelHelper.HandleCommunicationError(ref _retryCount, ex, SessionInstance);
		}
		catch (SocketException ex){
			ReliableChannelHelper.HandleCommunicationError(ref _retryCount, ex, SessionInstance);
		}
		catch (Exception f_ex){
				Logger.DoLog("StationSetup:ProxyBizTypes.ArbitrarySetupMode ArbitrarySetupMode: Got exception!",Logger.LogLevel.Error,f_ex);
				throw;
			}
		}
		}
		ts.Commit();
		}
 }
}
/// <summary>
/// Activates the usage of the support pin feature<para>Type: Boolean</para>
/// Default value: false
///<para>IsServerObject is false</para>
/// </summary>
[Documentation("Activates the usage of the support pin feature")]
[Model(true)]
[PropertyStereoType(PropertyType.Primitive)]
[DefaultValue(false)]
public Boolean IsSupportPinModuleActive{
 get{
    return _fieldIsSupportPinModuleActive;
 }
 set{
	if (_fieldIsSupportPinModuleActive.Equals(value)) {
		return;
	}
	using (TransactionScope ts = new TransactionScope(SessionInstance)) {
	int _retryCount=0;
	   lock (LockObject){
		while (_retryCount<SessionInstance.MaxNumberOfRetryAttempts){  //Do not retry endlessly
		try{
			if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing){
				ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref _retryCount);
				continue;
			}
			// This flag is written to the service first, and the undo entry and cached field
			// follow only after that call succeeds.
			GetChannel().set_IsSupportPinModuleActive_Long(OID_Long,ParentId_Long,ServerObjectId,value);
			RollbackManager.Set(_fieldIsSupportPinModuleActive, PropertyId.StationSetup_IsSupportPinModuleActive, this);
			_fieldIsSupportPinModuleActive = value;
			SessionInstance.IsServiceAlive=true;
			break; // exit loop
		}
		catch (CommunicationException ex){
			ReliableChannelHelper.HandleCommunicationError(ref _retryCount, ex, SessionInstance);
		}
		catch (SocketException ex){
			ReliableChannelHelper.HandleCommunicationError(ref _retryCount, ex, SessionInstance);
		}
		catch (Exception f_ex){
				Logger.DoLog("StationSetup:bool IsSupportPinModuleActive: Got exception!",Logger.LogLevel.Error,f_ex);
				throw;
			}
		}
		}
		ts.Commit();
		}
 }
}
/// <summary>
/// False means that the station is clustered with subsequent stations. Individual stations are always the end of a cluster.
///Cluster stands for two or more stations that operate logically in parallel. Unlike LCU, SIPLACE Pro only supports homogeneous clusters. The station types and their setups must be identical. 95% of the clusters in the field are currently homogeneous.
///The last station in the line must have IStationSetup.EndOfCluster = true<para>Type: Boolean</para>
/// Default value: true
///<para>IsServerObject is false</para>
/// </summary>
[Documentation("False means that the station is clustered with subsequent stations. Individual stations are always the end of a cluster.Cluster stands for two or more stations that operate logically in parallel. Unlike LCU, SIPLACE Pro only supports homogeneous clusters. The station types and their setups must be identical. 95% of the clusters in the field are currently homogeneous.The last station in the line must have IStationSetup.EndOfCluster = true")]
[Model(true)]
[PropertyStereoType(PropertyType.Primitive)]
[DefaultValue(true)]
public Boolean EndOfCluster{
 get{
    return _fieldEndOfCluster;
 }
 set{
	// EndOfCluster defaults to true. The last station in the line must keep it true, and false
	// marks this station as clustered with the ones after it.
	if (_fieldEndOfCluster.Equals(value)) {
		return;
	}
	using (TransactionScope ts = new TransactionScope(SessionInstance)) {
	int _retryCount=0;
	   lock (LockObject){
		while (_retryCount<SessionInstance.MaxNumberOfRetryAttempts){  //Do not retry endlessly
		try{
			if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing){
				ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref _retryCount);
				continue;
			}
			// Only this station's flag is sent. Nothing here checks that the stations in the
			// cluster are identical or that the last station of the line stays true.
			GetChannel().set_EndOfCluster_Long(OID_Long,ParentId_Long,ServerObjectId,value);
			// The old cluster flag is recorded so that undoing the transaction reverts the
			// grouping change.
			RollbackManager.Set(_fieldEndOfCluster, PropertyId.StationSetup_EndOfCluster, this);
			_fieldEndOfCluster = value;
			SessionInstance.IsServiceAlive=true;
			break; // exit loop
		}
		catch (CommunicationException ex){
			ReliableChannelHelper.HandleCommunicationError(ref _retryCount, ex, SessionInstance);
		}
		catch (SocketException ex){
			ReliableChannelHelper.HandleCommunicationError(ref _retryCount, ex, SessionInstance);
		}
		catch (Exception f_ex){
				Logger.DoLog("StationSetup:bool EndOfCluster: Got exception!",Logger.LogLevel.Error,f_ex);
				throw;
			}
		}
		}
		ts.Commit();
		}
 }
}
}
#endregion StationSetup
}
