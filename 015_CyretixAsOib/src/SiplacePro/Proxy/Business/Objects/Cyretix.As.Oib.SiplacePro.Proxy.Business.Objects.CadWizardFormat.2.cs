/*
 * Holds one part of a server-backed CAD wizard format object: ten string and int properties whose
 * getters return a locally cached field, and one read-only string dictionary. Each setter follows
 * the same path. It returns early if the value is unchanged, opens a TransactionScope on
 * SessionInstance, takes LockObject, and then loops up to SessionInstance.MaxNumberOfRetryAttempts
 * times, calling the channel's matching set_..._Long method with OID_Long. On success it hands the
 * old value to RollbackManager under the property's PropertyId, stores the new value and marks the
 * session alive. Communication and socket errors go to ReliableChannelHelper and the loop runs
 * again; any other exception is logged and rethrown, so Commit is skipped.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    public sealed partial class CadWizardFormat : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {

        #region Field Definitions
        /// <summary>
        /// Folder path string cached in _fieldComponentShapeReadFolder. Reads never touch the
        /// service; only writes go through the remote channel.
        /// </summary>
        [DefaultValue("")]
        [Documentation(@"Define a separate folder for reading component shapes during CAD imports.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [RangeValue(1385)]
        public string ComponentShapeReadFolder
        {
            // Returns the cached value with no channel call, so it shows what this proxy last
            // stored, not a fresh server read.
            get { return _fieldComponentShapeReadFolder; }
            // The write order is: skip if unchanged, open the transaction, lock, retry the remote
            // call, then update the rollback log and the cache, then commit.
            set
            {
                // The logging context is labelled with the setter's name and is disposed on every
                // exit path, including the early return and a rethrown exception.
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_string ComponentShapeReadFolder"))
                {
                    // Assigning the current value returns here, before any transaction, lock or
                    // remote call. Re-setting the same folder therefore adds no rollback entry and
                    // sends nothing to the service.
                    if (_fieldComponentShapeReadFolder.Equals(value))
                    {
                        return;
                    }
                    // Commit is reached only when the retry loop ends without an escaping
                    // exception. A rethrow from the general catch leaves this using block with the
                    // scope disposed and not committed.
                    using (var transaction = new TransactionScope(SessionInstance))
                    {
                        // Retry counter shared with ReliableChannelHelper. Both helpers receive it
                        // by reference, so they can move it toward the limit that ends the loop.
                        Int32 count = 0;
                        // The lock is held across the whole retry loop, remote calls included. Any
                        // other code locking the same LockObject waits until this write succeeds,
                        // gives up, or throws.
                        lock (LockObject)
                        {
                            // The loop ends in one of two ways: break after a successful write, or
                            // count reaching MaxNumberOfRetryAttempts. If that limit is zero the
                            // body never runs, nothing is sent, the cache keeps its old value, and
                            // the code still goes on to Commit.
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // When the session is flagged as not alive and is not
                                    // initializing, this pass sends nothing and only re-probes the
                                    // service. While initializing, the write is tried even if the
                                    // alive flag is false.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // Gets count by reference, so each probe can count toward
                                        // the retry limit; the next pass re-checks IsServiceAlive.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    }
                                    else
                                    {
                                        // The remote write comes first. If it throws, the rollback
                                        // record and the cache update below are skipped, so local
                                        // state never runs ahead of the server.
                                        GetChannel().set_ComponentShapeReadFolder_Long(OID_Long, value);
                                        // The old cached value is recorded before the next line
                                        // overwrites it, and the PropertyId tells RollbackManager
                                        // which property it belongs to. Swapping these two lines
                                        // would log the new value as the one to restore.
                                        RollbackManager.Set(_fieldComponentShapeReadFolder, PropertyId.CadWizardFormat_ComponentShapeReadFolder, this);
                                        _fieldComponentShapeReadFolder = value;
                                        // A completed remote call shows the channel works, so the
                                        // flag is reset. Later setters then take the write branch
                                        // instead of the probe branch.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    // Transport failures are not rethrown. The helper gets count
                                    // and the session, and the loop tries the write again if
                                    // attempts remain.
                                    ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex1)
                                {
                                    // Socket-level failures get the same retry handling as
                                    // communication exceptions.
                                    ReliableChannelHelper.HandleCommunicationError(ref count, ex1, SessionInstance);

                                }
                                catch (Exception ex)
                                {
                                    // Any other exception is logged at Error level with the
                                    // property name and rethrown unchanged. As it unwinds, the
                                    // lock is released and the transaction is disposed without
                                    // Commit, leaving the cached field as it was.
                                    Logger.DoLog("CadWizardFormat:string ComponentShapeReadFolder: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Runs after the lock is released, once the loop has exited by break or by
                        // exhausting its attempts.
                        transaction.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// BOM shape name string cached in _fieldCADShape, written through the same retrying
        /// transactional path as the folder property.
        /// </summary>
        [DefaultValue("")]
        [Documentation(@"Contains the name of the component shape in the BOM (bill of materials) file at the time of import. During importing the CAD shape, CAD description, and Component Description should be saved in the placement data to assist with cleaning up data from CAD imports. The BOM merge will remove any assigned components and component shapes that are not placement items. The descriptive text will help to recognize fiducial data and assist with removing unneeded items.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [RangeValue(125)]
        public string CADShape
        {
            // Cached read only; a value set on the server by other means is not fetched here.
            get { return _fieldCADShape; }
            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_string CADShape"))
                {
                    // An unchanged shape name returns before a transaction or lock is created, so
                    // repeated identical assignments cost no round trip.
                    if (_fieldCADShape.Equals(value))
                    {
                        return;
                    }
                    // The transaction wraps the lock and loop. Only a normal exit from the loop
                    // reaches Commit.
                    using (var transaction = new TransactionScope(SessionInstance))
                    {
                        Int32 count = 0;
                        lock (LockObject)
                        {
                            // Bounded by the session's retry limit: success breaks out early, and
                            // failures handled by the helper move count toward the limit.
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // A dead session outside initialization means this pass only
                                    // re-probes; the write waits for a later pass.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    }
                                    else
                                    {
                                        // Server first, then the rollback log, then the cache, so
                                        // a thrown remote call leaves both local records
                                        // untouched.
                                        GetChannel().set_CADShape_Long(OID_Long, value);
                                        // Logs the pre-change shape name so it can be restored
                                        // under this property's id.
                                        RollbackManager.Set(_fieldCADShape, PropertyId.CadWizardFormat_CADShape, this);
                                        _fieldCADShape = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    // Communication errors are absorbed and retried through the
                                    // helper rather than reaching the caller.
                                    ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex1)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, ex1, SessionInstance);

                                }
                                catch (Exception ex)
                                {
                                    // An unexpected exception is logged with this property's name
                                    // and propagates, so the caller sees the failure and the
                                    // transaction is not committed.
                                    Logger.DoLog("CadWizardFormat:string CADShape: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Commits the scope opened for this single property write.
                        transaction.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Shape description string cached in _fieldCADDescription, following the same write
        /// sequence as the other string properties.
        /// </summary>
        [DefaultValue("")]
        [Documentation(@"Contains comments about an imported component shape (which help to recognize fiducial data and to clean up unneeded data in an imported CAD file) from a BOM (bill of materials) file.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [RangeValue(125)]
        public string CADDescription
        {
            // Returns the cache without contacting the service.
            get { return _fieldCADDescription; }
            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_string CADDescription"))
                {
                    // Equal values exit immediately, so no transaction, lock or rollback entry is
                    // produced.
                    if (_fieldCADDescription.Equals(value))
                    {
                        return;
                    }
                    using (var transaction = new TransactionScope(SessionInstance))
                    {
                        Int32 count = 0;
                        lock (LockObject)
                        {
                            // Each pass either writes and breaks, or re-probes or handles an error
                            // and goes round again, until count reaches MaxNumberOfRetryAttempts.
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // The IsInitializing check lets writes go through while the
                                    // session starts up, even if the alive flag is not yet set.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    }
                                    else
                                    {
                                        // The new description is sent with this object's OID_Long.
                                        // The two lines after it run only if this call returns
                                        // normally.
                                        GetChannel().set_CADDescription_Long(OID_Long, value);
                                        // The previous description is captured before assignment,
                                        // so RollbackManager holds the value to put back.
                                        RollbackManager.Set(_fieldCADDescription, PropertyId.CadWizardFormat_CADDescription, this);
                                        _fieldCADDescription = value;
                                        // Marks the session reachable after a completed call,
                                        // which also clears the probe branch for other setters.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex1)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, ex1, SessionInstance);

                                }
                                catch (Exception ex)
                                {
                                    // Non-transport exceptions are logged and rethrown. The cached
                                    // description stays at its old value because the assignment
                                    // was never reached.
                                    Logger.DoLog("CadWizardFormat:string CADDescription: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Reached after a successful break or after all attempts are used up.
                        transaction.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Component comment string cached in _fieldComponentDescription and written through the
        /// shared retrying pattern.
        /// </summary>
        [DefaultValue("")]
        [Documentation(@"Contains comments about an imported component from a CAD file.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [RangeValue(125)]
        public string ComponentDescription
        {
            get { return _fieldComponentDescription; }
            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_string ComponentDescription"))
                {
                    // The early return on an unchanged value avoids a round trip and an empty
                    // rollback record.
                    if (_fieldComponentDescription.Equals(value))
                    {
                        return;
                    }
                    using (var transaction = new TransactionScope(SessionInstance))
                    {
                        Int32 count = 0;
                        // Writes to this proxy are serialized while the remote call and any
                        // retries run.
                        lock (LockObject)
                        {
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // Only probes the service this pass; the value is not
                                        // written until a later pass sees the session alive or
                                        // initializing.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    }
                                    else
                                    {
                                        // The remote setter is called before any local change,
                                        // keeping the cache consistent with what the server
                                        // accepted.
                                        GetChannel().set_ComponentDescription_Long(OID_Long, value);
                                        // The rollback entry uses the old component description
                                        // and this property's PropertyId, recorded just before the
                                        // field changes.
                                        RollbackManager.Set(_fieldComponentDescription, PropertyId.CadWizardFormat_ComponentDescription, this);
                                        _fieldComponentDescription = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    // Retried via the helper, which receives the running count by
                                    // reference.
                                    ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex1)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, ex1, SessionInstance);

                                }
                                catch (Exception ex)
                                {
                                    // Logged with the property name, then rethrown, so the
                                    // transaction is disposed uncommitted.
                                    Logger.DoLog("CadWizardFormat:string ComponentDescription: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Commits only after the lock block has been left without an exception.
                        transaction.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Integer column position cached in _fieldCADShapePos. Int32.Equals compares by value, so
        /// assigning the same number, such as 3 over 3, returns at once.
        /// </summary>
        [DefaultValue(0)]
        [Documentation(@"Stores the column position in the ASCII Centroid wizard of the associated CADShape information in the imported BOM (bill of materials) file.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int CADShapePos
        {
            // Returns the cached column index; no service call.
            get { return _fieldCADShapePos; }
            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_int CADShapePos"))
                {
                    if (_fieldCADShapePos.Equals(value))
                    {
                        return;
                    }
                    // Same transaction, lock and retry sequence as the string properties, with an
                    // int value sent to the channel.
                    using (var transaction = new TransactionScope(SessionInstance))
                    {
                        Int32 count = 0;
                        lock (LockObject)
                        {
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // A session flagged not alive outside initialization triggers
                                    // a probe instead of the write on this pass.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    }
                                    else
                                    {
                                        // The column index goes to the server first. If the call
                                        // fails, the rollback record and cache update after it do
                                        // not happen.
                                        GetChannel().set_CADShapePos_Long(OID_Long, value);
                                        // Records the previous column index for undo before it is
                                        // replaced.
                                        RollbackManager.Set(_fieldCADShapePos, PropertyId.CadWizardFormat_CADShapePos, this);
                                        _fieldCADShapePos = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    // A communication failure on an int write is retried exactly
                                    // as for the string properties.
                                    ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex1)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, ex1, SessionInstance);

                                }
                                catch (Exception ex)
                                {
                                    // Other failures are logged under the int property's name and
                                    // rethrown to the caller.
                                    Logger.DoLog("CadWizardFormat:int CADShapePos: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Commit follows the loop whether it ended by success or by reaching the
                        // retry limit.
                        transaction.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Integer position cached in _fieldCADDescriptionPos, changed through the same retrying
        /// remote write.
        /// </summary>
        [DefaultValue(0)]
        [Documentation(@"Contains comments about an imported Component Shape (which help to recognize fiducial data and to clean up unneeded data in an imported CAD file) from a BOM (bill of materials) file. Max: 256 chars.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int CADDescriptionPos
        {
            get { return _fieldCADDescriptionPos; }
            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_int CADDescriptionPos"))
                {
                    // Value comparison on the int; an equal value skips all remote work.
                    if (_fieldCADDescriptionPos.Equals(value))
                    {
                        return;
                    }
                    using (var transaction = new TransactionScope(SessionInstance))
                    {
                        Int32 count = 0;
                        lock (LockObject)
                        {
                            // Retries are capped by SessionInstance.MaxNumberOfRetryAttempts and
                            // end early on the first successful write.
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    }
                                    else
                                    {
                                        // Only after this remote call returns does the proxy
                                        // record the rollback value and update its cache.
                                        GetChannel().set_CADDescriptionPos_Long(OID_Long, value);
                                        // The undo entry holds the pre-change position under this
                                        // property's id.
                                        RollbackManager.Set(_fieldCADDescriptionPos, PropertyId.CadWizardFormat_CADDescriptionPos, this);
                                        _fieldCADDescriptionPos = value;
                                        // A successful call resets the session alive flag for
                                        // later writes.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex1)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, ex1, SessionInstance);

                                }
                                catch (Exception ex)
                                {
                                    // Unexpected exceptions are logged and propagate, leaving the
                                    // cached position unchanged.
                                    Logger.DoLog("CadWizardFormat:int CADDescriptionPos: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Integer position cached in _fieldComponentDescriptionPos, following the shared setter
        /// pattern.
        /// </summary>
        [DefaultValue(0)]
        [Documentation(@"Contains comments about an imported component from a CAD file. Max: 256 chars.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int ComponentDescriptionPos
        {
            get { return _fieldComponentDescriptionPos; }
            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_int ComponentDescriptionPos"))
                {
                    // An unchanged position returns before the transaction, so no rollback record
                    // is made.
                    if (_fieldComponentDescriptionPos.Equals(value))
                    {
                        return;
                    }
                    using (var transaction = new TransactionScope(SessionInstance))
                    {
                        Int32 count = 0;
                        lock (LockObject)
                        {
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // While the session is down and not initializing, this pass
                                    // only re-checks liveness.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    }
                                    else
                                    {
                                        // Remote write of the position; the cache changes only if
                                        // it completes.
                                        GetChannel().set_ComponentDescriptionPos_Long(OID_Long, value);
                                        // Saves the old position for undo immediately before the
                                        // overwrite.
                                        RollbackManager.Set(_fieldComponentDescriptionPos, PropertyId.CadWizardFormat_ComponentDescriptionPos, this);
                                        _fieldComponentDescriptionPos = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    // Transport errors are retried through the helper until the
                                    // count limit ends the loop.
                                    ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex1)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, ex1, SessionInstance);

                                }
                                catch (Exception ex)
                                {
                                    // Any other exception is logged with the property name and
                                    // rethrown without committing.
                                    Logger.DoLog("CadWizardFormat:int ComponentDescriptionPos: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Read-only string-to-string collection property. There is no setter, so changes go
        /// through the returned DictionaryProxy rather than by replacing it; the two CollectionType
        /// attributes describe its key parts with different PropertyIds.
        /// </summary>
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.IllegalCharCollection_Token1)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.IllegalCharCollection_Token2)]
        [Documentation(@"Replaces system illegal characters in imported CAD file data with legal characters.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Collection)]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<string, string> SystemIllegalChars { get { return _fieldSystemIllegalChars; } }
        /// <summary>
        /// Integer position cached in _fieldLevelPos, written through the same guarded, retried
        /// remote call.
        /// </summary>
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation(@"Level of placement data imported from CAD file")]
        public int LevelPos
        {
            // Cached read; reflects the last value stored by this proxy.
            get { return _fieldLevelPos; }
            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_int LevelPos"))
                {
                    // Returns early when the level position already matches, avoiding a
                    // transaction.
                    if (_fieldLevelPos.Equals(value))
                    {
                        return;
                    }
                    using (var transaction = new TransactionScope(SessionInstance))
                    {
                        Int32 count = 0;
                        lock (LockObject)
                        {
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // The probe branch runs only when the session is not alive and
                                    // not initializing; otherwise the write is tried.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    }
                                    else
                                    {
                                        // The server is updated before the rollback log and cache,
                                        // so an exception leaves local state consistent with the
                                        // last successful write.
                                        GetChannel().set_LevelPos_Long(OID_Long, value);
                                        // The previous level position is kept for undo under the
                                        // LevelPos id.
                                        RollbackManager.Set(_fieldLevelPos, PropertyId.CadWizardFormat_LevelPos, this);
                                        _fieldLevelPos = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex1)
                                {
                                    // Socket errors share the communication-error retry path.
                                    ReliableChannelHelper.HandleCommunicationError(ref count, ex1, SessionInstance);

                                }
                                catch (Exception ex)
                                {
                                    // Other exceptions are logged with this property's name and
                                    // rethrown; the transaction is not committed.
                                    Logger.DoLog("CadWizardFormat:int LevelPos: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Commits after the lock is released and the loop has ended.
                        transaction.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Integer position cached in _fieldOmitPos, set via the shared transactional retry
        /// pattern.
        /// </summary>
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation(@"Omit value for placement data imported from CAD file")]
        public int OmitPos
        {
            get { return _fieldOmitPos; }
            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_int OmitPos"))
                {
                    // An equal value exits before any locking or remote traffic.
                    if (_fieldOmitPos.Equals(value))
                    {
                        return;
                    }
                    using (var transaction = new TransactionScope(SessionInstance))
                    {
                        Int32 count = 0;
                        lock (LockObject)
                        {
                            // Each pass either writes and breaks, or probes or retries until count
                            // reaches the session's limit.
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    }
                                    else
                                    {
                                        // Sends the omit position to the server first; the
                                        // following local updates depend on this call returning
                                        // normally.
                                        GetChannel().set_OmitPos_Long(OID_Long, value);
                                        // Captures the old omit position before the field changes,
                                        // so RollbackManager can restore it.
                                        RollbackManager.Set(_fieldOmitPos, PropertyId.CadWizardFormat_OmitPos, this);
                                        _fieldOmitPos = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    // Communication failures are retried, not surfaced to the
                                    // caller.
                                    ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex1)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, ex1, SessionInstance);

                                }
                                catch (Exception ex)
                                {
                                    // Unexpected exceptions are logged and propagate; the cached
                                    // value stays as it was.
                                    Logger.DoLog("CadWizardFormat:int OmitPos: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Integer position cached in _fieldExlusivePos, spelled as declared. Its PropertyId and
        /// channel method use the same spelling, so a rename must change all three together.
        /// </summary>
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation(@"Exclusive property for data imported from CAD File")]
        public int ExlusivePos
        {
            get { return _fieldExlusivePos; }
            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_int ExlusivePos"))
                {
                    // Skips all work when the new value equals the cached one.
                    if (_fieldExlusivePos.Equals(value))
                    {
                        return;
                    }
                    using (var transaction = new TransactionScope(SessionInstance))
                    {
                        Int32 count = 0;
                        lock (LockObject)
                        {
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // When the service is flagged unreachable outside
                                    // initialization, this pass only probes it.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    }
                                    else
                                    {
                                        // The remote write uses the same spelling as the property.
                                        // Local state is touched only after it returns.
                                        GetChannel().set_ExlusivePos_Long(OID_Long, value);
                                        // Stores the previous value for undo before assignment.
                                        RollbackManager.Set(_fieldExlusivePos, PropertyId.CadWizardFormat_ExlusivePos, this);
                                        _fieldExlusivePos = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    // Retried through the helper, which advances the count the
                                    // loop checks.
                                    ReliableChannelHelper.HandleCommunicationError(ref count, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex1)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref count, ex1, SessionInstance);

                                }
                                catch (Exception ex)
                                {
                                    // Logged with the property name and rethrown; the transaction
                                    // scope is disposed without Commit.
                                    Logger.DoLog("CadWizardFormat:int ExlusivePos: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Final commit for this write, reached once the loop exits without an
                        // escaping exception.
                        transaction.Commit();
                    }
                }
            }
        }
        #endregion
    }
}
