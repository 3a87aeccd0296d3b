/*
 * Proxies properties of a server-side CAD wizard format object: eight int positions, one double
 * offset and a reference to a CadImportMappingRule. Getters return locally cached fields. The
 * reference getter is the exception: it may first resolve the object from a stored coupler id.
 * Each setter returns early when the value is unchanged. Otherwise it opens a TransactionScope on
 * the session, takes the object's lock and loops. On each pass it either asks
 * ReliableChannelHelper to re-check the service or writes through the channel, records the old
 * value with RollbackManager, updates the cache and marks the service alive. Communication and
 * socket failures go to the retry helper; other exceptions are logged and rethrown before Commit.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    /// <summary>
    /// Format control object for CAD wizard import.
    /// </summary>
    public sealed partial class CadWizardFormat : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Properties

        /// <summary>
        /// Barcode 1 for placement data imported from a CAD file.
        /// </summary>
        [Documentation(@"Barcode 1 for placement data imported from a CAD file.")]
        [DefaultValue(default(int))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int Barcode1Pos
        {
            // The getter only reads the cached field, so it reflects the value this proxy last
            // stored, with no round trip to the server.
            get
            {
                return this._fieldBarcode1Pos;
            }
            set
            {
                // The using block keeps a named log context active for the whole setter, including
                // retries and the final commit. It is disposed on every exit path, including the
                // early return and rethrown exceptions.
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_int Barcode1Pos"))
                {
                    // Comparing against the cached value first means an unchanged assignment opens
                    // no transaction, takes no lock and sends nothing to the server; with a cached
                    // 0, assigning 0 returns here.
                    if (this._fieldBarcode1Pos.Equals(value))
                    {
                        return;
                    }

                    // The transaction scope wraps the server write. Commit is only reached when
                    // the retry loop ends without an exception, so a rethrown error leaves the
                    // scope to be disposed uncommitted.
                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        // attempts starts at zero on every call and is changed only through the
                        // ref arguments to the ReliableChannelHelper calls below. Those calls are
                        // what can move the loop toward its limit when no write succeeds.
                        int attempts = 0;

                        // Locking LockObject serializes this block with other holders of the same
                        // lock. The server write, the rollback record and the cache update
                        // therefore happen as one step relative to them.
                        lock (this.LockObject)
                        {
                            // The loop ends by break after a successful write, by a rethrown
                            // exception, or when attempts reaches MaxNumberOfRetryAttempts. If
                            // that maximum is zero or less, the body never runs and the cached
                            // value stays unchanged.
                            while (attempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // The write is tried when the service is marked alive; while
                                    // the session is initializing it is tried even if the service
                                    // is marked dead.
                                    if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                                    {
                                        // Instead of writing, this asks the helper to re-check the
                                        // service. No break follows, so the loop runs again and
                                        // the next pass re-reads IsServiceAlive.
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempts);
                                    }
                                    else
                                    {
                                        // The server is updated first. If this call throws, the
                                        // rollback record and the cached field below are not
                                        // touched, so the proxy keeps the old value.
                                        this.GetChannel().set_Barcode1Pos_Long(this.OID_Long, value);

                                        //This code is needed for rollback capability
                                        RollbackManager.Set(_fieldBarcode1Pos, PropertyId.CadWizardFormat_Barcode1Pos, this);

                                        // The cache is assigned only after the rollback record
                                        // above has read the old value from _fieldBarcode1Pos.
                                        // Swapping the two steps would record the new value as the
                                        // one to roll back to.
                                        this._fieldBarcode1Pos = value;

                                        // A successful call shows the channel works, so the alive
                                        // flag is set and later setters on this session take the
                                        // write branch directly.
                                        this.SessionInstance.IsServiceAlive = true;
                                        // Breaking out after one successful write stops further
                                        // attempts; control then leaves the lock and reaches
                                        // Commit.
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException commError)
                                {
                                    // Communication errors are not rethrown: the helper receives
                                    // attempts by ref together with the exception, and the loop
                                    // then tries again.
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, commError, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    // Socket errors get the same handling as communication errors,
                                    // so both kinds of network failure count against the same
                                    // attempts limit.
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, socketException, this.SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    // Any other exception is logged at error level with the
                                    // property name. The specific catches must stay above this
                                    // one, because C# rejects a catch for a derived type placed
                                    // after System.Exception.
                                    Common.Proxy.Logging.Logger.DoLog(@"CadWizardFormat:int Barcode1Pos: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    // A bare throw keeps the original stack trace; the exception
                                    // leaves the lock, the transaction scope and the log scope
                                    // without reaching Commit.
                                    throw;
                                }
                            }
                        }

                        // Commit runs after the lock is released, once the loop has ended without
                        // an exception.
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Barcode 2 for placement data imported from a CAD file.
        /// </summary>
        [Documentation(@"Barcode 2 for placement data imported from a CAD file.")]
        [DefaultValue(default(int))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int Barcode2Pos
        {
            // Same pattern as Barcode1Pos: the cached field is returned with no server call.
            get
            {
                return this._fieldBarcode2Pos;
            }
            set
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_int Barcode2Pos"))
                {
                    // int.Equals compares by value, so a cached 7 and a new 7 skip all server work
                    // and no rollback entry is made.
                    if (this._fieldBarcode2Pos.Equals(value))
                    {
                        return;
                    }

                    // A new scope is opened for each assignment that passes the equality check, so
                    // each changed property value is committed on its own.
                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        int attempts = 0;

                        lock (this.LockObject)
                        {
                            while (attempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempts);
                                    }
                                    else
                                    {
                                        // Each property has its own channel method, PropertyId and
                                        // log strings. A block copied for another property must
                                        // change all of them together with the field name, or the
                                        // write would go to the wrong server property.
                                        this.GetChannel().set_Barcode2Pos_Long(this.OID_Long, value);

                                        //This code is needed for rollback capability
                                        RollbackManager.Set(_fieldBarcode2Pos, PropertyId.CadWizardFormat_Barcode2Pos, this);

                                        // Assigned after the rollback record has taken the old
                                        // _fieldBarcode2Pos value.
                                        this._fieldBarcode2Pos = value;

                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException commError)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, commError, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, socketException, this.SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    // The logged text names this property, so an error entry can
                                    // be traced to Barcode2Pos rather than one of the sibling
                                    // setters.
                                    Common.Proxy.Logging.Logger.DoLog(@"CadWizardFormat:int Barcode2Pos: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // Reached only when the loop ended without an exception.
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Barcode 3 for placement data imported from a CAD file.
        /// </summary>
        [Documentation(@"Barcode 3 for placement data imported from a CAD file.")]
        [DefaultValue(default(int))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int Barcode3Pos
        {
            get
            {
                // Returns the cached field only.
                return this._fieldBarcode3Pos;
            }
            set
            {
                // The context name differs per setter, which lets log lines from retries be told
                // apart by property.
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_int Barcode3Pos"))
                {
                    if (this._fieldBarcode3Pos.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        int attempts = 0;

                        // The lock covers only the retry loop; the scope's creation before it and
                        // Commit after it happen outside the lock.
                        lock (this.LockObject)
                        {
                            while (attempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // Same liveness rule as the other setters: a dead service is
                                    // re-checked rather than written to, except while the session
                                    // is initializing.
                                    if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempts);
                                    }
                                    else
                                    {
                                        // The object is addressed by OID_Long, and the new value
                                        // is sent as is; no range check is made on this side.
                                        this.GetChannel().set_Barcode3Pos_Long(this.OID_Long, value);

                                        //This code is needed for rollback capability
                                        RollbackManager.Set(_fieldBarcode3Pos, PropertyId.CadWizardFormat_Barcode3Pos, this);

                                        // Updated only after the server call and the rollback
                                        // record have both completed.
                                        this._fieldBarcode3Pos = value;

                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException commError)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, commError, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, socketException, this.SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    Common.Proxy.Logging.Logger.DoLog(@"CadWizardFormat:int Barcode3Pos: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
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
        /// Barcode 4 for placement data imported from a CAD file.
        /// </summary>
        [Documentation(@"Barcode 4 for placement data imported from a CAD file.")]
        [DefaultValue(default(int))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int Barcode4Pos
        {
            get
            {
                // Returns the cached field only.
                return this._fieldBarcode4Pos;
            }
            set
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_int Barcode4Pos"))
                {
                    // An unchanged value returns before the transaction scope is created, so
                    // nothing needs disposing or committing in that case.
                    if (this._fieldBarcode4Pos.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        int attempts = 0;

                        lock (this.LockObject)
                        {
                            // Each failed pass either calls ForceCheckAlive or goes through a
                            // communication catch. Both hand attempts to the helper, which is how
                            // the count reaches the limit.
                            while (attempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempts);
                                    }
                                    else
                                    {
                                        // A failure here is caught below; only communication and
                                        // socket errors lead to another pass.
                                        this.GetChannel().set_Barcode4Pos_Long(this.OID_Long, value);

                                        //This code is needed for rollback capability
                                        RollbackManager.Set(_fieldBarcode4Pos, PropertyId.CadWizardFormat_Barcode4Pos, this);

                                        // The cache changes last, so a failure at any earlier step
                                        // leaves Barcode4Pos as it was.
                                        this._fieldBarcode4Pos = value;

                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException commError)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, commError, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, socketException, this.SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    Common.Proxy.Logging.Logger.DoLog(@"CadWizardFormat:int Barcode4Pos: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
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
        /// Barcode 5 for placement data imported from a CAD file.
        /// </summary>
        [Documentation(@"Barcode 5 for placement data imported from a CAD file.")]
        [DefaultValue(default(int))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int Barcode5Pos
        {
            get
            {
                // Returns the cached field only.
                return this._fieldBarcode5Pos;
            }
            set
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_int Barcode5Pos"))
                {
                    // Unchanged values return here without logging beyond the log context scope.
                    if (this._fieldBarcode5Pos.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        int attempts = 0;

                        lock (this.LockObject)
                        {
                            while (attempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempts);
                                    }
                                    else
                                    {
                                        // Server write for Barcode5Pos, done while holding
                                        // LockObject.
                                        this.GetChannel().set_Barcode5Pos_Long(this.OID_Long, value);

                                        //This code is needed for rollback capability
                                        RollbackManager.Set(_fieldBarcode5Pos, PropertyId.CadWizardFormat_Barcode5Pos, this);

                                        // Cache update after the rollback entry holds the previous
                                        // value.
                                        this._fieldBarcode5Pos = value;

                                        // Marks the session's service alive; this flag is shared
                                        // by every proxy setter on the same session.
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException commError)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, commError, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, socketException, this.SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    Common.Proxy.Logging.Logger.DoLog(@"CadWizardFormat:int Barcode5Pos: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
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
        /// Barcode 6 for placement data imported from a CAD file.
        /// </summary>
        [Documentation(@"Barcode 6 for placement data imported from a CAD file.")]
        [DefaultValue(default(int))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int Barcode6Pos
        {
            get
            {
                // Returns the cached field only.
                return this._fieldBarcode6Pos;
            }
            set
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_int Barcode6Pos"))
                {
                    // Skips all work for an equal value.
                    if (this._fieldBarcode6Pos.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        int attempts = 0;

                        lock (this.LockObject)
                        {
                            while (attempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempts);
                                    }
                                    else
                                    {
                                        // Server write for Barcode6Pos; the rollback entry and
                                        // cache update follow only if it returns normally.
                                        this.GetChannel().set_Barcode6Pos_Long(this.OID_Long, value);

                                        //This code is needed for rollback capability
                                        RollbackManager.Set(_fieldBarcode6Pos, PropertyId.CadWizardFormat_Barcode6Pos, this);

                                        // Cache update follows the rollback record.
                                        this._fieldBarcode6Pos = value;

                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException commError)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, commError, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, socketException, this.SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    Common.Proxy.Logging.Logger.DoLog(@"CadWizardFormat:int Barcode6Pos: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    // Rethrows after logging, so callers see the original
                                    // exception type.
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
        /// Used to store the position of the transparent column in an ASCII Centroid CAD file.
        /// </summary>
        [Documentation(@"Used to store the position of the transparent column in an ASCII Centroid CAD file.")]
        [DefaultValue(default(int))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int TransparentPos
        {
            get
            {
                // Returns the cached column position with no server call.
                return this._fieldTransparentPos;
            }
            set
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_int TransparentPos"))
                {
                    // An equal position returns without touching the server.
                    if (this._fieldTransparentPos.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        int attempts = 0;

                        lock (this.LockObject)
                        {
                            while (attempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempts);
                                    }
                                    else
                                    {
                                        // Writes the transparent column position through its
                                        // dedicated channel method.
                                        this.GetChannel().set_TransparentPos_Long(this.OID_Long, value);

                                        //This code is needed for rollback capability
                                        RollbackManager.Set(_fieldTransparentPos, PropertyId.CadWizardFormat_TransparentPos, this);

                                        // Cache update after the rollback record has read the old
                                        // position.
                                        this._fieldTransparentPos = value;

                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException commError)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, commError, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, socketException, this.SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    Common.Proxy.Logging.Logger.DoLog(@"CadWizardFormat:int TransparentPos: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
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
        /// Position of the mapping data.
        /// </summary>
        [Documentation(@"Position of the mapping data.")]
        [DefaultValue(default(int))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int MappingDataPos
        {
            get
            {
                // Returns the cached position with no server call.
                return this._fieldMappingDataPos;
            }
            set
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_int MappingDataPos"))
                {
                    // An equal position returns without touching the server.
                    if (this._fieldMappingDataPos.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        int attempts = 0;

                        lock (this.LockObject)
                        {
                            while (attempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempts);
                                    }
                                    else
                                    {
                                        // Server write for MappingDataPos; a communication or
                                        // socket failure here leads to another pass of the loop.
                                        this.GetChannel().set_MappingDataPos_Long(this.OID_Long, value);

                                        //This code is needed for rollback capability
                                        RollbackManager.Set(_fieldMappingDataPos, PropertyId.CadWizardFormat_MappingDataPos, this);

                                        // The cache is updated last, keeping the old value on any
                                        // earlier failure.
                                        this._fieldMappingDataPos = value;

                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException commError)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, commError, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, socketException, this.SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    Common.Proxy.Logging.Logger.DoLog(@"CadWizardFormat:int MappingDataPos: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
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
        /// Coupler to a CAD import mapping rules object, which describes how the CAD data is mapped to components and component shapes in SIPLACE Pro.
        /// </summary>
        [Documentation(@"Coupler to a CAD import mapping rules object, which describes how the CAD data is mapped to components and component shapes in SIPLACE Pro.")]
        [DefaultValue(null)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        [SPIEditor(@"Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", @"Siemens.SiplacePro.Framework")]
        public CadImportMappingRule MappingRules
        {
            get
            {
                // Unlike the primitive getters, this one has a log scope and a catch, because
                // reading may load an object through the session.
                using (new Common.Utilities.Log4NetRuntimeContextScope("get_ProxyBiz.CadImportMappingRule MappingRules"))
                {
                    try
                    {
                        // The object is resolved only when nothing is cached yet and the coupler
                        // id is loaded. If the id is not loaded, null is returned with no lookup.
                        // The first read after the id is loaded resolves and caches the object,
                        // and later reads return the cache.
                        if ((this._fieldMappingRules == null) && (this._fieldMappingRulesId.IsLoaded == true))
                        {
                            // The helper resolves the referenced object from the session and
                            // stored id; the result is cached so the lookup is not repeated.
                            this._fieldMappingRules = ObjectInstanceHelper.GetOrCreateServerFromCoupler<CadImportMappingRule>(this.SessionInstance, this._fieldMappingRulesId);
                        }

                        return this._fieldMappingRules;
                    }
                    catch (System.Exception ex)
                    {
                        // Resolution failures are logged and rethrown; the cached field stays
                        // null, so the next read tries again.
                        Common.Proxy.Logging.Logger.DoLog(@"CadWizardFormat:ProxyBiz.CadImportMappingRule MappingRules: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            set
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBiz.CadImportMappingRule MappingRules"))
                {
                    // Two cases return early: the cached object equals the new value, or no id is
                    // loaded and the new value is null. If the id is loaded but the object was
                    // never read, assigning null still goes on and clears the server reference.
                    if (((this._fieldMappingRules != null) && (this._fieldMappingRules.Equals(value))) || ((this._fieldMappingRulesId.IsLoaded == false) && (value == null)))
                    {
                        return;
                    }

                    // The new value is validated before any scope or lock is taken, so a failed
                    // validation starts no transaction.
                    ValidateObjectSessionInstances(value);
                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        int attempts = 0;

                        lock (this.LockObject)
                        {
                            while (attempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // Same liveness rule as the primitive setters, written with
                                    // explicit comparisons.
                                    if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempts);
                                    }
                                    else
                                    {
                                        // Setting and clearing use different channel methods and
                                        // different id updates.
                                        if (value != null)
                                        {
                                            // The server receives the referenced object's OID, not
                                            // the object. The local coupler id is then pointed at
                                            // the same OID before the rollback record is made.
                                            this.GetChannel().set_MappingRulesRef_Long(this.OID_Long, value.OID_Long);
                                            this._fieldMappingRulesId.SetOID(value.OID_Long, this.SessionInstance);

                                            //This code is needed for rollback capability
                                            RollbackManager.Set(this._fieldMappingRules, PropertyId.CadWizardFormat_MappingRulesRef, this);

                                            // Caching the object itself lets the getter return it
                                            // without resolving the id again.
                                            this._fieldMappingRules = value;
                                        }
                                        else
                                        {
                                            // Clearing goes through set_MappingRules_Long with
                                            // null, and the local id is reset by passing 0 to
                                            // SetOID.
                                            this.GetChannel().set_MappingRules_Long(this.OID_Long, null);
                                            this._fieldMappingRulesId.SetOID(0, this.SessionInstance);

                                            //This code is needed for rollback capability
                                            RollbackManager.Set(this._fieldMappingRules, PropertyId.CadWizardFormat_MappingRulesRef, this);

                                            // With the cache null, a later read resolves an object
                                            // only if the coupler id still reports IsLoaded.
                                            this._fieldMappingRules = null;
                                        }

                                        // Marks the service alive after either branch succeeds.
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException commError)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, commError, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, socketException, this.SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    Common.Proxy.Logging.Logger.DoLog(@"CadWizardFormat:ProxyBiz.CadImportMappingRule MappingRules: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // Commit is reached only when the loop ended without an exception.
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Top offset X
        /// </summary>
        [Documentation(@"Top offset X")]
        [DefaultValue(default(double))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double TopOffsetX
        {
            get
            {
                // Returns the cached offset with no server call.
                return this._fieldTopOffsetX;
            }
            set
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_double TopOffsetX"))
                {
                    // double.Equals treats NaN as equal to NaN, and 0.0 as equal to -0.0.
                    // Assigning NaN over a cached NaN, or -0.0 over 0.0, returns here with no
                    // server call.
                    if (this._fieldTopOffsetX.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        int attempts = 0;

                        lock (this.LockObject)
                        {
                            while (attempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempts);
                                    }
                                    else
                                    {
                                        // The offset is sent as a double through its own channel
                                        // method.
                                        this.GetChannel().set_TopOffsetX_Long(this.OID_Long, value);

                                        //This code is needed for rollback capability
                                        RollbackManager.Set(_fieldTopOffsetX, PropertyId.CadWizardFormat_TopOffsetX, this);

                                        // Cache update after the rollback record has taken the old
                                        // offset.
                                        this._fieldTopOffsetX = value;

                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException commError)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, commError, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, socketException, this.SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    Common.Proxy.Logging.Logger.DoLog(@"CadWizardFormat:double TopOffsetX: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // Reached only when the loop ended without an exception.
                        transactionScope.Commit();
                    }
                }
            }
        }
        #endregion
    }
}
