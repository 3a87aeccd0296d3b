/*
 * Exposes the vision and version settings of a station as properties that read and write through a
 * remote channel, each call keyed by OID_Long. Every accessor except one getter follows the same
 * steps. It takes LockObject and loops until a call succeeds or numberOfTries reaches
 * SessionInstance.MaxNumberOfRetryAttempts. On each pass it either runs
 * ReliableChannelHelper.ForceCheckAlive, when the service is marked dead and the session is not
 * initializing, or makes the matching GetChannel() get_ or set_ call and marks the service alive.
 * Communication and socket errors go to HandleCommunicationError with the counter by ref; any
 * other exception is logged and rethrown. Setters run inside a TransactionScope that is committed
 * after the loop, and only StaticVisionSystem and SetupCenterServicesWithoutVerification keep
 * local state, recording old values with RollbackManager.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Net.Sockets;
using System.ServiceModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.Schema;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Contracts = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    public sealed partial class Station : ServerObjectBase, IDownloadableDevice, IStation, IRestrictionTargetBase {
        /// <summary>
        /// maps: name Int VisionAnalysisType, isPersistent true, isReadOnly false, primitiveType Int,
        /// type None, typeString Int, configuration DEV-System
        /// </summary>
        [Model(false)]
        public int VisionAnalysisType {
            // Reads the value from the server on every call and keeps no local copy, so each read
            // costs a round trip, plus alive checks when the service is marked dead.
            get {
                // The logging context scope is disposed on every way out of the using block,
                // including a rethrown exception, so log lines written during retries carry this
                // accessor's label.
                using (new Log4NetRuntimeContextScope("get_int VisionAnalysisType"))
                    {
                        // Stays 0 when there is no session or the loop ends without a successful
                        // call, so a 0 result does not by itself show that the server returned 0.
                        int retval = default(int);
                        int numberOfTries = 0;
                        // Without a session the whole read is skipped and 0 is returned instead of
                        // throwing.
                        if (SessionInstance != null)
                        {
                            // LockObject is held across the whole retry loop, so alive checks and
                            // retries here block every other locked accessor of this station until
                            // the loop ends.
                            lock (LockObject)
                            {
                                // numberOfTries is passed by ref to both helper methods, so on
                                // repeated failure the loop only ends if they move it toward
                                // MaxNumberOfRetryAttempts; a successful call ends it through
                                // break.
                                while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        // A dead service blocks the call only while the session is
                                        // not initializing; during initialization the server call
                                        // is attempted even though IsServiceAlive is false.
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            // No server call is made on this pass; after the
                                            // helper's alive check the loop comes round and tests
                                            // the flags again.
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                                        }
                                        else
                                        {
                                            retval = GetChannel().get_VisionAnalysisType_Long(OID_Long);
                                            // A successful call sets the shared flag back to
                                            // alive, so later accessors on the same session skip
                                            // the alive check.
                                            SessionInstance.IsServiceAlive = true;
                                            break;
                                        }
                                    }
                                    catch (CommunicationException e)
                                    {
                                        // The helper receives the exception, the counter and the
                                        // session, and the loop tries again afterwards unless the
                                        // counter has reached the limit.
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, e, SessionInstance);
                                    }
                                    catch(SocketException e)
                                    {
                                        // Socket errors are handled exactly like WCF communication
                                        // errors, sharing the same retry counter.
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, e, SessionInstance);
                                    }
                                    catch(System.Exception ex)
                                    {
                                        // Any other exception is logged under this property's name
                                        // and rethrown unchanged, which ends the loop and releases
                                        // the lock and logging scope on the way out.
                                        Logger.DoLog("Station:int VisionAnalysisType: Got exception!",Logger.LogLevel.Error,ex);
                                        throw;
                                    }
                                }
                            }
                        }
                        return retval;
                    }
            }
            // Writes straight through to the server with no equality check, so assigning the
            // current value still makes a remote call.
            set {
                using (new Log4NetRuntimeContextScope("set_int VisionAnalysisType"))
                    {
                        // The scope spans the lock and the whole retry loop; if an exception
                        // escapes the loop, Commit is never reached and the scope is disposed
                        // without it.
                        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                        {
                            int numberOfTries = 0;
                            // Unlike the getter, this setter has no null check on SessionInstance,
                            // so it requires a session; reading MaxNumberOfRetryAttempts on a null
                            // session would throw.
                            lock (LockObject)
                            {
                                while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                                        }
                                        else
                                        {
                                            // The value is sent unchanged; no range check is made
                                            // on this side.
                                            GetChannel().set_VisionAnalysisType_Long(OID_Long, value);
                                            SessionInstance.IsServiceAlive = true;
                                            break;
                                        }
                                    }
                                    catch (CommunicationException e)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, e, SessionInstance);
                                    }
                                    catch(SocketException e)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, e, SessionInstance);
                                    }
                                    catch(System.Exception ex)
                                    {
                                        Logger.DoLog("Station:int VisionAnalysisType: Got exception!",Logger.LogLevel.Error,ex);
                                        throw;
                                    }
                                }
                            }
                            // Reached once the loop ends, either through break after a successful
                            // write or when the counter has reached the limit.
                            transactionScope.Commit();
                        }
                    }
            }
        }
        /// <summary>
        /// maps: name ProxyBiz.StaticVisionSystem StaticVisionSystem, isPersistent true, isReadOnly false, primitiveType None,
        /// type Reference, typeString ProxyBiz.StaticVisionSystem, configuration DEV-System
        /// </summary>
        [Documentation("A link to a StaticVisionSystem object, which that stores SIPLACE Pro placement machine vision data (e.g., Component and Fiducial) from cameras.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        public StaticVisionSystem StaticVisionSystem {
            // Resolves the linked object lazily and keeps it in _fieldStaticVisionSystem; once the
            // field is set, later reads return it without asking the server or the cache again.
            get {
                using (new Log4NetRuntimeContextScope("get_ProxyBiz.StaticVisionSystem StaticVisionSystem"))
                    {
                        // This getter has no null check on SessionInstance, so unlike several
                        // others here it needs a session to exist.
                        int numberOfTries = 0;
                        lock (LockObject)
                        {
                            while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // The liveness gate runs before the cache test, so even with
                                    // an object already cached a dead service causes alive checks
                                    // first; the cached field is returned once the loop ends.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                                    }
                                    else
                                    {
                                        // Only an empty field triggers resolution; a non-null
                                        // field goes straight to break.
                                        if (_fieldStaticVisionSystem == null)
                                        {
                                            // A loaded id lets the session's object cache supply
                                            // the object by its stored OID, avoiding a server
                                            // call.
                                            if (_fieldStaticVisionSystemId.IsLoaded)
                                            {
                                                _fieldStaticVisionSystem = SessionInstance.ObjectCache.GetSubObject<StaticVisionSystem>(_fieldStaticVisionSystemId.OID, true);
                                            }
                                            // The server is asked when the id is empty or the
                                            // cache lookup left the field null, for example when
                                            // the id is loaded but the cache no longer holds that
                                            // OID.
                                            if (_fieldStaticVisionSystemId.IsEmpty || _fieldStaticVisionSystem == null)
                                            {
                                                // Fetches the contract data of the linked object for
                                                // this station, identified by OID_Long.
                                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticVisionSystem oStaticVisionSystem = GetChannel().get_StaticVisionSystemNi_Long(OID_Long);
                                                // Marked alive here because this is the only server
                                                // call on this path; a cache hit never reaches it.
                                                SessionInstance.IsServiceAlive = true;
                                                // A null reply means no object is linked; the field
                                                // stays null and the id is not touched, so the next
                                                // read asks the server again.
                                                if (oStaticVisionSystem != null)
                                                {
                                                    // The id is set from the server's OID before the
                                                    // proxy object is built, so the id and the field
                                                    // describe the same object afterwards.
                                                    _fieldStaticVisionSystemId.SetOID(oStaticVisionSystem.OID_Long, SessionInstance);
                                                    // ObjectInstanceHelper builds or returns the proxy
                                                    // object for the contract data, given the session,
                                                    // this station and ServerParentNamed.
                                                    _fieldStaticVisionSystem = ObjectInstanceHelper.GetOrCreateNonserverReference<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticVisionSystem,StaticVisionSystem>(SessionInstance, oStaticVisionSystem, this, ServerParentNamed);
                                                }
                                            }
                                        }
                                        // The loop ends here whether or not an object was found;
                                        // only exceptions lead to another pass.
                                        break;
                                    }
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, e, SessionInstance);
                                }
                                catch(SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, e, SessionInstance);
                                }
                                catch(System.Exception ex)
                                {
                                    Logger.DoLog("Station:ProxyBiz.StaticVisionSystem StaticVisionSystem: Got exception!",Logger.LogLevel.Error,ex);
                                    throw;
                                }
                            }
                        }
                        // Null when no object is linked, or when the loop ran out of tries before
                        // anything was resolved.
                        return _fieldStaticVisionSystem;
                    }
            }
            // Sends the new link to the server first, then updates the id, records the old object
            // with RollbackManager and replaces the cached field, in that order, so local state
            // changes only after the server call returns.
            set {
                using (new Log4NetRuntimeContextScope("set_ProxyBiz.StaticVisionSystem StaticVisionSystem"))
                    {
                        //Object has not been changed
                        if ((_fieldStaticVisionSystem != null && _fieldStaticVisionSystem.Equals(value)) || (!_fieldStaticVisionSystemId.IsLoaded && value == null))
                        {
                            // No change is made when the cached object equals the new value, or
                            // when null is assigned and no id has been loaded; in both cases no
                            // transaction opens and no server call is made.
                            return;
                        }
                        // Runs on the new value before the transaction opens and before any server
                        // call, so an exception from it leaves the station unchanged.
                        ValidateObjectSessionInstances(value);
                        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                        {
                            int numberOfTries = 0;
                            lock (LockObject)
                            {
                                while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                                        }
                                        else
                                        {
                                            if (value != null)
                                            {
                                                // Both branches make the same call with the same
                                                // arguments, so the test on a negative OID_Long with
                                                // ServerObjectId 0 does not change what is sent.
                                                if (OID_Long < 0 && ServerObjectId == 0)
                                                {
                                                    GetChannel().set_StaticVisionSystemRef_Long(OID_Long, value.OID_Long);
                                                }
                                                else
                                                {
                                                    GetChannel().set_StaticVisionSystemRef_Long(OID_Long, value.OID_Long);
                                                }
                                                // Reached only after the channel call returned
                                                // without an exception, so a failed call leaves both
                                                // the id and the cached field as they were.
                                                _fieldStaticVisionSystemId.SetOID(value.OID_Long, SessionInstance);
                                                // The previous object is handed to RollbackManager
                                                // under this property's id before the field is
                                                // overwritten, so the value recorded is the old one.
                                                RollbackManager.Set(_fieldStaticVisionSystem, PropertyId.Station_StaticVisionSystem, this);
                                                _fieldStaticVisionSystem = value;
                                            }
                                            else
                                            {
                                                // Clearing uses set_StaticVisionSystem_Long with
                                                // null, a different channel method from the one used
                                                // to set a reference.
                                                GetChannel().set_StaticVisionSystem_Long(OID_Long, null);
                                                // The id is reset to 0 on clearing, and the old
                                                // object stays in the field until after the rollback
                                                // record and its removal from the parent.
                                                _fieldStaticVisionSystemId.SetOID(0, SessionInstance);
                                                RollbackManager.Set(_fieldStaticVisionSystem, PropertyId.Station_StaticVisionSystem, this);
                                                // ServerParentNamed is optional here; without a
                                                // parent the old object is only dropped from this
                                                // station's field.
                                                if (ServerParentNamed != null)
                                                {
                                                    // Runs before the field is nulled, because this is
                                                    // the last point where the previous object is still
                                                    // held.
                                                    ServerParentNamed.RemoveSubObject(_fieldStaticVisionSystem);
                                                }
                                                _fieldStaticVisionSystem = null;
                                            }
                                            // Set for both branches once their server call has
                                            // returned without an exception.
                                            SessionInstance.IsServiceAlive = true;
                                            break;
                                        }
                                    }
                                    catch (CommunicationException e)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, e, SessionInstance);
                                    }
                                    catch(SocketException e)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, e, SessionInstance);
                                    }
                                    catch(System.Exception ex)
                                    {
                                        Logger.DoLog("Station:ProxyBiz.StaticVisionSystem StaticVisionSystem: Got exception!",Logger.LogLevel.Error,ex);
                                        throw;
                                    }
                                }
                            }
                            // Commits after the loop, whether the loop ended by break or because
                            // the counter reached the limit.
                            transactionScope.Commit();
                        }
                    }
            }
        }
        /// <summary>
        /// maps: name ProxyBizTypes.VisionSystemType VisionSystemType, isPersistent false, isReadOnly false, primitiveType None,
        /// type None, typeString ProxyBizTypes.VisionSystemType, configuration Null
        /// </summary>
        [Lookup("VisionSystemTypeList")]
        [Model(false)]
        public Types.VisionSystemType VisionSystemType {
            // Reads the server's integer and casts it to the enum; a C# cast does not check that
            // the number is a defined member, so an unknown value comes back as an unnamed enum
            // value.
            get {
                using (new Log4NetRuntimeContextScope("get_ProxyBizTypes.VisionSystemType VisionSystemType"))
                    {
                        // Undefined is returned when the loop ends without a successful call, so
                        // it can mean either that the server reported it or that the read failed.
                        Types.VisionSystemType retval = Types.VisionSystemType.Undefined;
                        int numberOfTries = 0;
                        // No SessionInstance null check here, unlike the integer and string
                        // getters in this class.
                        lock (LockObject)
                        {
                            while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                                    }
                                    else
                                    {
                                        // Example: if the server returns the number that Undefined
                                        // has, the result equals the default above and the two
                                        // cases look the same.
                                        retval = (Types.VisionSystemType)GetChannel().get_VisionSystemType_Int_Long(OID_Long);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, e, SessionInstance);
                                }
                                catch(SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, e, SessionInstance);
                                }
                                catch(System.Exception ex)
                                {
                                    Logger.DoLog("Station:ProxyBizTypes.VisionSystemType VisionSystemType: Got exception!",Logger.LogLevel.Error,ex);
                                    throw;
                                }
                            }
                        }
                        return retval;
                    }
            }
            // Converts the enum back to its underlying integer for the channel; no check is made
            // here that the value is a defined member.
            set {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.VisionSystemType VisionSystemType"))
                    {
                        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                        {
                            int numberOfTries = 0;
                            lock (LockObject)
                            {
                                while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                                        }
                                        else
                                        {
                                            // The cast sends whatever number the enum value holds,
                                            // including values outside the named members.
                                            GetChannel().set_VisionSystemType_Int_Long(OID_Long, (int)value);
                                            SessionInstance.IsServiceAlive = true;
                                            break;
                                        }
                                    }
                                    catch (CommunicationException e)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, e, SessionInstance);
                                    }
                                    catch(SocketException e)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, e, SessionInstance);
                                    }
                                    catch(System.Exception ex)
                                    {
                                        Logger.DoLog("Station:ProxyBizTypes.VisionSystemType VisionSystemType: Got exception!",Logger.LogLevel.Error,ex);
                                        throw;
                                    }
                                }
                            }
                            transactionScope.Commit();
                        }
                    }
            }
        }
        /// <summary>
        /// maps: name System.Collections.ArrayList VisionHardwareConfigurationList, isPersistent false, isReadOnly true,
        /// primitiveType None, type MultiValue, typeString System.String, configuration Null
        /// </summary>
        [Documentation("Returns a static string Array of the Vision Hardware Configuration Names for this Station Setup")]
        [Model(false)]
        public ArrayList VisionHardwareConfigurationList {
            // Read-only and never cached: each read fetches a new ArrayList from the server.
            get {
                using (new Log4NetRuntimeContextScope("get_System.Collections.ArrayList VisionHardwareConfigurationList"))
                    {
                        // Null is returned when there is no session or no call succeeded, not an
                        // empty list, so callers must allow for null.
                        ArrayList retval = null;
                        int numberOfTries = 0;
                        if (SessionInstance != null)
                        {
                            lock (LockObject)
                            {
                                while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                                        }
                                        else
                                        {
                                            // The list is returned as the channel gave it, with no
                                            // copying or filtering on this side.
                                            retval = GetChannel().get_VisionHardwareConfigurationList_Long(OID_Long);
                                            SessionInstance.IsServiceAlive = true;
                                            break;
                                        }
                                    }
                                    catch (CommunicationException e)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, e, SessionInstance);
                                    }
                                    catch(SocketException e)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, e, SessionInstance);
                                    }
                                    catch(System.Exception ex)
                                    {
                                        Logger.DoLog("Station:System.Collections.ArrayList VisionHardwareConfigurationList: Got exception!",Logger.LogLevel.Error,ex);
                                        throw;
                                    }
                                }
                            }
                        }
                        return retval;
                    }
            }
        }
        /// <summary>
        /// maps: name string VisionHardwareConfiguration, isPersistent false, isReadOnly false, primitiveType String,
        /// type None, typeString string, configuration Null
        /// </summary>
        [Documentation("Gets/sets the Vision Hardware Configuration")]
        [Model(false)]
        public string VisionHardwareConfiguration {
            // Fetches the current string from the server on every read; nothing is kept locally.
            get {
                using (new Log4NetRuntimeContextScope("get_string VisionHardwareConfiguration"))
                    {
                        // Stays null without a session or when the retries run out, so a null
                        // result does not prove that the server holds null.
                        string retval = null;
                        int numberOfTries = 0;
                        if (SessionInstance != null)
                        {
                            lock(LockObject)
                            {
                                while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                                        }
                                        else
                                        {
                                            retval = GetChannel().get_VisionHardwareConfiguration_Long(OID_Long);
                                            SessionInstance.IsServiceAlive = true;
                                            break;
                                        }
                                    }
                                    catch (CommunicationException e)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, e, SessionInstance);
                                    }
                                    catch(SocketException e)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, e, SessionInstance);
                                    }
                                    catch(System.Exception ex)
                                    {
                                        Logger.DoLog("Station:string VisionHardwareConfiguration: Got exception!",Logger.LogLevel.Error,ex);
                                        throw;
                                    }
                                }
                            }
                        }
                        return retval;
                    }
            }
            // Sends the string unchanged, null included, and keeps no local copy, so the next read
            // asks the server again.
            set {
                using (new Log4NetRuntimeContextScope("set_string VisionHardwareConfiguration"))
                    {
                        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                        {
                            int numberOfTries = 0;
                            // The same lock as in the getter, so a read and a write on this
                            // station never overlap.
                            lock(LockObject)
                            {
                                while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                                        }
                                        else
                                        {
                                            GetChannel().set_VisionHardwareConfiguration_Long(OID_Long, value);
                                            SessionInstance.IsServiceAlive = true;
                                            break;
                                        }
                                    }
                                    catch (CommunicationException e)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, e, SessionInstance);
                                    }
                                    catch(SocketException e)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, e, SessionInstance);
                                    }
                                    catch(System.Exception ex)
                                    {
                                        Logger.DoLog("Station:string VisionHardwareConfiguration: Got exception!",Logger.LogLevel.Error,ex);
                                        throw;
                                    }
                                }
                            }
                            // Commits after the loop ends, whether by a successful write or by the
                            // counter reaching the limit.
                            transactionScope.Commit();
                        }
                    }
            }
        }
        /// <summary>
        /// maps: name System.Collections.ArrayList HardwareVersions, isPersistent false, isReadOnly true, primitiveType None,
        /// type MultiValue, typeString System.String, configuration Null
        /// </summary>
        [Documentation("Returns a static string Array of the Hardware versions")]
        [Model(false)]
        public ArrayList HardwareVersions {
            // Read-only and fetched again on every call; the returned ArrayList is whatever the
            // channel produced.
            get {
                using (new Log4NetRuntimeContextScope("get_System.Collections.ArrayList HardwareVersions"))
                    {
                        // Null, not an empty list, when there is no session or every attempt
                        // failed.
                        ArrayList retval = null;
                        int numberOfTries = 0;
                        if (SessionInstance != null)
                        {
                            lock(LockObject)
                            {
                                while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                                        }
                                        else
                                        {
                                            retval = GetChannel().get_HardwareVersions_Long(OID_Long);
                                            SessionInstance.IsServiceAlive = true;
                                            break;
                                        }
                                    }
                                    catch (CommunicationException e)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, e, SessionInstance);
                                    }
                                    catch(SocketException e)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, e, SessionInstance);
                                    }
                                    catch(System.Exception ex)
                                    {
                                        Logger.DoLog("Station:System.Collections.ArrayList HardwareVersions: Got exception!",Logger.LogLevel.Error,ex);
                                        throw;
                                    }
                                }
                            }
                        }
                        return retval;
                    }
            }
        }
        /// <summary>
        /// maps: name string HardwareVersion, isPersistent false, isReadOnly false, primitiveType String, type None,
        /// typeString string, configuration Null
        /// </summary>
        [Model(false)]
        public string HardwareVersion {
            // Each read asks the server; no value is cached on this object.
            get {
                using (new Log4NetRuntimeContextScope("get_string HardwareVersion"))
                    {
                        // Null is the fallback without a session or after the retries run out.
                        string retval = null;
                        int numberOfTries = 0;
                        if (SessionInstance != null)
                        {
                            lock (LockObject)
                            {
                                while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                                        }
                                        else
                                        {
                                            retval = GetChannel().get_HardwareVersion_Long(OID_Long);
                                            SessionInstance.IsServiceAlive = true;
                                            break;
                                        }
                                    }
                                    catch (CommunicationException e)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, e, SessionInstance);
                                    }
                                    catch(SocketException e)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, e, SessionInstance);
                                    }
                                    catch(System.Exception ex)
                                    {
                                        Logger.DoLog("Station:string HardwareVersion: Got exception!",Logger.LogLevel.Error,ex);
                                        throw;
                                    }
                                }
                            }
                        }
                        return retval;
                    }
            }
            // Writes through to the server without comparing with the current value and without a
            // local copy or rollback record.
            set {
                using (new Log4NetRuntimeContextScope("set_string HardwareVersion"))
                    {
                        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                        {
                            int numberOfTries = 0;
                            lock (LockObject)
                            {
                                while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                                        }
                                        else
                                        {
                                            // The string is passed as given, null included; no
                                            // length or format check is made here.
                                            GetChannel().set_HardwareVersion_Long(OID_Long, value);
                                            SessionInstance.IsServiceAlive = true;
                                            break;
                                        }
                                    }
                                    catch (CommunicationException e)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, e, SessionInstance);
                                    }
                                    catch(SocketException e)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, e, SessionInstance);
                                    }
                                    catch(System.Exception ex)
                                    {
                                        Logger.DoLog("Station:string HardwareVersion: Got exception!",Logger.LogLevel.Error,ex);
                                        throw;
                                    }
                                }
                            }
                            // Commits once the loop ends, by break after success or when the
                            // counter reaches the limit.
                            transactionScope.Commit();
                        }
                    }
            }
        }
        /// <summary>
        /// maps: name int NumericalSoftwareVersion, isPersistent false, isReadOnly false, primitiveType Int, type None,
        /// typeString int, configuration Null
        /// </summary>
        [Model(false)]
        public int NumericalSoftwareVersion {
            // Read-only: fetched from the server on every call, with no setter and no cached copy.
            get {
                using (new Log4NetRuntimeContextScope("get_int NumericalSoftwareVersion"))
                    {
                        // Returns 0 without a session or after the retries run out, the same
                        // number a server reply of 0 would give.
                        int retval = default(int);
                        int numberOfTries = 0;
                        if (SessionInstance != null)
                        {
                            lock(LockObject)
                            {
                                while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                                        }
                                        else
                                        {
                                            retval = GetChannel().get_NumericalSoftwareVersion_Long(OID_Long);
                                            SessionInstance.IsServiceAlive = true;
                                            break;
                                        }
                                    }
                                    catch (CommunicationException e)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, e, SessionInstance);
                                    }
                                    catch(SocketException e)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, e, SessionInstance);
                                    }
                                    catch(System.Exception ex)
                                    {
                                        Logger.DoLog("Station:int NumericalSoftwareVersion: Got exception!",Logger.LogLevel.Error,ex);
                                        throw;
                                    }
                                }
                            }
                        }
                        return retval;
                    }
            }
        }
        /// <summary>
        /// maps: name bool SetupCenterServicesWithoutVerification, isPersistent true, isReadOnly false, primitiveType Bool,
        /// type None, typeString bool, configuration DEV-System
        /// </summary>
        [DefaultValue(false)]
        [Documentation("Activates the Setup Center MES Services without verification for this station. Is always true in case the option [Component Barcode / Setup Center] is activated.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool SetupCenterServicesWithoutVerification {
            // Returns the local field only, with no lock, no logging scope and no server call; it
            // reflects the last successful set on this object or the value the field started with.
            get {
                return _fieldSetupCenterServicesWithoutVerification;
            }
            set {
                using (new Log4NetRuntimeContextScope("set_bool SetupCenterServicesWithoutVerification"))
                    {
                        //Object has not been changed
                        if (_fieldSetupCenterServicesWithoutVerification.Equals(value))
                        {
                            // An equal value ends the setter before any transaction, lock or
                            // server call.
                            return;
                        }
                        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                        {
                            int numberOfTries = 0;
                            lock (LockObject)
                            {
                                while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                                        }
                                        else
                                        {
                                            //Call proxy -> server
                                            GetChannel().set_SetupCenterServicesWithoutVerification_Long(OID_Long, value);
                                            // The old value is recorded with RollbackManager only
                                            // after the server call returned without an exception,
                                            // so a failed call leaves the field and the rollback
                                            // record untouched.
                                            RollbackManager.Set(_fieldSetupCenterServicesWithoutVerification, PropertyId.Station_SetupCenterServicesWithoutVerification, this);
                                            // The field changes after the rollback record, so the
                                            // recorded value is the previous one; from here on the
                                            // getter returns the new value.
                                            _fieldSetupCenterServicesWithoutVerification = value;
                                            SessionInstance.IsServiceAlive = true;
                                            break;
                                        }
                                    }
                                    catch (CommunicationException e)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, e, SessionInstance);
                                    }
                                    catch(SocketException e)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, e, SessionInstance);
                                    }
                                    catch(System.Exception ex)
                                    {
                                        Logger.DoLog("Station:bool SetupCenterServicesWithoutVerification: Got exception!",Logger.LogLevel.Error,ex);
                                        throw;
                                    }
                                }
                            }
                            // Commits once the loop has ended, either after the write succeeded or
                            // when the counter reached the limit.
                            transactionScope.Commit();
                        }
                    }
            }
        }
    }
}
