/*
 * Mirrors one server-side nozzle changer on the client and forwards every change to it through a
 * channel looked up per session. Public constructors, property setters and operations run the same
 * pattern: lock LockObject, loop while the retry counter is below MaxNumberOfRetryAttempts, hand
 * communication and socket errors to ReliableChannelHelper, and log and rethrow anything else.
 * Server data enters through LoadData, which fills the local fields and the magazine ListProxy.
 * ProcessUpdateNotification and IUndo.Undo later overwrite those fields without calling the
 * server. Edits to the magazine list raise events whose handlers replay them on the server, and
 * the finder methods search this object, then the list, then the On... hooks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using DataBus = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Service = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// The NozzleChanger object.
    /// </summary>
    [Serializable]
    public sealed class NozzleChanger :
        NonServerObjectBase,
        IDeserializationCallback,
        IProxy,
        IUndo
    {
        #region Fields

        /// <summary>
        /// Resolved reference object, filled lazily by the StaticNozzleChanger getter or directly
        /// by its setter; while it is non-null the getter returns it without contacting the server.
        /// </summary>
        private StaticNozzleChanger _fieldStaticNozzleChanger;
        /// <summary>
        /// Holds only the OID of the referenced StaticNozzleChanger; OnLoadData and the setter
        /// update it, and the getter reads IsLoaded and IsEmpty to choose between a cache lookup
        /// and a server fetch.
        /// </summary>
        private readonly Coupler _fieldStaticNozzleChangerId = new Coupler();
        /// <summary>
        /// Created by LoadData on the first load or by the two internal constructors that take no
        /// data; stays null until one of them has run, so the finder and notification methods
        /// depend on that order.
        /// </summary>
        private ListProxy<AdjustableNozzleMagazine> _fieldAdjustableNozzleMagazines;
        /// <summary>
        /// Local copy of the server value, written by LoadData, the setter after a successful
        /// server call, ProcessUpdateNotification and IUndo.Undo.
        /// </summary>
        private bool _fieldNozzlePerReceptacle;
        /// <summary>
        /// Local copy of the server value, kept in step by the same four paths as
        /// _fieldNozzlePerReceptacle.
        /// </summary>
        private bool _fieldFrozen;

        #endregion

        #region Constructors

        /// <summary>
        /// NozzleChanger object Constructor
        /// </summary>
        /// <param name="bNozzlePerReceptacle">nozzlePerReceptacle</param>
        /// <param name="bFrozen">frozen</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleChanger(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public NozzleChanger(bool? bNozzlePerReceptacle, bool? bFrozen)
        {
            #region Entry Exception Logging

            // The runtime context scope tags every log line written inside the constructor,
            // including the retry errors, with the constructor name.
            using (new Log4NetRuntimeContextScope("NozzleChanger"))
            {
                #endregion

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting NozzleChanger(bNozzlePerReceptacle,bFrozen)");
                }

                // The transaction scope wraps the whole retry loop; Commit is reached only when no
                // exception escapes the loop, so a rethrown error leaves the scope disposed
                // without committing.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    // The counter is shared by the alive checks and the error handlers, so both
                    // kinds of failure use up the same budget of MaxNumberOfRetryAttempts passes.
                    int nRetryAttempts = 0;
                    lock(LockObject)
                    {
                        while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // When the service is not known to be alive and the session is not
                                // still initializing, ForceCheckAlive is given the counter by ref
                                // so it can advance it, and continue re-tests the loop condition
                                // before any server call.
                                if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                    continue;
                                }

                                // Nullable arguments let callers leave a property unset: a null
                                // argument skips the assignment and the data object keeps its own
                                // default. For example, (true, null) sends NozzlePerReceptacle
                                // true and Frozen untouched.
                                DataBus.NozzleChanger data = new DataBus.NozzleChanger();
                                if (bNozzlePerReceptacle != null)
                                    data.NozzlePerReceptacle = (bool) bNozzlePerReceptacle;
                                if (bFrozen != null)
                                    data.Frozen = (bool) bFrozen;
                                // The server creates the object from the initial data and returns
                                // its full state; LoadData then sets the OID, the bool fields and
                                // the magazine list from that reply.
                                LoadData(GetChannel().CreateWithInitialData(data));
                                // Marking the service alive after a successful call lets later
                                // calls skip the ForceCheckAlive branch.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException interactionEx)
                            {
                                // Both communication and socket failures take the retry path; the
                                // loop then runs again unless the counter has reached the maximum.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, interactionEx, SessionInstance);
                            }
                            catch (SocketException socketEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketEx, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Any other exception is treated as final: it is logged with the
                                // constructor signature and rethrown without a retry.
                                Logger.DoLog("NozzleChanger(bool? bNozzlePerReceptacle,bool? bFrozen): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    scope.Commit();
                }

                #region Exit Exception Logging
            }
            #endregion
        }

        /// <summary>
        /// NozzleChanger object Constructor
        /// </summary>
        /// <param name="bNozzlePerReceptacle">nozzlePerReceptacle</param>
        /// <param name="bFrozen">frozen</param>
        /// <param name="session">The SPI session this object will use.</param>
        public NozzleChanger(bool? bNozzlePerReceptacle, bool? bFrozen, ProxyArch.Session session) 
            : base(session)
        {
            #region Entry Exception Logging

            // Same creation sequence as the constructor above, except that base(session) binds
            // SessionInstance, the lock and the channel lookup to the given session.
            using (new Log4NetRuntimeContextScope("NozzleChanger"))
            {
                #endregion

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting NozzleChanger(bNozzlePerReceptacle,bFrozen)");
                }

                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int nRetryAttempts = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // The liveness check runs on every pass, so a failed call followed
                                // by a dead service is re-probed before the next attempt.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                    continue;
                                }

                                DataBus.NozzleChanger data = new DataBus.NozzleChanger();
                                if (bNozzlePerReceptacle != null)
                                    data.NozzlePerReceptacle = (bool)bNozzlePerReceptacle;
                                if (bFrozen != null)
                                    data.Frozen = (bool)bFrozen;
                                // Creation plus LoadData happens inside the lock, so no other call
                                // on this object sees it half loaded.
                                LoadData(GetChannel().CreateWithInitialData(data));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException interactionEx)
                            {
                                // After the counter reaches MaxNumberOfRetryAttempts the loop
                                // simply ends; whether that surfaces as an exception is decided
                                // inside ReliableChannelHelper.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, interactionEx, SessionInstance);
                            }
                            catch (SocketException socketEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketEx, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("NozzleChanger(bool? bNozzlePerReceptacle,bool? bFrozen, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit runs after the lock is released; it is skipped only when an exception
                    // leaves the loop.
                    scope.Commit();
                }

                #region Exit Exception Logging
            }
            #endregion
        }

        #endregion

        #region Properties

        /// <summary>
        /// Static Nozzle Changer

        /// </summary>
        /// <exception cref="ProxyArch.Types.ValidationFailedException">The value specified for a model instance is invalid.</exception>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Documentation("Assign a reference.")]
        [Model(true)]
        public StaticNozzleChanger StaticNozzleChanger
        {
            // Resolves the reference lazily and returns null when the server reports none.
            // Example: a freshly loaded object with OID 17 in the coupler and a cache hit returns
            // the cached instance with no server call.
            get
            {
                #region Entry/Exit Exception Logging
                using (new Log4NetRuntimeContextScope("StaticNozzleChanger"))
                {
                    #endregion

                    int nRetryAttempts = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Once resolved, the object is returned directly; the loop is
                                // exited before any cache or server access.
                                if (_fieldStaticNozzleChanger != null) break;

                                #region REPLACEMENT

                                //LOOKUP IN CACHE FIRST IF WE HAVE ID
                                if (_fieldStaticNozzleChangerId.IsLoaded)
                                {
                                    // With a known OID, the session's object cache is tried first;
                                    // a cache miss leaves the field null and falls through to the
                                    // server fetch below.
                                    _fieldStaticNozzleChanger = SessionInstance.ObjectCache.GetStaticNonServerReference<StaticNozzleChanger>(_fieldStaticNozzleChangerId.OID);
                                }

                                //IF NOT IN CACHE TRY TO GET FROM SERVER
                                if (_fieldStaticNozzleChangerId.IsEmpty || _fieldStaticNozzleChanger == null)
                                {
                                    //GET FROM SERVER
                                    DataBus.StaticNozzleChanger data = GetChannel().get_StaticNozzleChangerNi_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    // A null reply means there is no reference; the field stays
                                    // null, so the next get repeats both the cache and the server
                                    // lookup.
                                    if (data != null)
                                    {
                                        // ObjectInstanceHelper turns the returned data into a
                                        // StaticNozzleChanger proxy for this session, with this
                                        // object passed along as the requester.
                                        _fieldStaticNozzleChanger = ObjectInstanceHelper.GetOrCreateStaticNonserver<DataBus.StaticNozzleChanger, StaticNozzleChanger>(SessionInstance, data, this);
                                    }
                                }
                                #endregion

                                // Only exceptions cause another pass; a completed lookup breaks
                                // out whether or not a reference was found.
                                break;
                            }
                            catch (CommunicationException interactionEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, interactionEx, SessionInstance);
                            }
                            catch (SocketException socketEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketEx, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Non-communication errors end the getter here after logging.
                                Logger.DoLog("NozzleChanger:ProxyBiz.StaticNozzleChanger StaticNozzleChanger: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    // Returns the field after the lock is released; the value is whatever the last
                    // pass stored, including null.
                    return _fieldStaticNozzleChanger;

                }
            }
            // Sends the new reference to the server first and updates the local OID and object
            // only after that call returns, so a failed call leaves the old reference in place.
            set
            {
                // Setting the same object again, or null over null, is a no-op with no server
                // traffic; Equals on the current value decides the first case.
                if ((_fieldStaticNozzleChanger != null && _fieldStaticNozzleChanger.Equals(value)) ||
                    (_fieldStaticNozzleChanger == null && value == null))
                {
                    return;
                }

                #region Entry/Exit Exception Logging
                using (new Log4NetRuntimeContextScope("StaticNozzleChanger"))
                {
                    #endregion

                    // The session check happens before the transaction or any server call, so an
                    // object from another session is refused without side effects.
                    ValidateObjectSessionInstances(value);

                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int nRetryAttempts = 0;
                        lock (LockObject)
                        {
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    #region REPLACEMENT

                                    // A non-null value is sent by OID through the Ref channel
                                    // call; null goes through a separate call that clears the
                                    // reference and resets the coupler OID to 0.
                                    if (value != null)
                                    {
                                        //SET NEW TYPE SETTING
                                        GetChannel().set_StaticNozzleChangerRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);

                                        //UPDATE LOCAL VARIABLE
                                        _fieldStaticNozzleChangerId.SetOID(value.OID_Long, SessionInstance);
                                        // Unlike the bool setters, no RollbackManager entry is
                                        // recorded here, and IUndo.Undo has no case for this
                                        // property.
                                        _fieldStaticNozzleChanger = value;
                                    }
                                    else
                                    {
                                        //SET NEW TYPE SETTING
                                        GetChannel().set_StaticNozzleChanger_Long(OID_Long, ParentId_Long, ServerObjectId, null);

                                        //UPDATE LOCAL VARIABLE
                                        _fieldStaticNozzleChangerId.SetOID(0, SessionInstance);
                                        // Clearing the field and the coupler together makes the
                                        // getter start a fresh lookup on its next call.
                                        _fieldStaticNozzleChanger = null;
                                    }

                                    #endregion

                                    // One successful channel call ends the loop; there is no alive
                                    // check in this setter before the call.
                                    break;
                                }
                                catch (CommunicationException interactionEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, interactionEx, SessionInstance);
                                }
                                catch (SocketException socketEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketEx, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Any non-communication error is logged and rethrown, which
                                    // also skips scope.Commit below.
                                    Logger.DoLog("NozzleChanger:ProxyBiz.StaticNozzleChanger StaticNozzleChanger: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // Commit runs only when the loop finished without an escaping exception.
                        scope.Commit();
                    }
                    #region Entry/Exit Exception Logging
                }
                #endregion
            }
        }

        #endregion

        #region BusinessRules

        #region OnSetOffsetBusinessRuleCheck

        //Forward declaration of routine called whenever SetOffset is called
        private static void OnSetOffsetBusinessRuleCheck(double dX, double dY)
        {
        }
        #endregion

        #region OnSetStaticNozzleChangerBusinessRuleCheck

        //Forward declaration of routine called whenever SetStaticNozzleChanger is called
        private void OnSetStaticNozzleChangerBusinessRuleCheck(StaticNozzleChanger staticNozzleChanger)
        {
            // Runs after SetStaticNozzleChanger has committed and delegates to the base
            // BusinessRuleReload.
            BusinessRuleReload();
        }
        #endregion
        #endregion

        #region Proxy Subroutines

        #region LoadData

        /// <summary>
        /// Base load hook; only the coupler's OID is refreshed here, so a reference already
        /// resolved into _fieldStaticNozzleChanger keeps being returned by the getter while it is
        /// non-null.
        /// </summary>
        protected override void OnLoadData(ObjectBase data)
        {
            #region SubData

            // The cast assumes the data is a nozzle changer; any other ObjectBase type throws
            // InvalidCastException.
            DataBus.NozzleChanger sub = (DataBus.NozzleChanger)data;

            // Storing the OID marks the coupler loaded or empty, which is what the getter tests to
            // pick a cache lookup or a server fetch.
            _fieldStaticNozzleChangerId.SetOID(sub.StaticNozzleChanger, SessionInstance);

            #endregion
        }

        #endregion

        #region Operations

        /// <summary>
        /// This method sets the offset.
        /// </summary>
        /// <param name="dX">X nozzle offset.</param>
        /// <param name="dY">Y nozzle offset.</param>
        /// <exception cref="ProxyArch.Types.ValidationFailedException">The value specified for a model instance is invalid.</exception>
        /// <remarks>This method was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB</remarks>
        [Obsolete("This method was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        public void SetOffset(double dX, double dY)
        {
            #region Entry Exception Logging
            // Marked obsolete; sends the offset through the int-based channel call and then runs
            // the empty business rule hook.
            using (new Log4NetRuntimeContextScope("SetOffset"))
            {
                #endregion

                try
                {
                    // The arguments are copied into locals before the transaction starts, and
                    // those copies are sent on every retry pass.
                    double offsetX = dX;
                    double offsetY = dY;
                    // The inner try handles only communication and socket errors; anything else,
                    // including errors from the scope itself, is caught by the outer catch, logged
                    // and rethrown.
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int nRetryAttempts = 0;
                        lock (LockObject)
                        {
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // OID, parent id and server object id are cast from long to
                                    // int for this int-based channel call, so only values that fit
                                    // in an int arrive unchanged. This loop makes no alive check
                                    // before the call.
                                    GetChannel().SetOffset((int)OID_Long, (int)ParentId_Long, (int)ServerObjectId, offsetX, offsetY);
                                    break;
                                }
                                catch (CommunicationException interactionEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, interactionEx, SessionInstance);
                                }
                                catch (SocketException socketEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketEx, SessionInstance);
                                }
                            }
                        }

                        // Commit happens after the lock is released and before the business rule
                        // hook runs.
                        scope.Commit();
                    }

                    //RUN BUSINESS RULES
                    OnSetOffsetBusinessRuleCheck(dX, dY);

                    return;
                }
                catch (Exception ex)
                {
                    // The outer catch logs any failure from the whole sequence, including the
                    // transaction, under one message.
                    Logger.DoLog("NozzleChanger:SetOffset(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                #region Exit Exception Logging
            }
            #endregion
        }

        /// <summary>
        /// This method sets the static nozzle changer.
        /// </summary>
        /// <param name="staticNozzleChanger">A reference to the StaticNozzleChanger object.</param>
        /// <exception cref="ProxyArch.Types.ValidationFailedException">The value specified for a model instance is invalid.</exception>
        /// <remarks>This method was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB</remarks>
        [Obsolete("This method was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        public void SetStaticNozzleChanger(StaticNozzleChanger staticNozzleChanger)
        {
            #region Entry Exception Logging
            // Marked obsolete; sends the new reference by int OID and then triggers a business
            // rule reload. The local coupler and cached reference are not updated here.
            using (new Log4NetRuntimeContextScope("SetStaticNozzleChanger"))
            {
                #endregion

                try
                {
                    // The null-conditional makes a null argument produce a null OID, which is then
                    // sent as a null int to clear the reference.
                    long? staticNozzleChangerOID = staticNozzleChanger?.OID_Long;
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int nRetryAttempts = 0;
                        lock (LockObject)
                        {
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // The ternary keeps null as null and otherwise narrows the
                                    // long OID to int. Example: an OID of 42 is sent as (int?)42.
                                    GetChannel().SetStaticNozzleChanger((int)OID_Long, (int)ParentId_Long, (int)ServerObjectId, staticNozzleChangerOID == null ? (int?)null : (int)staticNozzleChangerOID);
                                    break;
                                }
                                catch (CommunicationException interactionEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, interactionEx, SessionInstance);
                                }
                                catch (SocketException socketEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketEx, SessionInstance);
                                }
                            }
                        }

                        // The transaction commits before
                        // OnSetStaticNozzleChangerBusinessRuleCheck, so the reload sees the
                        // committed change.
                        scope.Commit();
                    }

                    //RUN BUSINESS RULES
                    OnSetStaticNozzleChangerBusinessRuleCheck(staticNozzleChanger);

                    return;
                }
                catch (Exception ex)
                {
                    // Errors from the transaction, the call or the business rule reload all end up
                    // here and are rethrown after logging.
                    Logger.DoLog("NozzleChanger:SetStaticNozzleChanger(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                #region Exit Exception Logging
            }
            #endregion
        }

        #endregion

        #region De-serialization Callback

        /// <summary>
        /// Runs after the runtime deserializer has rebuilt the object graph, so the session and
        /// parent links, which are not carried over, are restored here.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            #region Setup proxy variables
            // Binds the deserialized object to the session that the deserialization process set as
            // initializing.
            SetSessionInstance(Architecture.Objects.Session.InitializingSessionForDeserialization);
            // Only resource objects with a session are added to the static non-server cache, so a
            // later lookup by OID finds this instance.
            if (_session != null && IsResourceObject) _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            #endregion

            #region Fix parent's that are passed by reference which does not serialize/deserialize correctly
            // Parent references are re-established last, after the session is known.
            SetParentsAfterDeserialization();
            #endregion
        }


        #endregion
        #endregion

        #region Constructors

        /// <summary>
        /// NozzleChanger object Constructor
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleChanger(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public NozzleChanger()
        {
            #region Entry Exception Logging

            // Unlike the constructors that take initial values, this one runs the create call
            // without a TransactionScope.
            using (new Log4NetRuntimeContextScope("NozzleChanger()")) {

                #endregion

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting NozzleChanger()");
                }

                // Same alive-check and retry pattern as the other constructors; Create takes no
                // arguments and the server supplies every initial value.
                int nRetryAttempts = 0;
                lock(LockObject)
                {
                    while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                continue;
                            }

                            // The server's reply is loaded immediately, so the new object has its
                            // OID and magazine list before the constructor returns.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException interactionEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, interactionEx, SessionInstance);
                        }
                        catch (SocketException socketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Non-communication errors stop construction and propagate to the
                            // caller after logging.
                            Logger.DoLog("NozzleChanger(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                #region Exit Exception Logging
            }
            #endregion
        }

        /// <summary>
        /// NozzleChanger object Constructor
        ///</summary>
        ///<param name="session">The SPI session this object will use.</param>
        public NozzleChanger(ProxyArch.Session session) : base(session)
        {
            #region Entry Exception Logging

            // Same as the parameterless constructor, but base(session) binds the object to the
            // given session instead of the default one.
            using (new Log4NetRuntimeContextScope("NozzleChanger(ProxyArch.Session session)"))
            {
                #endregion

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting NozzleChanger()");
                }

                // One retry budget per construction; alive checks and communication errors both
                // count against it.
                int nRetryAttempts = 0;
                lock (LockObject)
                {
                    while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                continue;
                            }

                            // Create and LoadData run under the lock, so the object is never
                            // visible with a server OID but no loaded data.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException interactionEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, interactionEx, SessionInstance);
                        }
                        catch (SocketException socketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other error aborts construction after logging.
                            Logger.DoLog("NozzleChanger(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                #region Exit Exception Logging
            }
            #endregion
        }

        /// <summary>
        /// NozzleChanger object Constructor
        /// </summary>
        /// <param name="data">subdata</param>
        /// <param name="parent">parent</param>
        /// <param name="session">The SPI session this object will use.</param>
        internal NozzleChanger(DataBus.NozzleChanger data, IObject parent, ProxyArch.Session session)
        : base(session)
        {
            // Builds a proxy from data already fetched, with no server call. The parent is
            // attached before LoadData, and the parent's sub-object cache is updated only after
            // LoadData has set the OID.
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// NozzleChanger object Constructor
        /// </summary>
        /// <param name="data">subdata</param>
        /// <param name="parent">parent</param>
        /// <param name="aid">The AssociationId of the parent to this object type.</param>
        /// <param name="session">The SPI session this object will use.</param>
        internal NozzleChanger(DataBus.NozzleChanger data, IObject parent, AssociationId aid, ProxyArch.Session session)
        : base(session)
        {
            // Variant for objects reached through an association; it attaches the parent with a
            // different first flag and records the association id afterwards.
            SetParent(parent, false, true);
            LoadData(data);
            // _aid is the value that OnUpdatedAssociation later sends to the server.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// NozzleChanger object Constructor
        /// </summary>
        /// <param name="parent">parent</param>
        /// <param name="notificationCreate">Notification Update data holding packet.</param>
        /// <param name="session">The SPI session this object will use.</param>
        internal NozzleChanger(IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Session session)
            : base(session, notificationCreate)
        {
            // Builds the object from a create notification. Any embedded update packets are
            // applied to the bool fields before the magazine list exists.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.NozzleChanger);
            // A notification without an update part leaves both bool fields at their defaults.
            if (notificationCreate.NotificationUpdate != null)
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            // The magazine list starts empty with all five change handlers wired, so later edits
            // by the caller are forwarded to the server.
            _fieldAdjustableNozzleMagazines = new ListProxy<AdjustableNozzleMagazine>(SessionInstance, this, AssociationId.NozzleChanger_m_spAdjustableNozzleMagazines, false, false);
            _fieldAdjustableNozzleMagazines.ListAdding += OnAdjustableNozzleMagazinesAdding;
            _fieldAdjustableNozzleMagazines.ListRemoving += OnAdjustableNozzleMagazinesRemoving;
            _fieldAdjustableNozzleMagazines.ListClearing += OnAdjustableNozzleMagazinesClearing;
            _fieldAdjustableNozzleMagazines.ListSwapping += OnAdjustableNozzleMagazinesSwapping;
            _fieldAdjustableNozzleMagazines.ListMoving += OnAdjustableNozzleMagazinesMoving;
            // IsLoaded is set without calling LoadData, so the OID and contents come only from the
            // notification passed to the base.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// NozzleChanger object Constructor
        /// </summary>
        /// <param name="parent">parent</param>
        /// <param name="aid">The AssociationId of the parent to this object type.</param>
        /// <param name="session">The SPI session this object will use.</param>
        internal NozzleChanger(IObject parent, AssociationId aid, ProxyArch.Session session) : base(session)
        {
            // Builds an empty, unloaded-by-data object under an association: the same list setup
            // as the notification constructor, with no server call and no update packets.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.NozzleChanger);
            _fieldAdjustableNozzleMagazines = new ListProxy<AdjustableNozzleMagazine>(SessionInstance, this, AssociationId.NozzleChanger_m_spAdjustableNozzleMagazines, false, false);
            _fieldAdjustableNozzleMagazines.ListAdding += OnAdjustableNozzleMagazinesAdding;
            _fieldAdjustableNozzleMagazines.ListRemoving += OnAdjustableNozzleMagazinesRemoving;
            _fieldAdjustableNozzleMagazines.ListClearing += OnAdjustableNozzleMagazinesClearing;
            _fieldAdjustableNozzleMagazines.ListSwapping += OnAdjustableNozzleMagazinesSwapping;
            _fieldAdjustableNozzleMagazines.ListMoving += OnAdjustableNozzleMagazinesMoving;
            // The association id is stored before IsLoaded is set and before the parent's cache is
            // updated.
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion

        #region Proxy Subroutines
        #region LoadData

        /// <summary>
        /// Accepts generic ObjectBase data; anything that is not a nozzle changer is ignored
        /// silently rather than throwing.
        /// </summary>
        internal override void LoadDataFromBase(ObjectBase data)
        {
            DataBus.NozzleChanger subdata = data as DataBus.NozzleChanger;
            if (subdata != null) LoadData(subdata);
        }

        /// <summary>
        /// Copies a server data object into this proxy: OID mapping, base fields, bool fields,
        /// magazine list sync, then cache registration. It holds LockObject throughout.
        /// </summary>
        internal void LoadData(DataBus.NozzleChanger data)
        {
            lock(LockObject)
            {
                //PROTECT FROM MULTIPLE LOADS
                if(IsLoaded && IsResourceObject)
                    return;

                Logger.DoLog("Loading NozzleChanger with OID: {0}", data.OID_Long);

                // IsLoaded is false for the duration of the load and becomes true only at the end,
                // after OnLoadDataComplete.
                IsLoaded = false;

                #region Map Temp Oids

                // Negative OIDs are temporary ones; if the session has mapped one to a server OID,
                // the data itself is rewritten. Example: -5 mapped to 1234 makes both
                // data.OID_Long and this object's OID 1234. An unmapped negative OID is kept as
                // is.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                SetOid(data.OID_Long);
                #endregion

                // The base load runs after the OID is final, so the base fields and the cache
                // entry below use the mapped value.
                base.LoadData(data);
                // Registered as newly created under the final OID on every load.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                // The bool fields are overwritten from the data unconditionally, replacing any
                // local value.
                _fieldNozzlePerReceptacle = data.NozzlePerReceptacle;
                _fieldFrozen = data.Frozen;

                    #region List Loader/Sync

                // First load: the list is created here. A resource object gets a list without the
                // association id and with no change handlers, so its edits are not forwarded by
                // this class.
                if (_fieldAdjustableNozzleMagazines == null)
                {
                    if (IsResourceObject)
                        _fieldAdjustableNozzleMagazines = new ListProxy<AdjustableNozzleMagazine>(SessionInstance, this, false, false);
                    else
                    {
                        // Non-resource objects get the associated list with all five handlers, the
                        // same wiring as the internal constructors.
                        _fieldAdjustableNozzleMagazines = new ListProxy<AdjustableNozzleMagazine>(SessionInstance, this, AssociationId.NozzleChanger_m_spAdjustableNozzleMagazines, false, false);
                        _fieldAdjustableNozzleMagazines.ListAdding += OnAdjustableNozzleMagazinesAdding;
                        _fieldAdjustableNozzleMagazines.ListRemoving += OnAdjustableNozzleMagazinesRemoving;
                        _fieldAdjustableNozzleMagazines.ListClearing += OnAdjustableNozzleMagazinesClearing;
                        _fieldAdjustableNozzleMagazines.ListSwapping += OnAdjustableNozzleMagazinesSwapping;
                        _fieldAdjustableNozzleMagazines.ListMoving += OnAdjustableNozzleMagazinesMoving;
                    }

                    // A null collection in the data leaves the new list empty.
                    if (data.AdjustableNozzleMagazines != null)
                    {
                        foreach(var subdata in data.AdjustableNozzleMagazines)
                        {
                            // Each incoming item is turned into a proxy bound to this list and
                            // association, then appended in data order.
                            AdjustableNozzleMagazine subobject =
                                ObjectInstanceHelper.GetOrCreateNonserver
                                    <DataBus.AdjustableNozzleMagazine, AdjustableNozzleMagazine>
                                    (SessionInstance, subdata, _fieldAdjustableNozzleMagazines,
                                    AssociationId.NozzleChanger_m_spAdjustableNozzleMagazines, false);
                            // Items are appended with AddInternal and -1L rather than through the
                            // public list API.
                            _fieldAdjustableNozzleMagazines.AddInternal(subobject, -1L);
                        }
                    }

                }
                else if (data.AdjustableNozzleMagazines != null)
                {
                    // On a reload, the helper returns a map from position in the incoming data to
                    // an existing proxy for that item; those are reused and refreshed instead of
                    // being rebuilt.
                    var newObjects = CollectionHelper.GetNewIndexesAndObjects<DataBus.AdjustableNozzleMagazine, AdjustableNozzleMagazine> (_fieldAdjustableNozzleMagazines, data.AdjustableNozzleMagazines);

                    // Collects the resulting proxies in incoming order, with capacity preset to
                    // the incoming count.
                    List<AdjustableNozzleMagazine> newSubObjects = new List<AdjustableNozzleMagazine>(data.AdjustableNozzleMagazines.Count);
                    int index = 0;
                    foreach (var subData in data.AdjustableNozzleMagazines)
                    {
                        AdjustableNozzleMagazine subObject = null;

                        //SEE IF WEE NEW/EXISTING AND GET PROPER OBJECT
                        if (newObjects.ContainsKey(index))
                        {
                            subObject = newObjects[index];
                            // A reused proxy receives the new data, so its own fields and lists
                            // are refreshed as well.
                            subObject.LoadData(subData);
                        }
                        else
                        {
                            subObject = ObjectInstanceHelper.GetOrCreateNonserver<DataBus.AdjustableNozzleMagazine, AdjustableNozzleMagazine>(SessionInstance, subData, _fieldAdjustableNozzleMagazines, AssociationId.NozzleChanger_m_spAdjustableNozzleMagazines, false);
                        }
                        newSubObjects.Add(subObject);

                        index++;
                    }

                    // SyncInternal receives the full ordered list and brings the ListProxy into
                    // line with it in a single step.
                    _fieldAdjustableNozzleMagazines.SyncInternal(newSubObjects);
                }
                else
                {
                    // A null collection on a reload clears the existing list.
                    _fieldAdjustableNozzleMagazines.ClearInternal();
                }

                #endregion

                // Resource objects are also placed in the static non-server cache, which is the
                // entry OnDeserialization restores.
                if (IsResourceObject) SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);

                UpdateObjectType(ObjectType.NozzleChanger);
                // OnLoadDataComplete receives the data before IsLoaded turns true, so the hook
                // still sees a loading object.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        #endregion

        #region Reload

        /// <summary>
        /// Fetches the current state by OID and reloads it. Because of the guard in LoadData, a
        /// resource object that is already loaded stays unchanged.
        /// </summary>
        public override void Reload()
        {
            #region Entry Exception Logging
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                #endregion

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting NozzleChanger.Reload()");
                }

                // Same alive-check and retry loop as the constructors; each pass refetches the
                // whole object.
                int nRetryAttempts = 0;
                lock(LockObject)
                {
                    while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                continue;
                            }

                            // The server lookup uses OID, parent id and server object id together,
                            // so all three must already be set.
                            DataBus.NozzleChanger data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException interactionEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, interactionEx, SessionInstance);
                        }
                        catch (SocketException socketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Errors that are not communication failures abort the reload, with
                            // the local state left as it was before the fetch.
                            Logger.DoLog("NozzleChanger.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                #region Exit Exception Logging
            }
            #endregion
        }

        #endregion


        #region Notifiers
        #region AdjustableNozzleMagazines

        /// <summary>
        /// ListProxy add handler: validates the item's session and tells the server to append it by
        /// OID. There is no retry loop, so a communication error propagates to the list operation.
        /// </summary>
        private long OnAdjustableNozzleMagazinesAdding(object sender, ListChangeArgs args)
        {
            #region Entry Exception Logging
            using (new Log4NetRuntimeContextScope("OnAdjustableNozzleMagazinesAdding"))
            {
                #endregion

                // The handler's long result is fixed at -1; nothing in this method changes it.
                long lResult = -1;
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    // Validation runs inside the transaction but before the lock and server call;
                    // a foreign-session item is rejected before the server sees it.
                    ValidateObjectSessionInstances(args.Item);
                    lock(LockObject)
                    {
                        // The cast assumes every added item is an AdjustableNozzleMagazine.
                        GetChannel().AdjustableNozzleMagazinesAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((AdjustableNozzleMagazine)args.Item).OID_Long);
                    }
                    scope.Commit();
                }
                return lResult;
                #region Exit Exception Logging
            }
            #endregion
        }

        /// <summary>
        /// ListProxy remove handler: the server removes by position, not by OID.
        /// </summary>
        private long OnAdjustableNozzleMagazinesRemoving(object sender, ListChangeArgs args)
        {
            #region Entry Exception Logging
            using (new Log4NetRuntimeContextScope("OnAdjustableNozzleMagazinesRemoving"))
            {
                #endregion

                long lResult = -1;
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    lock(LockObject)
                    {
                        // The position comes from AdjustableNozzleMagazines.IndexOf at the time
                        // the event is raised, so it relies on the list still holding the item at
                        // that moment.
                        GetChannel().AdjustableNozzleMagazinesRemove_Long(OID_Long, ParentId_Long, ServerObjectId, AdjustableNozzleMagazines.IndexOf((AdjustableNozzleMagazine)args.Item));
                    }
                    scope.Commit();
                }
                return lResult;
                #region Exit Exception Logging
            }
            #endregion
        }

        /// <summary>
        /// ListProxy clear handler: one server call empties the collection on the server.
        /// </summary>
        private long OnAdjustableNozzleMagazinesClearing(object sender, ListChangeArgs args)
        {
            #region Entry Exception Logging
            using (new Log4NetRuntimeContextScope("OnAdjustableNozzleMagazinesClearing"))
            {
                #endregion

                long lResult = -1;
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    lock(LockObject)
                    {
                        GetChannel().AdjustableNozzleMagazinesClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                    }
                    scope.Commit();
                }
                return lResult;
                #region Exit Exception Logging
            }
            #endregion
        }

        /// <summary>
        /// ListProxy swap handler: Value1 and Value2 in the event args are passed straight through
        /// as the two positions to swap.
        /// </summary>
        private long OnAdjustableNozzleMagazinesSwapping(object sender, ListChangeArgs args)
        {
            #region Entry Exception Logging
            using (new Log4NetRuntimeContextScope("OnAdjustableNozzleMagazinesSwapping"))
            {
                #endregion

                long lResult = -1;
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    lock(LockObject)
                    {
                        // The swap positions are sent unchecked; any range check happens in
                        // ListProxy or on the server.
                        GetChannel().AdjustableNozzleMagazinesSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }
                    scope.Commit();
                }
                return lResult;
                #region Exit Exception Logging
            }
            #endregion
        }

        /// <summary>
        /// ListProxy move handler: Value1 and Value2 are forwarded as the move's source and target
        /// values.
        /// </summary>
        private long OnAdjustableNozzleMagazinesMoving(object sender, ListChangeArgs args)
        {
            #region Entry Exception Logging
            using (new Log4NetRuntimeContextScope("OnAdjustableNozzleMagazinesMoving"))
            {
                #endregion

                long lResult = -1;
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    lock(LockObject)
                    {
                        // Like the other handlers, the call runs under the lock and inside a
                        // committed transaction, but without retries.
                        GetChannel().AdjustableNozzleMagazinesMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }
                    scope.Commit();
                }
                return lResult;
                #region Exit Exception Logging
            }
            #endregion
        }
        #endregion
        #endregion
        #endregion

        #region Properties

        /// <summary>
        /// Nozzle Changer Magazines
        /// </summary>
        /// <remarks>List of existing magazines in a nozzle changer that can be configured.</remarks>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Documentation("List of existing magazines in a nozzle changer that can be configured.")]
        [Model(true)]
        [CollectionType("AdjustableNozzleMagazine", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.AdjustableNozzleMagazineCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<AdjustableNozzleMagazine> AdjustableNozzleMagazines
        {
            // Returns the list directly; it is null until LoadData or one of the internal no-data
            // constructors has created it.
            get
            {
                return _fieldAdjustableNozzleMagazines;
            }
        }

        /// <summary>
        /// Nozzle Changer Nozzle Per Receptacle
        /// </summary>
        /// <exception cref="ProxyArch.Types.ValidationFailedException">The value specified for a model instance is invalid.</exception>
        /// <remarks>Certain stations, such as the S23, allow you to configure different nozzle types per nozzle magazine receptacle while others, such as the F4, allow only one.  A return value of &apos;True&apos; indicates you may configure different nozzle types per nozzle magazine receptacle while a return value of &apos;False&apos; indicates you may configure only one.</remarks>
        [DefaultValue(false)]
        [Documentation("Certain stations, such as the S23, allow you to configure different nozzle types per nozzle magazine receptacle while others, such as the F4, allow only one.  A return value of \'True\' indicates you may configure different nozzle types per nozzle magazine receptacle while a return value of \'False\' indicates you may configure only one.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool NozzlePerReceptacle
        {
            // Returns the local copy without a server call; it reflects the last load, set, update
            // notification or undo.
            get
            {
                return _fieldNozzlePerReceptacle;
            }
            // Sends the value to the server, records the old value for rollback, and then updates
            // the field. Example: old false, set true gives a server call with true, a rollback
            // entry of false and a field of true.
            set
            {
                #region Entry Exception Logging
                using (new Log4NetRuntimeContextScope("set_bool NozzlePerReceptacle"))
                {
                    #endregion
                    // Setting the current value returns early with no transaction and no server
                    // call.
                    if (_fieldNozzlePerReceptacle.Equals(value)) return;
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int nRetryAttempts = 0;
                        lock(LockObject)
                        {
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // An unknown service state is probed first, and the probe
                                    // counts against the retry budget.
                                    if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }

                                    GetChannel().set_NozzlePerReceptacle_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    // RollbackManager gets the value from before the assignment,
                                    // so undoing restores the previous state; the entry is
                                    // recorded only after the server call succeeded.
                                    RollbackManager.Set(_fieldNozzlePerReceptacle, PropertyId.NozzleChanger_NozzlePerReceptacle, this);

                                    //UPDATE LOCAL VARIABLE
                                    _fieldNozzlePerReceptacle = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException interactionEx)
                                {
                                    // A communication failure leaves both the field and the
                                    // rollback log untouched for this pass.
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, interactionEx, SessionInstance);
                                }
                                catch (SocketException socketEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketEx, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("NozzleChanger:bool NozzlePerReceptacle: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // Commit runs after the field is updated and the lock released.
                        scope.Commit();
                    }
                    #region Entry Exception Logging
                }
                #endregion
            }
        }

        /// <summary>
        /// Nozzle Changer Frozen
        /// </summary>
        /// <exception cref="ProxyArch.Types.ValidationFailedException">The value specified for a model instance is invalid.</exception>
        /// <remarks>Determines if a nozzle setup can be changed by the optimizer.</remarks>
        [DefaultValue(false)]
        [Documentation("Determines if a nozzle setup can be changed by the optimizer.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool Frozen
        {
            // Returns the local copy with no server round trip.
            get
            {
                return _fieldFrozen;
            }
            // Same sequence as NozzlePerReceptacle: the server call, then the rollback entry with
            // the old value, then the local field. Example: old true, set false records true for
            // undo.
            set
            {
                #region Entry Exception Logging
                using (new Log4NetRuntimeContextScope("set_bool Frozen"))
                {
                    #endregion
                    // No-op for an unchanged value, so no rollback entry is created.
                    if (_fieldFrozen.Equals(value)) return;
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int nRetryAttempts = 0;
                        lock(LockObject)
                        {
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }

                                    GetChannel().set_Frozen_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    // Recording after the server call means a failed call never
                                    // leaves a rollback entry for a value that was not applied.
                                    RollbackManager.Set(_fieldFrozen, PropertyId.NozzleChanger_Frozen, this);

                                    //UPDATE LOCAL VARIABLE
                                    _fieldFrozen = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException interactionEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, interactionEx, SessionInstance);
                                }
                                catch (SocketException socketEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketEx, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("NozzleChanger:bool Frozen: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // The transaction covers the server call and the rollback entry together.
                        scope.Commit();
                    }
                    #region Entry Exception Logging
                }
                #endregion
            }
        }

        /// <summary>
        /// Get Angle

        /// </summary>
        /// <remarks>This property was implemented this way because it is a wrapper around another property that may have to handle getting it remotely.</remarks>
        [Model(false)]
        public double Angle
        {
            // Not cached: every read calls the server. The result is 0 when there is no session,
            // or when the retries run out without a successful call.
            get
            {
                #region Entry/Exit Exception Logging
                using (new Log4NetRuntimeContextScope("get_double Angle"))
                {
                    #endregion
                    double dValue = 0;
                    int nRetryAttempts = 0;
                    // With no session, the method returns 0 at once and does not touch the lock or
                    // the channel.
                    if(SessionInstance != null)
                    {
                        lock(LockObject)
                        {
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }

                                    // The server value is kept only when the call succeeds; a
                                    // failed pass leaves dValue at its last value.
                                    dValue = GetChannel().get_Angle_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException interactionEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, interactionEx, SessionInstance);
                                }
                                catch (SocketException socketEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketEx, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("NozzleChanger:double Angle: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }

                    // Returned after the lock is released.
                    return dValue;
                }
            }
        }
        #endregion

        #region Operations

        /// <summary>
        /// This method gets the offset.
        /// </summary>
        public void GetOffset(out double pdX, out double pdY)
        {
            #region Entry Exception Logging
            // Reads both offsets from the server; the out values are set to 0 first so they have a
            // defined value on every exit path.
            using (new Log4NetRuntimeContextScope("GetOffset_Long"))
            {
                #endregion
                try
                {
                    // The locals receive the server values and are copied to the out parameters
                    // only after the loop, so a failed pass cannot leave half-set output.
                    double dOffsetX = 0;
                    double dOffsetY = 0;
                    pdX = 0;
                    pdY = 0;
                    int nRetryAttempts = 0;
                    lock(LockObject)
                    {
                        // The inner try covers only communication and socket errors; anything else
                        // reaches the outer catch and is logged and rethrown.
                        while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                    continue;
                                }

                                // If the retries run out without success, both offsets come back
                                // as 0, 0.
                                GetChannel().GetOffset_Long(OID_Long, ParentId_Long, ServerObjectId, out dOffsetX, out dOffsetY);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException interactionEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, interactionEx, SessionInstance);
                            }
                            catch (SocketException socketEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketEx, SessionInstance);
                            }
                        }
                    }

                    // The out parameters are set after the lock is released.
                    pdX = dOffsetX;
                    pdY = dOffsetY;

                    return;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("NozzleChanger.GetOffset(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                #region Exit Exception Logging
            }
            #endregion
        }
        #endregion

        #region OIB

        /// <summary>
        /// Reports this object's stored association id (_aid) to the server, using the same alive
        /// check and retry loop as the other calls.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            #region Entry Exception Logging
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                #endregion

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting NozzleChanger.OnUpdatedAssociation()");
                }

                int nRetryAttempts = 0;
                lock(LockObject)
                {
                    while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                continue;
                            }

                            // The call passes ServerObjectId as its first argument and the
                            // association id as an int.
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException interactionEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, interactionEx, SessionInstance);
                        }
                        catch (SocketException socketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Errors that are not communication failures are logged and rethrown
                            // here.
                            Logger.DoLog("NozzleChanger.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                #region Exit Exception Logging
            }
            #endregion
        }

        #endregion
        #region CallList

        /// <summary>
        /// Looks up the service channel by contract name for this object's session on every call;
        /// this class keeps no cached channel.
        /// </summary>
        private Service.INozzleChanger GetChannel()
        {
            return SessionManager.GetChannel<Service.INozzleChanger>("INozzleChanger", SessionInstance);
        }
        #endregion
        #region IProxy Members

        object IProxy.GetProxy()
        {
            // Exposes the same channel that every server call in this class uses.
            return GetChannel();
        }
        #endregion

        #region Notifications

        #region ProcessCreateNotification

        /// <summary>
        /// Routes a create notification by association id: magazine entries go to the list proxy,
        /// and everything else goes to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            #region subobject
            // Depends on the magazine list already existing; a notification arriving before the
            // list is created would dereference null.
            if (notificationCreate.AID_Int == (int)AssociationId.NozzleChanger_m_spAdjustableNozzleMagazines)
            {
                _fieldAdjustableNozzleMagazines.ProcessCreateNotification(notificationCreate);
                return;
            }
            #endregion

            OnCustomProcessCreateNotification(notificationCreate);
        }
        #endregion

        #region ProcessDeleteSubObjectNotification

        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // The magazine list gets the first chance to handle a delete; the custom hook is asked
            // only when the list reports that it did not.
            if (_fieldAdjustableNozzleMagazines.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;

            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        #endregion

        #region ProcessUpdateNotification

        /// <summary>
        /// Applies server-side property changes to the local fields without a server call or a
        /// rollback entry. Each packet is handled on its own, in order.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                var version = packet.Version;
                // Each packet's property id selects the field to update; ids not listed here go to
                // OnCustomProcessUpdateNotification.
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.NozzleChanger_NozzlePerReceptacle:
                        // SetVersionAndUpdate gets the packet version along with a ref to the
                        // field; NewValue must be a boxed bool or the cast throws.
                        SetVersionAndUpdate<bool>(PropertyId.NozzleChanger_NozzlePerReceptacle, version, ref _fieldNozzlePerReceptacle, (bool)packet.NewValue);
                        break;
                    case PropertyId.NozzleChanger_Frozen:
                        SetVersionAndUpdate<bool>(PropertyId.NozzleChanger_Frozen, version, ref _fieldFrozen, (bool)packet.NewValue);
                        break;
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        #endregion

        #endregion

        #region ObjectFinder

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // Obsolete int overload; widening to long keeps every int value exactly.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Wraps InternalFindObject with logging; the result is null when neither this object, the
        /// list nor the hook matches.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            #region debug
            IObject childObject = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting NozzleChanger[{1}]:FindObject({0})", nOid, OID_Long);
            #endregion
            try
            {
                // The finally block logs the outcome even when an exception is rethrown, and in
                // that case it reports "did not find".
                childObject = InternalFindObject(nOid);

                return childObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleChanger.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            #region debug
            finally
            {
                if (childObject != null)
                    Logger.DoLog("NozzleChanger[{2}].FindObject({0}) found object type: {1}", nOid, childObject.GetType().Name, OID_Long);
                else
                    Logger.DoLog("NozzleChanger[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
            }
            #endregion
        }


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            // Int overload kept for compatibility; it forwards to the long version unchanged.
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Logging wrapper around InternalFindObjectDeep; both the start and the outcome are
        /// logged.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            #region Entry/Exit Exception Logging
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                #endregion
                #region debug
                IObject childObject = null;
                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting NozzleChanger[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                #endregion
                try
                {
                    // The returned object may be this object, the list itself, or something found
                    // inside the list.
                    childObject = InternalFindObjectDeep(nOid);

                    return childObject;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("NozzleChanger.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                #region debug
                finally
                {
                    if (childObject != null)
                        Logger.DoLog("NozzleChanger[{2}].FindObjectDeep({0}) found object type: {1}", nOid, childObject.GetType().Name, OID_Long);
                    else
                        Logger.DoLog("NozzleChanger[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
                #endregion
            }
        }


        /// <exception cref="ArgumentNullException"><para><paramref name="dictServerObjects"/> is <c>null</c>.</para></exception>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            #region Entry/Exit Exception Logging
            // Wrapper that adds logging around InternalGetChildServerObjects and rejects a null
            // dictionary.
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                #endregion
                // The null check comes before the try so that the finally block, which reads
                // dictServerObjects.Count, is never reached with null.
                if (dictServerObjects == null)
                    throw new ArgumentNullException("dictServerObjects");

                #region debug
                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting NozzleChanger[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                #endregion
                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    return;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("NozzleChanger.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                #region debug
                finally
                {
                    // The count logged here includes entries the caller had already put in the
                    // dictionary.
                    Logger.DoLog("NozzleChanger[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
                #endregion
            }
        }


        /// <exception cref="ArgumentNullException"><para><paramref name="childObjects"/> is <c>null</c>.</para></exception>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // A null list is rejected before InternalGetChildSubObjects could call Add on it.
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            {
                // Appends this object and then the contents of the magazine list to the caller's
                // list.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleChanger.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Int overload; forwards the id widened to long.
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Logging wrapper over InternalFindServerObject; null means nothing in the list or the
        /// hook matched.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            #region debug
            IObject serverObject = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting NozzleChanger[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            #endregion
            try
            {
                serverObject = InternalFindServerObject(nServerObjectId);

                return serverObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleChanger.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            #region debug
            finally
            {
                if (serverObject != null)
                    Logger.DoLog("NozzleChanger[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, serverObject.GetType().Name, OID_Long);
                else
                    Logger.DoLog("NozzleChanger[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
            }
            #endregion
        }


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Int overload kept for compatibility; it forwards to the long version.
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Logging wrapper around InternalIsReferencedInHierarchy; the result is false unless this
        /// object, the list or the hook matches.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            #region Entry/Exit Exception Logging
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                #endregion
                #region debug
                // Starts at false, so the finally log reports false when an exception is rethrown.
                bool bReferenced = false;
                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting NozzleChanger[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                #endregion
                try
                {
                    bReferenced = InternalIsReferencedInHierarchy(nOid);
                    return bReferenced;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("NozzleChanger.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                #region debug
                finally
                {
                    Logger.DoLog("NozzleChanger[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferenced, OID_Long);
                }
                #endregion
            }
        }
        #endregion


        #region IUndo Members

        /// <summary>
        /// Restores a property from a rollback entry by writing the field directly; the server is
        /// not called. Only the first property of the operation is applied.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty property = operation[0];
            PropertyId id = property.Id;
            object value = property.Value;
            switch (id)
            {
                // Example: field true with a recorded value of false sets the field to false.
                case PropertyId.NozzleChanger_NozzlePerReceptacle:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldNozzlePerReceptacle + "] Orig Value = [" + value + "].", "Undo");

                    object objValue = _fieldNozzlePerReceptacle;
                    // The cast assumes the rollback entry holds the bool that RollbackManager.Set
                    // stored for this property.
                    _fieldNozzlePerReceptacle = (bool)value;
                    value = objValue;
                    break;
                case PropertyId.NozzleChanger_Frozen:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldFrozen + "] Orig Value = [" + value + "].", "Undo");

                    object objValue1 = _fieldFrozen;
                    // Frozen is restored the same way from its recorded bool.
                    _fieldFrozen = (bool)value;
                    value = objValue1;
                    break;
                default:
                    // Ids other than the two bool properties, including the StaticNozzleChanger
                    // reference, go to OnCustomUndo.
                    value = OnCustomUndo(id, value);
                    break;
            }
        }

        #endregion


        #region InternalObjectFinder

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // Int overload; forwards the OID widened to long.
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Matches this object first, then the list by its own OID, then anything inside the list,
        /// and finally the custom hook; the first match wins.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // Matching this object's own OID short-circuits every other search.
                if (OID_Long == nOid) return this;

                IObject childObject = null;

                #region Collection(s)

                #region AdjustableNozzleMagazines
                if (_fieldAdjustableNozzleMagazines != null)
                {
                    // The list proxy has its own OID and can itself be the object that is found.
                    if (_fieldAdjustableNozzleMagazines.OID_Long == nOid) return _fieldAdjustableNozzleMagazines;
                    else
                    {
                        childObject = ((InternalIObject)_fieldAdjustableNozzleMagazines).InternalFindObject(nOid);
                        if (childObject != null) return childObject;
                    }
                }
                #endregion

                #endregion


                #region Forward declaration of routine called whenever InternalFindObject is called
                // The hook is reached only when nothing here matched, and its result, possibly
                // null, is returned as is.
                return OnInternalFindObject(nOid);
                #endregion
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleChanger.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            // Int overload; forwards the OID widened to long.
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same order as InternalFindObject, but the search inside the list uses its deep variant.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject childObject = null;
                if (OID_Long == nOid) return this;

                #region Collection(s)

                #region AdjustableNozzleMagazines
                if (_fieldAdjustableNozzleMagazines != null)
                {
                    if (_fieldAdjustableNozzleMagazines.OID_Long == nOid) return _fieldAdjustableNozzleMagazines;
                    else
                    {
                        // Only a non-null result from the list stops the search; otherwise the
                        // custom hook is consulted.
                        childObject = ((InternalIObject)_fieldAdjustableNozzleMagazines).InternalFindObjectDeep(nOid);
                        if (childObject != null) return childObject;
                    }
                }
                #endregion

                #endregion

                #region Forward declaration of routine called whenever InternalFindObjectDeep is called
                return OnInternalFindObjectDeep(nOid);
                #endregion
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleChanger.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            // Int overload; forwards the id widened to long.
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// There is no self check; only the magazine list and then the custom hook are searched for
        /// a server object.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject serverObject = null;

                #region Collection(s)

                #region AdjustableNozzleMagazines
                if (_fieldAdjustableNozzleMagazines != null)
                {
                    // The first non-null result from the list is returned, without consulting the
                    // hook.
                    serverObject = ((InternalIObject)_fieldAdjustableNozzleMagazines).InternalFindServerObject(nServerObjectId);
                    if (serverObject != null) return serverObject;
                }
                #endregion

                #endregion

                #region Forward declaration of routine called whenever InternalFindServerObject is called
                return OnInternalFindServerObject(nServerObjectId);
                #endregion
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleChanger.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// Collects server objects beneath this one, with each one recorded at a hierarchy depth.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised before descending, so items in the list are recorded one
                // level deeper. Example: a call with 2 passes 3 to the list and to the hook; the
                // caller's own value is unaffected because the parameter is a copy.
                nHierarchyLevel++;


                #region Collection(s)

                #region AdjustableNozzleMagazines
                // A list belonging to a resource object is skipped, so its contents are not
                // collected.
                if (_fieldAdjustableNozzleMagazines != null && !_fieldAdjustableNozzleMagazines.IsResourceObject)
                    ((InternalIObject)_fieldAdjustableNozzleMagazines).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                #endregion

                #endregion

                #region Forward declaration of routine called whenever InternalGetChildServerObjects is called
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                #endregion

            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleChanger.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before its children, so the caller's list is ordered parent
                // first.
                childObjects.Add(this);

                #region Collection(s)

                #region AdjustableNozzleMagazines
                // The list is descended only when it is neither a resource object nor a named
                // object.
                if (_fieldAdjustableNozzleMagazines != null && !_fieldAdjustableNozzleMagazines.IsResourceObject && !_fieldAdjustableNozzleMagazines.IsNamedObject)
                    ((InternalIObject)_fieldAdjustableNozzleMagazines).InternalGetChildSubObjects(childObjects);
                #endregion

                #endregion

                #region Forward declaration of routine called whenever InternalGetChildSubObjects is called
                // The hook runs last and can append further objects after the list contents.
                OnInternalGetChildSubObjects(childObjects);
                #endregion

            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleChanger.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Int overload; forwards the OID widened to long.
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// True when the OID is this object, the list proxy itself or anything inside the list;
        /// otherwise the custom hook decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid) return true;

                #region Collection(s)

                #region AdjustableNozzleMagazines
                // The list's own OID is tested first, then its contents, each guarded against a
                // list that was never created.
                if (_fieldAdjustableNozzleMagazines != null && _fieldAdjustableNozzleMagazines.OID_Long == nOid) return true;
                else if (_fieldAdjustableNozzleMagazines != null && ((InternalIObject)_fieldAdjustableNozzleMagazines).InternalIsReferencedInHierarchy(nOid)) return true;
                #endregion

                #endregion

                #region Forward declaration of routine called whenever InternalIsReferencedInHierarchy is called
                // Reached only when no local match was found; the hook's answer becomes the
                // result.
                return OnInternalIsReferencedInHierarchy(nOid);
                #endregion
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleChanger.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
    }
}
