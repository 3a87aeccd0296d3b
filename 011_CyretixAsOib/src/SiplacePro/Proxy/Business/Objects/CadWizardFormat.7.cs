/*
 * Exposes the settings of a server-side CAD wizard format object as properties, where each remote
 * access is a channel call keyed by this object's OID. The Y offset and the two recursive-match
 * flags are cached in local fields: reads return the field, and writes go to the server first,
 * then hand the old value to RollbackManager. The delimiter properties keep nothing locally, so
 * every read and write is a server call with no rollback record. Every remote call runs in the
 * same loop: probe liveness if needed, call, mark the service alive, or pass communication faults
 * to ReliableChannelHelper; any other exception is logged and rethrown. Creation and deletion
 * notifications for sub-objects go to two illegal-character collections before reaching custom
 * hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;

    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Proxy.Trace;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Errors;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    public sealed partial class CadWizardFormat : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Constructors
        #endregion Constructors

        #region Properties
        #region Attributes
        /// <summary>
        /// Cached model attribute. A read never contacts the server, and a write reaches the server
        /// only when the new value differs from the locally held one.
        /// </summary>
        [Documentation("Top offfset Y")]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "Generated code.")]
        [Model(true)]
        public double TopOffsetY
        {
            // Returns the locally held value without a remote call, so the getter cannot fail on a
            // dead service.
            get
            {
                return _fieldTopOffsetY;
            }

            set
            {
                // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. So assigning
                // NaN over NaN, or -0.0 over 0.0, returns here with no transaction and no server
                // call.
                if (!_fieldTopOffsetY.Equals(value))
                {
                    // The scope is opened before the retry loop, so every attempt belongs to one
                    // transaction. An exception that leaves the using block skips the Commit
                    // below.
                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        // The loop header never advances i; it changes only through the ref
                        // argument passed to ReliableChannelHelper. The loop therefore ends by
                        // break after a successful call, by a rethrow, or once those calls move i
                        // to MaxNumberOfRetryAttempts.
                        for (int i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; )
                        {
                            try
                            {
                                // While the session is still initializing, the call is attempted
                                // even if the service is not marked alive. Otherwise a service not
                                // marked alive is probed first, and this pass ends without calling
                                // the channel.
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                                    // continue re-tests the loop condition, so if the probe has
                                    // moved i to the limit, the loop ends with no remote call
                                    // made.
                                    continue;
                                }

                                // The server is updated before any local state. If this call
                                // throws, no rollback entry is recorded and the cached field keeps
                                // its old value, so the next attempt starts from the same state as
                                // the first.
                                this.GetChannel().set_TopOffsetY(this.OID, value);
                                // The previous value must be captured before the assignment below;
                                // recording it afterwards would hand RollbackManager the new value
                                // instead.
                                this.RollbackManager.Set(_fieldTopOffsetY, PropertyId.CadWizardFormat_TopOffsetY, this);
                                _fieldTopOffsetY = value;
                                // A completed call shows the service responds, so the next access
                                // skips the liveness probe at the top of its loop.
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                // Communication faults are not rethrown here. The helper receives
                                // the counter by reference, and the loop condition then decides
                                // whether another pass is made.
                                ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                // Socket errors take the same path as WCF communication errors, so
                                // they also count toward the retry limit.
                                ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Any exception other than a communication or socket fault ends
                                // the setter at once: it is logged with the property name and
                                // rethrown unchanged, and no further attempt is made.
                                Logger.DoLog("CadWizardFormat:double TopOffsetY: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }

                        // Reached only when the loop exits without throwing. An exception thrown
                        // anywhere above leaves the using block before this line.
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Cached flag with the same write-through flow as TopOffsetY. bool equality has no special
        /// cases, so only a real change from false to true or back reaches the server.
        /// </summary>
        [Documentation("Use recursion to match components.")]
        [DefaultValue(false)]
        [PropertyStereoType(PropertyType.Primitive)]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "Generated code.")]
        [Model(true)]
        public bool MatchComponentsRecursively
        {
            // Served from the local field, so repeated reads cost no round trip.
            get
            {
                return _fieldMatchComponentsRecursively;
            }

            set
            {
                // An unchanged assignment returns here without opening a transaction.
                if (!_fieldMatchComponentsRecursively.Equals(value))
                {
                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        for (int i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; )
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                                    continue;
                                }

                                // Example: with the field false, assigning true sends true to the
                                // server, records false with RollbackManager, then stores true
                                // locally.
                                this.GetChannel().set_MatchComponentsRecursively(this.OID, value);
                                // Each property pairs its old value with its own PropertyId, so
                                // the rollback entry is tied to this flag and not to the other
                                // cached attributes.
                                this.RollbackManager.Set(_fieldMatchComponentsRecursively, PropertyId.CadWizardFormat_MatchComponentsRecursively, this);
                                _fieldMatchComponentsRecursively = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // The log text names the property, so a failure can be traced to
                                // this setter among the many that share the same loop.
                                Logger.DoLog("CadWizardFormat:bool MatchComponentsRecursively: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }

                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Third cached attribute, identical in flow to MatchComponentsRecursively but using its
        /// own channel setter and PropertyId.
        /// </summary>
        [Documentation("Use recursion to match component shapes.")]
        [DefaultValue(false)]
        [PropertyStereoType(PropertyType.Primitive)]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "Generated code.")]
        [Model(true)]
        public bool MatchComponentShapesRecursively
        {
            get
            {
                return _fieldMatchComponentShapesRecursively;
            }

            set
            {
                // Skips the whole transaction when the flag already holds the requested value.
                if (!_fieldMatchComponentShapesRecursively.Equals(value))
                {
                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        for (int i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; )
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                                    continue;
                                }

                                // Server first, then the rollback record, then the field; keeping
                                // this order means a failed call leaves neither a rollback entry
                                // nor a changed cache.
                                this.GetChannel().set_MatchComponentShapesRecursively(this.OID, value);
                                this.RollbackManager.Set(_fieldMatchComponentShapesRecursively, PropertyId.CadWizardFormat_MatchComponentShapesRecursively, this);
                                _fieldMatchComponentShapesRecursively = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("CadWizardFormat:bool MatchComponentShapesRecursively: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }

                        // Commits the single change made inside this scope.
                        transactionScope.Commit();
                    }
                }
            }
        }
        #endregion Attributes
        #region Value objects
        /// <summary>
        /// Value-object property with no backing field: every read and every write is a remote
        /// call, and writes record nothing with RollbackManager.
        /// </summary>
        [Model(false)]
        public bool TabDelimiter
        {
            get
            {
                // res is assigned only when the channel call returns. If the loop ends because the
                // attempt limit is reached, the getter returns false.
                bool res = default(bool);
                // Reads run without a TransactionScope, unlike the setters.
                for (int i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                            continue;
                        }

                        // Each attempt calls GetChannel again instead of reusing a channel from an
                        // earlier pass.
                        res = this.GetChannel().get_TabDelimiter(this.OID);
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Non-communication failures on read are logged and rethrown, so the
                        // caller sees the exception instead of a default value.
                        Logger.DoLog("CadWizardFormat:bool TabDelimiter: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                return res;
            }

            set
            {
                // No equality check comes first, so assigning the current value still opens a
                // transaction and calls the server.
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    for (int i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                                continue;
                            }

                            // Unlike the cached attributes, no old value is read or recorded
                            // before the write, and no local field is updated afterwards.
                            this.GetChannel().set_TabDelimiter(this.OID, value);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("CadWizardFormat:bool TabDelimiter: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // Commits once the loop exits without throwing.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Same uncached read and write path as TabDelimiter, against the space-delimiter members
        /// of the channel.
        /// </summary>
        [Model(false)]
        public bool SpaceDelimiter
        {
            get
            {
                // Stays false unless a channel read completes.
                bool res = default(bool);
                for (int i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                            continue;
                        }

                        // Reads the current server value on every access, so two reads can differ
                        // if the server changes in between.
                        res = this.GetChannel().get_SpaceDelimiter(this.OID);
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("CadWizardFormat:bool SpaceDelimiter: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                return res;
            }

            set
            {
                // Each write opens its own transaction. Setting several delimiter flags one after
                // another therefore commits several separate transactions.
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    for (int i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                                continue;
                            }

                            this.GetChannel().set_SpaceDelimiter(this.OID, value);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("CadWizardFormat:bool SpaceDelimiter: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Same uncached pattern as the other delimiter flags, against the semicolon member of the
        /// channel.
        /// </summary>
        [Model(false)]
        public bool SemiColonDelimiter
        {
            get
            {
                bool res = default(bool);
                for (int i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                            continue;
                        }

                        // Every read is a round trip, subject to the same retry limit as the
                        // writes.
                        res = this.GetChannel().get_SemiColonDelimiter(this.OID);
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("CadWizardFormat:bool SemiColonDelimiter: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                return res;
            }

            set
            {
                // Assigning the current value is not short-circuited here and still reaches the
                // server.
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    for (int i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                                continue;
                            }

                            this.GetChannel().set_SemiColonDelimiter(this.OID, value);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("CadWizardFormat:bool SemiColonDelimiter: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Comma flag, following the same uncached read and write path as the other delimiter
        /// flags.
        /// </summary>
        [Model(false)]
        public bool CommaDelimiter
        {
            get
            {
                bool res = default(bool);
                for (int i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                            continue;
                        }

                        // The value comes straight from the server, with no local copy kept
                        // between reads.
                        res = this.GetChannel().get_CommaDelimiter(this.OID);
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("CadWizardFormat:bool CommaDelimiter: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                return res;
            }

            set
            {
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    for (int i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                                continue;
                            }

                            // Sends the flag as given, with no rollback record and no local field
                            // to update.
                            this.GetChannel().set_CommaDelimiter(this.OID, value);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("CadWizardFormat:bool CommaDelimiter: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Has no setter, so this proxy only ever reads this value from the server.
        /// </summary>
        [Model(false)]
        public string FieldDelimiterExt
        {
            get
            {
                // For a string, running out of attempts returns null rather than an empty string.
                string res = default(string);
                for (int i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                            continue;
                        }

                        // Each successful read also marks the service alive for later accesses.
                        res = this.GetChannel().get_FieldDelimiterExt(this.OID);
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("CadWizardFormat:string FieldDelimiterExt: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                return res;
            }
        }

        /// <summary>
        /// String delimiter setting, readable and writable through the channel with the same retry
        /// loop and no local cache.
        /// </summary>
        [Model(false)]
        public string OtherDelimiter
        {
            get
            {
                // Null if the loop ends at the attempt limit without a completed read.
                string res = default(string);
                for (int i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                            continue;
                        }

                        res = this.GetChannel().get_OtherDelimiter(this.OID);
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("CadWizardFormat:string OtherDelimiter: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                return res;
            }

            set
            {
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    for (int i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                                continue;
                            }

                            // The value is passed through as given, including null; no check is
                            // made locally before the call.
                            this.GetChannel().set_OtherDelimiter(this.OID, value);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("CadWizardFormat:string OtherDelimiter: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // Commits only after the loop exits without an exception.
                    transactionScope.Commit();
                }
            }
        }
        #endregion Value objects
        #endregion Properties

        #region Channel access
        /// <summary>
        /// Asks SessionManager for the typed channel of this session, passing the interface name
        /// alongside the generic type. It is called afresh for every remote access and every retry
        /// attempt.
        /// </summary>
        private ICadWizardFormat GetChannel()
        {
            return SessionManager.GetChannel<ICadWizardFormat>("ICadWizardFormat", this.SessionInstance);
        }
        #endregion Channel access

        #region Methods
        #region Notification
        /// <summary>
        /// Explicit IProxy implementation, so it is reachable only through an IProxy reference. It
        /// returns the same kind of channel the properties use.
        /// </summary>
        object IProxy.GetProxy()
        {
            return this.GetChannel();
        }
        #region Create
        /// <summary>
        /// Routes a sub-object creation by association id. The integer AID is cast to
        /// AssociationId, the two illegal-character ids go to their matching collection, and any
        /// other id goes to OnCustomProcessCreateNotification.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // Casting an integer with no named AssociationId member does not throw; such a value
            // falls through to the default branch.
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.CadWizardFormat_m_spIllegalChars:
                    this._fieldIllegalChars.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.CadWizardFormat_m_spSystemIllegalChars:
                    this._fieldSystemIllegalChars.ProcessCreateNotification(notificationCreate);
                    break;
                default:
                    // Anything not owned by the two collections is passed on instead of dropped,
                    // so the custom hook sees every unmatched creation.
                    this.OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }
        #endregion Create
        #region Delete
        /// <summary>
        /// Offers the deleted OID to each collection in turn and stops at the first that reports
        /// handling it. The custom hook is consulted only when neither collection does.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            // IllegalChars is asked first; if it claims the OID, SystemIllegalChars and the custom
            // hook are never asked.
            if (this._fieldIllegalChars.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }

            // Second chance for the OID, tried only after IllegalChars declined it.
            if (this._fieldSystemIllegalChars.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }

            // Returns the hook's answer, so callers still learn whether any handler took the
            // deletion.
            return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        #endregion Delete
        #endregion Notification
        #endregion Methods
    }
}
