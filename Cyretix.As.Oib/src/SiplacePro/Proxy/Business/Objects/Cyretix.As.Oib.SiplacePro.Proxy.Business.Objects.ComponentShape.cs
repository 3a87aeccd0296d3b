/*
 * Creates ComponentShape proxy objects by asking a remote service to build each object on the
 * server side, then wrapping the contract object it returns. The service is reached through a
 * channel that SessionManager hands out for the "IComponentShape" key. Every factory opens a
 * TransactionScope on the session, calls the service in a loop until the call succeeds or the
 * session's retry limit is reached, maps the result to a proxy through ObjectInstanceHelper,
 * commits, and passes the proxy through a business-rule hook named after the factory. The loop
 * reads and sets the session's IsServiceAlive flag, so all calls on one session share that state.
 * Parameterless overloads use Session.CurrentSession, and any exception is logged and rethrown.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Net.Sockets;
	using System.ServiceModel;
	using System.Security.Permissions;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Data;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;


#region BO-Model: ComponentShape

		public sealed partial class ComponentShape : ServerObjectBase, IRestrictionObjectBase
	{
		/// <summary>
		/// Builds a ComponentShape through the service's CreateMelf call on the given session. The
		/// result is null when every attempt fails with a communication or socket error. It can
		/// also differ from what the service returned, because OnCreateMelfBusinessRuleCheck may
		/// replace it.
		/// </summary>
		public static ComponentShape CreateMelf(Session session)
		{
            try
            {
			    // Stays null unless a contract object comes back from the service; a null is still
			    // handed to the business-rule hook further down.
			    ComponentShape createdObject = null;

			    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape contractObject = null;
			    // The scope encloses the retry loop, the proxy mapping and the Commit. An
			    // exception other than the two caught below leaves the using block before Commit
			    // runs, and the scope is still disposed.
			    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(session))
			    {
				    // Counts attempts for this call only. It is passed by ref to the helper
				    // methods, so they, not this method, decide how far it advances.
				    int retryAttempts = 0;
				    // The limit is compared as a long after passing through ulong. When
				    // MaxNumberOfRetryAttempts is 0 the test reads 0 < 0, so the body never runs,
				    // contractObject stays null, and the method commits and returns whatever the
				    // hook makes of null.
				    while (retryAttempts < (long) (ulong)session.MaxNumberOfRetryAttempts)
				    {
					    try
					    {
						    // The service is called only when the session already counts it as
						    // alive or is still initializing. Otherwise the iteration is spent on
						    // an alive check, and the service call waits for a later pass.
						    if (!session.IsServiceAlive &&
							    !session.IsInitializing)
						    {
							    // Nothing in this branch exits the loop or changes the counter
							    // locally. Whether the loop ends while the service stays down
							    // therefore rests entirely on what ForceCheckAlive does with
							    // retryAttempts.
							    ReliableChannelHelper.ForceCheckAlive(session, ref retryAttempts);
						    }
						    else
						    {
							    // Fetches the channel for this session each time round, so a
							    // channel replaced after an error can be picked up on the next
							    // attempt.
							    contractObject = SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IComponentShape>("IComponentShape", session).CreateMelf();

							    // A successful call marks the service alive for the whole session,
							    // so later calls on the same session skip the alive check. The
							    // break ends retrying at once.
							    session.IsServiceAlive = true;
							    break;
						    }
					    }
					    catch (CommunicationException ce)
					    {
						    // Network failures are handed to the helper together with the counter
						    // and the session; the loop then continues and re-tests the limit.
						    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, session);
					    }
					    catch (SocketException se)
					    {
						    // Socket errors take the same path as communication errors; any other
						    // exception type is not caught here and leaves both the loop and the
						    // transaction scope.
						    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, se, session);
					    }
				    }

				    // Reached either after a successful call or after the limit ran out; only the
				    // first case has a contract object to map.
				    if (contractObject != null)
				    {
					    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape contractInstance = contractObject;
					    // The generic arguments pair the contract ComponentShape type with this
					    // proxy type. The session is passed along so the proxy is tied to the
					    // session the object came from.
					    createdObject = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape>(session, contractInstance);
				    }
				    // Commit runs whether or not an object was obtained, so a fully failed retry
				    // sequence still commits an empty transaction rather than throwing.
				    transactionScope.Commit();
			    }

			    // The hook's return value replaces the mapped proxy, so callers receive what the
			    // hook returns, which may be null.
			    createdObject = OnCreateMelfBusinessRuleCheck(createdObject);
			    return createdObject;
		    }
		    catch (Exception ex)
		    {
			    // Logs with Error level and the exception attached; the bare throw rethrows the
			    // same exception with its stack trace intact.
			    Logger.DoLog("ComponentShape.CreateMelf(): Got exception!", Logger.LogLevel.Error, ex); 
			    throw;
		    }
    	}


		/// <summary>
		///     Alternative constructors
		/// </summary>
		[Obsolete("This method only works when connecting to one SPI adapter. Please use 'public static ProxyBiz.ComponentShape CreateTantal( Session session)' if you are connecting to more than one adapter.")]
        public static ComponentShape CreateTantal()
		{
		    // Takes the ambient Session.CurrentSession instead of a caller-supplied one; every
		    // later step, including the transaction and retry limit, uses this session.
		    Session session = Session.CurrentSession;
            try
            {
			    ComponentShape createdObject = null;

			    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape contractObject = null;
			    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(session))
			    {
				    int retryAttempts = 0;
				    // Same bound as in CreateMelf(Session): with MaxNumberOfRetryAttempts 2,
				    // retryAttempts takes 0 and then whatever the helpers leave it at, and the
				    // loop stops once it reaches 2.
				    while (retryAttempts < (long) (ulong)session.MaxNumberOfRetryAttempts)
				    {
					    try
					    {
						    if (!session.IsServiceAlive &&
							    !session.IsInitializing)
						    {
							    ReliableChannelHelper.ForceCheckAlive(session, ref retryAttempts);
						    }
						    else
						    {
							    // Asks the service's CreateTantal operation for the new object;
							    // the remaining flow matches the CreateMelf(Session) factory step
							    // for step.
							    contractObject = SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IComponentShape>("IComponentShape", session).CreateTantal();

							    session.IsServiceAlive = true;
							    break;
						    }
					    }
					    catch (CommunicationException ce)
					    {
						    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, session);
					    }
					    catch (SocketException se)
					    {
						    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, se, session);
					    }
				    }

				    // A null here means the retry limit was exhausted without a successful call.
				    if (contractObject != null)
				    {
					    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape contractInstance = contractObject;
					    createdObject = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape>(session, contractInstance);
				    }
				    // Committed even when no object was created.
				    transactionScope.Commit();
			    }

			    // Shares OnCreateTantalBusinessRuleCheck with the overload that takes a session,
			    // so both overloads apply the same rule to their result.
			    createdObject = OnCreateTantalBusinessRuleCheck(createdObject);
			    return createdObject;
		    }
		    catch (Exception ex)
		    {
			    // The log text is the same for both CreateTantal overloads, so the log does not
			    // show which one failed.
			    Logger.DoLog("ComponentShape.CreateTantal(): Got exception!", Logger.LogLevel.Error, ex); 
			    throw;
		    }
    	}


		/// <summary>
		/// Builds a ComponentShape through the service's CreateTantal call on an explicit session.
		/// It runs the same retry loop, mapping, commit and hook as the parameterless overload, but
		/// does not depend on Session.CurrentSession.
		/// </summary>
		public static ComponentShape CreateTantal(Session session)
		{
            try
            {
			    ComponentShape createdObject = null;

			    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape contractObject = null;
			    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(session))
			    {
				    int retryAttempts = 0;
				    // The loop stops on success via break, or when the helpers have pushed
				    // retryAttempts up to the session's limit.
				    while (retryAttempts < (long) (ulong)session.MaxNumberOfRetryAttempts)
				    {
					    try
					    {
						    if (!session.IsServiceAlive &&
							    !session.IsInitializing)
						    {
							    ReliableChannelHelper.ForceCheckAlive(session, ref retryAttempts);
						    }
						    else
						    {
							    // A CommunicationException or SocketException from this call is
							    // caught below, and the loop tries again on its next pass.
							    contractObject = SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IComponentShape>("IComponentShape", session).CreateTantal();

							    session.IsServiceAlive = true;
							    break;
						    }
					    }
					    catch (CommunicationException ce)
					    {
						    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, session);
					    }
					    catch (SocketException se)
					    {
						    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, se, session);
					    }
				    }

				    if (contractObject != null)
				    {
					    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape contractInstance = contractObject;
					    createdObject = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape>(session, contractInstance);
				    }
				    transactionScope.Commit();
			    }

			    // Applies the CreateTantal business rule after the transaction has already been
			    // committed, so the rule sees the object as the service created it.
			    createdObject = OnCreateTantalBusinessRuleCheck(createdObject);
			    return createdObject;
		    }
		    catch (Exception ex)
		    {
			    Logger.DoLog("ComponentShape.CreateTantal(): Got exception!", Logger.LogLevel.Error, ex); 
			    throw;
		    }
    	}


		/// <summary>
		///     Alternative constructors
		/// </summary>
		[Obsolete("This method only works when connecting to one SPI adapter. Please use 'public static ProxyBiz.ComponentShape CreateECS( Session session)' if you are connecting to more than one adapter.")]
        public static ComponentShape CreateECS()
		{
		    // Uses the ambient session; for callers working with more than one session, the
		    // overload that takes a session keeps the session explicit.
		    Session session = Session.CurrentSession;
            try
            {
			    ComponentShape createdObject = null;

			    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape contractObject = null;
			    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(session))
			    {
				    int retryAttempts = 0;
				    while (retryAttempts < (long) (ulong)session.MaxNumberOfRetryAttempts)
				    {
					    try
					    {
						    if (!session.IsServiceAlive &&
							    !session.IsInitializing)
						    {
							    ReliableChannelHelper.ForceCheckAlive(session, ref retryAttempts);
						    }
						    else
						    {
							    // Requests the new object from the service's CreateECS operation;
							    // IsServiceAlive is only set once this returns without throwing.
							    contractObject = SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IComponentShape>("IComponentShape", session).CreateECS();

							    session.IsServiceAlive = true;
							    break;
						    }
					    }
					    catch (CommunicationException ce)
					    {
						    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, session);
					    }
					    catch (SocketException se)
					    {
						    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, se, session);
					    }
				    }

				    if (contractObject != null)
				    {
					    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape contractInstance = contractObject;
					    createdObject = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape>(session, contractInstance);
				    }
				    transactionScope.Commit();
			    }

			    // The ECS hook may swap or null the result after the commit.
			    createdObject = OnCreateECSBusinessRuleCheck(createdObject);
			    return createdObject;
		    }
		    catch (Exception ex)
		    {
			    // Error is logged and rethrown unchanged, including errors thrown by the hook
			    // itself.
			    Logger.DoLog("ComponentShape.CreateECS(): Got exception!", Logger.LogLevel.Error, ex); 
			    throw;
		    }
    	}


		/// <summary>
		/// Builds a ComponentShape through the service's CreateECS call on the given session. It
		/// returns null or the hook's replacement when the retries run out.
		/// </summary>
		public static ComponentShape CreateECS(Session session)
		{
            try
            {
			    ComponentShape createdObject = null;

			    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape contractObject = null;
			    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(session))
			    {
				    int retryAttempts = 0;
				    // The counter is checked before every pass, including passes spent only on an
				    // alive check.
				    while (retryAttempts < (long) (ulong)session.MaxNumberOfRetryAttempts)
				    {
					    try
					    {
						    if (!session.IsServiceAlive &&
							    !session.IsInitializing)
						    {
							    ReliableChannelHelper.ForceCheckAlive(session, ref retryAttempts);
						    }
						    else
						    {
							    // Each pass fetches a channel again for the "IComponentShape" key
							    // before calling CreateECS.
							    contractObject = SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IComponentShape>("IComponentShape", session).CreateECS();

							    session.IsServiceAlive = true;
							    break;
						    }
					    }
					    catch (CommunicationException ce)
					    {
						    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, session);
					    }
					    catch (SocketException se)
					    {
						    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, se, session);
					    }
				    }

				    if (contractObject != null)
				    {
					    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape contractInstance = contractObject;
					    createdObject = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape>(session, contractInstance);
				    }
				    transactionScope.Commit();
			    }

			    // Shares OnCreateECSBusinessRuleCheck with the parameterless CreateECS.
			    createdObject = OnCreateECSBusinessRuleCheck(createdObject);
			    return createdObject;
		    }
		    catch (Exception ex)
		    {
			    Logger.DoLog("ComponentShape.CreateECS(): Got exception!", Logger.LogLevel.Error, ex); 
			    throw;
		    }
    	}


		/// <summary>
		///     Alternative constructors
		/// </summary>
		[Obsolete("This method only works when connecting to one SPI adapter. Please use 'public static ProxyBiz.ComponentShape CreateSO2( Session session)' if you are connecting to more than one adapter.")]
        public static ComponentShape CreateSO2()
		{
		    // Falls back to the ambient session for this SO2 factory.
		    Session session = Session.CurrentSession;
            try
            {
			    ComponentShape createdObject = null;

			    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape contractObject = null;
			    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(session))
			    {
				    int retryAttempts = 0;
				    while (retryAttempts < (long) (ulong)session.MaxNumberOfRetryAttempts)
				    {
					    try
					    {
						    if (!session.IsServiceAlive &&
							    !session.IsInitializing)
						    {
							    ReliableChannelHelper.ForceCheckAlive(session, ref retryAttempts);
						    }
						    else
						    {
							    // Calls the service's CreateSO2 operation; the returned contract
							    // object is wrapped after the loop, not inside it.
							    contractObject = SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IComponentShape>("IComponentShape", session).CreateSO2();

							    session.IsServiceAlive = true;
							    break;
						    }
					    }
					    catch (CommunicationException ce)
					    {
						    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, session);
					    }
					    catch (SocketException se)
					    {
						    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, se, session);
					    }
				    }

				    if (contractObject != null)
				    {
					    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape contractInstance = contractObject;
					    createdObject = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape>(session, contractInstance);
				    }
				    transactionScope.Commit();
			    }

			    // Result is filtered by OnCreateSO2BusinessRuleCheck.
			    createdObject = OnCreateSO2BusinessRuleCheck(createdObject);
			    return createdObject;
		    }
		    catch (Exception ex)
		    {
			    Logger.DoLog("ComponentShape.CreateSO2(): Got exception!", Logger.LogLevel.Error, ex); 
			    throw;
		    }
    	}


		/// <summary>
		/// Builds a ComponentShape through the service's CreateSO2 call on the supplied session,
		/// with the same retry, mapping and commit sequence as the other factories.
		/// </summary>
		public static ComponentShape CreateSO2(Session session)
		{
            try
            {
			    ComponentShape createdObject = null;

			    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape contractObject = null;
			    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(session))
			    {
				    int retryAttempts = 0;
				    while (retryAttempts < (long) (ulong)session.MaxNumberOfRetryAttempts)
				    {
					    try
					    {
						    if (!session.IsServiceAlive &&
							    !session.IsInitializing)
						    {
							    ReliableChannelHelper.ForceCheckAlive(session, ref retryAttempts);
						    }
						    else
						    {
							    // A failure here leaves contractObject as it was, null, so a later
							    // successful pass is the only way it gets set.
							    contractObject = SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IComponentShape>("IComponentShape", session).CreateSO2();

							    session.IsServiceAlive = true;
							    break;
						    }
					    }
					    catch (CommunicationException ce)
					    {
						    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, session);
					    }
					    catch (SocketException se)
					    {
						    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, se, session);
					    }
				    }

				    if (contractObject != null)
				    {
					    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape contractInstance = contractObject;
					    createdObject = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape>(session, contractInstance);
				    }
				    transactionScope.Commit();
			    }

			    // Same SO2 hook as the parameterless overload.
			    createdObject = OnCreateSO2BusinessRuleCheck(createdObject);
			    return createdObject;
		    }
		    catch (Exception ex)
		    {
			    Logger.DoLog("ComponentShape.CreateSO2(): Got exception!", Logger.LogLevel.Error, ex); 
			    throw;
		    }
    	}


		/// <summary>
		///     Alternative constructors
		/// </summary>
		[Obsolete("This method only works when connecting to one SPI adapter. Please use 'public static ProxyBiz.ComponentShape CreateSO2J( Session session)' if you are connecting to more than one adapter.")]
        public static ComponentShape CreateSO2J()
		{
		    // Uses Session.CurrentSession for this SO2J factory.
		    Session session = Session.CurrentSession;
            try
            {
			    ComponentShape createdObject = null;

			    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape contractObject = null;
			    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(session))
			    {
				    int retryAttempts = 0;
				    while (retryAttempts < (long) (ulong)session.MaxNumberOfRetryAttempts)
				    {
					    try
					    {
						    if (!session.IsServiceAlive &&
							    !session.IsInitializing)
						    {
							    ReliableChannelHelper.ForceCheckAlive(session, ref retryAttempts);
						    }
						    else
						    {
							    // Calls the service's CreateSO2J operation and, on success, ends
							    // the loop.
							    contractObject = SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IComponentShape>("IComponentShape", session).CreateSO2J();

							    session.IsServiceAlive = true;
							    break;
						    }
					    }
					    catch (CommunicationException ce)
					    {
						    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, session);
					    }
					    catch (SocketException se)
					    {
						    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, se, session);
					    }
				    }

				    if (contractObject != null)
				    {
					    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape contractInstance = contractObject;
					    createdObject = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape>(session, contractInstance);
				    }
				    transactionScope.Commit();
			    }

			    // Result is filtered by OnCreateSO2JBusinessRuleCheck after commit.
			    createdObject = OnCreateSO2JBusinessRuleCheck(createdObject);
			    return createdObject;
		    }
		    catch (Exception ex)
		    {
			    Logger.DoLog("ComponentShape.CreateSO2J(): Got exception!", Logger.LogLevel.Error, ex); 
			    throw;
		    }
    	}


		/// <summary>
		/// Builds a ComponentShape through the service's CreateSO2J call on the given session; null
		/// or the hook's value is returned when no call succeeds.
		/// </summary>
		public static ComponentShape CreateSO2J(Session session)
		{
            try
            {
			    ComponentShape createdObject = null;

			    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape contractObject = null;
			    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(session))
			    {
				    int retryAttempts = 0;
				    while (retryAttempts < (long) (ulong)session.MaxNumberOfRetryAttempts)
				    {
					    try
					    {
						    if (!session.IsServiceAlive &&
							    !session.IsInitializing)
						    {
							    ReliableChannelHelper.ForceCheckAlive(session, ref retryAttempts);
						    }
						    else
						    {
							    // Only reached when the session counts the service as alive or is
							    // initializing; otherwise the pass goes to ForceCheckAlive.
							    contractObject = SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IComponentShape>("IComponentShape", session).CreateSO2J();

							    session.IsServiceAlive = true;
							    break;
						    }
					    }
					    catch (CommunicationException ce)
					    {
						    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, session);
					    }
					    catch (SocketException se)
					    {
						    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, se, session);
					    }
				    }

				    if (contractObject != null)
				    {
					    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape contractInstance = contractObject;
					    createdObject = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape>(session, contractInstance);
				    }
				    transactionScope.Commit();
			    }

			    // Same SO2J hook as the parameterless overload.
			    createdObject = OnCreateSO2JBusinessRuleCheck(createdObject);
			    return createdObject;
		    }
		    catch (Exception ex)
		    {
			    Logger.DoLog("ComponentShape.CreateSO2J(): Got exception!", Logger.LogLevel.Error, ex); 
			    throw;
		    }
    	}


		/// <summary>
		///     Alternative constructors
		/// </summary>
		[Obsolete("This method only works when connecting to one SPI adapter. Please use 'public static ProxyBiz.ComponentShape CreateQFP( Session session)' if you are connecting to more than one adapter.")]
        public static ComponentShape CreateQFP()
		{
		    // Uses Session.CurrentSession for this QFP factory.
		    Session session = Session.CurrentSession;
            try
            {
			    ComponentShape createdObject = null;

			    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape contractObject = null;
			    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(session))
			    {
				    int retryAttempts = 0;
				    while (retryAttempts < (long) (ulong)session.MaxNumberOfRetryAttempts)
				    {
					    try
					    {
						    if (!session.IsServiceAlive &&
							    !session.IsInitializing)
						    {
							    ReliableChannelHelper.ForceCheckAlive(session, ref retryAttempts);
						    }
						    else
						    {
							    // Calls the service's CreateQFP operation and marks the session's
							    // service alive when it returns.
							    contractObject = SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IComponentShape>("IComponentShape", session).CreateQFP();

							    session.IsServiceAlive = true;
							    break;
						    }
					    }
					    catch (CommunicationException ce)
					    {
						    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, session);
					    }
					    catch (SocketException se)
					    {
						    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, se, session);
					    }
				    }

				    if (contractObject != null)
				    {
					    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape contractInstance = contractObject;
					    createdObject = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape>(session, contractInstance);
				    }
				    transactionScope.Commit();
			    }

			    // Result is filtered by OnCreateQFPBusinessRuleCheck.
			    createdObject = OnCreateQFPBusinessRuleCheck(createdObject);
			    return createdObject;
		    }
		    catch (Exception ex)
		    {
			    Logger.DoLog("ComponentShape.CreateQFP(): Got exception!", Logger.LogLevel.Error, ex); 
			    throw;
		    }
    	}


		/// <summary>
		/// Builds a ComponentShape through the service's CreateQFP call on the given session,
		/// following the same sequence as every other factory here.
		/// </summary>
		public static ComponentShape CreateQFP(Session session)
		{
            try
            {
			    ComponentShape createdObject = null;

			    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape contractObject = null;
			    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(session))
			    {
				    int retryAttempts = 0;
				    while (retryAttempts < (long) (ulong)session.MaxNumberOfRetryAttempts)
				    {
					    try
					    {
						    if (!session.IsServiceAlive &&
							    !session.IsInitializing)
						    {
							    ReliableChannelHelper.ForceCheckAlive(session, ref retryAttempts);
						    }
						    else
						    {
							    // Retried on communication or socket errors until the session's
							    // limit is reached.
							    contractObject = SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IComponentShape>("IComponentShape", session).CreateQFP();

							    session.IsServiceAlive = true;
							    break;
						    }
					    }
					    catch (CommunicationException ce)
					    {
						    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ce, session);
					    }
					    catch (SocketException se)
					    {
						    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, se, session);
					    }
				    }

				    if (contractObject != null)
				    {
					    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape contractInstance = contractObject;
					    createdObject = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape>(session, contractInstance);
				    }
				    transactionScope.Commit();
			    }

			    // Same QFP hook as the parameterless overload, applied after the transaction is
			    // committed.
			    createdObject = OnCreateQFPBusinessRuleCheck(createdObject);
			    return createdObject;
		    }
		    catch (Exception ex)
		    {
			    // Logged and rethrown with its stack trace intact, so callers still see the
			    // original exception.
			    Logger.DoLog("ComponentShape.CreateQFP(): Got exception!", Logger.LogLevel.Error, ex); 
			    throw;
		    }
    	}


	} // End of BO-Model: ComponentShape 
#endregion
}
