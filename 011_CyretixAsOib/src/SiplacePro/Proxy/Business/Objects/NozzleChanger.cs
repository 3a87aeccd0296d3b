using System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// NozzleChanger proxy object.
    /// </summary>
    [System.SerializableAttribute()]
    public sealed class NozzleChanger : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        /// <summary>
        /// Field for property <see cref="StaticNozzleChanger"/>.
        /// </summary>
        private StaticNozzleChanger _fieldStaticNozzleChanger;
        
        /// <summary>
        /// Field for property <see cref="AdjustableNozzleMagazines"/>.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<AdjustableNozzleMagazine> _fieldAdjustableNozzleMagazines;
        
        /// <summary>
        /// Field for the <see cref="StaticNozzleChanger"/> relation.
        /// </summary>
        private readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldStaticNozzleChangerId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();
        /// <summary>
        /// This default matches DefaultValue(false) on the property. The field is written by
        /// LoadData, by the setter after a successful server call, by update notifications and by
        /// Undo.
        /// </summary>
        private bool _fieldNozzlePerReceptacle = false;

        /// <summary>
        /// This default matches DefaultValue(false) on Frozen. It is written by the same paths as
        /// _fieldNozzlePerReceptacle.
        /// </summary>
        private bool _fieldFrozen = false;

        /// <summary>
        /// Constructor of proxy class <see cref="NozzleChanger"/> (deprecated, left in for backward compatibility).
        /// This constructor should not be used for new development.
        /// </summary>
        /// <exception>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.BusinessException{TReason}"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ConnectionFailedException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ConnectionLostException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ConnectionTimeoutException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.FatalRemoteException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.InvalidSessionException"/>
        /// </exception>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleChanger(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public NozzleChanger(Nullable<bool> bNozzlePerReceptacle, Nullable<bool> bFrozen)
        {
            // This overload has no base(session) call, so SessionInstance comes from the
            // parameterless base constructor.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NozzleChanger(bNozzlePerReceptacle,bFrozen)");
            }
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {


                // initialize retry counter
                int nRetryCounter = 0;

                // start retry loop
                while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    // use the try...catch...finally clause for retry implementation
                    try
                    {
                        // if the service is NOT alive and we are NOT initializing, then execute the check alive routine
                        if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing)
                        {
                            // execute ReliableChannelHelper.ForceCheckAlive method only if not initializing
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                        }
                        else
                        {
                            // invoke the method call on the appropriate channel

                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChanger data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChanger();

                            if (bNozzlePerReceptacle.HasValue)
                            {
                                // Only arguments that have a value are copied. A null argument
                                // leaves whatever the newly constructed data object holds.
                                data.NozzlePerReceptacle = bNozzlePerReceptacle.Value;
                            }

                            if (bFrozen.HasValue)
                            {
                                data.Frozen = bFrozen.Value;
                            }

                            // This branch is reached only when the service is known to be alive or
                            // the session is initializing. An iteration that runs ForceCheckAlive
                            // makes no create call and goes round the loop again.
                            LoadData(this.GetChannel().CreateWithInitialData(data));

                            // indicates that communication with the server has worked properly
                            SessionInstance.IsServiceAlive = true;
                            // Commit below is reached either through this break or when the while
                            // condition fails.
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException communicationException)
                    {
                        // nRetryCounter is passed by ref. HandleCommunicationError and
                        // ForceCheckAlive are the only code here that change it, so they alone
                        // decide when the while condition ends the loop. If
                        // MaxNumberOfRetryAttempts is 0, the body never runs and no object is
                        // created on the server.
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(
                            ref nRetryCounter,
                            communicationException,
                            SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(
                            ref nRetryCounter,
                            socketException,
                            SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // Any exception other than a communication or socket error is logged and
                        // rethrown without a retry. The using block then disposes the scope
                        // without Commit.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleChanger(bool? bNozzlePerReceptacle,bool? bFrozen): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                // Commit is skipped when an exception leaves the loop.
                transaction.Commit();
            }
        }

        /// <summary>
        /// Constructor of proxy class <see cref="NozzleChanger"/>.
        /// </summary>
        /// <exception>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.BusinessException{TReason}"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ConnectionFailedException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ConnectionLostException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ConnectionTimeoutException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.FatalRemoteException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.InvalidSessionException"/>
        /// </exception>
        public NozzleChanger(Nullable<bool> bNozzlePerReceptacle, Nullable<bool> bFrozen, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
        : base(session)
        {
            // This follows the same sequence as the obsolete overload, but uses the session passed
            // to base.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NozzleChanger(bNozzlePerReceptacle,bFrozen)");
            }
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {


                // initialize retry counter
                int nRetryCounter = 0;

                // start retry loop
                while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    // use the try...catch...finally clause for retry implementation
                    try
                    {
                        // if the service is NOT alive and we are NOT initializing, then execute the check alive routine
                        if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing)
                        {
                            // execute ReliableChannelHelper.ForceCheckAlive method only if not initializing
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                        }
                        else
                        {
                            // invoke the method call on the appropriate channel

                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChanger data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChanger();

                            // Only arguments that have a value are copied into the data object.
                            if (bNozzlePerReceptacle.HasValue)
                            {
                                data.NozzlePerReceptacle = bNozzlePerReceptacle.Value;
                            }

                            if (bFrozen.HasValue)
                            {
                                data.Frozen = bFrozen.Value;
                            }

                            // This branch runs only when the service is alive or the session is
                            // initializing. A ForceCheckAlive iteration loops again without
                            // creating anything.
                            LoadData(this.GetChannel().CreateWithInitialData(data));

                            // indicates that communication with the server has worked properly
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException communicationException)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(
                            ref nRetryCounter,
                            communicationException,
                            SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(
                            ref nRetryCounter,
                            socketException,
                            SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleChanger(bool? bNozzlePerReceptacle,bool? bFrozen, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                // Commit runs after the break or once the attempts are used up. An exception from
                // outside the communication handlers skips it.
                transaction.Commit();
            }
        }

        /// <summary>
        /// Gets/sets the value of the <see cref="StaticNozzleChanger"/> relation.
        /// </summary>
        /// <returns>
        /// The referenced <see cref="StaticNozzleChanger"/> object.
        /// </returns>
        /// <exception>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.BusinessException{TReason}"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ConnectionFailedException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ConnectionLostException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ConnectionTimeoutException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.FatalRemoteException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.InvalidSessionException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticNozzleChanger"/>
        /// </exception>
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Assign a reference.")]
        public StaticNozzleChanger StaticNozzleChanger
        {
            // The lookup order is: the cached object, then the session's static cache by the
            // stored id, then the server. A null result from the server is returned as null,
            // without an error.
            get
            {
                // initialize retry counter
                int nRetryCounter = 0;

                // start retry loop
                while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    // use the try...catch...finally clause for retry implementation
                    try
                    {
                        // retrieve referenced/contained object using cached value
                        if (_fieldStaticNozzleChanger != null)
                            // break out of retry loop
                            break;

                        // try to get the referenced/contained object from the static object cache using the cached id
                        if (_fieldStaticNozzleChangerId.IsLoaded)
                        {
                            // This runs only when the coupler holds an id. A cache miss leaves the
                            // field null, so the code falls through to the server query.
                            _fieldStaticNozzleChanger = SessionInstance.ObjectCache.GetStaticNonServerReference<StaticNozzleChanger>(_fieldStaticNozzleChangerId.OID);
                        }

                        // if the cached id is 0 (null/empty) OR the object needed to be retrieved, then query for the updated object
                        if (_fieldStaticNozzleChangerId.IsEmpty || _fieldStaticNozzleChanger == null)
                        {
                            // attempt to retrieve updated data from the server
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticNozzleChanger staticNozzleChanger = this.GetChannel().get_StaticNozzleChangerNi(this.OID, this.ParentId, this.ServerObjectId);

                            // Do NOT throw an exception if the object is not found
                            // returned objects can be null 
                            if (staticNozzleChanger != null)
                            {
                                _fieldStaticNozzleChanger = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticNozzleChanger, StaticNozzleChanger>(SessionInstance, staticNozzleChanger, this);
                            }
                        }
                    }
                    catch (System.ServiceModel.CommunicationException communicationException)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(
                            ref nRetryCounter,
                            communicationException,
                            SessionInstance);
                        // continue retries at once. The trailing break below runs only after a try
                        // block that did not throw.
                        continue;
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(
                            ref nRetryCounter,
                            socketException,
                            SessionInstance);
                        continue;
                    }
                    catch (System.Exception e)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleChanger:ProxyBiz.StaticNozzleChanger StaticNozzleChanger: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                    // break out of retry loop
                    break;
                }

                // This returns null when the attempts run out without a result.
                return _fieldStaticNozzleChanger;
            }
            // The skip compares against the cached field only, not against
            // _fieldStaticNozzleChangerId. A null assignment while nothing is cached returns
            // without a server call, even if the coupler holds an id.
            set
            {
                // skip set if new value has the same reference as the old value
                if (null != _fieldStaticNozzleChanger && _fieldStaticNozzleChanger.Equals(value) ||
                    null == _fieldStaticNozzleChanger && null == value)
                {
                    return;
                }
                else
                {
                    // validate that all objects exist in the same session instance
                    ValidateObjectSessionInstances(value);

                    // The session check above runs before the scope opens, so a session mismatch
                    // throws with no transaction started.
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {


                        // initialize retry counter
                        int nRetryCounter = 0;

                        // start retry loop
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            // use the try...catch...finally clause for retry implementation
                            try
                            {
                                // set through proxies or store id for later retrieval
                                if (value != null)
                                {
                                    // invoke the method call on the appropriate channel
                                    this.GetChannel().set_StaticNozzleChangerRef(this.OID, this.ParentId, this.ServerObjectId, value.OID);

                                    // The server is told first. The coupler id and the cached
                                    // object change only after the call returns, so a failed call
                                    // leaves both as they were.
                                    _fieldStaticNozzleChangerId.SetOID(value.OID, SessionInstance);
                                    // cache referenced/contained object
                                    _fieldStaticNozzleChanger = value;
                                }
                                else
                                {
                                    // invoke the method call on the appropriate channel
                                    this.GetChannel().set_StaticNozzleChanger(this.OID, this.ParentId, this.ServerObjectId, null);

                                    // Id 0 clears the relation. On the next read the getter
                                    // queries the server, because the coupler is then empty.
                                    _fieldStaticNozzleChangerId.SetOID(0, SessionInstance);

                                    // clear cached referenced/contained object
                                    _fieldStaticNozzleChanger = null;
                                }
                                // A null value goes through set_StaticNozzleChanger, and a
                                // non-null value goes through set_StaticNozzleChangerRef with its
                                // OID.
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(
                                    ref nRetryCounter,
                                    communicationException,
                                    SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(
                                    ref nRetryCounter,
                                    socketException,
                                    SessionInstance);
                            }
                            catch (System.Exception e)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleChanger:ProxyBiz.StaticNozzleChanger StaticNozzleChanger: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// The body is empty. SetOffset calls it after committing.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "Simple placeholder stub.")]
        private static void OnSetOffsetBusinessRuleCheck(double dX, double dY)
        {

        }

        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "Simple placeholder stub.")]
        private void OnSetStaticNozzleChangerBusinessRuleCheck(StaticNozzleChanger staticNozzleChanger)
        {
            // Called from SetStaticNozzleChanger once the transaction has committed.
            this.BusinessRuleReload();
        }

        /// <summary>
        /// Called after LoadData has completed execution for this object, for any custom logic that needs to be performed at the end.
        /// Overriders should implement move semantics if they wish to take ownership of the contained data object.
        /// This method is called frequently within the core of the framework and hence its implementation must ensure quick and efficient execution.
        /// </summary>
        /// <param name="data">
        /// The contracts data object being copied into the proxy using built-in framework semantics.
        /// </param>
        protected override void OnLoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // This is a direct cast, so a data object of another type throws InvalidCastException.
            // Only the relation id in the coupler is updated. The StaticNozzleChanger getter
            // returns the cached object before it looks at this id.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChanger NozzleChangerData = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChanger)data;
            _fieldStaticNozzleChangerId.SetOID(NozzleChangerData.StaticNozzleChanger, SessionInstance);
        }

        /// <summary>
        /// This method was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB
        /// </summary>
        /// <param name="dX">
        /// </param>
        /// <param name="dY">
        /// </param>
        /// <exception>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.BusinessException{TReason}"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ConnectionFailedException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ConnectionLostException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ConnectionTimeoutException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.FatalRemoteException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.InvalidSessionException"/>
        /// </exception>
        [System.Obsolete("This method was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        public void SetOffset(Double dX, Double dY)
        {
            // Unlike the property setters, this runs no ForceCheckAlive and does not set
            // IsServiceAlive. Any exception, including one from the scope, is logged by the outer
            // catch and rethrown.
            try
            {
                double fixed_dX = dX;

                double fixed_dY = dY;

                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {


                    // initialize retry counter
                    int nRetryCounter = 0;

                    // start retry loop
                    while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        // use the try...catch...finally clause for retry implementation
                        try
                        {
                            // invoke the method call on the appropriate channel
                            this.GetChannel().SetOffset(this.OID, this.ParentId, this.ServerObjectId, fixed_dX, fixed_dY);

                            break;
                        }
                        catch (System.ServiceModel.CommunicationException communicationException)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(
                                ref nRetryCounter,
                                communicationException,
                                SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(
                                ref nRetryCounter,
                                socketException,
                                SessionInstance);
                        }
                    }
                    transaction.Commit();
                }

                // This runs only after Commit, with the caller's values. A throw from the channel
                // call skips it.
                OnSetOffsetBusinessRuleCheck(dX, dY);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleChanger:SetOffset(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// This method was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB
        /// </summary>
        /// <param name="staticNozzleChanger">
        /// An instance of <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticNozzleChanger"/>
        /// </param>
        /// <exception>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.BusinessException{TReason}"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ConnectionFailedException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ConnectionLostException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ConnectionTimeoutException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.FatalRemoteException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.InvalidSessionException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticNozzleChanger"/>
        /// </exception>
        [System.Obsolete("This method was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        public void SetStaticNozzleChanger(StaticNozzleChanger staticNozzleChanger)
        {
            try
            {
                Nullable<int> staticNozzleChangerOid = null;

                // A null argument sends a null OID to the server.
                if (staticNozzleChanger != null) staticNozzleChangerOid = staticNozzleChanger.OID;

                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {


                    // initialize retry counter
                    int nRetryCounter = 0;

                    // start retry loop
                    while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        // use the try...catch...finally clause for retry implementation
                        try
                        {
                            // invoke the method call on the appropriate channel
                            this.GetChannel().SetStaticNozzleChanger(this.OID, this.ParentId, this.ServerObjectId, staticNozzleChangerOid);

                            break;
                        }
                        catch (System.ServiceModel.CommunicationException communicationException)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(
                                ref nRetryCounter,
                                communicationException,
                                SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(
                                ref nRetryCounter,
                                socketException,
                                SessionInstance);
                        }
                    }
                    transaction.Commit();
                }

                // This runs only after Commit. This method does not change the cached relation or
                // the coupler id.
                OnSetStaticNozzleChangerBusinessRuleCheck(staticNozzleChanger);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleChanger:SetStaticNozzleChanger(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Handler called when this object has been deserialized.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session is set first, because the cache registration below goes through
            // _session.
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            if (_session != null && this.IsResourceObject)
            {
                // Only resource objects are entered into the static cache again, keyed by OID.
                _session.ObjectCache.AddStaticNonServer(this.OID, this);
            }
            // Parents are restored last, after the session and the cache entry.
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Constructor of proxy class <see cref="NozzleChanger"/> (deprecated, left in for backward compatibility).
        /// This constructor should not be used for new development.
        /// </summary>
        /// <exception>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.BusinessException{TReason}"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ConnectionFailedException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ConnectionLostException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ConnectionTimeoutException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.FatalRemoteException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.InvalidSessionException"/>
        /// </exception>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleChanger(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public NozzleChanger()
        {
            // Unlike the constructors that take initial data, this one opens no TransactionScope,
            // so Create and LoadData run outside any scope.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NozzleChanger()");
            }


            // initialize retry counter
            int nRetryCounter = 0;

            // start retry loop
            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                // use the try...catch...finally clause for retry implementation
                try
                {
                    // if the service is NOT alive and we are NOT initializing, then execute the check alive routine
                    if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing)
                    {
                        // execute ReliableChannelHelper.ForceCheckAlive method only if not initializing
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                    }
                    else
                    {
                        // invoke the creation call on the remote object
                        LoadData(this.GetChannel().Create());

                        // indicates that communication with the server has worked properly
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException communicationException)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(
                        ref nRetryCounter,
                        communicationException,
                        SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(
                        ref nRetryCounter,
                        socketException,
                        SessionInstance);
                }
                catch (Exception e)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleChanger(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Constructor of proxy class <see cref="NozzleChanger"/>.
        /// </summary>
        /// <exception>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.BusinessException{TReason}"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ConnectionFailedException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ConnectionLostException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ConnectionTimeoutException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.FatalRemoteException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.InvalidSessionException"/>
        /// </exception>
        public NozzleChanger(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
        : base(session)
        {
            // This follows the same sequence as the obsolete parameterless overload, on the
            // session passed to base, and also without a TransactionScope.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NozzleChanger()");
            }


            // initialize retry counter
            int nRetryCounter = 0;

            // start retry loop
            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                // use the try...catch...finally clause for retry implementation
                try
                {
                    // if the service is NOT alive and we are NOT initializing, then execute the check alive routine
                    if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing)
                    {
                        // execute ReliableChannelHelper.ForceCheckAlive method only if not initializing
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                    }
                    else
                    {
                        // invoke the creation call on the remote object
                        LoadData(this.GetChannel().Create());

                        // indicates that communication with the server has worked properly
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException communicationException)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(
                        ref nRetryCounter,
                        communicationException,
                        SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(
                        ref nRetryCounter,
                        socketException,
                        SessionInstance);
                }
                catch (Exception e)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleChanger(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        internal NozzleChanger(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChanger data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // This builds the proxy from data that has already been received, with no server call.
            // SetParent runs before LoadData, and AddToServerObjectSubObjectCache runs after it,
            // so the object goes into that cache only once its OID and fields are set.
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        internal NozzleChanger(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChanger data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // The same order applies: parent first, then data, then the association id, and the
            // cache entry last.
            SetParent(parent, false, true);
            LoadData(data);

            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        internal NozzleChanger(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.NozzleChanger);
            // ProcessUpdateNotification runs before the list proxy exists. The two properties it
            // handles write only the bool fields; any other property id goes to
            // OnCustomProcessUpdateNotification.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // The list starts empty here. ProcessCreateNotification forwards magazine create
            // notifications to it.
            _fieldAdjustableNozzleMagazines = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<AdjustableNozzleMagazine>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.NozzleChanger_m_spAdjustableNozzleMagazines, false, false);
            _fieldAdjustableNozzleMagazines.ListAdding += OnAdjustableNozzleMagazinesAdding;
            _fieldAdjustableNozzleMagazines.ListRemoving += OnAdjustableNozzleMagazinesRemoving;
            _fieldAdjustableNozzleMagazines.ListClearing += OnAdjustableNozzleMagazinesClearing;
            _fieldAdjustableNozzleMagazines.ListSwapping += OnAdjustableNozzleMagazinesSwapping;
            _fieldAdjustableNozzleMagazines.ListMoving += OnAdjustableNozzleMagazinesMoving;
            // IsLoaded is set without a LoadData call, so the proxy counts as loaded with only
            // notification data. A later LoadData on a resource object then returns early.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        internal NozzleChanger(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // This proxy has no data yet. The list is created empty with its handlers, and
            // IsLoaded is set directly, without LoadData.
            SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.NozzleChanger);
            _fieldAdjustableNozzleMagazines = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<AdjustableNozzleMagazine>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.NozzleChanger_m_spAdjustableNozzleMagazines, false, false);
            _fieldAdjustableNozzleMagazines.ListAdding += OnAdjustableNozzleMagazinesAdding;
            _fieldAdjustableNozzleMagazines.ListRemoving += OnAdjustableNozzleMagazinesRemoving;
            _fieldAdjustableNozzleMagazines.ListClearing += OnAdjustableNozzleMagazinesClearing;
            _fieldAdjustableNozzleMagazines.ListSwapping += OnAdjustableNozzleMagazinesSwapping;
            _fieldAdjustableNozzleMagazines.ListMoving += OnAdjustableNozzleMagazinesMoving;

            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // This uses as, so data of another type, or null, is ignored without any error.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChanger typedData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChanger;
            if (typedData != null)
            {
                LoadData(typedData);
            }
        }

        /// <summary>
        /// All of LoadData runs under LockObject, so two loads of this proxy can never interleave
        /// their writes to the fields, the list or the caches. A resource object that is already
        /// loaded returns at once, which means a resource is filled only once and later loads of it
        /// are ignored.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChanger data)
        {
            lock (LockObject)
            {
                // try to avoid data being loaded again
                // cannot use IsLoaded since that can be set to true early.
                if(this.IsLoaded && this.IsResourceObject)
                {
                    // cannot check on Proxy ids, must use Server ids since Resources do not have proxy ids
                    return;
                }

                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading NozzleChanger with OID: {0}", data.OID);
                
                // indicate that the proxy is not yet loaded properly
                this.IsLoaded = false;

                // Negative OIDs are looked up in SessionInstance.MapOids and replaced when an
                // entry exists. For example, data.OID -3 with MapOids[-3] = 412 gives this proxy
                // OID 412. A negative OID with no entry is kept as it is. The data object itself
                // is rewritten, so anyone reading data.OID afterwards sees the mapped value.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                // SetOid has to run before the cache registrations below, because they key on
                // this.OID and must use the mapped id rather than the raw one.
                SetOid(data.OID);
                base.LoadData(data);

                // The proxy is registered here, before its fields and list are filled and while
                // IsLoaded is still false.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID, this);

                // set proxy fields from data object
                _fieldNozzlePerReceptacle = data.NozzlePerReceptacle;

                _fieldFrozen = data.Frozen;

                // The list proxy is built only once. A null field means a first load: the list is
                // created and every incoming item is appended. A non-null field means a reload:
                // the existing list is brought in line with the data, and proxies at matching
                // positions are reused instead of replaced.
                if (_fieldAdjustableNozzleMagazines == null)
                {
                    // Resource objects get a list with no AssociationId and no change handlers, so
                    // edits to that list are not forwarded to the server by the handlers in this
                    // class.
                    if (this.IsResourceObject)
                    {
                        _fieldAdjustableNozzleMagazines = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<AdjustableNozzleMagazine>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        // The change handlers are attached only where the list is created, so
                        // reloads never attach them a second time. The internal constructors
                        // attach them as well, and they leave the field non-null, so this branch
                        // is skipped after them.
                        _fieldAdjustableNozzleMagazines = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<AdjustableNozzleMagazine>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.NozzleChanger_m_spAdjustableNozzleMagazines, false, false);
                        _fieldAdjustableNozzleMagazines.ListAdding += OnAdjustableNozzleMagazinesAdding;
                        _fieldAdjustableNozzleMagazines.ListRemoving += OnAdjustableNozzleMagazinesRemoving;
                        _fieldAdjustableNozzleMagazines.ListClearing += OnAdjustableNozzleMagazinesClearing;
                        _fieldAdjustableNozzleMagazines.ListSwapping += OnAdjustableNozzleMagazinesSwapping;
                        _fieldAdjustableNozzleMagazines.ListMoving += OnAdjustableNozzleMagazinesMoving;
                    }
                    // On a first load a null incoming list leaves the new list empty. On a reload
                    // a null list clears the existing one, as in the else branch below.
                    if (data.AdjustableNozzleMagazines != null)
                    {
                        foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdjustableNozzleMagazine currentData in data.AdjustableNozzleMagazines)
                        {
                            AdjustableNozzleMagazine currentProxy = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdjustableNozzleMagazine, AdjustableNozzleMagazine>(SessionInstance, currentData, _fieldAdjustableNozzleMagazines, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.NozzleChanger_m_spAdjustableNozzleMagazines, false);
                            _fieldAdjustableNozzleMagazines.AddInternal(currentProxy, -1);
                        }
                    }
                }
                else
                {
                    if (data.AdjustableNozzleMagazines != null)
                    {
                        // The keys are positions in data.AdjustableNozzleMagazines, the same
                        // positions itemIndex counts below. A hit means an existing proxy is
                        // reused for that position and loaded with the new data.
                        System.Collections.Generic.Dictionary<int, AdjustableNozzleMagazine> newIndexesAndObjects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdjustableNozzleMagazine, AdjustableNozzleMagazine>(_fieldAdjustableNozzleMagazines, data.AdjustableNozzleMagazines);
                        // newList is sized to the incoming count and built in incoming order, so
                        // SyncInternal receives the complete target list in one call.
                        System.Collections.Generic.List<AdjustableNozzleMagazine> newList = new System.Collections.Generic.List<AdjustableNozzleMagazine>(data.AdjustableNozzleMagazines.Count);
                        int itemIndex = 0;
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdjustableNozzleMagazine currentData in data.AdjustableNozzleMagazines)
                        {
                            AdjustableNozzleMagazine currentProxy = null;
                            if (newIndexesAndObjects.ContainsKey(itemIndex))
                            {
                                currentProxy = newIndexesAndObjects[itemIndex];
                                // Reused proxies are reloaded from currentData here. Positions
                                // without a hit get their proxy from GetOrCreateNonserver instead.
                                currentProxy.LoadData(currentData);
                            }
                            else
                            {
                                currentProxy = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdjustableNozzleMagazine, AdjustableNozzleMagazine>(SessionInstance, currentData, _fieldAdjustableNozzleMagazines, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.NozzleChanger_m_spAdjustableNozzleMagazines, false);
                            }
                            newList.Add(currentProxy);
                            // itemIndex advances for every item, reused or not, so it stays
                            // aligned with the keys from GetNewIndexesAndObjects. Advancing it
                            // only on hits would reuse proxies at the wrong positions.
                            ++itemIndex;
                        }
                        _fieldAdjustableNozzleMagazines.SyncInternal(newList);
                    }
                    else
                    {
                        // A null incoming list on a reload empties the local list.
                        _fieldAdjustableNozzleMagazines.ClearInternal();
                    }
                }

                // Resource objects are also entered into the static cache under the same OID that
                // was set above.
                if(this.IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(this.OID, this);
                }

                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.NozzleChanger);

                // OnLoadDataComplete runs while IsLoaded is still false and the lock is still
                // held. IsLoaded becomes true only as the last step, so an exception anywhere
                // above leaves it false.
                OnLoadDataComplete(data);

                // signal that loading was completed
                this.IsLoaded = true;
            }
        }

        /// <summary>
        /// Reloads a proxy object from the server side.
        /// </summary>
        /// <exception>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.BusinessException{TReason}"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ConnectionFailedException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ConnectionLostException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ConnectionTimeoutException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.FatalRemoteException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.InvalidSessionException"/>
        /// </exception>
        public override void Reload()
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NozzleChanger.Reload()");
            }


            // initialize retry counter
            int nRetryCounter = 0;

            // start retry loop
            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                // use the try...catch...finally clause for retry implementation
                try
                {
                    // if the service is NOT alive and we are NOT initializing, then execute the check alive routine
                    if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing)
                    {
                        // execute ReliableChannelHelper.ForceCheckAlive method only if not initializing
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                    }
                    else
                    {
                        // invoke the reload method to retrieve data from the appropriate data source
                        // Session.GetChannel returns the service proxy being used for communication with the server
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChanger data =
                            this.GetChannel().Reload(this.OID, this.ParentId, this.ServerObjectId);
                        // call LoadData to notify that data has changed and/or been loaded
                        LoadData(data);

                        // indicates that communication with the server has worked properly
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException communicationException)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(
                        ref nRetryCounter,
                        communicationException,
                        SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(
                        ref nRetryCounter,
                        socketException,
                        SessionInstance);
                }
                catch (Exception e)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleChanger.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// The list proxy calls this for an add. There is no retry loop, so a communication error
        /// propagates to the caller and the scope is disposed without Commit. The return value is
        /// always -1.
        /// </summary>
        private int OnAdjustableNozzleMagazinesAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            int index = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Item);
                // Adds are the only list change that checks the item's session before calling the
                // server.
                this.GetChannel().AdjustableNozzleMagazinesAdd(this.OID, this.ParentId, this.ServerObjectId, ((AdjustableNozzleMagazine)args.Item).OID);
                transaction.Commit();
            }
            return index;
        }

        private int OnAdjustableNozzleMagazinesRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            int index = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                // The index is read from the current local list when the handler runs, so the item
                // must still be in AdjustableNozzleMagazines at that moment.
                this.GetChannel().AdjustableNozzleMagazinesRemove(OID, this.ParentId, this.ServerObjectId, this.AdjustableNozzleMagazines.IndexOf(((AdjustableNozzleMagazine)args.Item)));
                transaction.Commit();
            }
            return index;
        }

        private int OnAdjustableNozzleMagazinesClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            int index = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                // Clearing sends one call for the whole list, not one per item.
                this.GetChannel().AdjustableNozzleMagazinesClear(this.OID, this.ParentId, this.ServerObjectId);
                transaction.Commit();
            }
            return index;
        }

        private int OnAdjustableNozzleMagazinesSwapping(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            int index = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                // Value1 and Value2 from the list arguments are passed to the server unchanged.
                this.GetChannel().AdjustableNozzleMagazinesSwap(OID, this.ParentId, this.ServerObjectId, args.Value1, args.Value2);
                transaction.Commit();
            }
            return index;
        }

        private int OnAdjustableNozzleMagazinesMoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            int index = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                // Value1 and Value2 are passed to the server unchanged, as for swaps.
                this.GetChannel().AdjustableNozzleMagazinesMove(OID, this.ParentId, this.ServerObjectId, args.Value1, args.Value2);
                transaction.Commit();
            }
            return index;
        }

        /// <summary>
        /// List of existing magazines in a nozzle changer that can be configured.
        /// </summary>
        /// <value>
        /// An instance of <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AdjustableNozzleMagazine"/>
        /// </value>
        /// <exception>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.BusinessException{TReason}"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ConnectionFailedException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ConnectionLostException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ConnectionTimeoutException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.FatalRemoteException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.InvalidSessionException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AdjustableNozzleMagazine"/>
        /// </exception>
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("AdjustableNozzleMagazine", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("List of existing magazines in a nozzle changer that can be configured.")]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<AdjustableNozzleMagazine> AdjustableNozzleMagazines
        {
            get
            {
                // This is null until LoadData or one of the internal constructors has created the
                // list.
                return _fieldAdjustableNozzleMagazines;
            }
        }

        /// <summary>
        /// Certain stations, such as the S23, allow you to configure different nozzle types per nozzle magazine receptacle while others, such as the F4, allow only one.  A return value of 'True' indicates you may configure different nozzle types per nozzle magazine receptacle while a return value of 'False' indicates you may configure only one.
        /// </summary>
        /// <value>
        /// Value type is <see cref="System.Boolean"/>.
        /// </value>
        /// <exception>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.BusinessException{TReason}"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ConnectionFailedException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ConnectionLostException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ConnectionTimeoutException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.FatalRemoteException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.InvalidSessionException"/>
        /// </exception>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(typeof(bool) , "false")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Certain stations, such as the S23, allow you to configure different nozzle types per nozzle magazine receptacle while others, such as the F4, allow only one.  A return value of 'True' indicates you may configure different nozzle types per nozzle magazine receptacle while a return value of 'False' indicates you may configure only one.")]
        public bool NozzlePerReceptacle
        {
            get
            {
                // This returns the local copy without a server call. Notifications and Undo can
                // change it without a call either.
                return _fieldNozzlePerReceptacle;
            }
            set
            {
                // prevent setting a value that is the same as the current value to save time
                if (_fieldNozzlePerReceptacle.Equals(value))
                {
                    // An equal value returns before any transaction, server call or rollback
                    // entry, so assigning the current value leaves no undo record.
                    return;
                }

                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {


                    // initialize retry counter
                    int nRetryCounter = 0;

                    // start retry loop
                    while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        // use the try...catch...finally clause for retry implementation
                        try
                        {
                            // if the service is NOT alive and we are NOT initializing, then execute the check alive routine
                            if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing)
                            {
                                // execute ReliableChannelHelper.ForceCheckAlive method only if not initializing
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                            }
                            else
                            {
                                // invoke the method call on the appropriate channel
                                this.GetChannel().set_NozzlePerReceptacle(this.OID, this.ParentId, this.ServerObjectId, value);

                                // The order matters here. The server call above succeeds first,
                                // then the old value is recorded for undo, then the field changes.
                                // If set_NozzlePerReceptacle throws, neither the rollback entry
                                // nor the field is touched. RollbackManager.Set receives the old
                                // value, so moving it below the assignment would record the new
                                // one instead.
                                RollbackManager.Set(_fieldNozzlePerReceptacle, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleChanger_NozzlePerReceptacle, this);
                                _fieldNozzlePerReceptacle = value;

                                // indicates that communication with the server has worked properly
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException communicationException)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(
                                ref nRetryCounter,
                                communicationException,
                                SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(
                                ref nRetryCounter,
                                socketException,
                                SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleChanger:bool NozzlePerReceptacle: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Determines if a nozzle setup can be changed by the optimizer.
        /// </summary>
        /// <value>
        /// Value type is <see cref="System.Boolean"/>.
        /// </value>
        /// <exception>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.BusinessException{TReason}"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ConnectionFailedException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ConnectionLostException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ConnectionTimeoutException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.FatalRemoteException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.InvalidSessionException"/>
        /// </exception>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(typeof(bool) , "false")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Determines if a nozzle setup can be changed by the optimizer.")]
        public bool Frozen
        {
            get
            {
                // This returns the local copy without a server call.
                return _fieldFrozen;
            }
            set
            {
                // prevent setting a value that is the same as the current value to save time
                if (_fieldFrozen.Equals(value))
                {
                    // An equal value returns before any transaction, server call or rollback entry
                    // is made.
                    return;
                }

                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {


                    // initialize retry counter
                    int nRetryCounter = 0;

                    // start retry loop
                    while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        // use the try...catch...finally clause for retry implementation
                        try
                        {
                            // if the service is NOT alive and we are NOT initializing, then execute the check alive routine
                            if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing)
                            {
                                // execute ReliableChannelHelper.ForceCheckAlive method only if not initializing
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                            }
                            else
                            {
                                // invoke the method call on the appropriate channel
                                this.GetChannel().set_Frozen(this.OID, this.ParentId, this.ServerObjectId, value);

                                // The same order applies as for NozzlePerReceptacle: server call,
                                // then the undo record of the old value, then the field.
                                RollbackManager.Set(_fieldFrozen, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleChanger_Frozen, this);
                                _fieldFrozen = value;

                                // indicates that communication with the server has worked properly
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException communicationException)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(
                                ref nRetryCounter,
                                communicationException,
                                SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(
                                ref nRetryCounter,
                                socketException,
                                SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleChanger:bool Frozen: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB
        /// </summary>
        /// <value>
        /// Value type is <see cref="System.Double"/>.
        /// </value>
        /// <exception>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.BusinessException{TReason}"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ConnectionFailedException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ConnectionLostException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ConnectionTimeoutException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.FatalRemoteException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.InvalidSessionException"/>
        /// </exception>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public Double Angle
        {
            get
            {
                // This stays 0 when the attempts run out without a successful call.
                double returnValue = 0;

                // initialize retry counter
                int nRetryCounter = 0;

                // start retry loop
                while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    // use the try...catch...finally clause for retry implementation
                    try
                    {
                        // if the service is NOT alive and we are NOT initializing, then execute the check alive routine
                        if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing)
                        {
                            // execute ReliableChannelHelper.ForceCheckAlive method only if not initializing
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                        }
                        else
                        {
                            // invoke the method call on the appropriate channel
                            returnValue = (double)(this.GetChannel().get_Angle(this.OID, this.ParentId, this.ServerObjectId));

                            // indicates that communication with the server has worked properly
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException communicationException)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(
                            ref nRetryCounter,
                            communicationException,
                            SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(
                            ref nRetryCounter,
                            socketException,
                            SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleChanger:double Angle: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                return returnValue;
            }
        }

        /// <summary>
        /// This method was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB
        /// </summary>
        /// <param name="pdX">
        /// </param>
        /// <param name="pdY">
        /// </param>
        /// <exception>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.BusinessException{TReason}"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ConnectionFailedException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ConnectionLostException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ConnectionTimeoutException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.FatalRemoteException"/>
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.InvalidSessionException"/>
        /// </exception>
        public void GetOffset(out Double pdX, out Double pdY)
        {
            try
            {
                
                double fixed_pdX = 0;

                double fixed_pdY = 0;

                // The outputs start at 0. If the attempts run out without a successful call,
                // callers get 0 and 0.
                pdX = 0;

                pdY = 0;

                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {


                    // initialize retry counter
                    int nRetryCounter = 0;

                    // start retry loop
                    while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        // use the try...catch...finally clause for retry implementation
                        try
                        {
                            // if the service is NOT alive and we are NOT initializing, then execute the check alive routine
                            if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing)
                            {
                                // execute ReliableChannelHelper.ForceCheckAlive method only if not initializing
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                            }
                            else
                            {
                                // invoke the method call on the appropriate channel
                                this.GetChannel().GetOffset(this.OID, this.ParentId, this.ServerObjectId, out fixed_pdX, out fixed_pdY);

                                // indicates that communication with the server has worked properly
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException communicationException)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(
                                ref nRetryCounter,
                                communicationException,
                                SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(
                                ref nRetryCounter,
                                socketException,
                                SessionInstance);
                        }
                    }
                    // The values are copied once, after the loop, from what the last successful
                    // call wrote into the locals.
                    pdX = fixed_pdX;
               
                    pdY = fixed_pdY;

                    transaction.Commit();
                }
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleChanger.GetOffset(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Called when the association of this object has been updated; notifies the server about the change.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // This sends the current _aid to the server as an int.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NozzleChanger.OnUpdatedAssociation()");
            }


            // initialize retry counter
            int nRetryCounter = 0;

            // start retry loop
            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                // use the try...catch...finally clause for retry implementation
                try
                {
                    // if the service is NOT alive and we are NOT initializing, then execute the check alive routine
                    if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing)
                    {
                        // execute ReliableChannelHelper.ForceCheckAlive method only if not initializing
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                    }
                    else
                    {
                        // invoke the method call on the appropriate channel
                        this.GetChannel().AssociationChanged_Int(this.ServerObjectId, this.ParentId, this.ServerObjectId, (int)(_aid));

                        // indicates that communication with the server has worked properly
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException communicationException)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(
                        ref nRetryCounter,
                        communicationException,
                        SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(
                        ref nRetryCounter,
                        socketException,
                        SessionInstance);
                }
                catch (Exception e)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleChanger.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Retrieves the associated service for communication with the server.
        /// Use this method for each remote method invocation.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.INozzleChanger GetChannel()
        { 
            // The channel is fetched from SessionManager on every call instead of being stored,
            // using the name "INozzleChanger" and this proxy's session.
            return (Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.INozzleChanger) 
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.INozzleChanger>("INozzleChanger", SessionInstance);
        }

        #region IProxy Members

        /// IProxy.GetProxy implementation for client proxy.
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            // This returns the service channel, not this proxy object.
            return GetChannel();
        }

        #endregion

        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // AID_Int is cast to AssociationId with no range check. Any association other than the
            // magazine list goes to OnCustomProcessCreateNotification.
            Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid = (Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int;
            switch (aid)
            {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.NozzleChanger_m_spAdjustableNozzleMagazines:
                    // This requires _fieldAdjustableNozzleMagazines to be non-null.
                    _fieldAdjustableNozzleMagazines.ProcessCreateNotification(notificationCreate);
                    return;
            }
            OnCustomProcessCreateNotification(notificationCreate);
        }

        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            // The list gets the first chance to claim the deleted OID. Custom handling sees only
            // ids that the list did not claim. This also requires the list to be non-null.
            if (_fieldAdjustableNozzleMagazines.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
            {
                // Packets are applied in the order received, each with its own version. NewValue
                // is unboxed to bool, so any other boxed type throws InvalidCastException.
                int nVersion = notificationUpdatePacket.Version;
                switch ((Proxy.Types.PropertyId)notificationUpdatePacket.PropertyId_Int)
                {
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleChanger_NozzlePerReceptacle:
                        SetVersionAndUpdate<bool>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleChanger_NozzlePerReceptacle, nVersion, ref _fieldNozzlePerReceptacle, (bool)notificationUpdatePacket.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleChanger_Frozen:
                        SetVersionAndUpdate<bool>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleChanger_Frozen, nVersion, ref _fieldFrozen, (bool)notificationUpdatePacket.NewValue);
                        break;
                    default:
                        // Property ids not handled here go to OnCustomProcessUpdateNotification,
                        // one packet at a time.
                        OnCustomProcessUpdateNotification(notificationUpdatePacket);
                        break;
                }
            }
        }

        public override Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnObject = null;

            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NozzleChanger[{1}]:FindObject({0})", nOid, this.OID);
            }

            // The finally also logs after an exception. It then reports "did not find", because
            // returnObject is still null.
            try
            {
                returnObject = InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleChanger.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (returnObject != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleChanger[{2}].FindObject({0}) found object type: {1}", nOid, returnObject.GetType().Name, this.OID);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleChanger[{1}].FindObject({0}) did not find Object", nOid, this.OID);
                }
            }

            return returnObject;
        }

        public override Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnObject = null;

            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NozzleChanger[{1}]:FindObjectDeep({0})", nOid, this.OID);
            }

            // As in FindObject, the finally logs "did not find" when the search throws.
            try
            {
                returnObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleChanger.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (returnObject != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleChanger[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnObject.GetType().Name, this.OID);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleChanger[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID);
                }
            }

            return returnObject;
        }

        /// <summary>
        /// Iterates through the object graph of this object and returns a dictionary of all server objects referenced directly
        /// or indirectly by this object. Note that this method is an effective and efficient way to obtain references to all
        /// loaded sub-objects or non-loaded server objects, and their OID. However, since this method does not return a reference
        /// to itself or named objects, the FindObject method should be used to locate objects in the object graph in addition to
        /// this method for complete search functionality.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">
        /// Specify false to cause all object proxies to load their sub-objects in order to generate a more complete
        /// dictionary of server objects. Note that this can be inefficient and generate many remoting calls.
        /// </param>
        /// <param name="nHierarchyLevel">
        /// The hierarchy level of this object. This is used for debugging purposes and should be initialized to zero, but will be
        /// incremented for each object in the hierarchy.
        /// </param>
        /// <param name="dictServerObjects">
        /// Upon return, contains a dictionary of ServerObject references to hierarchy levels, indexed by OID. This method is
        /// exhaustive in that it obtains references to all loaded subobjects connected to this object, and also calls the
        /// FindServerObject method of all components connected to this object, forcing circular references to be resolved.
        /// </param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // The check sits before the try because the finally logs dictServerObjects.Count,
            // which would throw on null.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");

            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NozzleChanger[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID);
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleChanger.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // This is logged after an exception too, with the count of whatever was added up
                // to that point.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleChanger[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Iterates through the object graph of this object and returns a list of all non-server objects referenced directly
        /// or indirectly by this object, including this object itself. If there are circular references in the object
        /// graph, the objects involved will be called only once to produce the collection of objects.
        /// Note that this method is an effective and efficient way to obtain references to all non-server objects connected
        /// to this object. However, since this method does not return a reference, the FindObject method should be used to
        /// locate objects in the object graph in addition to this method for complete search functionality.
        /// </summary>
        /// <param name="childObjects">
        /// Upon return, contains a List of references to all Non-Server objects as obtained by iterating through
        /// the object graph rooted at this object. The List will always include this object itself.
        /// </param>
        public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            // Null is rejected before the walk starts, so nothing is added to a list the caller
            // cannot see.
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleChanger.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        public override Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnObject = null;

            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NozzleChanger[{1}]:FindServerObject({0})", nServerObjectId, this.OID);
            }

            // As in FindObject, the finally logs "did not find" when the search throws.
            try
            {
                returnObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleChanger.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (returnObject != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleChanger[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnObject.GetType().Name, this.OID);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleChanger[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID);
                }
            }

            return returnObject;
        }

        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool returnVal = false;

            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NozzleChanger[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID);
            }

            try
            {
                returnVal = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleChanger.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // This is logged after an exception too, and then reports false.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleChanger[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnVal, this.OID);
            }

            return returnVal;
        }

        /// IUndo.Undo implementation.
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
        {
            // Only the first entry of the operation is applied. The stored value is written
            // straight into the field, with no server call and no new rollback entry.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty property = operation[0];
            Proxy.Types.PropertyId eProperty = property.Id;
            object originalValue = property.Value;
            switch (eProperty)
            {
                case Proxy.Types.PropertyId.NozzleChanger_NozzlePerReceptacle:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + eProperty + "] Value ] [" + _fieldNozzlePerReceptacle.ToString() + "] Orig Value = [" + originalValue + "].", "Undo");
                    object valueNozzlePerReceptacle = _fieldNozzlePerReceptacle;
                    _fieldNozzlePerReceptacle = (bool)originalValue;
                    originalValue = valueNozzlePerReceptacle;
                    break;
                case Proxy.Types.PropertyId.NozzleChanger_Frozen:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + eProperty + "] Value ] [" + _fieldFrozen.ToString() + "] Orig Value = [" + originalValue + "].", "Undo");
                    object valueFrozen = _fieldFrozen;
                    _fieldFrozen = (bool)originalValue;
                    originalValue = valueFrozen;
                    break;
                default:
                    // Property ids that this class does not own are passed to OnCustomUndo.
                    originalValue = OnCustomUndo(eProperty, originalValue);
                    break;
            }
        }

        /// <summary>
        /// The search order is: this object, then the items inside the list, then the list's own
        /// OID, and finally OnInternalFindObject. The first match wins.
        /// </summary>
        public override Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            try
            {
                // first attempt to match the OID of this object itself
                if (OID == nOid)
                {
                    // object was found, return it's reference
                    return this;
                }

                Proxy.Architecture.Interfaces.IObject temp = null;

                if (_fieldAdjustableNozzleMagazines != null)
                {
                    // attempt to locate the object in the containment hierarchy for this property, excluding reference associations
                    temp = ((Architecture.Interfaces.InternalIObject)_fieldAdjustableNozzleMagazines).InternalFindObject(nOid);
                    if (temp != null)
                    {
                        return temp;
                    }

                    // if not found, check whether the property container is the found object
                    if (((Architecture.Interfaces.IObject)_fieldAdjustableNozzleMagazines).OID == nOid)
                    {
                        return _fieldAdjustableNozzleMagazines;
                    }
                }

                // give descendent classes an opportunity to process this method
                temp = OnInternalFindObject(nOid);

                return temp;
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleChanger.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// This uses the same order as InternalFindObject, but searches the list with
        /// InternalFindObjectDeep.
        /// </summary>
        public override Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                Proxy.Architecture.Interfaces.IObject returnObject = null;

                // first attempt to match the OID of this object itself
                if (OID == nOid)
                {
                    // object was found, return it's reference
                    return this;
                }

                if (_fieldAdjustableNozzleMagazines != null)
                {
                    // attempt to locate the object in the containment hierarchy for this property, including reference associations
                    returnObject = ((Architecture.Interfaces.InternalIObject)_fieldAdjustableNozzleMagazines).InternalFindObjectDeep(nOid);
                    if (returnObject != null)
                    {
                        return returnObject;
                    }

                    // if not found, check whether the property container is the found object
                    if (((Architecture.Interfaces.IObject)_fieldAdjustableNozzleMagazines).OID == nOid)
                    {
                        return _fieldAdjustableNozzleMagazines;
                    }
                }

                // give descendent classes an opportunity to process this method
                returnObject = OnInternalFindObjectDeep(nOid);

                return returnObject;
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleChanger.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Unlike InternalFindObject, this has no own-OID check: this is a non-server object, so
        /// only the list and OnInternalFindServerObject are searched.
        /// </summary>
        public override Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                Proxy.Architecture.Interfaces.IObject returnObject = null;

                if (_fieldAdjustableNozzleMagazines != null)
                {
                    // attempt to locate the object in the containment hierarchy for this property, including reference associations
                    returnObject = ((Architecture.Interfaces.InternalIObject)_fieldAdjustableNozzleMagazines).InternalFindServerObject(nServerObjectId);
                    if (returnObject != null)
                    {
                        return returnObject;
                    }
                }

                // give descendent classes an opportunity to process this method
                returnObject = OnInternalFindServerObject(nServerObjectId);

                return returnObject;
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleChanger.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The increment acts on the local copy. Children of a call made at level 0 are
                // visited at level 1, and the caller's value is unchanged.
                nHierarchyLevel++;
                if (_fieldAdjustableNozzleMagazines != null)
                {
                    // Resource lists are not walked for server objects.
                    if (false == ((Architecture.Interfaces.IObject)_fieldAdjustableNozzleMagazines).IsResourceObject)
                    {
                        ((Architecture.Interfaces.InternalIObject)_fieldAdjustableNozzleMagazines).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleChanger.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // This object is always added first, before any children.
                childObjects.Add(this);
                if (_fieldAdjustableNozzleMagazines != null)
                {
                    // Lists that are resource or named objects are not walked.
                    if (false == ((Architecture.Interfaces.IObject)_fieldAdjustableNozzleMagazines).IsResourceObject && false == ((Architecture.Interfaces.IObject)_fieldAdjustableNozzleMagazines).IsNamedObject)
                    {
                        ((Architecture.Interfaces.InternalIObject)_fieldAdjustableNozzleMagazines).InternalGetChildSubObjects(childObjects);
                    }
                }

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleChanger.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// The order is: own OID, then the list's contents, then the list's own OID, then
        /// OnInternalIsReferencedInHierarchy.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // first attempt to match the OID of this object itself
                if (OID == nOid)
                {
                    // object was found, return it's reference
                    return true;
                }

                if (_fieldAdjustableNozzleMagazines != null)
                {
                    // attempt to locate the object in the containment hierarchy for this property, including reference associations
                    if (((Architecture.Interfaces.InternalIObject)_fieldAdjustableNozzleMagazines).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }

                    // if not found, check whether the property container is the found object
                    if (((Architecture.Interfaces.IObject)_fieldAdjustableNozzleMagazines).OID == nOid)
                    {
                        return true;
                    }
                }

                // give descendent classes an opportunity to process this method
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleChanger.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }
    }
}
