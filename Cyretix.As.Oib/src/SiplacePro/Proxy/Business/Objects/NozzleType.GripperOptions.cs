/*
 * Client-side proxy members of a nozzle type that read and write its settings on a remote service
 * through a channel keyed by the object's OID_Long. Writable properties answer reads from cached
 * private fields. On set, they push the new value to the service inside a TransactionScope, record
 * the old value with RollbackManager, then update the cache. Read-only properties keep no cache
 * and ask the service on every access. Both kinds use one pattern: a per-object lock around a
 * bounded retry loop that checks session liveness first, hands communication and socket failures
 * to ReliableChannelHelper, and logs and rethrows anything else.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System.Runtime.Serialization;
    using System;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Utilities = Cyretix.As.Oib.Common.Utilities;
    using Objects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    
    
    public sealed partial class NozzleType : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.ICustomizableResourceObject, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {
        
        /// <summary>
        /// Bounds 10 to 10000 and default 350 are declared as attribute metadata; the setter below
        /// forwards the value as given, so for example 5 reaches
        /// set_VisionNozzleTipScanningRate_Long unchanged.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(10, 10000)]
        [System.ComponentModel.DefaultValueAttribute(350)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Number of components to be placed after which a nozzle tip scan will be performed")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int VisionNozzleTipScanningRate {
            // Returns the locally cached value with no service call, so it reflects the last
            // successful set through this proxy or whatever the field was otherwise loaded with.
            get {
                return this._fieldVisionNozzleTipScanningRate;
            }
            set {

// Wraps the whole setter in a disposable context scope labelled with the member signature; it is
// disposed on every exit path, including the early returns below.
using (new Utilities.Log4NetRuntimeContextScope("set_int VisionNozzleTipScanningRate"))
{
    // Resource objects are not written through this proxy: the setter logs a warning and returns
    // without touching the service, the cache or the rollback log, so callers get no exception and
    // must check IsResourceObject themselves.
    if(this.IsResourceObject)
    {
        Logger.DoLog("NozzleType.VisionNozzleTipScanningRate: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
        return;
    }
// An unchanged value exits before any transaction, lock or remote call and adds no rollback entry;
// setting 350 twice makes only the first call reach the service.
if ((this._fieldVisionNozzleTipScanningRate.Equals(value) == true))
{
    return;
}
// The transaction scope spans the retry loop and is committed only after the loop finishes; if an
// exception escapes the loop, Commit is skipped and the scope is disposed uncommitted.
using (TransactionScope txs = new TransactionScope(SessionInstance))
{
            int retryCount = 0;
            // Holding LockObject across the whole loop serialises this object's channel calls with
            // its cached-field updates, so two threads setting properties on the same proxy cannot
            // interleave a remote call and a cache write.
            lock(this.LockObject)
{
// The loop ends after a successful call reaches break, when retryCount reaches
// MaxNumberOfRetryAttempts, or when an exception escapes; with a limit of 0 the body never runs,
// the field keeps its old value, and Commit is still reached.
while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
{
try
{


    // While the session is flagged as not alive, no channel call is attempted unless the session
    // is still initializing; calls made during initialization go straight through.
    if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
{
    // retryCount is passed by reference so the helper can change the counter that bounds the loop;
    // continue then re-tests the limit and the liveness flag before any channel call.
    Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
continue;
}


    
    // The remote write comes first; if it throws, the next two lines are skipped, so neither the
    // rollback log nor the cached field changes for a failed attempt.
    this.GetChannel().set_VisionNozzleTipScanningRate_Long(this.OID_Long, value);
    
    // Records the still-unchanged old value under this property's id before the cache is
    // overwritten; swapping these two lines would record the new value instead of the one to
    // restore.
    RollbackManager.Set(this._fieldVisionNozzleTipScanningRate, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_VisionNozzleTipScanningRate, this);
    this._fieldVisionNozzleTipScanningRate = value;
    
    //if we haven't got exception then we are through
    SessionInstance.IsServiceAlive = true;
    // A successful call is the only way out of the loop through break, and it also sets
    // IsServiceAlive back to true so later calls through this session skip the ForceCheckAlive
    // branch.
    break;
}
catch (System.ServiceModel.CommunicationException comEx)
{
    // Communication and socket failures go to the shared helper, which receives retryCount by
    // reference; what it does with the counter decides whether the loop tries again.
    Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, comEx, SessionInstance);
}
catch (System.Net.Sockets.SocketException sockEx)
{
    Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, SessionInstance);
}
catch(Exception e)
{                    Logger.DoLog("NozzleType:int VisionNozzleTipScanningRate: Got exception!", Logger.LogLevel.Error, e);
    // Any other exception is logged with this member's name and rethrown unchanged, leaving the
    // loop, releasing the lock and bypassing Commit.
    throw;
}
}
}
    txs.Commit();
}
}
}
        }

        /// <summary>
        /// Read-only and not cached: each get issues a fresh remote call, so repeated reads cost
        /// one round trip each and reflect the service's current value.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(false)]
        public bool IsCustomObject {
            get {
using (new Utilities.Log4NetRuntimeContextScope("get_bool IsCustomObject"))
{
// Starts at false, which is also what callers get if no attempt succeeds, so a false result cannot
// be told apart from a failed read.
bool retVal = default(bool);

            int retryCount = 0;
            // With no session the getter skips the lock and loop entirely and returns the default
            // without any remote call.
            if ((this.SessionInstance != null))
            {
                lock(this.LockObject)
{
while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
{
try
{


    if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
{
    Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
continue;
}


    
    // The result is assigned only when the call succeeds, so a failed attempt leaves retVal at its
    // default for the next try or the final return.
    retVal = this.GetChannel().get_IsCustomObject_Long(this.OID_Long);
    
    //if we haven't got exception then we are through
    SessionInstance.IsServiceAlive = true;
    break;
}
catch (System.ServiceModel.CommunicationException comEx)
{
    Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, comEx, SessionInstance);
}
catch (System.Net.Sockets.SocketException sockEx)
{
    Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, SessionInstance);
}
catch(Exception e)
{                    Logger.DoLog("NozzleType:bool IsCustomObject: Got exception!", Logger.LogLevel.Error, e);
    throw;
}
}
}
            }



return retVal;
}
        }

        }
        /// <summary>
        /// Access the base resource object of a customized resource object
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(false)]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs BaseResourceObjectId {
            get {
using (new Utilities.Log4NetRuntimeContextScope("get_ProxyBizTypes.ResourceIDs BaseResourceObjectId"))
{
    // Starts from ResourceIDs.Undefined, which is what callers get when SessionInstance is null or
    // no attempt succeeds.
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs retVal = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs.Undefined;

            int retryCount = 0;
            if ((this.SessionInstance != null))
            {
                lock(this.LockObject)
{
while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
{
try
{


    if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
{
    Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
continue;
}


    
    // The service returns an integer that is cast to ResourceIDs; a number with no matching enum
    // member still converts and yields an unnamed enum value rather than throwing.
    retVal = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs)(this.GetChannel().get_BaseResourceObjectId_Int_Long(this.OID_Long));
    
    //if we haven't got exception then we are through
    SessionInstance.IsServiceAlive = true;
    break;
}
catch (System.ServiceModel.CommunicationException comEx)
{
    Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, comEx, SessionInstance);
}
catch (System.Net.Sockets.SocketException sockEx)
{
    Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, SessionInstance);
}
catch(Exception e)
{                    Logger.DoLog("NozzleType:ProxyBizTypes.ResourceIDs BaseResourceObjectId: Got exception!", Logger.LogLevel.Error, e);
    throw;
}
}
}
            }



return retVal;
}
        }
        
        }
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("MC-compatible nozzle number List (type of int) depending on the Nozzle Series (type)")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(false)]
        public System.Collections.ArrayList MCNumberList {
            get {
using (new Utilities.Log4NetRuntimeContextScope("get_System.Collections.ArrayList MCNumberList"))
{
    // Starts as null, so callers must expect a null list when there is no session or every attempt
    // fails, as well as whatever the service itself returns.
    System.Collections.ArrayList retVal = null;

            int retryCount = 0;
            if ((this.SessionInstance != null))
            {
                lock(this.LockObject)
{
while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
{
try
{


    if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
{
    Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
continue;
}


    
    // The ArrayList is handed back exactly as received from the channel and is untyped; the
    // attribute above describes its items as int, so callers cast each element.
    retVal = this.GetChannel().get_MCNumberList_Long(this.OID_Long);
    
    //if we haven't got exception then we are through
    SessionInstance.IsServiceAlive = true;
    break;
}
catch (System.ServiceModel.CommunicationException comEx)
{
    Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, comEx, SessionInstance);
}
catch (System.Net.Sockets.SocketException sockEx)
{
    Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, SessionInstance);
}
catch(Exception e)
{                    Logger.DoLog("NozzleType:System.Collections.ArrayList MCNumberList: Got exception!", Logger.LogLevel.Error, e);
    throw;
}
}
}
            }



return retVal;
}
        }
        
        }
        /// <summary>
        /// Fetched from the service on every access, with no setter and no cached field.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(false)]
        public int DefaultMCNumber {
            get {
using (new Utilities.Log4NetRuntimeContextScope("get_int DefaultMCNumber"))
{
// Defaults to 0 when there is no session or no successful call, so a 0 result cannot be told apart
// from a failed read.
int retVal = default(int);

            int retryCount = 0;
            if ((this.SessionInstance != null))
            {
                lock(this.LockObject)
{
while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
{
try
{


    if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
{
    Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
continue;
}


    
    // Maps directly to the channel's get_DefaultMCNumber_Long for this object's OID_Long, with no
    // local caching or conversion.
    retVal = this.GetChannel().get_DefaultMCNumber_Long(this.OID_Long);
    
    //if we haven't got exception then we are through
    SessionInstance.IsServiceAlive = true;
    break;
}
catch (System.ServiceModel.CommunicationException comEx)
{
    Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, comEx, SessionInstance);
}
catch (System.Net.Sockets.SocketException sockEx)
{
    Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, SessionInstance);
}
catch(Exception e)
{                    Logger.DoLog("NozzleType:int DefaultMCNumber: Got exception!", Logger.LogLevel.Error, e);
    throw;
}
}
}
            }



return retVal;
}
        }
        
        }
        /// <summary>
        /// Nozzle height information used for depicting nozzles in SIPLACE Pro Desk
        ///
        ///Note: With a caliper, a user can distinguish the specific nozzle by nozzle height.  We recommend using nozzle ring colors as the primary means of identifying nozzles.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 300)]
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Nozzle height information used for depicting nozzles in SIPLACE Pro Desk.Note: With a" +
            " caliper, a user can distinguish the specific nozzle by nozzle height.  We recom" +
            "mend using nozzle ring colors as the primary means of identifying nozzles.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        public double NominalHeight {
            // Served from the cache like the other writable properties; the declared 0 to 300
            // range is metadata, and the setter below performs no range comparison.
            get {
                return this._fieldNominalHeight;
            }
            set {

using (new Utilities.Log4NetRuntimeContextScope("set_double NominalHeight"))
{
    if(this.IsResourceObject)
    {
        Logger.DoLog("NozzleType.NominalHeight: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
        return;
    }
if ((this._fieldNominalHeight.Equals(value) == true))
{
    return;
}
using (TransactionScope txs = new TransactionScope(SessionInstance))
{
            int retryCount = 0;
            lock(this.LockObject)
{
while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
{
try
{


    if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
{
    Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
continue;
}


    
    // The explicit double cast does nothing to a value already typed double; the service receives
    // exactly the value the caller passed.
    this.GetChannel().set_NominalHeight_Long(this.OID_Long, ((double)(value)));
    
    RollbackManager.Set(this._fieldNominalHeight, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_NominalHeight, this);
    // The cache is updated only after the remote set succeeded and the old value was logged, so a
    // failed call leaves the cached value unchanged.
    this._fieldNominalHeight = value;
    
    //if we haven't got exception then we are through
    SessionInstance.IsServiceAlive = true;
    break;
}
catch (System.ServiceModel.CommunicationException comEx)
{
    Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, comEx, SessionInstance);
}
catch (System.Net.Sockets.SocketException sockEx)
{
    Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, SessionInstance);
}
catch(Exception e)
{                    Logger.DoLog("NozzleType:double NominalHeight: Got exception!", Logger.LogLevel.Error, e);
    throw;
}
}
}
    txs.Commit();
}
}
}
        }
        
        /// <summary>
        /// Fetched from the service on every access like IsCustomObject; false also comes back when
        /// there is no session or no attempt succeeds.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(false)]
        public bool IsHeavyGripper {
            get {
using (new Utilities.Log4NetRuntimeContextScope("get_bool IsHeavyGripper"))
{
bool retVal = default(bool);

            int retryCount = 0;
            if ((this.SessionInstance != null))
            {
                lock(this.LockObject)
{
while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
{
try
{


    if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
{
    Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
continue;
}


    
    retVal = this.GetChannel().get_IsHeavyGripper_Long(this.OID_Long);
    
    //if we haven't got exception then we are through
    SessionInstance.IsServiceAlive = true;
    break;
}
catch (System.ServiceModel.CommunicationException comEx)
{
    Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, comEx, SessionInstance);
}
catch (System.Net.Sockets.SocketException sockEx)
{
    Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, SessionInstance);
}
catch(Exception e)
{                    Logger.DoLog("NozzleType:bool IsHeavyGripper: Got exception!", Logger.LogLevel.Error, e);
    throw;
}
}
}
            }



return retVal;
}
        }
        
        }
        /// <summary>
        /// Default is the Check member; the getter returns the cached enum, and the setter sends it
        /// over the channel as its underlying int.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.NozzleMeasureMode.Check)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Determines if the vaccum is measured and checked at the station")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.NozzleMeasureMode NozzleMeasureModeVacuum {
            get {
                return this._fieldNozzleMeasureModeVacuum;
            }
            set {

using (new Utilities.Log4NetRuntimeContextScope("set_ProxyBizTypes.NozzleMeasureMode NozzleMeasureModeVacuum"))
{
    if(this.IsResourceObject)
    {
        Logger.DoLog("NozzleType.NozzleMeasureModeVacuum: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
        return;
    }
// Enum Equals compares the underlying values, so assigning the current mode returns before any
// transaction starts.
if ((this._fieldNozzleMeasureModeVacuum.Equals(value) == true))
{
    return;
}
using (TransactionScope txs = new TransactionScope(SessionInstance))
{
            int retryCount = 0;
            lock(this.LockObject)
{
while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
{
try
{


    if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
{
    Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
continue;
}


    
    // The enum is cast to int for the channel; any int held by the enum, including one not named
    // by NozzleMeasureMode, is sent as is.
    this.GetChannel().set_NozzleMeasureModeVacuum_Int_Long(this.OID_Long, ((int)(value)));
    
    RollbackManager.Set(this._fieldNozzleMeasureModeVacuum, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_NozzleMeasureModeVacuum, this);
    this._fieldNozzleMeasureModeVacuum = value;
    
    //if we haven't got exception then we are through
    SessionInstance.IsServiceAlive = true;
    break;
}
catch (System.ServiceModel.CommunicationException comEx)
{
    Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, comEx, SessionInstance);
}
catch (System.Net.Sockets.SocketException sockEx)
{
    Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, SessionInstance);
}
catch(Exception e)
{                    Logger.DoLog("NozzleType:ProxyBizTypes.NozzleMeasureMode NozzleMeasureModeVacuum: Got exception!", Logger.LogLevel.Error, e);
    throw;
}
}
}
    txs.Commit();
}
}
}
        }
        
        /// <summary>
        /// Default true; as with the other writable flags, the getter reads the cache and the
        /// setter writes through to the service.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Defines whether the nozzle can be rejected in the reject bin at the station.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool RejectPossible {
            get {
                return this._fieldRejectPossible;
            }
            set {

using (new Utilities.Log4NetRuntimeContextScope("set_bool RejectPossible"))
{
    if(this.IsResourceObject)
    {
        Logger.DoLog("NozzleType.RejectPossible: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
        return;
    }
// Re-assigning the current flag is a no-op with no service call and no rollback entry.
if ((this._fieldRejectPossible.Equals(value) == true))
{
    return;
}
using (TransactionScope txs = new TransactionScope(SessionInstance))
{
            int retryCount = 0;
            lock(this.LockObject)
{
while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
{
try
{


    if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
{
    Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
continue;
}


    
    // The boolean goes to the service unchanged, keyed by OID_Long, before the rollback entry and
    // cache update.
    this.GetChannel().set_RejectPossible_Long(this.OID_Long, value);
    
    RollbackManager.Set(this._fieldRejectPossible, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_RejectPossible, this);
    this._fieldRejectPossible = value;
    
    //if we haven't got exception then we are through
    SessionInstance.IsServiceAlive = true;
    break;
}
catch (System.ServiceModel.CommunicationException comEx)
{
    Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, comEx, SessionInstance);
}
catch (System.Net.Sockets.SocketException sockEx)
{
    Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, SessionInstance);
}
catch(Exception e)
{                    Logger.DoLog("NozzleType:bool RejectPossible: Got exception!", Logger.LogLevel.Error, e);
    throw;
}
}
}
    txs.Commit();
}
}
}
        }
        
        /// <summary>
        /// Defines if a nozzle is a mechanical gripper.
        ///
        ///Is this the case, vacuum check and height check will be disabled,
        ///Nozzle cannot be rejected
        ///component presence and absence checks will be disabled.
        ///Additionally a set of component shape handling parameters will be set to
        ///compatible values.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Defines if a nozzle is a mechanical gripper. Is this the case, vacuum check and" +
            " height check will be disabled, Nozzle cannot be rejected component presence and" +
            " absence checks will be disabled. Additionally a set of component shape handling" +
            " parameters will be set to compatible values.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        public bool IsMechanicalGripper {
            get {
                return this._fieldIsMechanicalGripper;
            }
            set {

using (new Utilities.Log4NetRuntimeContextScope("set_bool IsMechanicalGripper"))
{
    if(this.IsResourceObject)
    {
        Logger.DoLog("NozzleType.IsMechanicalGripper: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
        return;
    }
// Only a real change of the flag starts a transaction; true after true returns here.
if ((this._fieldIsMechanicalGripper.Equals(value) == true))
{
    return;
}
using (TransactionScope txs = new TransactionScope(SessionInstance))
{
            int retryCount = 0;
            lock(this.LockObject)
{
while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
{
try
{


    if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
{
    Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
continue;
}


    
    // This setter changes only _fieldIsMechanicalGripper locally; the cached values of
    // RejectPossible, NozzleMeasureModeVacuum and the other properties in this file are not
    // modified by it.
    this.GetChannel().set_IsMechanicalGripper_Long(this.OID_Long, value);
    
    // The old flag is logged under NozzleType_IsMechanicalGripper so an undo can restore it.
    RollbackManager.Set(this._fieldIsMechanicalGripper, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_IsMechanicalGripper, this);
    this._fieldIsMechanicalGripper = value;
    
    //if we haven't got exception then we are through
    SessionInstance.IsServiceAlive = true;
    break;
}
catch (System.ServiceModel.CommunicationException comEx)
{
    Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, comEx, SessionInstance);
}
catch (System.Net.Sockets.SocketException sockEx)
{
    Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, SessionInstance);
}
catch(Exception e)
{                    Logger.DoLog("NozzleType:bool IsMechanicalGripper: Got exception!", Logger.LogLevel.Error, e);
    throw;
}
}
}
    txs.Commit();
}
}
}
        }
        
        /// <summary>
        /// Determines whether the nozzle tip has to be scanned by the vision system. Can be used for contamination and/or position checking.
        ///
        ///For scanning a nozzle tip DIPF will have to be taught by the vision system.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Determines whether the nozzle tip has to be scanned by the vision system. Can be" +
            " used for contamination and/or position checking. For scanning a nozzle tip DIPF " +
            "will have to be taught by the vision system.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool VisionNozzleTipScanning {
            // Cached flag read with no service call; VisionNozzleTipScanningRate is stored
            // separately, and neither setter reads the other's field.
            get {
                return this._fieldVisionNozzleTipScanning;
            }
            set {

using (new Utilities.Log4NetRuntimeContextScope("set_bool VisionNozzleTipScanning"))
{
    if(this.IsResourceObject)
    {
        Logger.DoLog("NozzleType.VisionNozzleTipScanning: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
        return;
    }
if ((this._fieldVisionNozzleTipScanning.Equals(value) == true))
{
    return;
}
using (TransactionScope txs = new TransactionScope(SessionInstance))
{
            int retryCount = 0;
            lock(this.LockObject)
{
while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
{
try
{


    if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
{
    Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
continue;
}


    
    // Same write-through order as the other setters: remote set, then rollback record of the old
    // flag, then cache update.
    this.GetChannel().set_VisionNozzleTipScanning_Long(this.OID_Long, value);
    
    RollbackManager.Set(this._fieldVisionNozzleTipScanning, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_VisionNozzleTipScanning, this);
    this._fieldVisionNozzleTipScanning = value;
    
    //if we haven't got exception then we are through
    SessionInstance.IsServiceAlive = true;
    break;
}
catch (System.ServiceModel.CommunicationException comEx)
{
    Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, comEx, SessionInstance);
}
catch (System.Net.Sockets.SocketException sockEx)
{
    Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, SessionInstance);
}
catch(Exception e)
{                    Logger.DoLog("NozzleType:bool VisionNozzleTipScanning: Got exception!", Logger.LogLevel.Error, e);
    throw;
}
}
}
    // Reached after the loop whether it ended by break or by reaching the retry limit; an
    // exception from the loop body bypasses it.
    txs.Commit();
}
}
}
        }
    }
}
