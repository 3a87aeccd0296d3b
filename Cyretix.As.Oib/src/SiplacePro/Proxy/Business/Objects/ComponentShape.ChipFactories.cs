/*
 * Wraps remote service calls for a ComponentShape proxy object. Two instance queries read values
 * for the server object identified by OID_Long, and static factories ask the service to create a
 * new shape of a given kind and wrap the result as a proxy. Every call runs the same retry loop:
 * when the session reports the service as neither alive nor initializing it forces a liveness
 * check instead of calling, and communication or socket failures are passed to
 * ReliableChannelHelper with the retry counter by reference. Instance queries hold LockObject
 * around that loop, while factories run it inside a session TransactionScope, commit it, and then
 * pass the proxy through a per-kind business rule check. Chip, Melf, Tantal and ECS come as an
 * obsolete overload that reads Session.CurrentSession plus an overload taking an explicit session,
 * while CreateSO2 appears only in the obsolete form.
 */
using System;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using attr = System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming
// ReSharper disable CheckNamespace
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects 
// ReSharper restore CheckNamespace
{
    #region Class Definition

	public sealed partial class ComponentShape : ServerObjectBase, Business.Interfaces.IRestrictionObjectBase
    {
        #region Methods

        /// <summary>
        /// Asks the service for the body width of this shape and returns it as a double. If the
        /// retry loop ends without a successful call, the method returns the initial 0.0 rather
        /// than throwing, so callers cannot tell a real zero width from a run where every attempt
        /// failed.
        /// </summary>
        public double GetBodyWidth()
        {
            // The runtime context scope tags every log entry written inside this block with the
            // service operation name, and it is disposed on every exit path, including the rethrow
            // below.
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GetBodyWidth_Long"))
            {
                try
                {
                    // Default result. It is returned unchanged when the loop never reaches a
                    // successful call, for example when MaxNumberOfRetryAttempts is zero or less
                    // and the loop body never runs.
                    double returnValue = 0.0;
                    // The counter is passed by reference to the helper calls below. The loop has
                    // no increment of its own, so the helpers are the only code here that can move
                    // it toward MaxNumberOfRetryAttempts and end the loop on failure.
                    int retryAttempt = 0;
                    // Holding LockObject for the whole retry sequence means concurrent callers
                    // using this object's lock wait for one another, including while liveness
                    // checks and error handling are in progress.
                    lock (LockObject)
                    {
                        // Worked example: with MaxNumberOfRetryAttempts = 3, and if each failure
                        // handler raises the counter by one, the loop tries with the counter at 0,
                        // 1 and 2, then exits with returnValue still 0.0.
                        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // A call is attempted only when the session believes the service
                                // is alive, or while the session is still initializing. In that
                                // second case the call goes ahead even though IsServiceAlive is
                                // false.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // Instead of calling a service believed to be down, the method
                                    // lets the helper probe it and update the counter. The
                                    // continue then re-tests the loop condition and the alive
                                    // flag.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                    continue;
                                }
                                // The request carries only OID_Long, which identifies this object
                                // on the server. GetChannel() is fetched on each attempt instead
                                // of being cached before the loop.
                                returnValue = GetChannel().GetBodyWidth_Long(OID_Long);
                                // A successful round trip marks the session's service as alive
                                // again, so later calls on any object sharing this session skip
                                // the forced liveness check.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                // WCF communication failures (CommunicationException, from
                                // System.ServiceModel) are handed to the helper together with the
                                // session. The next pass through the loop retries the call or
                                // stops once the counter reaches the limit.
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                                continue;
                            }
                            catch (SocketException se)
                            {
                                // Raw socket failures get the same handling as WCF communication
                                // errors. Any other exception type is not caught here and leaves
                                // the loop straight away for the outer handler.
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                                continue;
                            }
                        }
                    }
                    // This is reached either after a successful break or after the retries are
                    // used up. Both paths look the same to the caller.
                    return returnValue;
                }
                catch (Exception _e )
                {
                    // Exceptions other than the two communication types, and any exception raised
                    // by the helpers themselves, are logged at error level. The bare throw
                    // rethrows them with their original stack trace.
                    Logger.DoLog( "ComponentShape.GetBodyWidth(): Got exception!", Logger.LogLevel.Error, _e );
                    throw;
                }
            }
        }
		/// <summary>
		/// Asks the service whether this shape has the given handling info set. It uses the same
		/// locked retry loop as GetBodyWidth and returns false if no attempt succeeds.
		/// </summary>
		public bool GetIfHandlingInfo(Business.Types.HandlingInfo nHandlingInfo)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GetIfHandlingInfo_Int_Long"))
            {
                try
                {
                    // The enum is sent to the service as its underlying int value, which is why
                    // the service operation is named with an _Int suffix.
                    int nHandlingInfoConverted = (int)nHandlingInfo;
                    // False is both the default and the result when every attempt fails, so a
                    // false return cannot be told apart from the flag simply being absent.
                    bool returnValue = false;
                    int retryAttempt = 0;
                    lock (LockObject)
                    {
                        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                    continue;
                                }
                                // The call passes the object id and the converted flag. A
                                // successful call leaves the loop with the service's answer.
                                returnValue = GetChannel().GetIfHandlingInfo_Int_Long(OID_Long, nHandlingInfoConverted);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                                continue;
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                                continue;
                            }
                        }
                    }
                    // Same exit as in GetBodyWidth: either the service result, or the default
                    // false after the attempts run out.
                    return returnValue;
                }
                catch (Exception _e )
                {
                    // Logs and rethrows any exception that escapes the retry loop. The scope
                    // opened above is still disposed as the exception propagates.
                    Logger.DoLog( "ComponentShape.GetIfHandlingInfo_Int(): Got exception!", Logger.LogLevel.Error, _e );
                    throw;
                }
            }
        }
        /// <summary>
        /// The Obsolete attribute makes callers get a compiler warning steering them to the
        /// overload that takes a session. This version takes no arguments and resolves the session
        /// from Session.CurrentSession before doing the same work.
        /// </summary>
        [Obsolete("This method only works when connecting to one SPI adapter. Please use 'public static ProxyBiz.ComponentShape CreateChip( Session session)' if you are connecting to more than one adapter.")]
        public static ComponentShape CreateChip()
        {
            // The ambient session is read once, outside the try block, so the whole creation uses
            // one session even if the current session changes meanwhile.
            Session session = Session.CurrentSession;
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope( "CreateChip" ))
            {
                try
                {
                    ComponentShape returnValue = null;
                    SiplacePro.Contracts.Data.Business.Objects.ComponentShape businessObject = null;
                    // The whole service call and proxy lookup run inside a TransactionScope tied
                    // to the session. If an exception escapes before Commit, the scope is disposed
                    // without Commit having been called.
                    using (TransactionScope transactionScope = new TransactionScope(session))
                    {
                        int retryAttempt = 0;
                        // Unlike the instance queries, the static factories take no lock, so the
                        // retry loop here is not serialised against other callers by this code.
                        while (retryAttempt < session.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!session.IsServiceAlive && !session.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(session, ref retryAttempt);
                                    continue;
                                }
                                // The channel is looked up by service name and session through
                                // SessionManager, because a static method has no instance channel.
                                // The service returns a data-contract ComponentShape, not a proxy.
                                businessObject = SessionManager.GetChannel<SiplacePro.Contracts.Service.Business.Objects.IComponentShape>("IComponentShape", session).CreateChip();
                                session.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, session);
                                continue;
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, session);
                                continue;
                            }
                        }
                        // If every attempt failed, businessObject is still null and no proxy is
                        // created, but the transaction is still committed and the null result
                        // continues on to the rule check.
                        if (businessObject != null)
                        {
                            SiplacePro.Contracts.Data.Business.Objects.ComponentShape _businessObject = businessObject;
                            // The helper turns the data-contract object returned by the service
                            // into the proxy-side ComponentShape for this session.
                            returnValue = ObjectInstanceHelper.GetOrCreateServer<SiplacePro.Contracts.Data.Business.Objects.ComponentShape, ComponentShape>(session, _businessObject);
                        }
                        // Commit comes after the proxy lookup and before the business rule check,
                        // so the rule check runs outside the transaction scope.
                        transactionScope.Commit();
                    }
                    // The per-kind hook receives the proxy, or null when creation failed, and its
                    // return value replaces the result. This means the hook can substitute or
                    // reject the created object.
                    returnValue = OnCreateChipBusinessRuleCheck(returnValue);
                    return returnValue;
                }
                catch (Exception _e )
                {
                    // Any exception from the transaction, the channel lookup, the proxy helper or
                    // the rule check is logged here and rethrown unchanged.
                    Logger.DoLog( "ComponentShape.CreateChip(): Got exception!", Logger.LogLevel.Error, _e );
                    throw;
                }
            }
        }
        /// <summary>
        /// Creates a chip-type shape on the service behind the given session. This is the form to
        /// use when more than one adapter session exists, because it never consults
        /// Session.CurrentSession.
        /// </summary>
        public static ComponentShape CreateChip(Session session)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope( "CreateChip" ))
            {
                try
                {
                    ComponentShape returnValue = null;
                    SiplacePro.Contracts.Data.Business.Objects.ComponentShape businessObject = null;
                    // The transaction is bound to the caller's session, so the service call, the
                    // proxy lookup and the commit all act on that session.
                    using (TransactionScope transactionScope = new TransactionScope(session))
                    {
                        int retryAttempt = 0;
                        while (retryAttempt < session.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!session.IsServiceAlive && !session.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(session, ref retryAttempt);
                                    continue;
                                }
                                // Requests a new chip shape through the named IComponentShape
                                // channel for this session. A success marks the session alive and
                                // ends the loop.
                                businessObject = SessionManager.GetChannel<SiplacePro.Contracts.Service.Business.Objects.IComponentShape>("IComponentShape", session).CreateChip();
                                session.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, session);
                                continue;
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, session);
                                continue;
                            }
                        }
                        // A null here means the retries ran out. The method then commits and
                        // passes null on to the rule check instead of throwing.
                        if (businessObject != null)
                        {
                            SiplacePro.Contracts.Data.Business.Objects.ComponentShape _businessObject = businessObject;
                            returnValue = ObjectInstanceHelper.GetOrCreateServer<SiplacePro.Contracts.Data.Business.Objects.ComponentShape, ComponentShape>(session, _businessObject);
                        }
                        // Commit is reached on both the success and the exhausted-retry paths, but
                        // only if nothing threw inside the scope.
                        transactionScope.Commit();
                    }
                    // Applies the chip-specific business rule hook after the transaction has been
                    // committed and disposed.
                    returnValue = OnCreateChipBusinessRuleCheck(returnValue);
                    return returnValue;
                }
                catch (Exception _e )
                {
                    Logger.DoLog( "ComponentShape.CreateChip(): Got exception!", Logger.LogLevel.Error, _e );
                    throw;
                }
            }
        }
        /// <summary>
        /// Obsolete Melf factory that reads Session.CurrentSession. Apart from calling CreateMelf
        /// on the service and using the Melf rule hook, it follows the same steps as the chip
        /// factory.
        /// </summary>
        [Obsolete("This method only works when connecting to one SPI adapter. Please use 'public static ProxyBiz.ComponentShape CreateMelf( Session session)' if you are connecting to more than one adapter.")]
        public static ComponentShape CreateMelf()
        {
            // Captures the ambient session once, and all later calls in this method use it.
            Session session = Session.CurrentSession;
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope( "CreateMelf" ))
            {
                try
                {
                    ComponentShape returnValue = null;
                    SiplacePro.Contracts.Data.Business.Objects.ComponentShape businessObject = null;
                    using (TransactionScope transactionScope = new TransactionScope(session))
                    {
                        int retryAttempt = 0;
                        while (retryAttempt < session.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!session.IsServiceAlive && !session.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(session, ref retryAttempt);
                                    continue;
                                }
                                // The only step that differs from the other factories is the
                                // service operation that is invoked, here CreateMelf.
                                businessObject = SessionManager.GetChannel<SiplacePro.Contracts.Service.Business.Objects.IComponentShape>("IComponentShape", session).CreateMelf();
                                session.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, session);
                                continue;
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, session);
                                continue;
                            }
                        }
                        if (businessObject != null)
                        {
                            SiplacePro.Contracts.Data.Business.Objects.ComponentShape _businessObject = businessObject;
                            returnValue = ObjectInstanceHelper.GetOrCreateServer<SiplacePro.Contracts.Data.Business.Objects.ComponentShape, ComponentShape>(session, _businessObject);
                        }
                        // The commit happens whether or not a proxy was obtained. The result,
                        // possibly null, is then handed to OnCreateMelfBusinessRuleCheck.
                        transactionScope.Commit();
                    }
                    returnValue = OnCreateMelfBusinessRuleCheck(returnValue);
                    return returnValue;
                }
                catch (Exception _e )
                {
                    Logger.DoLog( "ComponentShape.CreateMelf(): Got exception!", Logger.LogLevel.Error, _e );
                    throw;
                }
            }
        }
        /// <summary>
        /// Creates a Melf-type shape on the given session, retrying communication failures and
        /// wrapping the service's data object as a proxy for that session.
        /// </summary>
        public static ComponentShape CreateMelf(Session session)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope( "CreateMelf" ))
            {
                try
                {
                    ComponentShape returnValue = null;
                    SiplacePro.Contracts.Data.Business.Objects.ComponentShape businessObject = null;
                    using (TransactionScope transactionScope = new TransactionScope(session))
                    {
                        int retryAttempt = 0;
                        while (retryAttempt < session.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!session.IsServiceAlive && !session.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(session, ref retryAttempt);
                                    continue;
                                }
                                // Asks the service for a new Melf shape over the session's named
                                // channel.
                                businessObject = SessionManager.GetChannel<SiplacePro.Contracts.Service.Business.Objects.IComponentShape>("IComponentShape", session).CreateMelf();
                                session.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, session);
                                continue;
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, session);
                                continue;
                            }
                        }
                        if (businessObject != null)
                        {
                            SiplacePro.Contracts.Data.Business.Objects.ComponentShape _businessObject = businessObject;
                            returnValue = ObjectInstanceHelper.GetOrCreateServer<SiplacePro.Contracts.Data.Business.Objects.ComponentShape, ComponentShape>(session, _businessObject);
                        }
                        transactionScope.Commit();
                    }
                    // The Melf hook gets the last word on the returned object, including when
                    // creation produced null.
                    returnValue = OnCreateMelfBusinessRuleCheck(returnValue);
                    return returnValue;
                }
                catch (Exception _e )
                {
                    Logger.DoLog( "ComponentShape.CreateMelf(): Got exception!", Logger.LogLevel.Error, _e );
                    throw;
                }
            }
        }
        /// <summary>
        /// Obsolete Tantal factory bound to Session.CurrentSession. Callers with several adapter
        /// sessions get a compiler warning pointing them to the overload that takes a session.
        /// </summary>
        [Obsolete("This method only works when connecting to one SPI adapter. Please use 'public static ProxyBiz.ComponentShape CreateTantal( Session session)' if you are connecting to more than one adapter.")]
        public static ComponentShape CreateTantal()
        {
            // The session is resolved before the log scope and the try block, so reading
            // CurrentSession itself is not covered by the error logging below.
            Session session = Session.CurrentSession;
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope( "CreateTantal" ))
            {
                try
                {
                    ComponentShape returnValue = null;
                    SiplacePro.Contracts.Data.Business.Objects.ComponentShape businessObject = null;
                    using (TransactionScope transactionScope = new TransactionScope(session))
                    {
                        int retryAttempt = 0;
                        while (retryAttempt < session.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!session.IsServiceAlive && !session.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(session, ref retryAttempt);
                                    continue;
                                }
                                // Invokes CreateTantal on the service. Communication and socket
                                // failures fall to the handlers below and the call is retried
                                // while the counter allows.
                                businessObject = SessionManager.GetChannel<SiplacePro.Contracts.Service.Business.Objects.IComponentShape>("IComponentShape", session).CreateTantal();
                                session.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, session);
                                continue;
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, session);
                                continue;
                            }
                        }
                        if (businessObject != null)
                        {
                            SiplacePro.Contracts.Data.Business.Objects.ComponentShape _businessObject = businessObject;
                            returnValue = ObjectInstanceHelper.GetOrCreateServer<SiplacePro.Contracts.Data.Business.Objects.ComponentShape, ComponentShape>(session, _businessObject);
                        }
                        transactionScope.Commit();
                    }
                    // The Tantal-specific rule hook runs after the commit and can replace the
                    // returned proxy.
                    returnValue = OnCreateTantalBusinessRuleCheck(returnValue);
                    return returnValue;
                }
                catch (Exception _e )
                {
                    Logger.DoLog( "ComponentShape.CreateTantal(): Got exception!", Logger.LogLevel.Error, _e );
                    throw;
                }
            }
        }
        /// <summary>
        /// Creates a Tantal-type shape on the given session. The result is null when every attempt
        /// failed, unless the rule hook substitutes another value.
        /// </summary>
        public static ComponentShape CreateTantal(Session session)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope( "CreateTantal" ))
            {
                try
                {
                    ComponentShape returnValue = null;
                    SiplacePro.Contracts.Data.Business.Objects.ComponentShape businessObject = null;
                    using (TransactionScope transactionScope = new TransactionScope(session))
                    {
                        int retryAttempt = 0;
                        while (retryAttempt < session.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!session.IsServiceAlive && !session.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(session, ref retryAttempt);
                                    continue;
                                }
                                // Asks the service for a new Tantal shape over the named channel
                                // for the given session.
                                businessObject = SessionManager.GetChannel<SiplacePro.Contracts.Service.Business.Objects.IComponentShape>("IComponentShape", session).CreateTantal();
                                session.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, session);
                                continue;
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, session);
                                continue;
                            }
                        }
                        if (businessObject != null)
                        {
                            SiplacePro.Contracts.Data.Business.Objects.ComponentShape _businessObject = businessObject;
                            returnValue = ObjectInstanceHelper.GetOrCreateServer<SiplacePro.Contracts.Data.Business.Objects.ComponentShape, ComponentShape>(session, _businessObject);
                        }
                        // Commits the session transaction even when no proxy was produced, because
                        // the retry loop does not throw on exhaustion.
                        transactionScope.Commit();
                    }
                    returnValue = OnCreateTantalBusinessRuleCheck(returnValue);
                    return returnValue;
                }
                catch (Exception _e )
                {
                    Logger.DoLog( "ComponentShape.CreateTantal(): Got exception!", Logger.LogLevel.Error, _e );
                    throw;
                }
            }
        }
        /// <summary>
        /// Obsolete ECS factory using Session.CurrentSession. It behaves like the explicit-session
        /// ECS overload on whatever session is current at call time.
        /// </summary>
        [Obsolete("This method only works when connecting to one SPI adapter. Please use 'public static ProxyBiz.ComponentShape CreateECS( Session session)' if you are connecting to more than one adapter.")]
        public static ComponentShape CreateECS()
        {
            // Every step below uses this one captured session.
            Session session = Session.CurrentSession;
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope( "CreateECS" ))
            {
                try
                {
                    ComponentShape returnValue = null;
                    SiplacePro.Contracts.Data.Business.Objects.ComponentShape businessObject = null;
                    using (TransactionScope transactionScope = new TransactionScope(session))
                    {
                        int retryAttempt = 0;
                        while (retryAttempt < session.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!session.IsServiceAlive && !session.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(session, ref retryAttempt);
                                    continue;
                                }
                                // Requests a new ECS shape. A success marks the session alive and
                                // ends the loop.
                                businessObject = SessionManager.GetChannel<SiplacePro.Contracts.Service.Business.Objects.IComponentShape>("IComponentShape", session).CreateECS();
                                session.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, session);
                                continue;
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, session);
                                continue;
                            }
                        }
                        if (businessObject != null)
                        {
                            SiplacePro.Contracts.Data.Business.Objects.ComponentShape _businessObject = businessObject;
                            returnValue = ObjectInstanceHelper.GetOrCreateServer<SiplacePro.Contracts.Data.Business.Objects.ComponentShape, ComponentShape>(session, _businessObject);
                        }
                        transactionScope.Commit();
                    }
                    // The ECS-specific hook decides the final result after the transaction has
                    // been committed.
                    returnValue = OnCreateECSBusinessRuleCheck(returnValue);
                    return returnValue;
                }
                catch (Exception _e )
                {
                    Logger.DoLog( "ComponentShape.CreateECS(): Got exception!", Logger.LogLevel.Error, _e );
                    throw;
                }
            }
        }
        /// <summary>
        /// Creates an ECS-type shape on the given session, using the same retry, transaction,
        /// proxy-lookup and rule-check sequence as the other factories.
        /// </summary>
        public static ComponentShape CreateECS(Session session)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope( "CreateECS" ))
            {
                try
                {
                    ComponentShape returnValue = null;
                    SiplacePro.Contracts.Data.Business.Objects.ComponentShape businessObject = null;
                    using (TransactionScope transactionScope = new TransactionScope(session))
                    {
                        int retryAttempt = 0;
                        while (retryAttempt < session.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!session.IsServiceAlive && !session.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(session, ref retryAttempt);
                                    continue;
                                }
                                // Calls CreateECS through the named channel for the given session.
                                businessObject = SessionManager.GetChannel<SiplacePro.Contracts.Service.Business.Objects.IComponentShape>("IComponentShape", session).CreateECS();
                                session.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, session);
                                continue;
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, session);
                                continue;
                            }
                        }
                        if (businessObject != null)
                        {
                            SiplacePro.Contracts.Data.Business.Objects.ComponentShape _businessObject = businessObject;
                            returnValue = ObjectInstanceHelper.GetOrCreateServer<SiplacePro.Contracts.Data.Business.Objects.ComponentShape, ComponentShape>(session, _businessObject);
                        }
                        transactionScope.Commit();
                    }
                    // Passes the proxy, or null after failed retries, through the ECS rule hook
                    // and returns whatever it gives back.
                    returnValue = OnCreateECSBusinessRuleCheck(returnValue);
                    return returnValue;
                }
                catch (Exception _e )
                {
                    Logger.DoLog( "ComponentShape.CreateECS(): Got exception!", Logger.LogLevel.Error, _e );
                    throw;
                }
            }
        }
        /// <summary>
        /// Obsolete SO2 factory that uses Session.CurrentSession. It follows the same retry,
        /// transaction, proxy-lookup and rule-check sequence as the other creators.
        /// </summary>
        [Obsolete("This method only works when connecting to one SPI adapter. Please use 'public static ProxyBiz.ComponentShape CreateSO2( Session session)' if you are connecting to more than one adapter.")]
        public static ComponentShape CreateSO2()
        {
            // The session captured here drives the channel lookup, the transaction and the proxy
            // helper for the whole call.
            Session session = Session.CurrentSession;
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope( "CreateSO2" ))
            {
                try
                {
                    ComponentShape returnValue = null;
                    SiplacePro.Contracts.Data.Business.Objects.ComponentShape businessObject = null;
                    using (TransactionScope transactionScope = new TransactionScope(session))
                    {
                        int retryAttempt = 0;
                        while (retryAttempt < session.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!session.IsServiceAlive && !session.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(session, ref retryAttempt);
                                    continue;
                                }
                                // Requests a new SO2 shape from the service. Only this operation
                                // name and the rule hook below differ from the other factories.
                                businessObject = SessionManager.GetChannel<SiplacePro.Contracts.Service.Business.Objects.IComponentShape>("IComponentShape", session).CreateSO2();
                                session.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, session);
                                continue;
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, session);
                                continue;
                            }
                        }
                        if (businessObject != null)
                        {
                            SiplacePro.Contracts.Data.Business.Objects.ComponentShape _businessObject = businessObject;
                            returnValue = ObjectInstanceHelper.GetOrCreateServer<SiplacePro.Contracts.Data.Business.Objects.ComponentShape, ComponentShape>(session, _businessObject);
                        }
                        // As in the other factories, the commit is reached after success or after
                        // the retries run out. An exception thrown inside the scope skips it.
                        transactionScope.Commit();
                    }
                    // The SO2 hook receives the proxy, or null, after the commit, and its result
                    // is what the caller gets.
                    returnValue = OnCreateSO2BusinessRuleCheck(returnValue);
                    return returnValue;
                }
                catch (Exception _e )
                {
                    // Logs any exception that escapes SO2 creation, including one thrown by the
                    // rule hook, and rethrows it with its original stack trace.
                    Logger.DoLog( "ComponentShape.CreateSO2(): Got exception!", Logger.LogLevel.Error, _e );
                    throw;
                }
            }
        }

        #endregion
    }

    #endregion
}
