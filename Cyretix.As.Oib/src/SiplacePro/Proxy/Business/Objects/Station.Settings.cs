/*
 * Exposes eight station settings as properties; seven of them have setters that write the new
 * value to a remote service before updating the local copy, and Comments can only be read. Each
 * setter follows the same sequence: return early if the value is unchanged, open a
 * TransactionScope on SessionInstance, take LockObject, then loop over channel calls until one
 * succeeds or retryCount reaches SessionInstance.MaxNumberOfRetryAttempts. After a successful
 * call, the old value goes to RollbackManager, the backing field is overwritten and the session is
 * marked alive. Communication and socket failures go to ReliableChannelHelper and the loop tries
 * again, while any other exception is logged and rethrown before Commit is reached. Getters only
 * read the backing fields and never contact the service.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.Windows.Forms;

    public sealed partial class Station : ServerObjectBase, IDeserializationCallback, IDownloadableDevice, IRestrictionTargetBase, IStation, IProxy, IObject, IUndo
    {

        #region Public Properties

        /// <summary>
        /// The Documentation text mentions limits that differ by object type, but this property
        /// declares no RangeValue and its setter forwards any double to the server.
        /// </summary>
        [Model(true), PropertyStereoType(PropertyType.Primitive), Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 508.0 Min = -508.0 whereas IGroup's Max = 100.0 Min = -100.0)"), DefaultValue(0)]
        public double OffsetY
        {
            // Returns the cached field without a service call. It shows the last value this proxy
            // wrote successfully or that was otherwise stored in _fieldOffsetY.
            get
            {
                return _fieldOffsetY;

            }
            set
            {
                // The context scope labels log output for this setter and is disposed on every
                // exit path, including the early return for an unchanged value.
                using (new Log4NetRuntimeContextScope("set_double OffsetY"))
                {
                    // double.Equals behaves like == except that NaN equals NaN. So setting NaN
                    // over NaN, or -0.0 over 0.0, returns here with no server call and no
                    // transaction.
                    if (_fieldOffsetY.Equals(value))
                        return;
                    // The transaction is opened before the lock is taken and committed after the
                    // lock is released. An exception that escapes the loop leaves this using block
                    // without reaching Commit.
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        // Counts failed attempts. Only the ReliableChannelHelper calls below
                        // change it, through their ref parameter, so they decide when the loop
                        // gives up. Example: with MaxNumberOfRetryAttempts = 3, once the helpers
                        // have raised retryCount to 3 the while condition fails and no further
                        // call is made.
                        int retryCount = 0;
                                                    // LockObject is shared by every setter in this
                                                    // class. The remote write, the rollback record and
                                                    // the field update of one property therefore cannot
                                                    // interleave with another thread's setter on the
                                                    // same object.
                                                    lock (LockObject)
                                                    {
                            // The loop ends in one of three ways: the break after a successful
                            // call, an exception rethrown from the last catch, or retryCount
                            // reaching the session's limit.
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // While the session is known to be down and is not starting
                                    // up, no channel call is tried. ForceCheckAlive runs instead,
                                    // and continue re-tests the retry limit using the updated
                                    // count.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                                                            // The remote write comes first. If it throws,
                                                                            // neither the rollback record nor the local field
                                                                            // has changed, so the proxy still holds the server's
                                                                            // last accepted value.
                                                                            GetChannel().set_OffsetY_Long(OID_Long, value);
                                                                            // Must run before the assignment below, because it
                                                                            // is given _fieldOffsetY as the previous value.
                                                                            // Swapping the two lines would record the new value
                                                                            // in its place.
                                                                            RollbackManager.Set(_fieldOffsetY, PropertyId.Station_OffsetY, this);
                                        _fieldOffsetY = value;
                                    // A completed call shows the link works. The flag is set again
                                    // so later setters skip the ForceCheckAlive branch.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    // Communication faults are not rethrown. The helper receives
                                    // the count by ref, and the loop then repeats the whole call.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    // Socket failures get the same retry handling as WCF
                                    // communication faults.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Any other failure counts as not retryable. It is logged with
                                    // the property name and rethrown with its original stack
                                    // trace, which ends the loop and skips Commit.
                                    Logger.DoLog("Station:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Reached only when no exception escaped the loop.
                        scope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// DefaultValue(0) is component-model metadata read by designers and serializers; the
        /// setter never applies it. OffsetZ goes through the same write sequence as OffsetY.
        /// </summary>
        [Model(true), PropertyStereoType(PropertyType.Primitive), Documentation("Offset Z vector relative to the parent object.  Default: 0.0 mm"), DefaultValue(0)]
        public double OffsetZ
        {
            get
            {
                // Plain read of the cached value; no lock is taken, so a read can run while a
                // setter on another thread holds LockObject.
                return _fieldOffsetZ;

            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double OffsetZ"))
                {
                    // Same equality shortcut as OffsetY: 0.0 and -0.0 compare equal, so neither
                    // replaces the other.
                    if (_fieldOffsetZ.Equals(value))
                        return;
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                                                    lock (LockObject)
                                                    {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                                                            // OID_Long identifies this station to the service,
                                                                            // and the value is passed on unchanged as a double.
                                                                            GetChannel().set_OffsetZ_Long(OID_Long, value);
                                                                            // Receives the old OffsetZ together with
                                                                            // PropertyId.Station_OffsetZ, so the record names
                                                                            // which property it belongs to.
                                                                            RollbackManager.Set(_fieldOffsetZ, PropertyId.Station_OffsetZ, this);
                                        _fieldOffsetZ = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // The log text names the property, which is the only thing
                                    // telling this failure apart from those of the otherwise
                                    // identical setters.
                                    Logger.DoLog("Station:double OffsetZ: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        scope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// SkipPCB is held locally as the enum type but sent to the service as its underlying int.
        /// </summary>
        [Model(true), PropertyStereoType(PropertyType.Primitive), Documentation("Indicates how the PCB (printed circuit board) will be skipped when its barcode is read.  Reserved for future use."), DefaultValue(SkipBoardWithUnknownBarcode.None)]
        public SkipBoardWithUnknownBarcode SkipPCB
        {
            get
            {
                return _fieldSkipPCB;

            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.SkipBoardWithUnknownBarcode SkipPCB"))
                {
                    // Enum equality compares underlying values, so two member names with the same
                    // number count as unchanged and trigger no call.
                    if (_fieldSkipPCB.Equals(value))
                        return;
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                                                    lock (LockObject)
                                                    {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                                                            // The cast to int is the form sent to the service.
                                                                            // Any int is forwarded as is, including one that
                                                                            // matches no named member.
                                                                            GetChannel().set_SkipPCB_Int_Long(OID_Long, (int)value);
                                                                            // The rollback record keeps the enum value, not the
                                                                            // int that was sent.
                                                                            RollbackManager.Set(_fieldSkipPCB, PropertyId.Station_SkipPCB, this);
                                        _fieldSkipPCB = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // The logged text uses the qualified type name, unlike the
                                    // shorter names in the other setters' messages.
                                    Logger.DoLog("Station:ProxyBizTypes.SkipBoardWithUnknownBarcode SkipPCB: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        scope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// IPAddress is a raw int passed through unchanged. Nothing in this property converts it to
        /// or from dotted text.
        /// </summary>
        [Model(true), PropertyStereoType(PropertyType.Primitive), Documentation("For internal use only (VB Developers).  Refer to PutIPAddressString and GetIPAddressString to work with a station computer's IP address."), DefaultValue(0)]
        public int IPAddress
        {
            get
            {
                return _fieldIPAddress;

            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_int IPAddress"))
                {
                    // Equal ints skip the server round trip entirely, so assigning the current
                    // address again costs nothing.
                    if (_fieldIPAddress.Equals(value))
                        return;
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                                                    lock (LockObject)
                                                    {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                                                            // The int reaches the service as given; this proxy
                                                                            // does no byte-order or validity handling.
                                                                            GetChannel().set_IPAddress_Long(OID_Long, value);
                                                                            // The previous address is recorded before
                                                                            // _fieldIPAddress is overwritten, as in the other
                                                                            // setters.
                                                                            RollbackManager.Set(_fieldIPAddress, PropertyId.Station_IPAddress, this);
                                        _fieldIPAddress = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("Station:int IPAddress: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        scope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// A double offset handled like OffsetY: same equality shortcut, same transaction, lock and
        /// retry loop, and no bounds check here.
        /// </summary>
        [Model(true), PropertyStereoType(PropertyType.Primitive), Documentation("User defined Offset to the static distance Attribute (defined in ResourceManager)Default: 0.0 mm"), DefaultValue(0)]
        public double FixedConveyorRailDefaultDistanceOffset
        {
            get
            {
                return _fieldFixedConveyorRailDefaultDistanceOffset;

            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double FixedConveyorRailDefaultDistanceOffset"))
                {
                    // An unchanged offset returns before the transaction, so no rollback entry is
                    // created for it.
                    if (_fieldFixedConveyorRailDefaultDistanceOffset.Equals(value))
                        return;
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                                                    lock (LockObject)
                                                    {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                                                            // The service call and the rollback key both use the
                                                                            // full property name;
                                                                            // PropertyId.Station_FixedConveyorRailDefaultDistanceOffset
                                                                            // must stay paired with this field.
                                                                            GetChannel().set_FixedConveyorRailDefaultDistanceOffset_Long(OID_Long, value);
                                                                            RollbackManager.Set(_fieldFixedConveyorRailDefaultDistanceOffset, PropertyId.Station_FixedConveyorRailDefaultDistanceOffset, this);
                                        // Updated only after both the server call and the rollback
                                        // record succeeded.
                                        _fieldFixedConveyorRailDefaultDistanceOffset = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("Station:double FixedConveyorRailDefaultDistanceOffset: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        scope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// A bool flag; the setter contacts the service only when the value actually flips between
        /// true and false.
        /// </summary>
        [Model(true), PropertyStereoType(PropertyType.Primitive), Documentation("Default: False."), DefaultValue(false)]
        public bool Allow407TraceSOKO
        {
            get
            {
                return _fieldAllow407TraceSOKO;

            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool Allow407TraceSOKO"))
                {
                    if (_fieldAllow407TraceSOKO.Equals(value))
                        return;
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                                                    lock (LockObject)
                                                    {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                                                            // The bool is forwarded directly, with no
                                                                            // conversion, to set_Allow407TraceSOKO_Long for this
                                                                            // station's OID_Long.
                                                                            GetChannel().set_Allow407TraceSOKO_Long(OID_Long, value);
                                                                            // The old flag is recorded so the rollback entry
                                                                            // holds the state from before the flip.
                                                                            RollbackManager.Set(_fieldAllow407TraceSOKO, PropertyId.Station_Allow407TraceSOKO, this);
                                        _fieldAllow407TraceSOKO = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Non-communication errors from this bool setter are logged
                                    // and rethrown, like every other property here.
                                    Logger.DoLog("Station:bool Allow407TraceSOKO: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        scope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Comments has only a getter, so callers cannot replace the collection. The two
        /// CollectionType attributes describe int keys and string values with their PropertyIds,
        /// and the TypeConverter lets a property grid expand the collection.
        /// </summary>
        [Model(true), CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1), CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2), PropertyStereoType(PropertyType.Collection), Documentation("Comments"), TypeConverter(typeof(ExpandableObjectConverter))]
        public DictionaryProxy<int, string> Comments
        {
            get
            {
                // Returns the field itself, not a copy; nothing in this getter contacts the
                // service or takes the lock.
                return _fieldComments;

            }
        }

        /// <summary>
        /// RangeValue(0, 10000) declares the allowed span as metadata, while this setter forwards
        /// whatever int it receives. A value of 0 is the attribute default.
        /// </summary>
        [Model(true), PropertyStereoType(PropertyType.Primitive), Documentation("If this value is set to non 0, it will override the value in the station type"), DefaultValue(0), RangeValue(0, 10000)]
        public int MaxNumberOfPlacementsPerGantry
        {
            get
            {
                return _fieldMaxNumberOfPlacementsPerGantry;

            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_int MaxNumberOfPlacementsPerGantry"))
                {
                    // Setting 0 again when the field is already 0 returns here without contacting
                    // the service.
                    if (_fieldMaxNumberOfPlacementsPerGantry.Equals(value))
                        return;
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                                                    lock (LockObject)
                                                    {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                                                            // The int goes to the service unchanged; values
                                                                            // outside 0 to 10000 are not clipped in this proxy.
                                                                            GetChannel().set_MaxNumberOfPlacementsPerGantry_Long(OID_Long, value);
                                                                            RollbackManager.Set(_fieldMaxNumberOfPlacementsPerGantry, PropertyId.Station_MaxNumberOfPlacementsPerGantry, this);
                                        // The local cache changes only after the service accepted
                                        // the value.
                                        _fieldMaxNumberOfPlacementsPerGantry = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("Station:int MaxNumberOfPlacementsPerGantry: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        scope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// A bool stored per station; the setter follows the common write sequence with
        /// set_TraceabilitySystem_Long.
        /// </summary>
        [Model(true), PropertyStereoType(PropertyType.Primitive), Documentation("Describes if the traceability option is installed on a station. Used for license checking"), DefaultValue(false)]
        public bool TraceabilitySystem
        {
            get
            {
                return _fieldTraceabilitySystem;

            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool TraceabilitySystem"))
                {
                    // Unchanged flags return early, so repeated assignments of the same value
                    // create no transaction.
                    if (_fieldTraceabilitySystem.Equals(value))
                        return;
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                                                    lock (LockObject)
                                                    {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                                                            // If this call throws a communication or socket
                                                                            // exception, the field stays at its old value while
                                                                            // the loop retries.
                                                                            GetChannel().set_TraceabilitySystem_Long(OID_Long, value);
                                                                            RollbackManager.Set(_fieldTraceabilitySystem, PropertyId.Station_TraceabilitySystem, this);
                                        // The cached value becomes the new flag only after the
                                        // rollback entry holds the old one.
                                        _fieldTraceabilitySystem = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("Station:bool TraceabilitySystem: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Commit is reached either after a successful call or when the retry loop
                        // ends without an exception escaping it.
                        scope.Commit();
                    }
                }
            }
        }
        #endregion


    }
}
