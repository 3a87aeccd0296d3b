/*
 * Wraps one remote object's import-layout settings as properties: two description strings, several
 * integer column positions and a dictionary of character replacements. Each getter returns a
 * locally cached backing field; each setter first writes the new value to the server through
 * `GetChannel()`, keyed by `OID_Long`. Only after that call returns does the setter record the old
 * value with `RollbackManager` and overwrite the cache. Every setter runs inside a
 * `TransactionScope` on `SessionInstance`, holds `LockObject` across its network retries, and
 * commits after the lock is released. All of them share the session's liveness flags and retry
 * limit.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.ComponentModel;

    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    public sealed partial class CadWizardFormat : ServerObjectBase
    {
        /// <summary>
        /// String property mirrored from the server object; the setter pattern below is the one
        /// every writable property in this class repeats, differing only in the channel method, the
        /// `PropertyId` and the backing field.
        /// </summary>
        [Documentation("Contains comments about an imported component shape (which help to recognize fiducial data and to clean up unneeded data in an imported CAD file) from a BOM (bill of materials) file.")]
        [DefaultValue("")]
        [RangeValue(125)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string CADDescription
        {
            // Reads only the cached field and makes no server call, so it reflects the last
            // successful set or whatever the field was loaded with.
            get
            {
                return _fieldCADDescription;
            }

            set
            {
                // Skips the transaction and network round trip when nothing changes; string
                // `Equals` compares content, so assigning an equal but separate string instance
                // returns here.
                if (_fieldCADDescription.Equals(value))
                {
                    return;
                }

                // The scope wraps the whole retry loop so that the remote write and the rollback
                // entry belong to one unit of work; `Commit` is only reached when the loop ends
                // without an exception escaping.
                using (var transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    // Changed only through the `ref` arguments passed to the
                    // `ReliableChannelHelper` calls below; nothing else in this setter increments
                    // it.
                    int retryCount = 0;
                    // Serialises this write with any other code locking the same `LockObject`, and
                    // keeps the lock held through every retry, including waits inside the helper
                    // calls.
                    lock (LockObject)
                    {
                        // Ends either by the `break` after a successful write or when the helpers
                        // have raised `retryCount` to the session's maximum; for example, with a
                        // maximum of 3 the loop stops once `retryCount` reaches 3.
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // A write is attempted while the session is marked alive, or while
                                // it is still initialising and liveness may not yet be
                                // established.
                                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                {
                                    // The server is updated before any local state, so if this
                                    // call throws, the cached field and the rollback log are left
                                    // untouched and the exception handlers below decide what
                                    // happens next.
                                    this.GetChannel().set_CADDescription_Long(OID_Long, value);
                                    
                                    // Records the value being replaced, together with its property
                                    // id, before the field is overwritten; reversing these two
                                    // lines would log the new value instead of the old one.
                                    RollbackManager.Set(_fieldCADDescription, PropertyId.CadWizardFormat_CADDescription, this);
                                    _fieldCADDescription = value;
                                    // A completed remote call proves the connection works, so the
                                    // session is marked alive; this also flips the flag when the
                                    // write succeeded only because `IsInitializing` was true.
                                    SessionInstance.IsServiceAlive = true;
                                    // Leaves the retry loop so control reaches `Commit` after the
                                    // lock is released.
                                    break;
                                }
                                else
                                {
                                    // Reached when the session is neither alive nor initialising;
                                    // the helper receives `retryCount` by reference so the
                                    // liveness check can count toward the retry limit.
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                            }
                            catch (System.ServiceModel.CommunicationException error)
                            {
                                // Channel failures are handed to the helper instead of being
                                // rethrown here, so unless the helper throws, the `while`
                                // condition is tested again and the write may be retried.
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, error, SessionInstance);                       
                            }
                            catch (System.Net.Sockets.SocketException error)
                            {
                                // `SocketException` does not derive from `CommunicationException`,
                                // so it needs its own clause ahead of the general catch to receive
                                // the same retry handling.
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, error, SessionInstance);
                            }
                            catch (Exception error)
                            {
                                // Any other failure is logged with the class and property name,
                                // then propagated.
                                Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:string CADDescription: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, error);
                                // `throw;` keeps the original stack trace; the `using` still
                                // disposes `transactionScope`, but `Commit` is skipped.
                                throw;
                            }
                        }
                    }
                    // Runs after the lock is released, so committing never holds `LockObject`.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Second description string, limited by the same `RangeValue` as `CADDescription` and
        /// written through `set_ComponentDescription_Long`.
        /// </summary>
        [Documentation("Contains comments about an imported component from a CAD file.")]
        [DefaultValue("")]
        [RangeValue(125)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string ComponentDescription
        {
            get
            {
                return _fieldComponentDescription;
            }

            set
            {
                // `Equals` is called on the cached field, so a null value never matches a
                // non-empty cached string and continues to the remote write.
                if (_fieldComponentDescription.Equals(value))
                {
                    return;
                }

                using (var transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                {
                                    // As in every setter here, a failure in this call leaves
                                    // `_fieldComponentDescription` at its previous value.
                                    this.GetChannel().set_ComponentDescription_Long(OID_Long, value);
                                    
                                    // The entry is tagged `CadWizardFormat_ComponentDescription`,
                                    // which keeps it apart from rollback entries for the other
                                    // properties of this object.
                                    RollbackManager.Set(_fieldComponentDescription, PropertyId.CadWizardFormat_ComponentDescription, this);
                                    _fieldComponentDescription = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else
                                {
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                            }
                            catch (System.ServiceModel.CommunicationException error)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, error, SessionInstance);                       
                            }
                            catch (System.Net.Sockets.SocketException error)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, error, SessionInstance);
                            }
                            catch (Exception error)
                            {
                                Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:string ComponentDescription: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, error);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// First of the integer position properties; each has default 0 and carries no
        /// `RangeValue`, so the setter sends any `int` to the server without a local range check.
        /// </summary>
        [Documentation("Stores the columm position in the ASCII Centroid wizard of the associated CADShape information in the imported BOM (bill of materials) file.")]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int CADShapePos
        {
            get
            {
                return _fieldCADShapePos;
            }

            set
            {
                // `int.Equals` compares by value; setting 7 when the cached value is already 7
                // returns immediately without opening a transaction.
                if (_fieldCADShapePos.Equals(value))
                {
                    return;
                }

                using (var transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                {
                                    // Example: changing the position from 0 to 4 sends `(OID_Long,
                                    // 4)` here, then logs 0 for rollback and caches 4.
                                    this.GetChannel().set_CADShapePos_Long(OID_Long, value);
                                    
                                    // The old value is passed before assignment, so the rollback
                                    // entry for the 0 to 4 example holds 0.
                                    RollbackManager.Set(_fieldCADShapePos, PropertyId.CadWizardFormat_CADShapePos, this);
                                    _fieldCADShapePos = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else
                                {
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                            }
                            catch (System.ServiceModel.CommunicationException error)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, error, SessionInstance);                       
                            }
                            catch (System.Net.Sockets.SocketException error)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, error, SessionInstance);
                            }
                            catch (Exception error)
                            {
                                Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:int CADShapePos: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, error);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Integer counterpart of `CADDescription`, stored under its own property id and channel
        /// method.
        /// </summary>
        [Documentation("Contains comments about an imported Component Shape (which help to recognize fiducial data and to clean up unneeded data in an imported CAD file) from a BOM (bill of materials) file. Max: 256 chars.")]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int CADDescriptionPos
        {
            get
            {
                return _fieldCADDescriptionPos;
            }

            set
            {
                if (_fieldCADDescriptionPos.Equals(value))
                {
                    return;
                }

                using (var transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                {
                                    // Runs while `LockObject` is held, so a concurrent setter on
                                    // this object waits until this call and any retries finish.
                                    this.GetChannel().set_CADDescriptionPos_Long(OID_Long, value);
                                    
                                    RollbackManager.Set(_fieldCADDescriptionPos, PropertyId.CadWizardFormat_CADDescriptionPos, this);
                                    // Only reached after both the remote write and the rollback
                                    // entry succeed.
                                    _fieldCADDescriptionPos = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else
                                {
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                            }
                            catch (System.ServiceModel.CommunicationException error)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, error, SessionInstance);                       
                            }
                            catch (System.Net.Sockets.SocketException error)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, error, SessionInstance);
                            }
                            catch (Exception error)
                            {
                                Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:int CADDescriptionPos: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, error);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Integer counterpart of `ComponentDescription`, with the same write, rollback and commit
        /// order as the setters above.
        /// </summary>
        [Documentation("Contains comments about an imported component from a CAD file. Max: 256 chars.")]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int ComponentDescriptionPos
        {
            get
            {
                return _fieldComponentDescriptionPos;
            }

            set
            {
                if (_fieldComponentDescriptionPos.Equals(value))
                {
                    return;
                }

                using (var transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                {
                                    // If this throws a communication or socket error, control
                                    // returns to the loop head with the field still holding its
                                    // old value.
                                    this.GetChannel().set_ComponentDescriptionPos_Long(OID_Long, value);
                                    
                                    RollbackManager.Set(_fieldComponentDescriptionPos, PropertyId.CadWizardFormat_ComponentDescriptionPos, this);
                                    _fieldComponentDescriptionPos = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else
                                {
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                            }
                            catch (System.ServiceModel.CommunicationException error)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, error, SessionInstance);                       
                            }
                            catch (System.Net.Sockets.SocketException error)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, error, SessionInstance);
                            }
                            catch (Exception error)
                            {
                                Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:int ComponentDescriptionPos: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, error);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// A collection exposed without a setter: callers change its contents but cannot replace
        /// the instance. The two `CollectionType` attributes describe string entries tied to the
        /// `IllegalCharCollection_Token1` and `IllegalCharCollection_Token2` property ids.
        /// </summary>
        [Documentation("Replaces system illegal characters in imported CAD file data with legal characters.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.IllegalCharCollection_Token1)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.IllegalCharCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<string, string> SystemIllegalChars
        {
            // Returns the same proxy instance on every call, without a transaction, lock or server
            // call.
            get
            {
                return _fieldSystemIllegalChars;
            }
        }

        /// <summary>
        /// Another integer position with the same setter sequence, addressed by `set_LevelPos_Long`
        /// and `CadWizardFormat_LevelPos`.
        /// </summary>
        [Documentation("Level of placement data imported from CAD file")]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int LevelPos
        {
            get
            {
                return _fieldLevelPos;
            }

            set
            {
                if (_fieldLevelPos.Equals(value))
                {
                    return;
                }

                using (var transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                {
                                    // `OID_Long` identifies which server object receives the
                                    // value; it is the same key used by every setter in this
                                    // class.
                                    this.GetChannel().set_LevelPos_Long(OID_Long, value);
                                    
                                    RollbackManager.Set(_fieldLevelPos, PropertyId.CadWizardFormat_LevelPos, this);
                                    _fieldLevelPos = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else
                                {
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                            }
                            catch (System.ServiceModel.CommunicationException error)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, error, SessionInstance);                       
                            }
                            catch (System.Net.Sockets.SocketException error)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, error, SessionInstance);
                            }
                            catch (Exception error)
                            {
                                Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:int LevelPos: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, error);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Integer position whose setter mirrors `LevelPos` exactly apart from its channel method,
        /// property id and field.
        /// </summary>
        [Documentation("Omit value for placment data imported from CAD file")]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int OmitPos
        {
            get
            {
                return _fieldOmitPos;
            }

            set
            {
                if (_fieldOmitPos.Equals(value))
                {
                    return;
                }

                using (var transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                {
                                    // A null return from `GetChannel()` would raise an exception
                                    // caught by the general clause below, which logs it and
                                    // rethrows.
                                    this.GetChannel().set_OmitPos_Long(OID_Long, value);
                                    
                                    RollbackManager.Set(_fieldOmitPos, PropertyId.CadWizardFormat_OmitPos, this);
                                    _fieldOmitPos = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else
                                {
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                            }
                            catch (System.ServiceModel.CommunicationException error)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, error, SessionInstance);                       
                            }
                            catch (System.Net.Sockets.SocketException error)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, error, SessionInstance);
                            }
                            catch (Exception error)
                            {
                                // The log message names the property so that failures from these
                                // near-identical setters can be told apart.
                                Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:int OmitPos: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, error);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// The name `ExlusivePos` is used consistently for the property, channel method, property
        /// id and field, so all four must change together if one is renamed.
        /// </summary>
        [Documentation("Exclusive property for data imported from CAD File")]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int ExlusivePos
        {
            get
            {
                return _fieldExlusivePos;
            }

            set
            {
                if (_fieldExlusivePos.Equals(value))
                {
                    return;
                }

                using (var transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                {
                                    // Uses the channel method with the property's spelling as it
                                    // stands; the server call and the local field stay in step
                                    // because they share it.
                                    this.GetChannel().set_ExlusivePos_Long(OID_Long, value);
                                    
                                    RollbackManager.Set(_fieldExlusivePos, PropertyId.CadWizardFormat_ExlusivePos, this);
                                    _fieldExlusivePos = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else
                                {
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                            }
                            catch (System.ServiceModel.CommunicationException error)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, error, SessionInstance);                       
                            }
                            catch (System.Net.Sockets.SocketException error)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, error, SessionInstance);
                            }
                            catch (Exception error)
                            {
                                Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:int ExlusivePos: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, error);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// First of three barcode positions that differ only in index; each has its own backing
        /// field and rollback id.
        /// </summary>
        [Documentation("Barcode 1 for placement data imported from a CAD file.")]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int Barcode1Pos
        {
            get
            {
                return _fieldBarcode1Pos;
            }

            set
            {
                if (_fieldBarcode1Pos.Equals(value))
                {
                    return;
                }

                using (var transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                {
                                    // Example: setting 2 when the cached value is 0 sends 2 here,
                                    // logs 0 under `CadWizardFormat_Barcode1Pos`, caches 2 and
                                    // marks the session alive.
                                    this.GetChannel().set_Barcode1Pos_Long(OID_Long, value);
                                    
                                    RollbackManager.Set(_fieldBarcode1Pos, PropertyId.CadWizardFormat_Barcode1Pos, this);
                                    _fieldBarcode1Pos = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else
                                {
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                            }
                            catch (System.ServiceModel.CommunicationException error)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, error, SessionInstance);                       
                            }
                            catch (System.Net.Sockets.SocketException error)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, error, SessionInstance);
                            }
                            catch (Exception error)
                            {
                                Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:int Barcode1Pos: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, error);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Second barcode position, independent of the first: changing one never touches the
        /// other's field or rollback entry.
        /// </summary>
        [Documentation("Barcode 2 for placement data imported from a CAD file.")]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int Barcode2Pos
        {
            get
            {
                return _fieldBarcode2Pos;
            }

            set
            {
                if (_fieldBarcode2Pos.Equals(value))
                {
                    return;
                }

                using (var transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                {
                                    // Any exception other than the two communication types
                                    // propagates from here through the log-and-rethrow clause,
                                    // leaving `_fieldBarcode2Pos` unchanged.
                                    this.GetChannel().set_Barcode2Pos_Long(OID_Long, value);
                                    
                                    RollbackManager.Set(_fieldBarcode2Pos, PropertyId.CadWizardFormat_Barcode2Pos, this);
                                    _fieldBarcode2Pos = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else
                                {
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                            }
                            catch (System.ServiceModel.CommunicationException error)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, error, SessionInstance);                       
                            }
                            catch (System.Net.Sockets.SocketException error)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, error, SessionInstance);
                            }
                            catch (Exception error)
                            {
                                Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:int Barcode2Pos: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, error);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Third barcode position, following the same locked, retried and transactional write as
        /// the two before it.
        /// </summary>
        [Documentation("Barcode 3 for placement data imported from a CAD file.")]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int Barcode3Pos
        {
            get
            {
                return _fieldBarcode3Pos;
            }

            set
            {
                if (_fieldBarcode3Pos.Equals(value))
                {
                    return;
                }

                using (var transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                {
                                    // Reached only while the session is alive or initialising;
                                    // otherwise the loop goes to `ForceCheckAlive` instead.
                                    this.GetChannel().set_Barcode3Pos_Long(OID_Long, value);
                                    
                                    RollbackManager.Set(_fieldBarcode3Pos, PropertyId.CadWizardFormat_Barcode3Pos, this);
                                    _fieldBarcode3Pos = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else
                                {
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                            }
                            catch (System.ServiceModel.CommunicationException error)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, error, SessionInstance);                       
                            }
                            catch (System.Net.Sockets.SocketException error)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, error, SessionInstance);
                            }
                            catch (Exception error)
                            {
                                Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:int Barcode3Pos: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, error);
                                throw;
                            }
                        }
                    }
                    // Commit follows either the successful `break` or the loop ending at the retry
                    // limit, and runs after the lock is released.
                    transactionScope.Commit();
                }
            }
        }
    }
}
