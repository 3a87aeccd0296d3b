/*
 * Client-side proxy properties for one CAD import format object, where the authoritative values
 * live on a server and each instance is addressed there by OID_Long. Every getter returns a
 * locally cached field. Every setter writes through to the server over GetChannel() inside a
 * TransactionScope and a retry loop driven by SessionInstance and ReliableChannelHelper. Only
 * after the server call returns does the setter record the previous value with RollbackManager and
 * then update the cached field, so a failed attempt leaves local state and the undo log untouched.
 * MappingRules differs because it holds a reference id plus a lazily resolved object rather than a
 * plain integer.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.ReferenceRules;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.ServerServices;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.ComponentModel;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    
    
    public sealed partial class CadWizardFormat : ServerObjectBase, IProxy, IUndo, IDeserializationCallback
    {
        /// <summary>
        /// Integer column or position setting for imported placement data. The getter never
        /// contacts the server, and the setter follows the write-through pattern shared by every
        /// integer property in this class.
        /// </summary>
        [Documentation("Omit value for placment data imported from CAD file")]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public int OmitPos
        {
            // Returns only the cached field without a channel call, so the result is the last
            // value stored in _fieldOmitPos, not a fresh read from the server.
            get
            {
                return _fieldOmitPos;
            }
            set
            {
                // Assigning the current value returns before any transaction is opened. Repeating
                // the same assignment therefore causes no server traffic and adds no rollback
                // entry.
                if (_fieldOmitPos.Equals(value))
                {
                    return;
                }

                // The scope wraps the whole retry loop. Commit is reached only when the loop
                // finishes without an exception escaping; a rethrown exception leaves the using
                // block, so the scope is disposed without Commit.
                using (TransactionScope transactionScopeObject = new TransactionScope(SessionInstance))
                {
                    // The counter is changed only through the ref parameters of the
                    // ReliableChannelHelper calls below. The loop ends either by break after a
                    // successful server call, or once the helpers raise the counter to
                    // MaxNumberOfRetryAttempts. If that maximum is zero or less, the body never
                    // runs and the field keeps its old value.
                    int numberOfRetries = 0;
                    while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            #region proxy requirements
                            // The server is called only while the session considers the service
                            // alive, or while the session is still initializing. Otherwise this
                            // attempt is spent on the liveness check in the else branch.
                            if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                            {
                                // The server write comes first. If it throws, the rollback record
                                // and the field assignment below are skipped, so the proxy never
                                // shows a value the server did not accept.
                                GetChannel().set_OmitPos_Long(OID_Long, value);

                                // Captures the old value before the assignment on the next line,
                                // keyed by this property's id and owner, so undo can put it back.
                                // Swapping these two lines would record the new value instead of
                                // the old one.
                                RollbackManager.Set(_fieldOmitPos, PropertyId.CadWizardFormat_OmitPos, this);
                                _fieldOmitPos = value;

                                // A successful call confirms the service is alive, so later
                                // setters take the direct path at the liveness test. The break is
                                // the only normal exit from the loop before retries run out.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                // When the service is not known to be alive, the helper checks it
                                // and may advance numberOfRetries through the ref parameter. The
                                // loop then re-evaluates the liveness condition on its next pass.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                            }
                            #endregion
                        }
                        catch (CommunicationException ex)
                        {
                            #region proxy requirements
                            // Communication failures are not rethrown here. The helper receives
                            // the counter by ref together with the session, and the loop keeps
                            // trying unless the helper throws or raises the counter to the
                            // maximum.
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                            #endregion
                        }
                        catch (SocketException ex)
                        {
                            #region proxy requirements
                            // Socket-level failures take the same retry path as communication
                            // failures, so transport errors from either layer are treated alike.
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                            #endregion
                        }
                        catch (Exception ex)
                        {
                            // Any other failure is logged and rethrown with a bare throw, which
                            // keeps the original stack trace. Because it leaves the using block,
                            // the transaction is not committed.
                            Logger.DoLog("CadWizardFormat:int OmitPos: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // Runs after a successful break, and also when the loop ends because the
                    // counter reached the maximum without a successful call. In that second case
                    // the field still holds the old value.
                    transactionScopeObject.Commit();
                }
            }
        }
        
        /// <summary>
        /// Same write-through pattern as OmitPos, using _fieldExlusivePos, set_ExlusivePos_Long and
        /// PropertyId.CadWizardFormat_ExlusivePos. The spelling is kept as it stands in all of
        /// these names.
        /// </summary>
        [Documentation("Exclusive property for data imported from CAD File")]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public int ExlusivePos
        {
            // Local read only; no server round-trip.
            get
            {
                return _fieldExlusivePos;
            }
            set
            {
                // Worked case: with the field at 3, setting 3 returns here. Setting 5 sends 5 to
                // the server, records 3 for rollback, stores 5, and commits.
                if (_fieldExlusivePos.Equals(value))
                {
                    return;
                }

                // The transaction is opened only once a real change is known, after the equality
                // check above.
                using (TransactionScope transactionScopeObject = new TransactionScope(SessionInstance))
                {
                    int numberOfRetries = 0;
                    while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            #region proxy requirements
                            if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                            {
                                // Sends the new value for this object's OID_Long. An exception
                                // from this call skips both the rollback record and the field
                                // update below.
                                GetChannel().set_ExlusivePos_Long(OID_Long, value);

                                // Must precede the assignment so that the pre-change value is the
                                // one logged for undo.
                                RollbackManager.Set(_fieldExlusivePos, PropertyId.CadWizardFormat_ExlusivePos, this);
                                _fieldExlusivePos = value;

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                // Probes liveness instead of calling the server; the helper may
                                // consume one of the allowed retries.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                            }
                            #endregion
                        }
                        catch (CommunicationException ex)
                        {
                            #region proxy requirements
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                            #endregion
                        }
                        catch (SocketException ex)
                        {
                            #region proxy requirements
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                            #endregion
                        }
                        catch (Exception ex)
                        {
                            // The log text names the property, so failures from each setter can be
                            // told apart in the log.
                            Logger.DoLog("CadWizardFormat:int ExlusivePos: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // Also reached when retries are exhausted without a successful server call.
                    transactionScopeObject.Commit();
                }
            }
        }
        
        /// <summary>
        /// First of six barcode position properties. Each one has its own field, channel method,
        /// PropertyId entry and log text, and otherwise runs the identical retry and rollback
        /// sequence, so changing the pattern means editing every copy.
        /// </summary>
        [Documentation("Barcode 1 for placement data imported from a CAD file.")]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public int Barcode1Pos
        {
            // Returns the cached value only; nothing is fetched from the server.
            get
            {
                return _fieldBarcode1Pos;
            }
            set
            {
                // An unchanged value exits early, with no transaction, server call or undo record.
                if (_fieldBarcode1Pos.Equals(value))
                {
                    return;
                }

                using (TransactionScope transactionScopeObject = new TransactionScope(SessionInstance))
                {
                    int numberOfRetries = 0;
                    while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            #region proxy requirements
                            if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                            {
                                // Server write for this object; nothing local changes if it
                                // throws.
                                GetChannel().set_Barcode1Pos_Long(OID_Long, value);

                                // Logs the old value for undo before it is overwritten.
                                RollbackManager.Set(_fieldBarcode1Pos, PropertyId.CadWizardFormat_Barcode1Pos, this);
                                _fieldBarcode1Pos = value;

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                            }
                            #endregion
                        }
                        catch (CommunicationException ex)
                        {
                            #region proxy requirements
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                            #endregion
                        }
                        catch (SocketException ex)
                        {
                            #region proxy requirements
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                            #endregion
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("CadWizardFormat:int Barcode1Pos: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // Commits the scope opened for this single property change.
                    transactionScopeObject.Commit();
                }
            }
        }
        
        /// <summary>
        /// Second barcode position, with the same sequence and its own field and server method.
        /// </summary>
        [Documentation("Barcode 2 for placement data imported from a CAD file.")]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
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

                using (TransactionScope transactionScopeObject = new TransactionScope(SessionInstance))
                {
                    int numberOfRetries = 0;
                    while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            #region proxy requirements
                            if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                            {
                                // The value goes to the server before any local state changes.
                                GetChannel().set_Barcode2Pos_Long(OID_Long, value);

                                // Rollback must record the value that is still in the field, so it
                                // comes before the assignment.
                                RollbackManager.Set(_fieldBarcode2Pos, PropertyId.CadWizardFormat_Barcode2Pos, this);
                                _fieldBarcode2Pos = value;

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                // While the service is not confirmed alive, the attempt is spent
                                // on the liveness probe instead of the write.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                            }
                            #endregion
                        }
                        catch (CommunicationException ex)
                        {
                            #region proxy requirements
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                            #endregion
                        }
                        catch (SocketException ex)
                        {
                            #region proxy requirements
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                            #endregion
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("CadWizardFormat:int Barcode2Pos: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    transactionScopeObject.Commit();
                }
            }
        }
        
        /// <summary>
        /// Third barcode position, with the same write-through, retry and rollback sequence.
        /// </summary>
        [Documentation("Barcode 3 for placement data imported from a CAD file.")]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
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

                using (TransactionScope transactionScopeObject = new TransactionScope(SessionInstance))
                {
                    int numberOfRetries = 0;
                    while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            #region proxy requirements
                            if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                            {
                                // Server call keyed by this object's OID_Long; it throws on
                                // failure before local state is touched.
                                GetChannel().set_Barcode3Pos_Long(OID_Long, value);

                                RollbackManager.Set(_fieldBarcode3Pos, PropertyId.CadWizardFormat_Barcode3Pos, this);
                                _fieldBarcode3Pos = value;

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                            }
                            #endregion
                        }
                        catch (CommunicationException ex)
                        {
                            #region proxy requirements
                            // Communication errors are retried through the helper, not surfaced,
                            // unless the helper itself throws.
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                            #endregion
                        }
                        catch (SocketException ex)
                        {
                            #region proxy requirements
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                            #endregion
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("CadWizardFormat:int Barcode3Pos: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    transactionScopeObject.Commit();
                }
            }
        }
        
        /// <summary>
        /// Fourth barcode position, with the same sequence.
        /// </summary>
        [Documentation("Barcode 4 for placement data imported from a CAD file.")]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public int Barcode4Pos
        {
            get
            {
                return _fieldBarcode4Pos;
            }
            set
            {
                if (_fieldBarcode4Pos.Equals(value))
                {
                    return;
                }

                using (TransactionScope transactionScopeObject = new TransactionScope(SessionInstance))
                {
                    int numberOfRetries = 0;
                    while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            #region proxy requirements
                            if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                            {
                                // Writes to the server first, so a failure leaves field and undo
                                // log unchanged.
                                GetChannel().set_Barcode4Pos_Long(OID_Long, value);

                                RollbackManager.Set(_fieldBarcode4Pos, PropertyId.CadWizardFormat_Barcode4Pos, this);
                                // Updated only after both the server call and the rollback record
                                // have succeeded.
                                _fieldBarcode4Pos = value;

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                            }
                            #endregion
                        }
                        catch (CommunicationException ex)
                        {
                            #region proxy requirements
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                            #endregion
                        }
                        catch (SocketException ex)
                        {
                            #region proxy requirements
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                            #endregion
                        }
                        catch (Exception ex)
                        {
                            // Unexpected exceptions are logged under this property's name and
                            // propagate unchanged.
                            Logger.DoLog("CadWizardFormat:int Barcode4Pos: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    transactionScopeObject.Commit();
                }
            }
        }
        
        /// <summary>
        /// Fifth barcode position, with the same sequence.
        /// </summary>
        [Documentation("Barcode 5 for placement data imported from a CAD file.")]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public int Barcode5Pos
        {
            get
            {
                return _fieldBarcode5Pos;
            }
            set
            {
                if (_fieldBarcode5Pos.Equals(value))
                {
                    return;
                }

                using (TransactionScope transactionScopeObject = new TransactionScope(SessionInstance))
                {
                    int numberOfRetries = 0;
                    while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            #region proxy requirements
                            if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                            {
                                // Server write precedes the rollback record and the field update.
                                GetChannel().set_Barcode5Pos_Long(OID_Long, value);

                                RollbackManager.Set(_fieldBarcode5Pos, PropertyId.CadWizardFormat_Barcode5Pos, this);
                                _fieldBarcode5Pos = value;

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                            }
                            #endregion
                        }
                        catch (CommunicationException ex)
                        {
                            #region proxy requirements
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                            #endregion
                        }
                        catch (SocketException ex)
                        {
                            #region proxy requirements
                            // Socket failures follow the same retry path as communication
                            // failures.
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                            #endregion
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("CadWizardFormat:int Barcode5Pos: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    transactionScopeObject.Commit();
                }
            }
        }
        
        /// <summary>
        /// Sixth barcode position, with the same sequence.
        /// </summary>
        [Documentation("Barcode 6 for placement data imported from a CAD file.")]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public int Barcode6Pos
        {
            get
            {
                return _fieldBarcode6Pos;
            }
            set
            {
                if (_fieldBarcode6Pos.Equals(value))
                {
                    return;
                }

                using (TransactionScope transactionScopeObject = new TransactionScope(SessionInstance))
                {
                    int numberOfRetries = 0;
                    while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            #region proxy requirements
                            if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                            {
                                GetChannel().set_Barcode6Pos_Long(OID_Long, value);

                                // The old value is captured for undo before being replaced.
                                RollbackManager.Set(_fieldBarcode6Pos, PropertyId.CadWizardFormat_Barcode6Pos, this);
                                _fieldBarcode6Pos = value;

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                            }
                            #endregion
                        }
                        catch (CommunicationException ex)
                        {
                            #region proxy requirements
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                            #endregion
                        }
                        catch (SocketException ex)
                        {
                            #region proxy requirements
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                            #endregion
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("CadWizardFormat:int Barcode6Pos: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // Commits after a successful write or when the retry budget is used up.
                    transactionScopeObject.Commit();
                }
            }
        }
        
        /// <summary>
        /// Integer position of the transparent column in ASCII Centroid CAD input, cached locally
        /// and written through to the server with the shared sequence.
        /// </summary>
        [Documentation("Used to store the position of the transparent column in an ASCII Centroid CAD file.")]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public int TransparentPos
        {
            get
            {
                return _fieldTransparentPos;
            }
            set
            {
                if (_fieldTransparentPos.Equals(value))
                {
                    return;
                }

                using (TransactionScope transactionScopeObject = new TransactionScope(SessionInstance))
                {
                    int numberOfRetries = 0;
                    while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            #region proxy requirements
                            if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                            {
                                // Server write for the transparent column position; it throws
                                // before any local change on failure.
                                GetChannel().set_TransparentPos_Long(OID_Long, value);

                                RollbackManager.Set(_fieldTransparentPos, PropertyId.CadWizardFormat_TransparentPos, this);
                                _fieldTransparentPos = value;

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                // Liveness probe that may advance the retry counter through the
                                // ref parameter.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                            }
                            #endregion
                        }
                        catch (CommunicationException ex)
                        {
                            #region proxy requirements
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                            #endregion
                        }
                        catch (SocketException ex)
                        {
                            #region proxy requirements
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                            #endregion
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("CadWizardFormat:int TransparentPos: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    transactionScopeObject.Commit();
                }
            }
        }
        
        /// <summary>
        /// Integer position of the mapping data, with the same write-through and undo handling as
        /// the other integer properties.
        /// </summary>
        [Documentation("Position of the mapping data.")]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public int MappingDataPos
        {
            get
            {
                return _fieldMappingDataPos;
            }
            set
            {
                if (_fieldMappingDataPos.Equals(value))
                {
                    return;
                }

                using (TransactionScope transactionScopeObject = new TransactionScope(SessionInstance))
                {
                    int numberOfRetries = 0;
                    while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            #region proxy requirements
                            if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                            {
                                // The change reaches the server before the local field and undo
                                // log change.
                                GetChannel().set_MappingDataPos_Long(OID_Long, value);

                                RollbackManager.Set(_fieldMappingDataPos, PropertyId.CadWizardFormat_MappingDataPos, this);
                                _fieldMappingDataPos = value;

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                // Re-checks liveness when the session does not currently consider
                                // the service alive.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                            }
                            #endregion
                        }
                        catch (CommunicationException ex)
                        {
                            #region proxy requirements
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                            #endregion
                        }
                        catch (SocketException ex)
                        {
                            #region proxy requirements
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                            #endregion
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("CadWizardFormat:int MappingDataPos: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // Commits the single-property transaction.
                    transactionScopeObject.Commit();
                }
            }
        }
        
        /// <summary>
        /// Reference to a CadImportMappingRule, held in two forms. _fieldMappingRulesId keeps the
        /// referenced OID, and _fieldMappingRules caches the resolved proxy object. The getter
        /// resolves lazily from the id, and the setter sends the referenced object's OID to the
        /// server.
        /// </summary>
        [Documentation("Coupler to a CAD import mapping rules object, which describes how the CAD data is mapped to components and component shapes in SIPLACE Pro.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue(null)]
        [PropertyStereoType(PropertyType.Coupler)]
        [Model(true)]
        public CadImportMappingRule MappingRules
        {
            // Resolves on first read and caches the result. If the id is not loaded, the getter
            // returns whatever is cached, which is null until something is assigned.
            get
            {
                try
                {
                    // The lookup runs only when nothing is cached and an id is present. After the
                    // first successful resolution, later reads return the cached object without
                    // calling the helper again.
                    if ((_fieldMappingRules == null) && (_fieldMappingRulesId.IsLoaded))
                    {
                        _fieldMappingRules = ObjectInstanceHelper.GetOrCreateServerFromCoupler<CadImportMappingRule>(this.SessionInstance, _fieldMappingRulesId);
                    }

                    return _fieldMappingRules;
                }
                catch (Exception exc)
                {
                    // Resolution failures are logged under this property's name and rethrown
                    // unchanged.
                    Logger.DoLog("CadWizardFormat:ProxyBiz.CadImportMappingRule MappingRules: Got exception!",Logger.LogLevel.Error, exc);
                    throw;
                }
            }
            set
            {
                // Skips work in two cases: the value equals the cached object, or the value is
                // null while no id is loaded, meaning there is no reference to clear. If nothing
                // has been resolved yet but an id is loaded, even an assignment of the
                // already-referenced object goes on to the server call.
                if (((_fieldMappingRules != null) && (_fieldMappingRules.Equals(value))) || 
                (!_fieldMappingRulesId.IsLoaded && value == null))
                {
                    return;
                }

                // Runs before the transaction and before any server call, so a failure here leaves
                // the reference unchanged.
                ValidateObjectSessionInstances(value);

                using (TransactionScope transactionScopeObject = new TransactionScope(SessionInstance))
                {
                    int numberOfRetries = 0;
                    while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            #region proxy requirements
                            if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                            {
                                // Choosing the branch on null decides between sending a target OID
                                // and clearing the reference on the server.
                                if (value != null)
                                {
                                    // Sends the referenced object's OID_Long, not the object
                                    // itself, so the server stores the link by id.
                                    GetChannel().set_MappingRulesRef_Long(OID_Long, value.OID_Long);
                                    // The id is updated to the new OID, keeping it in step with
                                    // the cached object assigned two lines below.
                                    _fieldMappingRulesId.SetOID(value.OID_Long, SessionInstance);
                                    // Records the previously cached object, which may be null if
                                    // it was never resolved, under the MappingRulesRef property id
                                    // for undo.
                                    RollbackManager.Set(_fieldMappingRules, PropertyId.CadWizardFormat_MappingRulesRef, this);
                                    _fieldMappingRules = value;
                                }
                                else
                                {
                                    // Clears the reference on the server through a separate
                                    // channel method, passing null for this object's OID_Long.
                                    GetChannel().set_MappingRules_Long(OID_Long, null);
                                    // Stores OID 0 in the id for the cleared reference, alongside
                                    // the null stored in the cached field below.
                                    _fieldMappingRulesId.SetOID(0, SessionInstance);
                                    // The clearing path uses the same rollback id as the assigning
                                    // path, so undo treats both as changes to one property.
                                    RollbackManager.Set(_fieldMappingRules, PropertyId.CadWizardFormat_MappingRulesRef, this);
                                    _fieldMappingRules = null;
                                }

                                // Reached after either branch succeeds, marking the service alive
                                // before leaving the loop.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                // Liveness probe on the same terms as the integer setters.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                            }
                            #endregion
                        }
                        catch (CommunicationException ex)
                        {
                            #region proxy requirements
                            // Communication errors are retried through the helper; the branch
                            // chosen on value is repeated on the next attempt.
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                            #endregion
                        }
                        catch (SocketException ex)
                        {
                            #region proxy requirements
                            // Socket failures take the same retry path.
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                            #endregion
                        }
                        catch (Exception ex)
                        {
                            // Other exceptions are logged and rethrown, so the scope is disposed
                            // without Commit.
                            Logger.DoLog("CadWizardFormat:ProxyBiz.CadImportMappingRule MappingRules: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // Commits after a successful reference change, or once the retry budget ends
                    // without one.
                    transactionScopeObject.Commit();
                }
            }
        }
    }
}
