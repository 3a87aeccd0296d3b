/*
 * Keeps a client-side copy of CAD import format settings for one server object and pushes each
 * change to the remote service. Every getter returns a locally held field without contacting the
 * server. Every setter first checks whether the value differs. If it does, the setter opens a
 * TransactionScope on the shared SessionInstance and calls the channel setter with this object's
 * OID inside a retry loop. It then records the previous value with RollbackManager, stores the new
 * value, marks the session alive and commits. Communication and socket failures go to
 * ReliableChannelHelper, which receives the retry counter by reference. Other exceptions are
 * logged and rethrown.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    using System.ServiceModel;
    using System.Windows.Forms;
    using Cyretix.As.Oib.SiplacePro.Proxy;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Commands;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.Common.Proxy.Logging;

    public sealed partial class CadWizardFormat : ServerObjectBase, IUndo,
        IDeserializationCallback, IProxy
    {
        #region properties
        /// <summary>
        /// Boolean flag cached in _fieldCreatePackageForm. DefaultValue(false) is component-model
        /// metadata for designers and serializers, and this setter never consults it.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive),
         Documentation("'True' create a package form (also called component shape) during CAD file import.  User-defined values.")]
        public System.Boolean CreatePackageForm
        {
			get
			{
				// Reads only the cached field, so no channel round trip happens. The result is
				// whatever the field was last assigned, for example by a successful set below.
				return this._fieldCreatePackageForm; 
			}
            set
            {                
                // Equality guard. Assigning true when the field already holds true returns at
                // once, with no transaction, no server call and no rollback entry.
                if (!this._fieldCreatePackageForm.Equals(value))
                {
                    // The scope is tied to the shared session. The using block disposes it however
                    // the loop is left, but Commit is reached only if no exception escapes the
                    // loop.
                    using (TransactionScope transaction_scope = new TransactionScope(this.SessionInstance))
                    {
                        // Attempt counter. The setter never increments it itself; it changes only
                        // through the ref parameters of the ReliableChannelHelper calls.
                        int retry = 0;
                        // The loop ends by break after a successful server call, or once the
                        // helpers have raised retry to MaxNumberOfRetryAttempts. For example, with
                        // a limit of 3 and one step per failure, the third failure ends it.
                        while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // When the service is marked down and the session is not
                                // initializing, the channel call is skipped. During initialization
                                // the call is attempted even while IsServiceAlive is false.
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    // The helper gets retry by reference, so a liveness probe can
                                    // use up the same attempt budget as a failed call.
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                                    // continue re-tests the loop condition with the possibly
                                    // updated retry, then re-evaluates IsServiceAlive before any
                                    // channel call is made.
                                    continue;
                                }

                                // The server is updated first. If this call throws, neither the
                                // rollback record nor the local field changes, so the cached value
                                // stays equal to the last value the server accepted.
                                this.GetChannel().set_CreatePackageForm(this.OID, value);

                                // The old value goes to RollbackManager before the field is
                                // overwritten. Swapping these two steps would record the new value
                                // as the one to restore.
                                RollbackManager.Set(this._fieldCreatePackageForm, PropertyId.CadWizardFormat_CreatePackageForm, this);
                                this._fieldCreatePackageForm = value;
                                // A completed round trip shows the service is reachable, so the
                                // flag is set for the next setter that checks it.
                                this.SessionInstance.IsServiceAlive = true;
                                // Leaves the loop on success, so the value is sent only once per
                                // assignment.
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                // A communication failure is not rethrown here. The helper
                                // receives the exception, the session and retry by reference, and
                                // the loop tries again while retry is below the limit.
                                ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                // SocketException does not derive from CommunicationException, so
                                // it needs its own clause, and it is handled the same way. Both
                                // clauses must come before the general catch, because C# rejects a
                                // specific catch placed after a broader one.
                                ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
                            }
                            catch (Exception exp)
                            {
                                // Any other failure, including one thrown by the helper calls or
                                // RollbackManager inside the try, is logged with the property name
                                // and type in the message.
                                Logger.DoLog("CadWizardFormat:bool CreatePackageForm: Got exception!", Logger.LogLevel.Error, exp);
                                // A bare throw keeps the original stack trace and leaves the using
                                // block before Commit, so the scope is disposed without
                                // committing.
                                throw;
                            }
                        }
                        // Because of the equality guard above, this commit is reached only for an
                        // assignment that changed the value.
                        transaction_scope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// String setting with RangeValue(50) metadata. The setter performs no length check of its
        /// own and sends value to the server as given.
        /// </summary>
        [System.ComponentModel.DefaultValue("")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive),
         RangeValue(50),
         Documentation("Enables you to replace illegal characters with 'legal' characters in Cad file data.")]
        public System.String LegalChars
        {
			get
			{
				// Returns the cached string directly. No trimming or copying is done here.
				return this._fieldLegalChars; 
			}
            set
            {                
                // string.Equals is an ordinal, case-sensitive comparison, so changing only letter
                // case, such as "a" to "A", still counts as a change and goes to the server.
                if (!this._fieldLegalChars.Equals(value))
                {
                    using (TransactionScope transaction_scope = new TransactionScope(this.SessionInstance))
                    {
                        int retry = 0;
                        // The retry budget comes from the session on each loop test, so every
                        // setter on this object shares the same limit.
                        while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Same liveness gate as the other setters. A session that is
                                // neither alive nor initializing is probed before the string is
                                // sent.
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                                    continue;
                                }

                                // The new string is sent keyed by OID, so the server updates only
                                // this format object.
                                this.GetChannel().set_LegalChars(this.OID, value);

                                // The rollback entry pairs the previous string with
                                // PropertyId.CadWizardFormat_LegalChars, which identifies which
                                // setting to restore.
                                RollbackManager.Set(this._fieldLegalChars, PropertyId.CadWizardFormat_LegalChars, this);
                                this._fieldLegalChars = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                // Failures here leave _fieldLegalChars unchanged, because the
                                // assignment comes after the server call.
                                ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
                            }
                            catch (Exception exp)
                            {
                                // The log text names the string LegalChars property, which tells
                                // this setter's failures apart from the others in the log.
                                Logger.DoLog("CadWizardFormat:string LegalChars: Got exception!", Logger.LogLevel.Error, exp);
                                throw;
                            }
                        }
                        // Commit runs once per changed value, not once per attempt.
                        transaction_scope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// String setting with RangeValue(125) metadata. As with LegalChars, the setter does not
        /// check the length itself.
        /// </summary>
        [System.ComponentModel.DefaultValue("")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive),
         RangeValue(125),
         Documentation("Stores user comments from a placement list imported via CAD file into SIPLACE Pro.  Note: SIPLACE Pro Desk's user interface does not display user comments at this time.")]
        public System.String CommentLine
        {
			get
			{
				return this._fieldCommentLine; 
			}
            set
            {                
                // Ordinal comparison again. An edit that changes only whitespace, such as adding a
                // trailing space, is treated as a new value.
                if (!this._fieldCommentLine.Equals(value))
                {
                    using (TransactionScope transaction_scope = new TransactionScope(this.SessionInstance))
                    {
                        int retry = 0;
                        while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // While the session is initializing, the call goes straight to the
                                // channel without a liveness probe.
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                                    continue;
                                }

                                // Server first, cache second, so a failed send leaves CommentLine
                                // reading the previous comment text.
                                this.GetChannel().set_CommentLine(this.OID, value);

                                // Uses the CommentLine property id, so undo restores this field
                                // and not another string setting.
                                RollbackManager.Set(this._fieldCommentLine, PropertyId.CadWizardFormat_CommentLine, this);
                                this._fieldCommentLine = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
                            }
                            catch (Exception exp)
                            {
                                // Logged, then rethrown to the caller of the property setter; the
                                // assignment is abandoned.
                                Logger.DoLog("CadWizardFormat:string CommentLine: Got exception!", Logger.LogLevel.Error, exp);
                                throw;
                            }
                        }
                        transaction_scope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// DefaultValue(46) is declarative metadata only. The setter accepts any Int32, with no
        /// check that the value is one of the codes the documentation lists.
        /// </summary>
        [System.ComponentModel.DefaultValue(46)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive),
         Documentation("Numeric Radix code - comma or decimal point. Digit grouping symbols. Affects whether a comma or period will be used in numeric values for imported CAD files.  For instance, if 1.5 and 1,6 appear in the file, setting the Radix property to '1' will ensure the values will be imported as 1.5 and 1.6. 0 = Comma 1= period.  Default = 0")]
        public System.Int32 Radix
        {
			get
			{
				return this._fieldRadix; 
			}
            set
            {                
                // Int32.Equals compares values. Setting 1 over 0 sends an update, while setting 0
                // over 0 does nothing.
                if (!this._fieldRadix.Equals(value))
                {
                    using (TransactionScope transaction_scope = new TransactionScope(this.SessionInstance))
                    {
                        int retry = 0;
                        while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                                    continue;
                                }

                                // The integer is sent unchanged. No mapping between codes and
                                // separator characters happens in this class.
                                this.GetChannel().set_Radix(this.OID, value);

                                // The previous radix code is recorded before overwrite, so undo
                                // can return to it.
                                RollbackManager.Set(this._fieldRadix, PropertyId.CadWizardFormat_Radix, this);
                                this._fieldRadix = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
                            }
                            catch (Exception exp)
                            {
                                // Log tag identifies the int Radix setter.
                                Logger.DoLog("CadWizardFormat:int Radix: Got exception!", Logger.LogLevel.Error, exp);
                                throw;
                            }
                        }
                        transaction_scope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Column index for reference designators. This setter does not validate it against the
        /// other column positions or reject negative numbers.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive),
         Documentation("Column position of Reference Designator data in CAD file to be imported.")]
        public System.Int32 RefDesPos
        {
			get
			{
				return this._fieldRefDesPos; 
			}
            set
            {                
                // Setting RefDesPos to 3 when it is already 3 is a no-op. Setting it to 4 starts a
                // transaction and a server call.
                if (!this._fieldRefDesPos.Equals(value))
                {
                    using (TransactionScope transaction_scope = new TransactionScope(this.SessionInstance))
                    {
                        int retry = 0;
                        while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    // retry is shared between the liveness probe and the error
                                    // handlers within this one assignment, and it restarts at zero
                                    // on the next assignment.
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                                    continue;
                                }

                                // The column index goes to the server keyed by OID.
                                this.GetChannel().set_RefDesPos(this.OID, value);

                                // The old column index is recorded first, so the rollback entry
                                // holds the value in effect before this assignment.
                                RollbackManager.Set(this._fieldRefDesPos, PropertyId.CadWizardFormat_RefDesPos, this);
                                this._fieldRefDesPos = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
                            }
                            catch (Exception exp)
                            {
                                Logger.DoLog("CadWizardFormat:int RefDesPos: Got exception!", Logger.LogLevel.Error, exp);
                                throw;
                            }
                        }
                        transaction_scope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Column index for component data. Nothing here prevents it from matching RefDesPos or
        /// another column; for example, both set to 2 is accepted.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive),
         Documentation("Column position of component data in CAD file to be imported.")]
        public System.Int32 ComponentPos
        {
			get
			{
				return this._fieldComponentPos; 
			}
            set
            {                
                // Value equality on Int32, so only an actual numeric change reaches the channel.
                if (!this._fieldComponentPos.Equals(value))
                {
                    using (TransactionScope transaction_scope = new TransactionScope(this.SessionInstance))
                    {
                        int retry = 0;
                        while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                                    continue;
                                }

                                // If this send keeps failing until the retry limit is reached, the
                                // loop ends without assigning _fieldComponentPos.
                                this.GetChannel().set_ComponentPos(this.OID, value);

                                RollbackManager.Set(this._fieldComponentPos, PropertyId.CadWizardFormat_ComponentPos, this);
                                // The local field changes only after the server call has returned
                                // without an exception.
                                this._fieldComponentPos = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
                            }
                            catch (Exception exp)
                            {
                                Logger.DoLog("CadWizardFormat:int ComponentPos: Got exception!", Logger.LogLevel.Error, exp);
                                throw;
                            }
                        }
                        transaction_scope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Column index for package form data, stored and sent as a plain Int32 without range
        /// checks.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive),
         Documentation("Column position of package form (also called component shape) data in CAD file to be imported.")]
        public System.Int32 PackageFormPos
        {
			get
			{
				return this._fieldPackageFormPos; 
			}
            set
            {                
                // Guard against redundant round trips when the same column index is assigned
                // again.
                if (!this._fieldPackageFormPos.Equals(value))
                {
                    using (TransactionScope transaction_scope = new TransactionScope(this.SessionInstance))
                    {
                        int retry = 0;
                        while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                                    continue;
                                }

                                // Channel call for this property; the order relative to the
                                // rollback record matches the other setters.
                                this.GetChannel().set_PackageFormPos(this.OID, value);

                                RollbackManager.Set(this._fieldPackageFormPos, PropertyId.CadWizardFormat_PackageFormPos, this);
                                this._fieldPackageFormPos = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
                            }
                            catch (Exception exp)
                            {
                                // Log tag identifies the int PackageFormPos setter.
                                Logger.DoLog("CadWizardFormat:int PackageFormPos: Got exception!", Logger.LogLevel.Error, exp);
                                throw;
                            }
                        }
                        transaction_scope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// XPosition is an Int32 sent unchanged to the server; the setter applies no unit
        /// conversion or scaling.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive),
         Documentation("X coordinates of placement data imported from a CAD file.")]
        public System.Int32 XPosition
        {
			get
			{
				return this._fieldXPosition; 
			}
            set
            {                
                // Assigning 0 when the field is already 0, the declared default, skips the server
                // entirely.
                if (!this._fieldXPosition.Equals(value))
                {
                    using (TransactionScope transaction_scope = new TransactionScope(this.SessionInstance))
                    {
                        int retry = 0;
                        while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                                    continue;
                                }

                                // The coordinate setting is sent keyed by OID.
                                this.GetChannel().set_XPosition(this.OID, value);

                                // The previous value is recorded under the XPosition property id
                                // before the field changes.
                                RollbackManager.Set(this._fieldXPosition, PropertyId.CadWizardFormat_XPosition, this);
                                this._fieldXPosition = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
                            }
                            catch (Exception exp)
                            {
                                Logger.DoLog("CadWizardFormat:int XPosition: Got exception!", Logger.LogLevel.Error, exp);
                                throw;
                            }
                        }
                        transaction_scope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// YPosition is handled exactly like XPosition, but each has its own field, channel method
        /// and rollback id, so they change independently.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive),
         Documentation("Y coordinates of placement data imported from a CAD file.")]
        public System.Int32 YPosition
        {
			get
			{
				return this._fieldYPosition; 
			}
            set
            {                
                // Only a differing value starts a transaction.
                if (!this._fieldYPosition.Equals(value))
                {
                    using (TransactionScope transaction_scope = new TransactionScope(this.SessionInstance))
                    {
                        int retry = 0;
                        while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                                    continue;
                                }

                                // If a socket error is thrown here, control passes to the
                                // SocketException clause and _fieldYPosition keeps its old value.
                                this.GetChannel().set_YPosition(this.OID, value);

                                // Rollback entry keyed by CadWizardFormat_YPosition.
                                RollbackManager.Set(this._fieldYPosition, PropertyId.CadWizardFormat_YPosition, this);
                                this._fieldYPosition = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
                            }
                            catch (Exception exp)
                            {
                                Logger.DoLog("CadWizardFormat:int YPosition: Got exception!", Logger.LogLevel.Error, exp);
                                throw;
                            }
                        }
                        transaction_scope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// AnglePosition is another plain Int32 setting; any Int32, including a negative one, is
        /// passed through.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive),
         Documentation("Angle of placement data imported from a CAD file.")]
        public System.Int32 AnglePosition
        {
			get
			{
				return this._fieldAnglePosition; 
			}
            set
            {                
                // Integer equality decides whether anything is sent.
                if (!this._fieldAnglePosition.Equals(value))
                {
                    using (TransactionScope transaction_scope = new TransactionScope(this.SessionInstance))
                    {
                        int retry = 0;
                        while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                                    continue;
                                }

                                // Sends the angle setting keyed by OID.
                                this.GetChannel().set_AnglePosition(this.OID, value);

                                // The old angle value is recorded before it is replaced.
                                RollbackManager.Set(this._fieldAnglePosition, PropertyId.CadWizardFormat_AnglePosition, this);
                                this._fieldAnglePosition = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
                            }
                            catch (Exception exp)
                            {
                                // Log tag identifies the int AnglePosition setter.
                                Logger.DoLog("CadWizardFormat:int AnglePosition: Got exception!", Logger.LogLevel.Error, exp);
                                throw;
                            }
                        }
                        transaction_scope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Column index for board side data, with the same unchecked Int32 handling as the other
        /// column positions.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive),
         Documentation("Column position of BoardSide data in CAD file to be imported.")]
        public System.Int32 SidePos
        {
			get
			{
				return this._fieldSidePos; 
			}
            set
            {                
                // Repeated assignment of the current SidePos value does nothing.
                if (!this._fieldSidePos.Equals(value))
                {
                    using (TransactionScope transaction_scope = new TransactionScope(this.SessionInstance))
                    {
                        int retry = 0;
                        while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                                    continue;
                                }

                                // Sent before any local change, so a failure leaves SidePos
                                // reading its previous value.
                                this.GetChannel().set_SidePos(this.OID, value);

                                // Rollback entry under the SidePos property id.
                                RollbackManager.Set(this._fieldSidePos, PropertyId.CadWizardFormat_SidePos, this);
                                this._fieldSidePos = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
                            }
                            catch (Exception exp)
                            {
                                Logger.DoLog("CadWizardFormat:int SidePos: Got exception!", Logger.LogLevel.Error, exp);
                                throw;
                            }
                        }
                        transaction_scope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Column index for user comments. It is separate from CommentLine, which holds comment
        /// text, not a column position.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive),
         Documentation("Column position of user comments in CAD file to be imported.")]
        public System.Int32 CommentPos
        {
			get
			{
				return this._fieldCommentPos; 
			}
            set
            {                
                // An unchanged column index does not reach the server.
                if (!this._fieldCommentPos.Equals(value))
                {
                    using (TransactionScope transaction_scope = new TransactionScope(this.SessionInstance))
                    {
                        int retry = 0;
                        while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                                    continue;
                                }

                                // Sends the comment column index keyed by OID.
                                this.GetChannel().set_CommentPos(this.OID, value);

                                // The old CommentPos value is recorded before overwrite, matching
                                // the order in every other setter.
                                RollbackManager.Set(this._fieldCommentPos, PropertyId.CadWizardFormat_CommentPos, this);
                                this._fieldCommentPos = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
                            }
                            catch (Exception exp)
                            {
                                // Log tag identifies the int CommentPos setter.
                                Logger.DoLog("CadWizardFormat:int CommentPos: Got exception!", Logger.LogLevel.Error, exp);
                                throw;
                            }
                        }
                        // The commit happens only after the loop and only if no exception has
                        // escaped it.
                        transaction_scope.Commit();
                    }
                }
            }
        }


        #endregion properties

    }
}
