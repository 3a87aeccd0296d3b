//-----------------------------------------------------------------------
// <summary>Defines the NozzleType ProxyBiz object.</summary>
//-----------------------------------------------------------------------
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.ComponentModel;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.Windows.Forms;

    /// <summary>Implements the NozzleType proxy object.</summary>
    public sealed partial class NozzleType : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, ICustomizableResourceObject, IObject, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>Get or set the NozzleTipDIPF property.</summary>
        /// <value>Is a reference property.</value>
        [Documentation("Description of the nozzle tip, which is used by the Vision System for inspection and position me" +
            "asuring purposes.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Aggregate)]
        public NozzleTipDIPF NozzleTipDIPF
        {
            // Returns the locally held reference without contacting the server, so the value
            // reflects the last successful set or notification rather than a fresh server read.
            get
            {
                return _fieldNozzleTipDIPF;
            }

            set
            {
                // The runtime context scope is disposed when the setter exits, including the early
                // returns and any rethrown exception, so log entries from the whole setter carry
                // this context name.
                using (new Log4NetRuntimeContextScope("set_ProxyBiz.NozzleTipDIPF NozzleTipDIPF"))
                {
                    // For resource objects the setter only logs a warning and returns: no server
                    // call is made, no transaction is opened and the field keeps its old value, so
                    // callers get no error and must check IsResourceObject themselves.
                    if (IsResourceObject)
                    {
                        Logger.DoLog("NozzleType.NozzleTipDIPF: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                        return;
                    }

                    // Skips all server work when nothing changes: either the current reference
                    // equals the new one, or both are null. For example, assigning null when the
                    // field is already null returns here without a server round trip.
                    if ((_fieldNozzleTipDIPF != null && _fieldNozzleTipDIPF.Equals(value)) || (_fieldNozzleTipDIPF == null && value == null))
                    {
                        return;
                    }

                    // Runs before the transaction and the lock are taken, so if this check throws,
                    // no server call has been made and nothing has been recorded for rollback.
                    ValidateObjectSessionInstances(value);

                    // The transaction scope wraps every retry attempt; Commit at the end is
                    // reached only when no exception escapes the loop, otherwise the scope is
                    // disposed without committing.
                    using (TransactionScope transaction = new TransactionScope(SessionInstance))
                    {
                        // The counter is never incremented directly in this method; it only
                        // changes through the helper calls that receive it by ref, and the loop
                        // condition reads it before each attempt.
                        int numberOfAttempts = 0;

                        // Holding LockObject for the whole retry loop keeps the server call and
                        // the local field update together, so another call on this object that
                        // also locks LockObject cannot interleave between them.
                        lock (LockObject)
                        {
                            // The loop ends either at the break after a successful call or once
                            // the helpers have raised numberOfAttempts to the session's maximum.
                            while (numberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // When the session is marked not alive and is not
                                    // initializing, no server call is tried; the helper gets the
                                    // counter by ref and the continue re-checks the loop
                                    // condition.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttempts);
                                        // Skips the rest of this iteration so the loop condition,
                                        // with the counter possibly advanced by the helper,
                                        // decides whether to try again.
                                        continue;
                                    }

                                    if (value != null)
                                    {
                                        // The server is updated first, by object id, so if this
                                        // call throws, the rollback record and the local field
                                        // below are left untouched and the next attempt starts
                                        // from the same state.
                                        GetChannel().set_NozzleTipDIPF_Long(OID_Long, value.OID_Long);

                                        RollbackManager.Set(_fieldNozzleTipDIPF, PropertyId.NozzleType_NozzleTipDIPF, this);
                                        _fieldNozzleTipDIPF = value;
                                        // Attaches the new value to this object as its parent.
                                        _fieldNozzleTipDIPF.SetParent(this, false, true);
                                        // Registers the new value with this object through its
                                        // sub-object cache, mirroring the removal done in the null
                                        // branch below.
                                        _fieldNozzleTipDIPF.AddToServerObjectSubObjectCache(this);
                                    }
                                    else
                                    {
                                        // A null id tells the server to clear the reference for
                                        // this object.
                                        GetChannel().set_NozzleTipDIPF_Long(OID_Long, null);

                                        // The old value is recorded here too, so clearing the
                                        // reference can be undone the same way as replacing it.
                                        RollbackManager.Set(_fieldNozzleTipDIPF, PropertyId.NozzleType_NozzleTipDIPF, this);

                                        // Remove from dictionary
                                        if (ServerParentNamed != null)
                                        {
                                            // In this branch value is null, and the early return
                                            // already excluded the case where both are null, so
                                            // the field being removed is a non-null object; it is
                                            // only removed when a named server parent exists.
                                            ServerParentNamed.RemoveSubObject(_fieldNozzleTipDIPF);
                                        }

                                        // Cleared only after the server call and the rollback
                                        // record, so a failed call leaves the old reference in
                                        // place.
                                        _fieldNozzleTipDIPF = null;
                                    }

                                    // Marks the service alive after a successful call, so the next
                                    // operation on this session skips the alive check at the top
                                    // of the loop.
                                    SessionInstance.IsServiceAlive = true;
                                    // Leaves the retry loop after the single successful attempt,
                                    // so the server is never set twice for one assignment.
                                    break;
                                }
                                catch (CommunicationException exception)
                                {
                                    // Communication failures do not escape; the helper receives
                                    // the counter by ref and the exception, and the loop condition
                                    // then decides whether another attempt is made.
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, exception, SessionInstance);
                                }
                                catch (SocketException exception)
                                {
                                    // Socket failures are handled exactly like communication
                                    // failures, sharing the same attempt counter.
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, exception, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    // Any other exception is logged and rethrown with its original
                                    // stack; it leaves the lock and the transaction scope without
                                    // reaching Commit.
                                    Logger.DoLog("NozzleType:ProxyBiz.NozzleTipDIPF NozzleTipDIPF: Got exception!", Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }

                        // Commit runs after the lock has been released, so the lock covers only
                        // the server call and the field update.
                        transaction.Commit();
                    }
                }
            }
        }

        /// <summary>Get or set the MaterialNumber property.</summary>
        /// <value>Is a primitive property.</value>
        [RangeValue(11)]
        [DefaultValue("")]
        [Documentation("String of the Material Number which is used for identification of the nozzle by its RFID." +
            " Has to be an empty string in case no RFID is programmed. Otherwise 11 charact" +
            "ers of \'a-z\', \'A-Z\', \'0-9\' and \'-\' are obligatory.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string MaterialNumber
        {
            // Returns the locally held string without a server call.
            get
            {
                return _fieldMaterialNumber;
            }

            set
            {
                // Same structure as the NozzleTipDIPF setter: resource check, change check, then a
                // locked retry loop inside a transaction scope.
                using (new Log4NetRuntimeContextScope("set_string MaterialNumber"))
                {
                    if (IsResourceObject)
                    {
                        // The setter returns silently for resource objects, so assigning a new
                        // material number to one leaves the old value in place.
                        Logger.DoLog("NozzleType.MaterialNumber: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                        return;
                    }

                    // Either the value or the field may be null; two nulls count as equal.
                    // The comparison is ordinal and case-sensitive, so "abc" and "ABC"
                    // count as a change and cause a server call.
                    if (string.Equals(_fieldMaterialNumber, value))
                    {
                        return;
                    }

                    // The value is passed to the server as given; the length of 11 and the allowed
                    // characters stated in the attributes are not checked in this setter.
                    using (TransactionScope transaction = new TransactionScope(SessionInstance))
                    {
                        int numberOfAttempts = 0;

                        lock (LockObject)
                        {
                            while (numberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttempts);
                                        continue;
                                    }

                                    // Sends the new string, which may be null, for this object's
                                    // id; the local field is only changed after this call returns.
                                    GetChannel().set_MaterialNumber_Long(OID_Long, value);

                                    // Captures the old string before the assignment so the change
                                    // can be rolled back.
                                    RollbackManager.Set(_fieldMaterialNumber, PropertyId.NozzleType_MaterialNumber, this);
                                    // Updated only after both the server call and the rollback
                                    // record, so a failed attempt leaves the field unchanged.
                                    _fieldMaterialNumber = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, exception, SessionInstance);
                                }
                                catch (SocketException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, exception, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("NozzleType:string MaterialNumber: Got exception!", Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }

                        // Commit is reached only if no exception escaped the retry loop, including
                        // the rethrown non-communication exceptions.
                        transaction.Commit();
                    }
                }
            }
        }

        /// <summary>Creates a custom nozzle type.<see cref="NozzleType.IsCustom()" /></summary>
        /// <param name="folder">Creates the copy in the given folder.</param>
        /// <param name="sourceNozzleType">This nozzle type is copied.</param>
        /// <param name="identity">Outputs the identity of the copy.</param>
        /// <returns>The copy of the source nozzle type.</returns>
        [Obsolete("This method only works when connecting to one SPI adapter. Please use \'public static Pro" +
"xyBiz.NozzleType CreateCustomNozzleType( ProxyBiz.Folder folder,ProxyBiz.Nozz" +
"leType sourceNozzleType,out ProxyArch.Identity identity, Session session)\' if" +
" you are connecting to more than one adapter.")]
        public static NozzleType CreateCustomNozzleType(Folder folder, NozzleType sourceNozzleType, out Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity identity)
        {
            // Uses the session that is current at call time; every step below, including the
            // channel, the identity cache and the proxy lookup, works against this one session.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.CurrentSession;
            using (new Log4NetRuntimeContextScope("CreateCustomNozzleType"))
            {
                try
                {
                    // A null folder or source nozzle type becomes a null id rather than an
                    // exception here; the server receives the null.
                    long? folderOID = folder == null ? (long?)null : folder.OID_Long;
                    long? sourceNozzleTypeOID = sourceNozzleType == null ? (long?)null : sourceNozzleType.OID_Long;
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identityDataContract = null;
                    identity = null;
                    NozzleType proxy = null;
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType dataContract = null;

                    // Unlike the instance methods, this static method takes no lock; only the
                    // transaction scope and the retry loop surround the server call.
                    using (TransactionScope transaction = new TransactionScope(session))
                    {
                        int numberOfAttempts = 0;

                        // Retries follow the same rules as the instance methods, with the counter
                        // advanced only by the helper calls.
                        while (numberOfAttempts < session.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!session.IsServiceAlive && !session.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(session, ref numberOfAttempts);
                                    continue;
                                }

                                // The server creates the copy and returns both the new nozzle type
                                // data and its identity data; the channel is requested anew on
                                // each attempt.
                                dataContract = SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.INozzleType>("INozzleType", session).CreateCustomNozzleType_Long(folderOID, sourceNozzleTypeOID, out identityDataContract);
                                session.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, exception, session);
                            }
                            catch (SocketException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, exception, session);
                            }
                        }

                        // Runs even when no attempt succeeded, in which case identityDataContract
                        // is still null when it is handed to the identity cache.
                        identity = session.IdentityCache.GetOrCreateIdentityFromDataContract(identityDataContract);

                        // When every attempt failed, dataContract is still null, no proxy is built
                        // and the method goes on to return whatever the business-rule hook makes
                        // of a null proxy.
                        if (dataContract != null)
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType dataContractRecursive = dataContract;
                            // Builds the client proxy from the returned data through the session,
                            // so a proxy that already exists for this object can be returned
                            // instead of a new one.
                            proxy = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType, NozzleType>(session, dataContractRecursive);
                        }

                        // The transaction is committed before the business-rule hook runs, so the
                        // hook works on the already created copy outside this transaction.
                        transaction.Commit();
                    }

                    // The hook receives the folder, the source and the identity by ref, so it may
                    // replace both the returned proxy and the identity handed back to the caller.
                    proxy = OnCreateCustomNozzleTypeBusinessRuleCheck(proxy, folder, sourceNozzleType, ref identity);

                    return proxy;
                }
                catch (Exception exception)
                {
                    // Only exceptions other than communication and socket errors reach this catch;
                    // they are logged and rethrown, so the caller never receives a partial result.
                    Logger.DoLog("NozzleType.CreateCustomNozzleType(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }

        /// <summary>Creates a custom nozzle type.<see cref="NozzleType.IsCustom()" /></summary>
        /// <param name="folder">Creates the copy in the given folder.</param>
        /// <param name="sourceNozzleType">This nozzle type is copied.</param>
        /// <param name="identity">Outputs the identity of the copy.</param>
        /// <param name="session">On which session instance the operation should be done.</param>
        /// <returns>The copy of the source nozzle type.</returns>
        public static NozzleType CreateCustomNozzleType(Folder folder, NozzleType sourceNozzleType, out Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity identity, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
        {
            // Same steps as the overload above, except that the caller supplies the session
            // instead of the current one being used.
            using (new Log4NetRuntimeContextScope("CreateCustomNozzleType"))
            {
                try
                {
                    // Null arguments become null ids passed to the server, exactly as in the other
                    // overload.
                    long? folderOID = folder == null ? (long?)null : folder.OID_Long;
                    long? sourceNozzleTypeOID = sourceNozzleType == null ? (long?)null : sourceNozzleType.OID_Long;
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identityDataContract = null;
                    identity = null;
                    NozzleType proxy = null;
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType dataContract = null;

                    // The supplied session drives the transaction, the retry limit, the alive
                    // state and the channel lookup, so it must be the one that owns the folder and
                    // source objects.
                    using (TransactionScope transaction = new TransactionScope(session))
                    {
                        int numberOfAttempts = 0;

                        while (numberOfAttempts < session.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!session.IsServiceAlive && !session.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(session, ref numberOfAttempts);
                                    continue;
                                }

                                // The channel comes from the supplied session, so the copy is
                                // created on the server that this session is connected to.
                                dataContract = SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.INozzleType>("INozzleType", session).CreateCustomNozzleType_Long(folderOID, sourceNozzleTypeOID, out identityDataContract);
                                session.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, exception, session);
                            }
                            catch (SocketException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, exception, session);
                            }
                        }

                        // The identity is resolved through the supplied session's cache, so it
                        // belongs to that session and not to the current one.
                        identity = session.IdentityCache.GetOrCreateIdentityFromDataContract(identityDataContract);

                        if (dataContract != null)
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType dataContractRecursive = dataContract;
                            proxy = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType, NozzleType>(session, dataContractRecursive);
                        }

                        transaction.Commit();
                    }

                    // As in the other overload, the hook runs after commit and can replace the
                    // proxy and the identity.
                    proxy = OnCreateCustomNozzleTypeBusinessRuleCheck(proxy, folder, sourceNozzleType, ref identity);

                    return proxy;
                }
                catch (Exception exception)
                {
                    Logger.DoLog("NozzleType.CreateCustomNozzleType(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }

        /// <summary>Copies the default properties from the given nozzle type.</summary>
        /// <param name="nozzleType">Copies all default properties from this nozzle type.</param>
        public void CopyDefaults(NozzleType nozzleType)
        {
            using (new Log4NetRuntimeContextScope("CopyDefaults_Long"))
            {
                try
                {
                    // A null source becomes a null id; the server receives it as it stands.
                    long? nozzleTypeOID = nozzleType == null ? (long?)null : nozzleType.OID_Long;

                    using (TransactionScope transaction = new TransactionScope(SessionInstance))
                    {
                        int numberOfAttempts = 0;

                        // The lock covers only the retry loop, not the transaction commit or the
                        // business-rule hook that follows.
                        lock (LockObject)
                        {
                            while (numberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttempts);
                                        continue;
                                    }

                                    // The copy happens entirely on the server using both object
                                    // ids; no local field of this proxy is changed by this method.
                                    GetChannel().CopyDefaults_Long(OID_Long, nozzleTypeOID);

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, exception, SessionInstance);
                                }
                                catch (SocketException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, exception, SessionInstance);
                                }
                            }
                        }

                        // Committed only when the loop ends without an escaping exception.
                        transaction.Commit();
                    }

                    // The business-rule hook runs after the transaction is committed and receives
                    // the source nozzle type that was passed in.
                    OnCopyDefaultsBusinessRuleCheck(nozzleType);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("NozzleType.CopyDefaults(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }

        /// <summary>If this ctp is a copy of a nozzle type, then true must be returned.For all nozzles which are delivered by the manufacturer, this method must return false.<para>These nozzle types must not be changed or deleted.</para></summary>
        /// <returns>True, if the ctp is a copy of a ctp, otherwise false.</returns>
        public bool IsCustom()
        {
            using (new Log4NetRuntimeContextScope("IsCustom_Long"))
            {
                try
                {
                    // Defaults to false, so false is also the result when no attempt succeeds. For
                    // example, with a retry maximum of 0 the loop body never runs and the method
                    // returns false without calling the server.
                    bool isCustom = false;
                    int numberOfAttempts = 0;

                    // No transaction scope is opened here, unlike the setters; only the lock and
                    // the retry loop surround the server query.
                    lock (LockObject)
                    {
                        while (numberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttempts);
                                    continue;
                                }

                                // The answer is read from the server on every call; nothing is
                                // cached in this proxy.
                                isCustom = GetChannel().IsCustom_Long(OID_Long);

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, exception, SessionInstance);
                            }
                            catch (SocketException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, exception, SessionInstance);
                            }
                        }
                    }

                    // Returned outside the lock; the value is whatever the last successful attempt
                    // stored, or false if none succeeded.
                    return isCustom;
                }
                catch (Exception exception)
                {
                    Logger.DoLog("NozzleType.IsCustom(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }

        /// <summary>
        /// Asks the server for a string form of this object by its id, using the same locked retry
        /// loop as IsCustom but without a transaction; the result is null if no attempt succeeds.
        /// </summary>
        public string AlternateToString()
        {
            using (new Log4NetRuntimeContextScope("AlternateToString_Long"))
            {
                try
                {
                    // Starting at null means a failed series of attempts returns null rather than
                    // an empty string.
                    string result = null;
                    int numberOfAttempts = 0;

                    lock (LockObject)
                    {
                        while (numberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttempts);
                                    continue;
                                }

                                // Each attempt fetches the channel again and asks the server;
                                // nothing is computed or cached locally.
                                result = GetChannel().AlternateToString_Long(OID_Long);

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, exception, SessionInstance);
                            }
                            catch (SocketException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, exception, SessionInstance);
                            }
                        }
                    }

                    return result;
                }
                catch (Exception exception)
                {
                    Logger.DoLog("NozzleType.AlternateToString(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }

        /// <summary>Gets the proxy instance if this object is a non server object.</summary>
        /// <returns>Gets the proxy instance.</returns>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.INozzleType GetChannel()
        {
            // Looks up the channel by the "INozzleType" key for this object's session; every
            // server call in the instance methods goes through here, inside each retry attempt.
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.INozzleType>("INozzleType", SessionInstance);
        }

        /// <summary>Gets the proxy instance if this object is a non server object.</summary>
        /// <returns>Gets the proxy instance.</returns>
        object IProxy.GetProxy()
        {
            // Exposes the same channel as GetChannel through the IProxy interface.
            return GetChannel();
        }

        /// <summary>Handles sub object create notification.</summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // The association id in the notification selects which sub-object or collection the
            // newly created object belongs to; ids not listed here go to the custom handler at the
            // end.
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.NozzleType_m_spCrossSection:
                    // Single-reference sub-objects are only replaced when the field is null or
                    // still has an id of 0; a field that already holds an object with a non-zero
                    // id is kept, so a repeated create notification does not swap it.
                    if ((_fieldCrossSection == null) || (_fieldCrossSection.OID_Long == 0))
                    {
                        _fieldCrossSection = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<NozzleCrossSection>(SessionInstance, notificationCreate, this);
                    }

                    break;
                case AssociationId.NozzleType_m_spComments:
                    // Collection associations pass the notification to the collection itself; this
                    // field is dereferenced without a null check, so it must already be set when
                    // notifications arrive.
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.NozzleType_m_spInterferingOutline:
                    if ((_fieldInterferingOutline == null) || (_fieldInterferingOutline.OID_Long == 0))
                    {
                        _fieldInterferingOutline = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<RotationSymetricOutline>(SessionInstance, notificationCreate, this);
                    }

                    break;
                case AssociationId.NozzleType_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.NozzleType_m_spNozzleContaminationScan:
                    if ((_fieldNozzleContaminationScan == null) || (_fieldNozzleContaminationScan.OID_Long == 0))
                    {
                        _fieldNozzleContaminationScan = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<NozzleContaminationScan>(SessionInstance, notificationCreate, this);
                    }

                    break;
                case AssociationId.NozzleType_m_spAdvancedSettings:
                    if ((_fieldAdvancedSettings == null) || (_fieldAdvancedSettings.OID_Long == 0))
                    {
                        _fieldAdvancedSettings = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<AdvancedNozzleSettings>(SessionInstance, notificationCreate, this);
                    }

                    break;
                case AssociationId.NozzleType_m_spNozzleTipDIPF:
                    if ((_fieldNozzleTipDIPF == null) || (_fieldNozzleTipDIPF.OID_Long == 0))
                    {
                        _fieldNozzleTipDIPF = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<NozzleTipDIPF>(SessionInstance, notificationCreate, this);
                    }

                    break;
                default:
                    // Association ids not handled above are passed to the custom handler rather
                    // than ignored.
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>Handles delete sub object notification.</summary>
        /// <param name="nDeleteSubObjectOid">Object id to delete.</param>
        /// <returns>True if successful, otherwise false.</returns>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // The sub-objects are checked in a fixed order and the first match wins. For example,
            // if id 42 belongs to the interfering outline, the cross section and the comments are
            // checked first and do not match, and then the outline is removed and true is
            // returned.
            if ((_fieldCrossSection != null) && (_fieldCrossSection.OID_Long == nDeleteSubObjectOid))
            {
                // Remove from dictionary
                if (ServerParentNamed != null)
                {
                    // The sub-object is taken out of the named server parent only when such a
                    // parent exists; the field is cleared in either case.
                    ServerParentNamed.RemoveSubObject(_fieldCrossSection);
                }

                _fieldCrossSection = null;
                return true;
            }

            // The collection decides whether it held the object; true means it handled the
            // deletion, so no later sub-object is checked.
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }

            if ((_fieldInterferingOutline != null) && (_fieldInterferingOutline.OID_Long == nDeleteSubObjectOid))
            {
                // Remove from dictionary
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldInterferingOutline);
                }

                _fieldInterferingOutline = null;
                return true;
            }

            // Like the comments collection, this field is used without a null check and must
            // already be set.
            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }

            if ((_fieldNozzleContaminationScan != null) && (_fieldNozzleContaminationScan.OID_Long == nDeleteSubObjectOid))
            {
                // Remove from dictionary
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldNozzleContaminationScan);
                }

                _fieldNozzleContaminationScan = null;
                return true;
            }

            if ((_fieldAdvancedSettings != null) && (_fieldAdvancedSettings.OID_Long == nDeleteSubObjectOid))
            {
                // Remove from dictionary
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldAdvancedSettings);
                }

                _fieldAdvancedSettings = null;
                return true;
            }

            if ((_fieldNozzleTipDIPF != null) && (_fieldNozzleTipDIPF.OID_Long == nDeleteSubObjectOid))
            {
                // Remove from dictionary
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldNozzleTipDIPF);
                }

                _fieldNozzleTipDIPF = null;
                return true;
            }

            // Reached only when none of the sub-objects or collections here held the id; the
            // custom handler then decides the returned result.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
    }
}
