#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Architecture;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Architecture.Utilities;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;	
	
    using System.Runtime.Serialization;
    using System.Linq.Expressions;
    using System.ComponentModel;

	
    public sealed partial class CadWizardFormat : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
		

      	#region advanced
        /// <summary>
        /// 'True' create a package form (also called component shape) during CAD file import.  User-defined values.
        /// </summary>
        [Documentation("'True' create a package form (also called component shape) during CAD file import.  User-defined values.")]
        [Model(true)]
        [System.ComponentModel.DefaultValue(false)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool CreatePackageForm
        {
            #region get
            // Returns the cached field without a server round trip.
            get
            {
                return _fieldCreatePackageForm;
            }
            #endregion
            #region set
            set
            {
                // Equal values end the setter at once, with no transaction, no server call and no
                // rollback entry. For example, with the field false, assigning false does nothing,
                // while assigning true runs the full write below.
                if (!_fieldCreatePackageForm.Equals(value))
                {
                    // The scope groups the write into one unit on SessionInstance. The using block
                    // disposes it even when an exception leaves the loop early.
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        // The counter is local to this call, so each assignment starts with a
                        // fresh budget of attempts.
                        int retryCounter = 0;
                        // The limit is read again on every pass. With a limit of 3 the body runs
                        // only while the counter is 0, 1 or 2. With a limit of 0 it never runs,
                        // and the scope is committed with the field unchanged.
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // A service already marked as down is probed instead of called.
                                // The exception is while the session is still initializing, when
                                // the call is attempted anyway.
                                if ((!SessionInstance.IsServiceAlive) &&
                                    (!SessionInstance.IsInitializing))
                                {
                                    // The counter is passed by reference so the helper can change
                                    // it. The continue then skips the write and tests the loop
                                    // limit again.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref retryCounter);
                                    continue;
                                }

                                // The server is written first. If this call throws, none of the
                                // following lines run, so the rollback log, the cached field and
                                // the alive flag all keep their earlier state.
                                GetChannel().set_CreatePackageForm_Long(OID_Long, value);
                                // The old field value goes to RollbackManager before it is
                                // overwritten, tagged with this property's PropertyId and this
                                // object, so the value recorded is the previous setting.
                                RollbackManager.Set(_fieldCreatePackageForm, PropertyId.CadWizardFormat_CreatePackageForm, this);
                                // The cache changes only after the server accepted the value, so
                                // the getter never reports a value the server refused.
                                _fieldCreatePackageForm = value;
                                // A completed call shows the channel works, so the alive flag is
                                // raised again before leaving the loop.
                                SessionInstance.IsServiceAlive = true;
                                // Leaves the retry loop after exactly one successful write.
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException cex)
                            {
                                // Communication failures go to the helper with the counter by
                                // reference. The loop then goes on with whatever counter value the
                                // helper leaves.
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, cex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sex)
                            {
                                // Socket failures take the same route as communication failures
                                // and do not end the setter by themselves.
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, sex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Any other exception is logged at error level and rethrown with
                                // its original stack trace. The using block is then left without
                                // reaching Commit, and the field keeps its old value.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:bool CreatePackageForm: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                        // Runs after a successful break, and also when the counter reaches the
                        // limit without any write.
                        scope.Commit();
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// Enables you to replace illegal characters with 'legal' characters in Cad file data.
        /// </summary>
        [Documentation("Enables you to replace illegal characters with 'legal' characters in Cad file data.")]
        [Model(true)]
        [RangeValue(50)]
        [System.ComponentModel.DefaultValue("")]
        [PropertyStereoType(PropertyType.Primitive)]
        public string LegalChars
        {
            #region get
            // Returns the cached string as it is; no server read happens here.
            get
            {
                return _fieldLegalChars;
            }
            #endregion
            #region set
            set
            {
                // String.Equals compares by ordinal content, so assigning "ab" over "ab" is a
                // no-op. A null value compares unequal to a non-null field, so null is passed on
                // to the server.
                if (!_fieldLegalChars.Equals(value))
                {
                    // Same transactional write as the other setters. No length check against the
                    // declared range is made here, so any string reaches the server call.
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int retryCounter = 0;
                        // Repeats the write until it succeeds, the limit is reached, or a
                        // non-communication exception escapes.
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // The call goes ahead if the service is alive or the session is
                                // initializing. It is skipped only when both flags are false.
                                if ((!SessionInstance.IsServiceAlive) &&
                                    (!SessionInstance.IsInitializing))
                                {
                                    // Probes the connection instead of writing. The continue skips
                                    // the rest of this pass, so no set call is made on a service
                                    // known to be down.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref retryCounter);
                                    continue;
                                }

                                // Sends the new characters to the server object named by OID_Long.
                                // The cache is updated only after this returns.
                                GetChannel().set_LegalChars_Long(OID_Long, value);
                                // Records the previous string together with
                                // PropertyId.CadWizardFormat_LegalChars, which is how an undo can
                                // find which property to restore.
                                RollbackManager.Set(_fieldLegalChars, PropertyId.CadWizardFormat_LegalChars, this);
                                // Only now does the getter start returning the new string.
                                _fieldLegalChars = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException cex)
                            {
                                // Handles a communication failure without rethrowing, so the loop
                                // can try again while the counter allows.
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, cex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sex)
                            {
                                // Handles a socket failure the same way as a communication
                                // failure.
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, sex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Unexpected errors are logged with the property name in the
                                // message and then propagate to the caller unchanged.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:string LegalChars: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                        // Commits even if every attempt failed on communication errors, in which
                        // case the field still holds the old string.
                        scope.Commit();
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// Stores user comments from a placement list imported via CAD file into SIPLACE Pro.  Note: SIPLACE Pro Desk's user interface does not display user comments at this time.
        /// </summary>
        [Documentation("Stores user comments from a placement list imported via CAD file into SIPLACE Pro.  Note: SIPLACE Pro Desk's user interface does not display user comments at this time.")]
        [Model(true)]
        [RangeValue(125)]
        [System.ComponentModel.DefaultValue("")]
        [PropertyStereoType(PropertyType.Primitive)]
        public string CommentLine
        {
            #region get
            get
            {
                // Returns the cached comment string without contacting the server.
                return _fieldCommentLine;
            }
            #endregion
            #region set
            set
            {
                // Unchanged text is not sent again. For example, assigning "Rev B" when the field
                // already holds "Rev B" returns at once.
                if (!_fieldCommentLine.Equals(value))
                {
                    // Each changed assignment opens its own scope, so two assignments in a row
                    // give two separate commits.
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int retryCounter = 0;
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Initialization bypasses the alive check, so writes made while
                                // the session is still setting up are tried directly.
                                if ((!SessionInstance.IsServiceAlive) &&
                                    (!SessionInstance.IsInitializing))
                                {
                                    // The helper may change the counter, which bounds how often a
                                    // down service is probed before the loop gives up.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref retryCounter);
                                    continue;
                                }

                                // The remote write must succeed before any local state changes.
                                GetChannel().set_CommentLine_Long(OID_Long, value);
                                // The rollback entry is added only after the server accepted the
                                // new text, so failed attempts leave no entry.
                                RollbackManager.Set(_fieldCommentLine, PropertyId.CadWizardFormat_CommentLine, this);
                                _fieldCommentLine = value;
                                SessionInstance.IsServiceAlive = true;
                                // One success ends the loop; later passes never repeat the write.
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException cex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, cex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, sex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Non-communication errors skip the retry entirely and surface to
                                // the caller after logging.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:string CommentLine: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                        // Finalises the transaction opened above once the loop has ended without
                        // an escaping exception.
                        scope.Commit();
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// Numeric Radix code - comma or decimal point. Digit grouping symbols. Affects whether a comma or period will be used in numeric values for imported CAD files.  For instance, if 1.5 and 1,6 appear in the file, setting the Radix property to '1' will ensure the values will be imported as 1.5 and 1.6. 0 = Comma 1= period.  Default = 0
        /// </summary>
        [Documentation("Numeric Radix code - comma or decimal point. Digit grouping symbols. Affects whether a comma or period will be used in numeric values for imported CAD files.  For instance, if 1.5 and 1,6 appear in the file, setting the Radix property to '1' will ensure the values will be imported as 1.5 and 1.6. 0 = Comma 1= period.  Default = 0")]
        [Model(true)]
        [System.ComponentModel.DefaultValue(46)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int Radix
        {
            #region get
            get
            {
                // Returns the cached int as it is; the setter makes no range or code check on it.
                return _fieldRadix;
            }
            #endregion
            #region set
            set
            {
                // Int equality: with the field at 0, assigning 1 sends 1 to the server, and
                // assigning 0 again does nothing.
                if (!_fieldRadix.Equals(value))
                {
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int retryCounter = 0;
                        // Each pass either skips to a probe, writes and breaks, or handles a
                        // communication failure and loops again.
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Both flags must be false for the probe path to be taken.
                                if ((!SessionInstance.IsServiceAlive) &&
                                    (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref retryCounter);
                                    continue;
                                }

                                // Any int is forwarded unchanged; this proxy does not restrict it
                                // to particular codes.
                                GetChannel().set_Radix_Long(OID_Long, value);
                                // Stores the outgoing Radix so the previous code can be restored
                                // through RollbackManager.
                                RollbackManager.Set(_fieldRadix, PropertyId.CadWizardFormat_Radix, this);
                                _fieldRadix = value;
                                // Clears any earlier down state now that a call has gone through.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException cex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, cex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, sex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // The log text names the property and type, which tells apart
                                // failures from the many setters that share this pattern.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:int Radix: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                        // Commit runs once per changed assignment, after the loop.
                        scope.Commit();
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// Column position of Reference Designator data in CAD file to be imported.
        /// </summary>
        [Documentation("Column position of Reference Designator data in CAD file to be imported.")]
        [Model(true)]
        [System.ComponentModel.DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int RefDesPos
        {
            #region get
            get
            {
                // Returns the cached column position without a server call.
                return _fieldRefDesPos;
            }
            #endregion
            #region set
            set
            {
                // For example, moving the column from 0 to 2 writes 2, and assigning 2 again is
                // ignored.
                if (!_fieldRefDesPos.Equals(value))
                {
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int retryCounter = 0;
                        // The loop bound comes from the session, so all setters on this session
                        // share the same retry limit.
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) &&
                                    (!SessionInstance.IsInitializing))
                                {
                                    // Probing happens inside the loop, so a probe uses up the same
                                    // budget that the helper manages for failed writes.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref retryCounter);
                                    continue;
                                }

                                // No range check is done here; negative or very large column
                                // numbers reach the server as they are.
                                GetChannel().set_RefDesPos_Long(OID_Long, value);
                                // The rollback entry keeps the previous column so it can be undone
                                // by PropertyId.
                                RollbackManager.Set(_fieldRefDesPos, PropertyId.CadWizardFormat_RefDesPos, this);
                                _fieldRefDesPos = value;
                                SessionInstance.IsServiceAlive = true;
                                // Ends the loop right after the successful write and bookkeeping.
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException cex)
                            {
                                // Communication errors stay inside the loop; the caller sees no
                                // exception for them.
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, cex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, sex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Other errors are logged and rethrown, so the cached column stays
                                // at its old value.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:int RefDesPos: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                        // Commits the scope after the loop, whether or not a write succeeded.
                        scope.Commit();
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// Column position of component data in CAD file to be imported.
        /// </summary>
        [Documentation("Column position of component data in CAD file to be imported.")]
        [Model(true)]
        [System.ComponentModel.DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int ComponentPos
        {
            #region get
            get
            {
                // Returns the cached column index of the component data.
                return _fieldComponentPos;
            }
            #endregion
            #region set
            set
            {
                // Only a changed index triggers the remote write and the rollback entry.
                if (!_fieldComponentPos.Equals(value))
                {
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int retryCounter = 0;
                        // Stops retrying once the counter reaches the session's maximum.
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Same alive check as the other setters, with initialization as
                                // the bypass.
                                if ((!SessionInstance.IsServiceAlive) &&
                                    (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref retryCounter);
                                    continue;
                                }

                                // The server receives the index before the cache is touched,
                                // keeping the two in step.
                                GetChannel().set_ComponentPos_Long(OID_Long, value);
                                // Old value first, then the field assignment below; swapping these
                                // two lines would record the new value as the one to restore.
                                RollbackManager.Set(_fieldComponentPos, PropertyId.CadWizardFormat_ComponentPos, this);
                                _fieldComponentPos = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException cex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, cex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, sex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Logged with the property name and then rethrown unchanged.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:int ComponentPos: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                        // Completes the transaction for this single property change.
                        scope.Commit();
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// Column position of package form (also called component shape) data in CAD file to be imported.
        /// </summary>
        [Documentation("Column position of package form (also called component shape) data in CAD file to be imported.")]
        [Model(true)]
        [System.ComponentModel.DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int PackageFormPos
        {
            #region get
            get
            {
                // Returns the cached package form column.
                return _fieldPackageFormPos;
            }
            #endregion
            #region set
            set
            {
                // With the field at 4, assigning 4 is a no-op, and assigning 5 runs the full
                // write.
                if (!_fieldPackageFormPos.Equals(value))
                {
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int retryCounter = 0;
                        // Bounded retry; the body never runs if the maximum is 0 or less.
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) &&
                                    (!SessionInstance.IsInitializing))
                                {
                                    // The down-service probe replaces the write for this pass.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref retryCounter);
                                    continue;
                                }

                                // Writes the column index to the server object for this OID.
                                GetChannel().set_PackageFormPos_Long(OID_Long, value);
                                // Rollback is recorded only after the remote call returned
                                // normally.
                                RollbackManager.Set(_fieldPackageFormPos, PropertyId.CadWizardFormat_PackageFormPos, this);
                                _fieldPackageFormPos = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException cex)
                            {
                                // Failures that look like transport problems are retried, not
                                // thrown.
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, cex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, sex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Any exception other than the two transport types ends the setter
                                // with a rethrow.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:int PackageFormPos: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                        // Commits after the loop ends normally.
                        scope.Commit();
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// X coordinates of placement data imported from a CAD file.
        /// </summary>
        [Documentation("X coordinates of placement data imported from a CAD file.")]
        [Model(true)]
        [System.ComponentModel.DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int XPosition
        {
            #region get
            get
            {
                // Returns the cached X value as it is.
                return _fieldXPosition;
            }
            #endregion
            #region set
            set
            {
                // An equal int skips the server entirely.
                if (!_fieldXPosition.Equals(value))
                {
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int retryCounter = 0;
                        // The retry limit is shared through SessionInstance with every other
                        // setter here.
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) &&
                                    (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref retryCounter);
                                    continue;
                                }

                                // The int goes to the server unchanged; no scaling or unit
                                // conversion happens in this proxy.
                                GetChannel().set_XPosition_Long(OID_Long, value);
                                // Keeps the prior X value for undo by
                                // PropertyId.CadWizardFormat_XPosition.
                                RollbackManager.Set(_fieldXPosition, PropertyId.CadWizardFormat_XPosition, this);
                                _fieldXPosition = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException cex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, cex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sex)
                            {
                                // Socket errors count against the same retry budget as
                                // communication errors.
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, sex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Logs unexpected failures before letting them propagate.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:int XPosition: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                        // Commits once the loop is done.
                        scope.Commit();
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// Y coordinates of placement data imported from a CAD file.
        /// </summary>
        [Documentation("Y coordinates of placement data imported from a CAD file.")]
        [Model(true)]
        [System.ComponentModel.DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int YPosition
        {
            #region get
            get
            {
                // Returns the cached Y value without a server call.
                return _fieldYPosition;
            }
            #endregion
            #region set
            set
            {
                // Changed values only; for example, going from 0 to 7 writes 7.
                if (!_fieldYPosition.Equals(value))
                {
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int retryCounter = 0;
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) &&
                                    (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref retryCounter);
                                    continue;
                                }

                                // Sends the Y value to the server first, so a failure leaves the
                                // cache at the old value.
                                GetChannel().set_YPosition_Long(OID_Long, value);
                                // The rollback entry captures the Y value before it is replaced.
                                RollbackManager.Set(_fieldYPosition, PropertyId.CadWizardFormat_YPosition, this);
                                _fieldYPosition = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException cex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, cex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, sex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Unexpected exceptions are logged and rethrown, so Commit is not
                                // reached.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:int YPosition: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                        // Commits after a successful write or after the retries run out.
                        scope.Commit();
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// Angle of placement data imported from a CAD file.
        /// </summary>
        [Documentation("Angle of placement data imported from a CAD file.")]
        [Model(true)]
        [System.ComponentModel.DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int AnglePosition
        {
            #region get
            get
            {
                // Returns the cached angle value.
                return _fieldAnglePosition;
            }
            #endregion
            #region set
            set
            {
                // A repeated angle causes no transaction or server traffic.
                if (!_fieldAnglePosition.Equals(value))
                {
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int retryCounter = 0;
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) &&
                                    (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref retryCounter);
                                    continue;
                                }

                                // Any int angle is forwarded; this setter applies no normalisation
                                // such as wrapping at 360.
                                GetChannel().set_AnglePosition_Long(OID_Long, value);
                                // The previous angle is recorded for rollback before the
                                // overwrite.
                                RollbackManager.Set(_fieldAnglePosition, PropertyId.CadWizardFormat_AnglePosition, this);
                                _fieldAnglePosition = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException cex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, cex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, sex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Non-transport exceptions are logged, then rethrown to the
                                // caller.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:int AnglePosition: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                        // Closes out the transaction for the angle change.
                        scope.Commit();
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// Column position of BoardSide data in CAD file to be imported.
        /// </summary>
        [Documentation("Column position of BoardSide data in CAD file to be imported.")]
        [Model(true)]
        [System.ComponentModel.DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int SidePos
        {
            #region get
            get
            {
                // Returns the cached board-side column.
                return _fieldSidePos;
            }
            #endregion
            #region set
            set
            {
                // Unchanged column positions are ignored.
                if (!_fieldSidePos.Equals(value))
                {
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int retryCounter = 0;
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) &&
                                    (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref retryCounter);
                                    continue;
                                }

                                // Writes the board-side column to the server before any local
                                // change.
                                GetChannel().set_SidePos_Long(OID_Long, value);
                                // Recorded under PropertyId.CadWizardFormat_SidePos so an undo
                                // restores this property and no other.
                                RollbackManager.Set(_fieldSidePos, PropertyId.CadWizardFormat_SidePos, this);
                                _fieldSidePos = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException cex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, cex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, sex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Logged and rethrown, leaving the field unchanged.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:int SidePos: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                        // Commits after the loop.
                        scope.Commit();
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// Column position of user comments in CAD file to be imported.
        /// </summary>
        [Documentation("Column position of user comments in CAD file to be imported.")]
        [Model(true)]
        [System.ComponentModel.DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int CommentPos
        {
            #region get
            get
            {
                // Returns the cached comment column.
                return _fieldCommentPos;
            }
            #endregion
            #region set
            set
            {
                // For example, from 0 to 6 performs a write, and 6 to 6 does not.
                if (!_fieldCommentPos.Equals(value))
                {
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int retryCounter = 0;
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) &&
                                    (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref retryCounter);
                                    continue;
                                }

                                // Sends the comment column to the server; the cache follows only
                                // if this succeeds.
                                GetChannel().set_CommentPos_Long(OID_Long, value);
                                // The previous comment column is logged for undo before the field
                                // changes.
                                RollbackManager.Set(_fieldCommentPos, PropertyId.CadWizardFormat_CommentPos, this);
                                _fieldCommentPos = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException cex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, cex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, sex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Logged with this property's name and rethrown, so the setter
                                // ends without committing.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:int CommentPos: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                        // Final commit for this property's write, reached after success or when
                        // the retries are used up.
                        scope.Commit();
                    }
                }
            }
            #endregion
        }
		
        #endregion
    }
}
