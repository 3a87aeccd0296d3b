using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Net.Sockets;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
	/// <summary>
	/// Re-useable, general-purpose queries.
	/// </summary>
	public class CommonQueries
	{
		/// <summary>
		/// The <see cref="Session"/> object associated with this <see cref="CommonQueries"/> object.
		/// </summary>
		private readonly Session _session;

        #region Constructor
		/// <summary>
		/// <para>For the internal Use only!</para>
		/// </summary>
		internal CommonQueries(Session session)
		{
			// The session must be stored before Initialize runs, because Initialize calls
			// GetChannel, which reads SessionInstance; with the two lines swapped the channel
			// lookup would see a null session.
			_session = session;
			// Initialize catches and logs every exception itself, so a failing channel
			// initialization never stops the object from being constructed, and nothing here tries
			// it again.
			Initialize();
		}
		#endregion
        #region Properties

        /// <summary>
        /// The <see cref="Session"/> object associated with this <see cref="CommonQueries"/> object.
        /// </summary>
        public Session SessionInstance
	    {
	        get
	        {
				// A missing session is only logged, never thrown; the null is still returned, so
				// the caller's next member access on it, such as MaxNumberOfRetryAttempts in the
				// query loops, fails with a NullReferenceException.
				if (_session == null)
				{
					Logger.DoLog("Session Instance not initialized for CommonQueries.",Logger.LogLevel.Error);
				}
	            return _session;
	        }
	    }
        #endregion
        #region Methods

        /// <summary>
        /// <para>
        /// The addressed server returns all parts incl. all their shapes.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForAllComponentsWithAllAlternativeComponentShapesResult QueryForAllComponentsWithAllAlternativeComponentShapes()
        {
            // The attempt counter starts at zero and is passed by reference to
            // ReliableChannelHelper; nothing else in the method increments it, so only those
            // helpers move the loop towards its limit.
            int numberOfExecutionAttempts = 0;
            // Stays null unless a service call and its wrapping both succeed, so null is what the
            // caller receives after every attempt has been used up.
            QueryForAllComponentsWithAllAlternativeComponentShapesResult returnValue = null;

            // The body runs only while the counter is below the session limit. With a limit of 3
            // it runs at counts 0, 1 and 2; once a helper has raised it to 3, the loop ends and
            // null is returned. With a limit of 0 or below the service is never called at all.
            while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// The liveness check is skipped while the session is initializing, so calls
					// made during initialization go straight to the service even though the
					// session is not yet marked alive.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						// ForceCheckAlive receives the counter by reference, so it can use up
						// attempts itself; the continue then re-tests the loop condition with
						// whatever count it left.
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// The channel is fetched anew on each attempt and the reply is wrapped inside
					// the same try, so an exception from either the remote call or the wrapping
					// goes through the catch clauses below.
					returnValue = new QueryForAllComponentsWithAllAlternativeComponentShapesResult(GetChannel().QueryForAllComponentsWithAllAlternativeComponentShapes(), SessionInstance);
                                        // Marking the service alive only after a completed call
                                        // means the next query on this session skips the
                                        // ForceCheckAlive branch.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Communication failures are not rethrown; the helper gets the counter by
					// reference, and the loop tries again if the count is still below the limit.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					// Socket failures take the same path as communication failures, so a dropped
					// connection is retried rather than surfaced at once.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Any other exception ends the method without a retry: it is logged and
					// rethrown with a bare throw, which keeps the original stack trace. The
					// specific catch clauses must stay above this general one, as C# only accepts
					// catch clauses ordered from specific to general.
					Logger.DoLog("QueryForAllComponentsWithAllAlternativeComponentShapesResult(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Either the wrapped result from the successful attempt or null when the attempts ran
            // out; callers must check for null.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns a list of the identities of all parts from the barcode
        /// table with the barcode passed in. 
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public List<Identity> QueryAllComponentsHavingBarcode(string barcode)
        {
            // Starts as an empty list rather than null, so after exhausted attempts the caller
            // gets an empty list and cannot tell it apart from a barcode that matched nothing.
            List<Identity> returnValue = new List<Identity>();

            // The barcode is not checked and is forwarded to the service unchanged, including null
            // or an empty string.
            int numberOfExecutionAttempts = 0;
            // Same retry bound as the other queries: the loop ends through break, a rethrown
            // exception, or the helpers raising the counter to MaxNumberOfRetryAttempts.
            while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// While the session is neither alive nor initializing, no request is sent; the
					// liveness check runs instead and may use up attempts.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

                                        // The service replies with contract-side identities, which
                                        // are not handed to the caller directly but translated
                                        // below.
                                        List<Contracts.Data.Architecture.Objects.Identity> identities = GetChannel().QueryAllComponentsHavingBarcode(barcode);
                                        // The service is marked alive as soon as the remote call
                                        // returns, before the identities are translated, so a
                                        // failure while translating still leaves the session
                                        // flagged alive.
                                        SessionInstance.IsServiceAlive = true;

					// Each contract identity is mapped to a session-side Identity through
					// GetIdentity using its long OID, keeping the server order. A null reply list
					// makes Select throw ArgumentNullException, which the general catch logs and
					// rethrows.
					returnValue.AddRange(identities.Select(identity => SessionInstance.GetIdentity(identity.OID_Long)));
                                        // The list is filled only on the successful attempt, so
                                        // items from a failed attempt cannot be mixed in.
                                        break;
				}
				catch (CommunicationException ex)
				{
					// A communication failure during the call or while mapping identities is
					// handed to the helper and retried while attempts remain.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					// Socket errors share the communication-error handling and are retried under
					// the same counter.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Non-communication errors, including failures inside GetIdentity, are logged
					// and rethrown without another attempt.
					Logger.DoLog("QueryAllComponentsHavingBarcode(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Holds either the mapped identities or, when every attempt failed, the untouched
            // empty list.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns the parts without coplanarity.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryBoardForComponentsWithCoplanarityResult QueryBoardForComponentsWithCoplanarity(Identity boardIdentity)
        {
			// Rejects a null identity or one that is not a Board before anything is sent, so wrong
			// input costs no retry attempt.
			CheckIdentityForObjectType(boardIdentity, ObjectServerType.Board);

            int numberOfExecutionAttempts = 0;
            // Remains null if no attempt succeeds.
            QueryBoardForComponentsWithCoplanarityResult returnValue = null;
			// The request is built once, after the type check, and the same object is sent on
			// every attempt.
			CommonQueriesInputOneObject param = new CommonQueriesInputOneObject
			{
			Identity = boardIdentity.ToDataContract()};
			// The loop only ends through success, a rethrown non-communication exception, or the
			// helpers moving the counter to the limit.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// A session that is neither alive nor initializing gets a liveness check
					// instead of the board query.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// The reply and the session are passed together into the result wrapper; both
					// steps sit inside the try, so their failures follow the catch rules below.
					returnValue = new QueryBoardForComponentsWithCoplanarityResult(GetChannel().QueryBoardForComponentsWithCoplanarity(param), SessionInstance);
                                        // Set only after a completed call, so later queries skip
                                        // the liveness branch.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Communication failures are retried while the count stays below the limit.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Other failures are logged and rethrown with their stack trace intact,
					// without a retry.
					Logger.DoLog("QueryBoardForComponentsWithCoplanarity(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null here means every attempt was used without a successful call.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns a list of the used parts (number
        /// and their shapes). 
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryBoardForCompWithCompShapeAndQuantityResult QueryBoardForCompWithCompShapeAndQuantity(Identity boardIdentity)
        {
			// The identity must be a Board; anything else throws ArgumentException before the loop
			// starts.
			CheckIdentityForObjectType(boardIdentity, ObjectServerType.Board);

            int numberOfExecutionAttempts = 0;
            QueryBoardForCompWithCompShapeAndQuantityResult returnValue = null;
			// Built once from the checked board identity and reused unchanged across retries.
			CommonQueriesInputOneObject param = new CommonQueriesInputOneObject
			{
			Identity = boardIdentity.ToDataContract()};
			// Bounded by MaxNumberOfRetryAttempts; the counter only moves inside the
			// ReliableChannelHelper calls.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Skips the query and runs the liveness check while the session is flagged
					// dead and not initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// The shapes-and-quantity reply is wrapped with the session inside the try, so
					// wrapping errors are handled like call errors.
					returnValue = new QueryBoardForCompWithCompShapeAndQuantityResult(GetChannel().QueryBoardForCompWithCompShapeAndQuantity(param), SessionInstance);
                                        // Marks the service alive after success, so the next call
                                        // goes straight to the service.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Dropped or faulted channels lead to another attempt while the counter allows
					// it.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Logged and rethrown; only communication and socket errors are retried.
					Logger.DoLog("QueryBoardForCompWithCompShapeAndQuantity(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null when no attempt succeeded.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns a list of boards that use the passed in component.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryBoardsForComponentResult QueryBoardsForComponent(Identity componentIdentity)
        {
			// Only a Component identity is accepted here; a null or differently typed identity
			// throws before any request.
			CheckIdentityForObjectType(componentIdentity, ObjectServerType.Component);

            int numberOfExecutionAttempts = 0;
            QueryBoardsForComponentResult returnValue = null;
			// One-object request holding the component, created once for all attempts.
			CommonQueriesInputOneObject param = new CommonQueriesInputOneObject
			{
			Identity = componentIdentity.ToDataContract()};
			// Repeats while the counter, advanced only by the helpers, is below the session limit.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// With the session marked dead and not initializing, the attempt is spent on a
					// liveness check instead of the query.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the board list returned for the component together with the session.
					returnValue = new QueryBoardsForComponentResult(GetChannel().QueryBoardsForComponent(param), SessionInstance);
                                        // Set only after the wrapped result exists.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Communication failures are retried within the attempt budget.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Other exceptions stop the method immediately after logging.
					Logger.DoLog("QueryBoardsForComponent(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null if the attempt budget ran out.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns a list of camera types that can process
        /// the passed in part.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryCamerasForComponentShapeResult QueryCamerasForComponentShape(Identity componentShapeIdentity)
        {
			// The identity must be a ComponentShape, not a Component; the check enforces that
			// before anything is sent.
			CheckIdentityForObjectType(componentShapeIdentity, ObjectServerType.ComponentShape);

            int numberOfExecutionAttempts = 0;
            QueryCamerasForComponentShapeResult returnValue = null;
			// Built once after validation and reused on every retry.
			CommonQueriesInputOneObject param = new CommonQueriesInputOneObject
			{
			Identity = componentShapeIdentity.ToDataContract()};
			// Bounded by MaxNumberOfRetryAttempts; the counter only moves in the helper calls.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Runs the liveness check first when the session is neither alive nor
					// initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// The camera-type reply is wrapped with the session; both steps are guarded by
					// the catch clauses below.
					returnValue = new QueryCamerasForComponentShapeResult(GetChannel().QueryCamerasForComponentShape(param), SessionInstance);
                                        // Flags the service alive only after a full success.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Retries communication failures while attempts remain.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Unexpected exceptions are logged and rethrown without a retry.
					Logger.DoLog("QueryCamerasForComponentShape(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null means all attempts were used without success.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns component and its properties of the passed component shape.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryComponentsForComponentShapeResult QueryComponentsForComponentShape(Identity componentShapeIdentity)
        {
			// Requires a ComponentShape identity; a Component identity is rejected here even
			// though the reply is about components.
			CheckIdentityForObjectType(componentShapeIdentity, ObjectServerType.ComponentShape);

            int numberOfExecutionAttempts = 0;
            QueryComponentsForComponentShapeResult returnValue = null;
			// Single-identity request built once for every attempt.
			CommonQueriesInputOneObject param = new CommonQueriesInputOneObject
			{
			Identity = componentShapeIdentity.ToDataContract()};
			// Loops until success, a rethrown exception, or the helpers exhaust the counter.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Diverts to the liveness check while the session is flagged dead and not
					// initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the components reply together with the session.
					returnValue = new QueryComponentsForComponentShapeResult(GetChannel().QueryComponentsForComponentShape(param), SessionInstance);
                                        // Set only after both the call and the wrapping have
                                        // completed.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// A communication failure leads to another attempt if the counter allows.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Any other failure is logged and rethrown immediately.
					Logger.DoLog("QueryComponentsForComponentShape(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null when no attempt succeeded.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns the components in the feeder/reserve passed in.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryComponentsForFeederResult QueryComponentsForFeeder(Identity feederOrReserveTypeIdentity)
        {
			// Flags (true, false, true) accept linear, tape and tray-reserve types plus processing
			// feeders; tray and matrix tray feeders throw ArgumentException. For example, a
			// TapeFeederType identity passes and a MatrixTrayFeederType identity is rejected.
			CheckIdentityForFeederOrReserveType(feederOrReserveTypeIdentity, true, false, true);

            int numberOfExecutionAttempts = 0;
            QueryComponentsForFeederResult returnValue = null;
			// Built only after the feeder-type check has passed, and reused across retries.
			CommonQueriesInputOneObject param = new CommonQueriesInputOneObject
			{
			Identity = feederOrReserveTypeIdentity.ToDataContract()};
			// Same retry bound as the other queries, driven by the helpers' changes to the
			// counter.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// When the session is marked dead and not initializing, the attempt goes to
					// the liveness check.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// The components-in-feeder reply is wrapped together with the session.
					returnValue = new QueryComponentsForFeederResult(GetChannel().QueryComponentsForFeeder(param), SessionInstance);
                                        // Marks the service alive after a full success.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Communication failures are retried while the counter is below the limit.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Other exceptions are logged and rethrown without retry.
					Logger.DoLog("QueryComponentsForFeeder(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null if every attempt failed.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns a list of component shapes that can
        /// be processed by the camera type passed in.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryComponentShapesForCameraResult QueryComponentShapesForCamera(Identity cameraTypeIdentity)
        {
			// Only a CameraType identity is accepted; other types throw before any request.
			CheckIdentityForObjectType(cameraTypeIdentity, ObjectServerType.CameraType);

            int numberOfExecutionAttempts = 0;
            QueryComponentShapesForCameraResult returnValue = null;
			// Holds the camera type; created once and reused on retries.
			CommonQueriesInputOneObject param = new CommonQueriesInputOneObject
			{
			Identity = cameraTypeIdentity.ToDataContract()};
			// Ends on success, on a rethrown exception, or when the helpers raise the counter to
			// the limit.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Sends the attempt to the liveness check while the session is neither alive
					// nor initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the reply listing shapes for the camera, together with the session.
					returnValue = new QueryComponentShapesForCameraResult(GetChannel().QueryComponentShapesForCamera(param), SessionInstance);
                                        // Set only after a successful call.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Retried within the attempt budget.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Logged and rethrown; no further attempts.
					Logger.DoLog("QueryComponentShapesForCamera(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null when the budget ran out.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns component shapes in the feeder/reserve passed in.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryComponentShapesForFeederResult QueryComponentShapesForFeeder(Identity feederOrReserveTypeIdentity)
        {
			// Flags (true, false, false) accept linear, tape and tray-reserve types only; unlike
			// QueryComponentsForFeeder, a ProcessingFeederType identity is rejected here, as are
			// tray and matrix tray feeders.
			CheckIdentityForFeederOrReserveType(feederOrReserveTypeIdentity, true, false, false);

            int numberOfExecutionAttempts = 0;
            QueryComponentShapesForFeederResult returnValue = null;
			// Created after the stricter feeder check and sent unchanged on every attempt.
			CommonQueriesInputOneObject param = new CommonQueriesInputOneObject
			{
			Identity = feederOrReserveTypeIdentity.ToDataContract()};
			// Same bounded loop; only the helpers advance the counter.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Liveness check in place of the query while the session is flagged dead and
					// not initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// The shapes-in-feeder reply is wrapped with the session.
					returnValue = new QueryComponentShapesForFeederResult(GetChannel().QueryComponentShapesForFeeder(param), SessionInstance);
                                        // The alive flag is raised only after success.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Communication failures cause another attempt if any remain.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Other failures are logged and rethrown at once.
					Logger.DoLog("QueryComponentShapesForFeeder(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null if no attempt succeeded.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns a list of component shapes that can
        /// be processed by the nozzle type passed in.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryComponentShapesForNozzleResult QueryComponentShapesForNozzle(Identity nozzleTypeIdentity)
        {
			// Requires a NozzleType identity; anything else throws before the loop.
			CheckIdentityForObjectType(nozzleTypeIdentity, ObjectServerType.NozzleType);

            int numberOfExecutionAttempts = 0;
            QueryComponentShapesForNozzleResult returnValue = null;
			// Single nozzle-type request reused across attempts.
			CommonQueriesInputOneObject param = new CommonQueriesInputOneObject
			{
			Identity = nozzleTypeIdentity.ToDataContract()};
			// Repeats while the counter is below MaxNumberOfRetryAttempts.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// When the session is dead and not initializing, the liveness check is done
					// instead.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the reply listing shapes for the nozzle, together with the session.
					returnValue = new QueryComponentShapesForNozzleResult(GetChannel().QueryComponentShapesForNozzle(param), SessionInstance);
                                        // Set after a complete success only.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Retried while attempts remain.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Logged and rethrown; not retried.
					Logger.DoLog("QueryComponentShapesForNozzle(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null means the attempts ran out.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns all shapes assigned to no component.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForAllComponentShapesNotAssignedToComponentResult QueryForAllComponentShapesNotAssignedToComponent()
        {
            // No input is taken, so nothing is validated and the service call carries no request
            // object.
            int numberOfExecutionAttempts = 0;
            QueryForAllComponentShapesNotAssignedToComponentResult returnValue = null;

            // Bounded retry; the counter moves only in the helpers.
            while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Liveness check instead of the query while the session is flagged dead and
					// not initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// The reply for unassigned shapes is wrapped together with the session.
					returnValue = new QueryForAllComponentShapesNotAssignedToComponentResult(GetChannel().QueryForAllComponentShapesNotAssignedToComponent(), SessionInstance);
                                        // Marks the service alive after success.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Communication failures lead to another attempt.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Other exceptions are logged and rethrown immediately.
					Logger.DoLog("QueryForAllComponentShapesNotAssignedToComponent(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null when every attempt failed.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns all shapes containing a comment.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForAllComponentShapesWithCommentsResult QueryForAllComponentShapesWithComments()
        {
            // Parameterless query; the counter and the null result are the only state the loop
            // needs.
            int numberOfExecutionAttempts = 0;
            QueryForAllComponentShapesWithCommentsResult returnValue = null;

            // Ends on success, a rethrown exception, or an exhausted counter.
            while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// While the session is neither alive nor initializing, the attempt is spent on
					// ForceCheckAlive.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the commented-shapes reply with the session.
					returnValue = new QueryForAllComponentShapesWithCommentsResult(GetChannel().QueryForAllComponentShapesWithComments(), SessionInstance);
                                        // Set after success only.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Retried within the attempt budget.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Logged and rethrown without further attempts.
					Logger.DoLog("QueryForAllComponentShapesWithComments(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null if all attempts failed.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns parts that reference a component shape and where this component shape is not used in any placement list. 
		/// This situation can occur when using a handler reference.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForAllComponentsWithComponentShapeNotInPlacementListsResult QueryForAllComponentsWithComponentShapeNotInPlacementLists()
        {
            // Takes no arguments, so the request is sent without a parameter object.
            int numberOfExecutionAttempts = 0;
            QueryForAllComponentsWithComponentShapeNotInPlacementListsResult returnValue = null;

            // Same retry bound as the rest of the class.
            while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Diverts to the liveness check when the session is dead and not initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the reply listing components whose shape is unused in placement lists,
					// together with the session.
					returnValue = new QueryForAllComponentsWithComponentShapeNotInPlacementListsResult(GetChannel().QueryForAllComponentsWithComponentShapeNotInPlacementLists(), SessionInstance);
                                        // The alive flag is set only after a completed call.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Communication failures are retried while the count allows.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Any other failure is logged and rethrown.
					Logger.DoLog("QueryForAllComponentsWithComponentShapeNotInPlacementLists(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null when the attempts are used up.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns all shapes whose dimensions differ from the
        /// part dimensions. Shapes without dimensions or where the value for width,
        /// length,and height equals zero are rejected.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForAllCompShapesWithDimensionsResult QueryForAllCompShapesWithDimensions()
        {
            // Parameterless; no validation precedes the loop.
            int numberOfExecutionAttempts = 0;
            QueryForAllCompShapesWithDimensionsResult returnValue = null;

            // Loops until success, a rethrown exception, or the helpers exhaust the counter.
            while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Liveness check first while the session is flagged dead and not initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the dimensions reply together with the session.
					returnValue = new QueryForAllCompShapesWithDimensionsResult(GetChannel().QueryForAllCompShapesWithDimensions(), SessionInstance);
                                        // Raised after success so later calls skip the liveness
                                        // check.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Retried within the attempt budget.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Logged and rethrown; no retry.
					Logger.DoLog("QueryForAllCompShapesWithDimensions(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null when no attempt succeeded.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns all parts incl. all their shapes where the component 
        /// shape's comment ATTR_COMPONENTSHAPE_COMMENT contains
        /// a comment and where the component shape's dimensions differ from the
        /// part dimensions. Shapes without dimensions or where the value for width,
        /// length, and height equals zero are rejected.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForAllCompsWithCompShapeCommentAndDimensionsResult QueryForAllCompsWithCompShapeCommentAndDimensions()
        {
            // No input, so the call is made without a request object.
            int numberOfExecutionAttempts = 0;
            QueryForAllCompsWithCompShapeCommentAndDimensionsResult returnValue = null;

            // Bounded by MaxNumberOfRetryAttempts, with the counter advanced only by the helpers.
            while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// While the session is neither alive nor initializing, ForceCheckAlive runs
					// instead of the query.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the comment-and-dimensions reply with the session.
					returnValue = new QueryForAllCompsWithCompShapeCommentAndDimensionsResult(GetChannel().QueryForAllCompsWithCompShapeCommentAndDimensions(), SessionInstance);
                                        // Set once the call and wrapping have completed.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Communication failures are retried.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Other exceptions are logged and rethrown.
					Logger.DoLog("QueryForAllCompsWithCompShapeCommentAndDimensions(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null if the budget was exhausted.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns boards that are referenced by
        /// the recipe passed in.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForBoardAttributesOfRecipeResult QueryForBoardAttributesOfRecipe(Identity recipeIdentity)
        {
			// The identity must be a Recipe; a null or other type throws before any request is
			// made.
			CheckIdentityForObjectType(recipeIdentity, ObjectServerType.Recipe);

            int numberOfExecutionAttempts = 0;
            QueryForBoardAttributesOfRecipeResult returnValue = null;
			// Holds the recipe identity; built once, reused on each attempt.
			CommonQueriesInputOneObject param = new CommonQueriesInputOneObject
			{
			Identity = recipeIdentity.ToDataContract()};
			// Same retry bound, driven only by the helpers.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Liveness check replaces the call when the session is dead and not
					// initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the board-attributes reply together with the session.
					returnValue = new QueryForBoardAttributesOfRecipeResult(GetChannel().QueryForBoardAttributesOfRecipe(param), SessionInstance);
                                        // Set only after success.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Communication failures lead to another attempt while any remain.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Logged and rethrown without retry.
					Logger.DoLog("QueryForBoardAttributesOfRecipe(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null when all attempts failed.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns a list of boards that use the passed in placement list.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForBoardsUsingPlacementListResult QueryForBoardsUsingPlacementList(Identity placementListIdentity)
        {
			// Only a PlacementList identity is accepted here.
			CheckIdentityForObjectType(placementListIdentity, ObjectServerType.PlacementList);

            int numberOfExecutionAttempts = 0;
            QueryForBoardsUsingPlacementListResult returnValue = null;
			// Built once after validation; each retry sends the same request.
			CommonQueriesInputOneObject param = new CommonQueriesInputOneObject
			{
			Identity = placementListIdentity.ToDataContract()};
			// Loops while the counter is below the session limit.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Attempt is spent on the liveness check while the session is flagged dead and
					// not initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the boards-using-list reply with the session.
					returnValue = new QueryForBoardsUsingPlacementListResult(GetChannel().QueryForBoardsUsingPlacementList(param), SessionInstance);
                                        // Raised only after a completed call.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Retried within the attempt budget.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Other exceptions are logged and rethrown immediately.
					Logger.DoLog("QueryForBoardsUsingPlacementList(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null when the attempts ran out.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns component shapes from the a list
        /// of boards
        /// that are not used on all of these boards.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForComponentShapesNotUsedOnSeveralBoardsResult QueryForComponentShapesNotUsedOnSeveralBoards(List<Identity> boardIdentities)
        {
			// The multiple-object request is created empty and filled by the helper below, which
			// validates each entry as it copies it.
			CommonQueriesInputMultipleObjects param = new CommonQueriesInputMultipleObjects();
			// Every entry must be a Board. An empty list passes and sends no identities;
			// duplicates are copied as given; a null list throws ArgumentException.
			CheckIdentitiesForObjectTypeAndCopyToParam(boardIdentities, param, ObjectServerType.Board);

            // Stays null unless an attempt succeeds.
            QueryForComponentShapesNotUsedOnSeveralBoardsResult returnValue = null;
			
			int numberOfExecutionAttempts = 0;
			// Validation happens above the loop, so a wrong entry throws before any attempt is
			// used.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Liveness check instead of the call while the session is neither alive nor
					// initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the reply about shapes not used on all the given boards, together with
					// the session.
					returnValue = new QueryForComponentShapesNotUsedOnSeveralBoardsResult(GetChannel().QueryForComponentShapesNotUsedOnSeveralBoards(param), SessionInstance);
                                        // Set only after success.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Communication failures are retried.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Logged and rethrown, no further attempts.
					Logger.DoLog("QueryForComponentShapesNotUsedOnSeveralBoards(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null if no attempt succeeded.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns component shapes from the a list
        /// of setups.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForComponentShapesOfSetupsResult QueryForComponentShapesOfSetups(List<Identity> setupIdentities)
        {
			// Fresh request per call; the helper appends one contract identity per setup.
			CommonQueriesInputMultipleObjects param = new CommonQueriesInputMultipleObjects();
			// Each entry must be a Setup. A mismatch partway through throws after earlier entries
			// were copied, but the half-filled request is local and discarded.
			CheckIdentitiesForObjectTypeAndCopyToParam(setupIdentities, param, ObjectServerType.Setup);

            // Null unless a call succeeds.
            QueryForComponentShapesOfSetupsResult returnValue = null;
			
			int numberOfExecutionAttempts = 0;
			// Same retry bound, with the counter advanced only by the helpers.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// When the session is flagged dead and not initializing, the attempt goes to
					// the liveness check.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the shapes-of-setups reply with the session.
					returnValue = new QueryForComponentShapesOfSetupsResult(GetChannel().QueryForComponentShapesOfSetups(param), SessionInstance);
                                        // Marks the service alive after success.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Retried while attempts remain.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Logged and rethrown without retry.
					Logger.DoLog("QueryForComponentShapesOfSetups(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null when all attempts were used.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns component shapes from the a list of boards
        /// that are also used at least on one other board.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForComponentShapesUsedOnSeveralBoardsResult QueryForComponentShapesUsedOnSeveralBoards(List<Identity> boardIdentities)
        {
			// Request is filled only from the validated board list below.
			CommonQueriesInputMultipleObjects param = new CommonQueriesInputMultipleObjects();
			// All entries must be Boards; a null list or any non-Board entry throws before the
			// loop.
			CheckIdentitiesForObjectTypeAndCopyToParam(boardIdentities, param, ObjectServerType.Board);

            // Null unless an attempt completes.
            QueryForComponentShapesUsedOnSeveralBoardsResult returnValue = null;
			
			int numberOfExecutionAttempts = 0;
			// Repeats while the counter is below the limit.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Liveness check first while the session is neither alive nor initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the reply about shapes shared with another board, together with the
					// session.
					returnValue = new QueryForComponentShapesUsedOnSeveralBoardsResult(GetChannel().QueryForComponentShapesUsedOnSeveralBoards(param), SessionInstance);
                                        // Set only after success.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Communication failures are retried within the budget.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Other exceptions are logged and rethrown.
					Logger.DoLog("QueryForComponentShapesUsedOnSeveralBoards(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null if the attempts ran out.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns a list of component shapes that have five or more cameras assigned.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForComponentShapesWithCamerasResult QueryForComponentShapesWithCameras()
        {
            // Parameterless query, so no validation step.
            int numberOfExecutionAttempts = 0;
            QueryForComponentShapesWithCamerasResult returnValue = null;

            // Bounded by MaxNumberOfRetryAttempts.
            while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Diverts to ForceCheckAlive while the session is dead and not initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the shapes-with-cameras reply with the session.
					returnValue = new QueryForComponentShapesWithCamerasResult(GetChannel().QueryForComponentShapesWithCameras(), SessionInstance);
                                        // Set after a completed call.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Retried while attempts remain.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Logged and rethrown; not retried.
					Logger.DoLog("QueryForComponentShapesWithCameras(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null when no attempt succeeded.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns a list of component shapes that have more than one nozzle assigned.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForComponentShapesWithNozzlesResult QueryForComponentShapesWithNozzles()
        {
            // No input; the service call takes no request object.
            int numberOfExecutionAttempts = 0;
            QueryForComponentShapesWithNozzlesResult returnValue = null;

            // Ends on success, a rethrown exception, or an exhausted counter.
            while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Liveness check instead of the query while the session is flagged dead and
					// not initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the shapes-with-nozzles reply with the session.
					returnValue = new QueryForComponentShapesWithNozzlesResult(GetChannel().QueryForComponentShapesWithNozzles(), SessionInstance);
                                        // Raised only after success.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Communication failures lead to another attempt.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Other failures are logged and rethrown.
					Logger.DoLog("QueryForComponentShapesWithNozzles(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null if the budget ran out.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns parts from the a list of boards that
        /// are not used on all of these boards.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForComponentsNotUsedOnSeveralBoardsResult QueryForComponentsNotUsedOnSeveralBoards(List<Identity> boardIdentities)
        {
			// Request built empty and filled by the validating copy below.
			CommonQueriesInputMultipleObjects param = new CommonQueriesInputMultipleObjects();
			// All entries must be Boards; an empty list is accepted and sends no identities.
			CheckIdentitiesForObjectTypeAndCopyToParam(boardIdentities, param, ObjectServerType.Board);

            // Null unless the call succeeds.
            QueryForComponentsNotUsedOnSeveralBoardsResult returnValue = null;
			
			int numberOfExecutionAttempts = 0;
			// Same bounded loop; the helpers move the counter.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// While the session is neither alive nor initializing, the attempt goes to
					// ForceCheckAlive.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the reply about components not used on all the given boards, together
					// with the session.
					returnValue = new QueryForComponentsNotUsedOnSeveralBoardsResult(GetChannel().QueryForComponentsNotUsedOnSeveralBoards(param), SessionInstance);
                                        // Set after success only.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Retried within the attempt budget.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Logged and rethrown at once.
					Logger.DoLog("QueryForComponentsNotUsedOnSeveralBoards(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null when no attempt succeeded.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns components from the a list
        /// of setups.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForComponentsOfSetupsResult QueryForComponentsOfSetups(List<Identity> setupIdentities)
        {
			// Fresh request per call, filled with one contract identity per setup.
			CommonQueriesInputMultipleObjects param = new CommonQueriesInputMultipleObjects();
			// Every entry must be a Setup; a null list throws ArgumentException before the loop.
			CheckIdentitiesForObjectTypeAndCopyToParam(setupIdentities, param, ObjectServerType.Setup);

            // Null unless an attempt completes.
            QueryForComponentsOfSetupsResult returnValue = null;
			
			int numberOfExecutionAttempts = 0;
			// Repeats while the counter is below MaxNumberOfRetryAttempts.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Liveness check first when the session is dead and not initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the components-of-setups reply with the session.
					returnValue = new QueryForComponentsOfSetupsResult(GetChannel().QueryForComponentsOfSetups(param), SessionInstance);
                                        // Set only after success.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Communication failures are retried.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Logged and rethrown without retry.
					Logger.DoLog("QueryForComponentsOfSetups(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null if all attempts failed.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns components from the a list
        /// of setups that are not used on any board.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForComponentsOfSetupsNotUsedOnBoardsResult QueryForComponentsOfSetupsNotUsedOnBoards(List<Identity> setupIdentities)
        {
			// Request built from the validated setup list below.
			CommonQueriesInputMultipleObjects param = new CommonQueriesInputMultipleObjects();
			// All entries must be Setups; a wrong entry throws before any request is sent.
			CheckIdentitiesForObjectTypeAndCopyToParam(setupIdentities, param, ObjectServerType.Setup);

            // Null unless a call succeeds.
            QueryForComponentsOfSetupsNotUsedOnBoardsResult returnValue = null;
			
			int numberOfExecutionAttempts = 0;
			// Same retry bound as the other queries.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Attempt goes to ForceCheckAlive while the session is neither alive nor
					// initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the reply about setup components unused on boards, together with the
					// session.
					returnValue = new QueryForComponentsOfSetupsNotUsedOnBoardsResult(GetChannel().QueryForComponentsOfSetupsNotUsedOnBoards(param), SessionInstance);
                                        // Set after success.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Retried while attempts remain.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Other exceptions are logged and rethrown.
					Logger.DoLog("QueryForComponentsOfSetupsNotUsedOnBoards(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null when the budget was exhausted.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns components from the a list
        /// of setups and a list of boards where they are used.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsedResult QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsed(List<Identity> setupIdentities)
        {
			// Fresh request, filled by the validating copy below.
			CommonQueriesInputMultipleObjects param = new CommonQueriesInputMultipleObjects();
			// Each entry must be a Setup; duplicates are copied as given.
			CheckIdentitiesForObjectTypeAndCopyToParam(setupIdentities, param, ObjectServerType.Setup);

            // Null unless an attempt succeeds.
            QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsedResult returnValue = null;
			
			int numberOfExecutionAttempts = 0;
			// Loops while the counter is below the limit.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Liveness check instead of the call when the session is flagged dead and not
					// initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the components-with-boards reply together with the session.
					returnValue = new QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsedResult(GetChannel().QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsed(param), SessionInstance);
                                        // Raised only after a completed call.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Communication failures are retried.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Logged and rethrown; not retried.
					Logger.DoLog("QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsed(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null when no attempt succeeded.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns the components with the specified
        /// place location from the passed component shape via setups.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForComponentsOfSetupsWithLocationResult QueryForComponentsOfSetupsWithLocation(List<Identity> setupIdentities, Identity componentIdentity)
        {
			// This request carries two kinds of input: the setups in its Identities list and the
			// component in a separate field set below.
			CommonQueriesInputMultipleObjects param = new CommonQueriesInputMultipleObjects();
			// Setups are checked and copied first, so a wrong setup entry throws before the
			// component identity is looked at.
			CheckIdentitiesForObjectTypeAndCopyToParam(setupIdentities, param, ObjectServerType.Setup);
			// The component must be a Component; otherwise ArgumentException is thrown after the
			// setups were already copied into the local request, which is then discarded.
			CheckIdentityForObjectType(componentIdentity, ObjectServerType.Component);
			// The component goes into AdditionalIdentitiy, not into Identities, which keeps it
			// separate from the setup entries.
			param.AdditionalIdentitiy = componentIdentity.ToDataContract();

            QueryForComponentsOfSetupsWithLocationResult returnValue = null;
			// The counter starts after all validation, so argument errors never use an attempt.
			int numberOfExecutionAttempts = 0;
			// Same retry bound, advanced only by the helpers.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// While the session is neither alive nor initializing, ForceCheckAlive runs
					// instead of the query.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the location reply with the session.
					returnValue = new QueryForComponentsOfSetupsWithLocationResult(GetChannel().QueryForComponentsOfSetupsWithLocation(param), SessionInstance);
                                        // Set only after success.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Communication failures are retried within the budget.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Logged and rethrown without retry.
					Logger.DoLog("QueryForComponentsOfSetupsWithLocation(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null if the attempts ran out.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns parts from the a list of boards
        /// that are also used at least on one other board.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForComponentsUsedOnSeveralBoardsResult QueryForComponentsUsedOnSeveralBoards(List<Identity> boardIdentities)
        {
			// Request built from the validated board list below.
			CommonQueriesInputMultipleObjects param = new CommonQueriesInputMultipleObjects();
			// All entries must be Boards; a null list or a wrong entry throws before the loop.
			CheckIdentitiesForObjectTypeAndCopyToParam(boardIdentities, param, ObjectServerType.Board);

            // Null unless the call succeeds.
            QueryForComponentsUsedOnSeveralBoardsResult returnValue = null;
			
			int numberOfExecutionAttempts = 0;
			// Repeats while the counter is below MaxNumberOfRetryAttempts.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Liveness check first while the session is dead and not initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the reply about components shared with another board, together with
					// the session.
					returnValue = new QueryForComponentsUsedOnSeveralBoardsResult(GetChannel().QueryForComponentsUsedOnSeveralBoards(param), SessionInstance);
                                        // Set after success.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Retried while attempts remain.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Other failures are logged and rethrown.
					Logger.DoLog("QueryForComponentsUsedOnSeveralBoards(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null when the budget was used up.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns a list of parts that have a valid part shape.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForComponentsWithComponentShapeResult QueryForComponentsWithComponentShape()
        {
            // Parameterless query; nothing to validate.
            int numberOfExecutionAttempts = 0;
            QueryForComponentsWithComponentShapeResult returnValue = null;

            // Bounded by the session's retry limit.
            while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Diverts to ForceCheckAlive while the session is neither alive nor
					// initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the components-with-shape reply with the session.
					returnValue = new QueryForComponentsWithComponentShapeResult(GetChannel().QueryForComponentsWithComponentShape(), SessionInstance);
                                        // Set only after a completed call.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Communication failures are retried.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Logged and rethrown at once.
					Logger.DoLog("QueryForComponentsWithComponentShape(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null when no attempt succeeded.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns a list of parts and the quantity on the board
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForComponentsWithQuantityOnBoardResult QueryForComponentsWithQuantityOnBoard(Identity boardIdentity)
        {
			// Requires a Board identity; others throw before any request.
			CheckIdentityForObjectType(boardIdentity, ObjectServerType.Board);

            int numberOfExecutionAttempts = 0;
            QueryForComponentsWithQuantityOnBoardResult returnValue = null;
			// Single-board request created once and reused across retries.
			CommonQueriesInputOneObject param = new CommonQueriesInputOneObject
			{
			Identity = boardIdentity.ToDataContract()};
			// Same bounded loop as the rest of the class.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Liveness check instead of the query while the session is flagged dead and
					// not initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the quantity-on-board reply with the session.
					returnValue = new QueryForComponentsWithQuantityOnBoardResult(GetChannel().QueryForComponentsWithQuantityOnBoard(param), SessionInstance);
                                        // Set after success only.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Retried within the attempt budget.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Other exceptions are logged and rethrown.
					Logger.DoLog("QueryForComponentsWithQuantityOnBoard(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null if every attempt failed.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns all shapes with a reduced acceleration.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForCompShapesWithReducedAccelerationResult QueryForCompShapesWithReducedAcceleration()
        {
            // No arguments, so no request object is sent.
            int numberOfExecutionAttempts = 0;
            QueryForCompShapesWithReducedAccelerationResult returnValue = null;

            // Loops until success, a rethrown exception, or an exhausted counter.
            while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// While the session is neither alive nor initializing, the attempt goes to the
					// liveness check.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the reduced-acceleration reply together with the session.
					returnValue = new QueryForCompShapesWithReducedAccelerationResult(GetChannel().QueryForCompShapesWithReducedAcceleration(), SessionInstance);
                                        // Raised only after success.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Communication failures are retried.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Logged and rethrown; no retry.
					Logger.DoLog("QueryForCompShapesWithReducedAcceleration(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null when the attempts ran out.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns all shapes where the shape's comment contains
        /// a comment with the delimiter ID of the component shape and with a reduced acceleration.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForCompShapesWithReducedAccelerationAndWhereTheyAreUsedResult QueryForCompShapesWithReducedAccelerationAndWhereTheyAreUsed()
        {
            // Parameterless; the loop is the whole method.
            int numberOfExecutionAttempts = 0;
            QueryForCompShapesWithReducedAccelerationAndWhereTheyAreUsedResult returnValue = null;

            // Same retry bound, with the counter moved only by the helpers.
            while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Liveness check first when the session is flagged dead and not initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the reply with shapes and their usage, together with the session.
					returnValue = new QueryForCompShapesWithReducedAccelerationAndWhereTheyAreUsedResult(GetChannel().QueryForCompShapesWithReducedAccelerationAndWhereTheyAreUsed(), SessionInstance);
                                        // Set after a completed call.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Retried while attempts remain.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Other exceptions are logged and rethrown.
					Logger.DoLog("QueryForCompShapesWithReducedAccelerationAndWhereTheyAreUsed(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null if no attempt succeeded.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns the cycle times for the recipes
        /// (board assemblies and trays).
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForCycleTimeOfRecipeResult QueryForCycleTimeOfRecipe(Identity recipeIdentity)
        {
			// Only a Recipe identity is accepted here.
			CheckIdentityForObjectType(recipeIdentity, ObjectServerType.Recipe);

            int numberOfExecutionAttempts = 0;
            QueryForCycleTimeOfRecipeResult returnValue = null;
			// Single-recipe request built once after validation.
			CommonQueriesInputOneObject param = new CommonQueriesInputOneObject
			{
			Identity = recipeIdentity.ToDataContract()};
			// Repeats while the counter is below the limit.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// While the session is neither alive nor initializing, ForceCheckAlive runs
					// instead of the query.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the cycle-time reply with the session.
					returnValue = new QueryForCycleTimeOfRecipeResult(GetChannel().QueryForCycleTimeOfRecipe(param), SessionInstance);
                                        // Set only after success.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Communication failures are retried within the budget.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Logged and rethrown immediately.
					Logger.DoLog("QueryForCycleTimeOfRecipe(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null when the attempts were used up.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns the cycle times for the board types
        /// referenced by the recipes (board assemblies and tray).
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForCycleTimesOfBoardResult QueryForCycleTimesOfBoard(Identity boardIdentity)
        {
			// Requires a Board identity; null or other types throw before the loop.
			CheckIdentityForObjectType(boardIdentity, ObjectServerType.Board);

            int numberOfExecutionAttempts = 0;
            QueryForCycleTimesOfBoardResult returnValue = null;
			// Single-board request, reused on every attempt.
			CommonQueriesInputOneObject param = new CommonQueriesInputOneObject
			{
			Identity = boardIdentity.ToDataContract()};
			// Same bounded retry loop.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Liveness check instead of the call when the session is flagged dead and not
					// initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the per-board cycle-time reply with the session.
					returnValue = new QueryForCycleTimesOfBoardResult(GetChannel().QueryForCycleTimesOfBoard(param), SessionInstance);
                                        // Set after success.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Retried while attempts remain.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Other failures are logged and rethrown.
					Logger.DoLog("QueryForCycleTimesOfBoard(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null if every attempt failed.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns the cycle times for the board type
        /// referenced by the passed board in the passed line.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForCycleTimesOfBoardInLineResult QueryForCycleTimesOfBoardInLine(Identity boardIdentity, Identity lineIdentity)
        {
			// The board is checked before the line, so with both arguments wrong the error message
			// names the board.
			CheckIdentityForObjectType(boardIdentity, ObjectServerType.Board);
			// The line must be a Line identity; a wrong board has already thrown by this point.
			CheckIdentityForObjectType(lineIdentity, ObjectServerType.Line);

            int numberOfExecutionAttempts = 0;
            QueryForCycleTimesOfBoardInLineResult returnValue = null;
			// A multiple-object request is used here even though there are exactly two inputs,
			// built by hand instead of through the list helper.
			CommonQueriesInputMultipleObjects param = new CommonQueriesInputMultipleObjects();
			// Position 0 of Identities holds the board.
			param.Identities.Add(boardIdentity.ToDataContract());
			// Position 1 holds the line; the order board then line is fixed here and reused on
			// every attempt.
			param.Identities.Add(lineIdentity.ToDataContract());
			// The counter starts only after both checks, so argument errors never use an attempt.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Liveness check first while the session is neither alive nor initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the board-in-line cycle-time reply with the session.
					returnValue = new QueryForCycleTimesOfBoardInLineResult(GetChannel().QueryForCycleTimesOfBoardInLine(param), SessionInstance);
                                        // Set after a completed call.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Communication failures are retried within the budget.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Logged and rethrown without retry.
					Logger.DoLog("QueryForCycleTimesOfBoardInLine(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null when no attempt succeeded.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns a list of feeders, all components contained in each of
        /// the passed feeders and all setups that reference each of these feeders.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForFeederInformationOfAllComponentsResult QueryForFeederInformationOfAllComponents()
        {
            // Parameterless query; no validation step.
            int numberOfExecutionAttempts = 0;
            QueryForFeederInformationOfAllComponentsResult returnValue = null;

            // Bounded by MaxNumberOfRetryAttempts.
            while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Diverts to ForceCheckAlive while the session is dead and not initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the feeder information for all components with the session.
					returnValue = new QueryForFeederInformationOfAllComponentsResult(GetChannel().QueryForFeederInformationOfAllComponents(), SessionInstance);
                                        // Set only after success.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Retried while attempts remain.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Other exceptions are logged and rethrown.
					Logger.DoLog("QueryForFeederInformationOfAllComponents(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null when the attempts ran out.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns a list of feeders, all component shapes contained in each of
        /// the passed feeders including the components containing the component
        /// shapes and all setups that reference each of these feeders.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForFeederInformationOfAllComponentShapesResult QueryForFeederInformationOfAllComponentShapes()
        {
            // No input; the call takes no request object.
            int numberOfExecutionAttempts = 0;
            QueryForFeederInformationOfAllComponentShapesResult returnValue = null;

            // Ends on success, a rethrown exception, or an exhausted counter.
            while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Liveness check instead of the call while the session is neither alive nor
					// initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the feeder information for all shapes with the session.
					returnValue = new QueryForFeederInformationOfAllComponentShapesResult(GetChannel().QueryForFeederInformationOfAllComponentShapes(), SessionInstance);
                                        // Set after success.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Communication failures are retried.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Logged and rethrown at once.
					Logger.DoLog("QueryForFeederInformationOfAllComponentShapes(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null if every attempt failed.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns a list of feeders, all components contained in each of
        /// the passed feeders and all setups that reference each of these feeders.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForFeederInformationOfAllComponentsWithoutComponentShapesResult QueryForFeederInformationOfAllComponentsWithoutComponentShapes()
        {
            // Parameterless; the request carries no identity.
            int numberOfExecutionAttempts = 0;
            QueryForFeederInformationOfAllComponentsWithoutComponentShapesResult returnValue = null;

            // Same retry bound as the other queries.
            while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// While the session is flagged dead and not initializing, the attempt goes to
					// the liveness check.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the reply for components without shapes, together with the session.
					returnValue = new QueryForFeederInformationOfAllComponentsWithoutComponentShapesResult(GetChannel().QueryForFeederInformationOfAllComponentsWithoutComponentShapes(), SessionInstance);
                                        // Raised only after a completed call.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Retried within the attempt budget.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Other failures are logged and rethrown.
					Logger.DoLog("QueryForFeederInformationOfAllComponentsWithoutComponentShapes(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null when no attempt succeeded.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns a list of trays, all components contained in each of
        /// the passed trays and all setups that reference each of these trays.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForFeederInformationOfAllTraysResult QueryForFeederInformationOfAllTrays()
        {
            // No arguments, so no validation precedes the loop.
            int numberOfExecutionAttempts = 0;
            QueryForFeederInformationOfAllTraysResult returnValue = null;

            // Loops while the counter is below the session limit.
            while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Liveness check first when the session is neither alive nor initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the tray information reply with the session.
					returnValue = new QueryForFeederInformationOfAllTraysResult(GetChannel().QueryForFeederInformationOfAllTrays(), SessionInstance);
                                        // Set after success only.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Communication failures are retried.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Logged and rethrown without retry.
					Logger.DoLog("QueryForFeederInformationOfAllTrays(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null if the budget ran out.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns the trays containing the passed component,
        /// if contained on any tray, and feeders containing the passed components and
        /// all setups that reference each of these feeders.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForFeederInformationOfComponentResult QueryForFeederInformationOfComponent(Identity componentIdentity)
        {
			// Requires a Component identity; other types throw before any request.
			CheckIdentityForObjectType(componentIdentity, ObjectServerType.Component);

            int numberOfExecutionAttempts = 0;
            QueryForFeederInformationOfComponentResult returnValue = null;
			// Single-component request built once and reused.
			CommonQueriesInputOneObject param = new CommonQueriesInputOneObject
			{
			Identity = componentIdentity.ToDataContract()};
			// Repeats while attempts remain.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// While the session is dead and not initializing, ForceCheckAlive runs instead
					// of the query.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the feeder information for the component with the session.
					returnValue = new QueryForFeederInformationOfComponentResult(GetChannel().QueryForFeederInformationOfComponent(param), SessionInstance);
                                        // Set only after success.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Retried within the attempt budget.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Other exceptions are logged and rethrown.
					Logger.DoLog("QueryForFeederInformationOfComponent(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null when every attempt failed.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns the feeders containing component of setup
        /// passed in.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForFeedersWithComponentOfSetupResult QueryForFeedersWithComponentOfSetup(Identity setupIdentity)
        {
			// Only a Setup identity is accepted.
			CheckIdentityForObjectType(setupIdentity, ObjectServerType.Setup);

            int numberOfExecutionAttempts = 0;
            QueryForFeedersWithComponentOfSetupResult returnValue = null;
			// Single-setup request created once after validation.
			CommonQueriesInputOneObject param = new CommonQueriesInputOneObject
			{
			Identity = setupIdentity.ToDataContract()};
			// Same bounded loop.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Liveness check instead of the call while the session is flagged dead and not
					// initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the feeders-for-setup reply with the session.
					returnValue = new QueryForFeedersWithComponentOfSetupResult(GetChannel().QueryForFeedersWithComponentOfSetup(param), SessionInstance);
                                        // Set after a completed call.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Communication failures are retried.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Logged and rethrown immediately.
					Logger.DoLog("QueryForFeedersWithComponentOfSetup(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null when no attempt succeeded.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns placement lists that reference the recipes,
        /// the jobs referencing these placement lists and production schedules
        /// referencing the jobs.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForJobsAndProductionSchedulesUsingRecipeResult QueryForJobsAndProductionSchedulesUsingRecipe(List<Identity> recipeIdentities)
        {
			// Request built from the validated recipe list below.
			CommonQueriesInputMultipleObjects param = new CommonQueriesInputMultipleObjects();
			// Every entry must be a Recipe; a null list or a wrong entry throws before the loop,
			// and an empty list sends no identities.
			CheckIdentitiesForObjectTypeAndCopyToParam(recipeIdentities, param, ObjectServerType.Recipe);

		// The counter starts only after validation, so bad input uses no attempt.
		int numberOfExecutionAttempts = 0;
            // Null unless a call succeeds.
            QueryForJobsAndProductionSchedulesUsingRecipeResult returnValue = null;
			
			// Repeats while the counter is below MaxNumberOfRetryAttempts.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Liveness check first while the session is neither alive nor initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the jobs-and-schedules reply together with the session.
					returnValue = new QueryForJobsAndProductionSchedulesUsingRecipeResult(GetChannel().QueryForJobsAndProductionSchedulesUsingRecipe(param), SessionInstance);
                                        // Set only after success.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Retried while attempts remain.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Other failures are logged and rethrown.
					Logger.DoLog("QueryForJobsAndProductionSchedulesUsingRecipe(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
			// Null if the attempts ran out.
			return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns a list of nozzles that are used in the nozzle
        /// heads of the setups.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForNozzlesInHeadsOfSetupsResult QueryForNozzlesInHeadsOfSetups()
        {
            // Parameterless query; no request object is sent.
            int numberOfExecutionAttempts = 0;
            QueryForNozzlesInHeadsOfSetupsResult returnValue = null;

            // Bounded by the session retry limit.
            while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Diverts to ForceCheckAlive while the session is dead and not initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the nozzles-in-heads reply with the session.
					returnValue = new QueryForNozzlesInHeadsOfSetupsResult(GetChannel().QueryForNozzlesInHeadsOfSetups(), SessionInstance);
                                        // Set after success.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Communication failures are retried.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Logged and rethrown without retry.
					Logger.DoLog("QueryForNozzlesInHeadsOfSetups(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null when no attempt succeeded.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns a list of nozzles that are used in the nozzle
        /// changers of the setups.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForNozzlesInNozzleChangersOfSetupsResult QueryForNozzlesInNozzleChangersOfSetups()
        {
            // No input, so no validation step.
            int numberOfExecutionAttempts = 0;
            QueryForNozzlesInNozzleChangersOfSetupsResult returnValue = null;

            // Ends on success, a rethrown exception, or an exhausted counter.
            while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Liveness check instead of the query while the session is neither alive nor
					// initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the nozzle-changer reply with the session.
					returnValue = new QueryForNozzlesInNozzleChangersOfSetupsResult(GetChannel().QueryForNozzlesInNozzleChangersOfSetups(), SessionInstance);
                                        // Raised only after a completed call.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Retried within the attempt budget.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Other exceptions are logged and rethrown.
					Logger.DoLog("QueryForNozzlesInNozzleChangersOfSetups(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null if every attempt failed.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns the quantity of placed and of omitted parts
        /// on the board passed in.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForNumberOfPlacedAndOmittedComponentsOnBoardResult QueryForNumberOfPlacedAndOmittedComponentsOnBoard(Identity boardIdentity)
        {
			// Requires a Board identity; the placement-list variant below takes a PlacementList
			// instead.
			CheckIdentityForObjectType(boardIdentity, ObjectServerType.Board);

            int numberOfExecutionAttempts = 0;
            QueryForNumberOfPlacedAndOmittedComponentsOnBoardResult returnValue = null;
			// Single-board request reused across retries.
			CommonQueriesInputOneObject param = new CommonQueriesInputOneObject
			{
			Identity = boardIdentity.ToDataContract()};
			// Same retry bound, advanced only by the helpers.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Liveness check first while the session is flagged dead and not initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the placed-and-omitted counts for the board with the session.
					returnValue = new QueryForNumberOfPlacedAndOmittedComponentsOnBoardResult(GetChannel().QueryForNumberOfPlacedAndOmittedComponentsOnBoard(param), SessionInstance);
                                        // Set after success only.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Communication failures are retried.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Logged and rethrown at once.
					Logger.DoLog("QueryForNumberOfPlacedAndOmittedComponentsOnBoard(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null when the attempts ran out.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns the quantity of placed and of omitted parts
        /// on the placement list passed in.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForNumberOfPlacedAndOmittedComponentsOnPlacementListResult QueryForNumberOfPlacedAndOmittedComponentsOnPlacementList(Identity placementListIdentity)
        {
			// Requires a PlacementList identity; a Board is rejected here even though the board
			// variant asks for the same counts.
			CheckIdentityForObjectType(placementListIdentity, ObjectServerType.PlacementList);

            int numberOfExecutionAttempts = 0;
            QueryForNumberOfPlacedAndOmittedComponentsOnPlacementListResult returnValue = null;
			// Single placement-list request built once.
			CommonQueriesInputOneObject param = new CommonQueriesInputOneObject
			{
			Identity = placementListIdentity.ToDataContract()};
			// Loops while attempts remain.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// While the session is neither alive nor initializing, ForceCheckAlive runs
					// instead.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the placed-and-omitted counts for the list with the session.
					returnValue = new QueryForNumberOfPlacedAndOmittedComponentsOnPlacementListResult(GetChannel().QueryForNumberOfPlacedAndOmittedComponentsOnPlacementList(param), SessionInstance);
                                        // Set only after success.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Retried within the budget.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Other failures are logged and rethrown.
					Logger.DoLog("QueryForNumberOfPlacedAndOmittedComponentsOnPlacementList(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null if no attempt succeeded.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns the number of shapes for all shape types on the
        /// board passed in.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoardResult QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoard(Identity boardIdentity)
        {
			// Only a Board identity is accepted.
			CheckIdentityForObjectType(boardIdentity, ObjectServerType.Board);

            int numberOfExecutionAttempts = 0;
            QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoardResult returnValue = null;
			// Single-board request reused on every attempt.
			CommonQueriesInputOneObject param = new CommonQueriesInputOneObject
			{
			Identity = boardIdentity.ToDataContract()};
			// Same bounded loop.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Liveness check instead of the call when the session is flagged dead and not
					// initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the per-shape-type counts for the board with the session.
					returnValue = new QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoardResult(GetChannel().QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoard(param), SessionInstance);
                                        // Set after a completed call.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Communication failures are retried.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Logged and rethrown without retry.
					Logger.DoLog("QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoard(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null when every attempt failed.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns the number of shapes for all shape types on the
        /// placement list passed in.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceListResult QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceList(Identity placementListIdentity)
        {
			// Requires a PlacementList identity.
			CheckIdentityForObjectType(placementListIdentity, ObjectServerType.PlacementList);

            int numberOfExecutionAttempts = 0;
            QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceListResult returnValue = null;
			// Single placement-list request created once after validation.
			CommonQueriesInputOneObject param = new CommonQueriesInputOneObject
			{
			Identity = placementListIdentity.ToDataContract()};
			// Repeats while the counter is below the limit.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Liveness check first when the session is neither alive nor initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the per-shape-type counts for the placement list with the session.
					returnValue = new QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceListResult(GetChannel().QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceList(param), SessionInstance);
                                        // Set after success only.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Retried while attempts remain.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Other exceptions are logged and rethrown.
					Logger.DoLog("QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceList(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null if the budget ran out.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns the number of boards of all components of a
        /// component type on the board passed in.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForNumberOfPlacedCompsPerCompTypeOnBoardResult QueryForNumberOfPlacedCompsPerCompTypeOnBoard(Identity boardIdentity)
        {
			// Only a Board identity is accepted.
			CheckIdentityForObjectType(boardIdentity, ObjectServerType.Board);

            int numberOfExecutionAttempts = 0;
            QueryForNumberOfPlacedCompsPerCompTypeOnBoardResult returnValue = null;
			// Single-board request reused across retries.
			CommonQueriesInputOneObject param = new CommonQueriesInputOneObject
			{
			Identity = boardIdentity.ToDataContract()};
			// Same retry bound as the other queries.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// While the session is dead and not initializing, the attempt goes to
					// ForceCheckAlive.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the per-component-type counts for the board with the session.
					returnValue = new QueryForNumberOfPlacedCompsPerCompTypeOnBoardResult(GetChannel().QueryForNumberOfPlacedCompsPerCompTypeOnBoard(param), SessionInstance);
                                        // Set only after success.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Communication failures are retried.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Logged and rethrown immediately.
					Logger.DoLog("QueryForNumberOfPlacedCompsPerCompTypeOnBoard(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null when no attempt succeeded.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns the number of boards of all components of a
        /// component type on the placement list passed in.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForNumberOfPlacedCompsPerCompTypeOnPlacementListResult QueryForNumberOfPlacedCompsPerCompTypeOnPlacementList(Identity placementListIdentity)
        {
			// Requires a PlacementList identity; a Board identity throws here.
			CheckIdentityForObjectType(placementListIdentity, ObjectServerType.PlacementList);

            int numberOfExecutionAttempts = 0;
            QueryForNumberOfPlacedCompsPerCompTypeOnPlacementListResult returnValue = null;
			// Single placement-list request built once.
			CommonQueriesInputOneObject param = new CommonQueriesInputOneObject
			{
			Identity = placementListIdentity.ToDataContract()};
			// Loops while attempts remain.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Liveness check instead of the query while the session is flagged dead and
					// not initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the per-component-type counts for the list with the session.
					returnValue = new QueryForNumberOfPlacedCompsPerCompTypeOnPlacementListResult(GetChannel().QueryForNumberOfPlacedCompsPerCompTypeOnPlacementList(param), SessionInstance);
                                        // Set after a completed call.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Retried within the attempt budget.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Other failures are logged and rethrown.
					Logger.DoLog("QueryForNumberOfPlacedCompsPerCompTypeOnPlacementList(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null if every attempt failed.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns the overall quantity of placed and of omitted parts
        /// on the board passed in.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoardResult QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoard(Identity boardIdentity)
        {
			// Only a Board identity is accepted.
			CheckIdentityForObjectType(boardIdentity, ObjectServerType.Board);

            int numberOfExecutionAttempts = 0;
            QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoardResult returnValue = null;
			// Single-board request reused on every attempt.
			CommonQueriesInputOneObject param = new CommonQueriesInputOneObject
			{
			Identity = boardIdentity.ToDataContract()};
			// Same bounded loop.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Liveness check first while the session is neither alive nor initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the overall placed-and-omitted totals with the session.
					returnValue = new QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoardResult(GetChannel().QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoard(param), SessionInstance);
                                        // Set after success.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Communication failures are retried.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Logged and rethrown without retry.
					Logger.DoLog("QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoard(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null when the attempts ran out.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns the placement lists of the board passed in.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForPlacementListsOfBoardResult QueryForPlacementListsOfBoard(Identity boardIdentity)
        {
			// Requires a Board identity.
			CheckIdentityForObjectType(boardIdentity, ObjectServerType.Board);

            int numberOfExecutionAttempts = 0;
            QueryForPlacementListsOfBoardResult returnValue = null;
			// Single-board request built once after validation.
			CommonQueriesInputOneObject param = new CommonQueriesInputOneObject
			{
			Identity = boardIdentity.ToDataContract()};
			// Repeats while the counter is below MaxNumberOfRetryAttempts.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// While the session is flagged dead and not initializing, ForceCheckAlive runs
					// instead.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the placement lists of the board with the session.
					returnValue = new QueryForPlacementListsOfBoardResult(GetChannel().QueryForPlacementListsOfBoard(param), SessionInstance);
                                        // Set only after success.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Retried while attempts remain.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Other exceptions are logged and rethrown.
					Logger.DoLog("QueryForPlacementListsOfBoard(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null if no attempt succeeded.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns the quantity of components on the placement list passed in.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForQuantityOfComponentOnPlacementListResult QueryForQuantityOfComponentOnPlacementList(Identity placementListIdentity, Identity componentIdentity)
        {
			// The placement list is checked first, so with both arguments wrong the error names
			// the placement list.
			CheckIdentityForObjectType(placementListIdentity, ObjectServerType.PlacementList);
			// The component must be a Component identity.
			CheckIdentityForObjectType(componentIdentity, ObjectServerType.Component);

			int numberOfExecutionAttempts = 0;
            QueryForQuantityOfComponentOnPlacementListResult returnValue = null;
			// Two inputs travel in one multiple-object request, built by hand.
			CommonQueriesInputMultipleObjects param = new CommonQueriesInputMultipleObjects();
			// Position 0 of Identities holds the placement list.
			param.Identities.Add(placementListIdentity.ToDataContract());
			// Position 1 holds the component; this order is fixed for every attempt.
			param.Identities.Add(componentIdentity.ToDataContract());
			// Validation precedes the loop, so argument errors use no attempt.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Liveness check instead of the call when the session is neither alive nor
					// initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the component quantity on the list with the session.
					returnValue = new QueryForQuantityOfComponentOnPlacementListResult(GetChannel().QueryForQuantityOfComponentOnPlacementList(param), SessionInstance);
                                        // Set after a completed call.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Communication failures are retried within the budget.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Logged and rethrown at once.
					Logger.DoLog("QueryForQuantityOfComponentOnPlacementList(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null when every attempt failed.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns the ref designators of components on the place list passed in.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForRefDesignatorsOfComponentOnPlaceListResult QueryForRefDesignatorsOfComponentOnPlaceList(Identity placementListIdentity, Identity componentIdentity)
        {
			// Placement list checked before the component; a wrong list throws first.
			CheckIdentityForObjectType(placementListIdentity, ObjectServerType.PlacementList);
			// The component must be a Component identity.
			CheckIdentityForObjectType(componentIdentity, ObjectServerType.Component);

			int numberOfExecutionAttempts = 0;
            QueryForRefDesignatorsOfComponentOnPlaceListResult returnValue = null;
			// Multiple-object request carrying the two inputs by position.
			CommonQueriesInputMultipleObjects param = new CommonQueriesInputMultipleObjects();
			// Index 0 is the placement list.
			param.Identities.Add(placementListIdentity.ToDataContract());
			// Index 1 is the component, matching the order used by the other list-and-component
			// queries.
			param.Identities.Add(componentIdentity.ToDataContract());
			// Same retry bound, with the counter moved only by the helpers.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Liveness check first while the session is flagged dead and not initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the reference designators reply with the session.
					returnValue = new QueryForRefDesignatorsOfComponentOnPlaceListResult(GetChannel().QueryForRefDesignatorsOfComponentOnPlaceList(param), SessionInstance);
                                        // Set after success only.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Retried while attempts remain.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Other failures are logged and rethrown.
					Logger.DoLog("QueryForRefDesignatorsOfComponentOnPlaceList(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null if the budget ran out.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns the ref designators with the place coordinates
        /// and the angles of components on the place list passed in.
        /// The quantity of the resulting designators and the component in the "Current Selected 
        /// Placement List" of SiCore or SiEM may differ in the number of components shown herein,
        /// like when there are designators that are used more than once.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForRefDesignatorsWithPlaceCoordAndAngleOfCompOnPlaceListResult QueryForRefDesignatorsWithPlaceCoordAndAngleOfCompOnPlaceList(Identity placementListIdentity, Identity componentIdentity)
        {
			// The placement list must be a PlacementList; it is checked before the component.
			CheckIdentityForObjectType(placementListIdentity, ObjectServerType.PlacementList);
			// The component must be a Component identity.
			CheckIdentityForObjectType(componentIdentity, ObjectServerType.Component);

			int numberOfExecutionAttempts = 0;
            QueryForRefDesignatorsWithPlaceCoordAndAngleOfCompOnPlaceListResult returnValue = null;
			// Two-entry multiple-object request, built by hand rather than through the list
			// helper.
			CommonQueriesInputMultipleObjects param = new CommonQueriesInputMultipleObjects();
			// Index 0 holds the placement list.
			param.Identities.Add(placementListIdentity.ToDataContract());
			// Index 1 holds the component; both entries are set once and resent on each retry.
			param.Identities.Add(componentIdentity.ToDataContract());
			// Loops while attempts remain.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// While the session is neither alive nor initializing, ForceCheckAlive runs
					// instead of the query.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the designators with coordinates and angles together with the session.
					returnValue = new QueryForRefDesignatorsWithPlaceCoordAndAngleOfCompOnPlaceListResult(GetChannel().QueryForRefDesignatorsWithPlaceCoordAndAngleOfCompOnPlaceList(param), SessionInstance);
                                        // Set only after success.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Communication failures are retried.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Logged and rethrown without retry.
					Logger.DoLog("QueryForRefDesignatorsWithPlaceCoordAndAngleOfCompOnPlaceList(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null when no attempt succeeded.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns parts with place coordinates and angles on the place list passed in.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForRefDesignatorsWithPlaceCoordOfPlaceListResult QueryForRefDesignatorsWithPlaceCoordOfPlaceList(Identity placementListIdentity)
        {
			// Requires a PlacementList identity; no component is involved in this variant.
			CheckIdentityForObjectType(placementListIdentity, ObjectServerType.PlacementList);

            int numberOfExecutionAttempts = 0;
            QueryForRefDesignatorsWithPlaceCoordOfPlaceListResult returnValue = null;
			// Single placement-list request reused across attempts.
			CommonQueriesInputOneObject param = new CommonQueriesInputOneObject
			{
			Identity = placementListIdentity.ToDataContract()};
			// Same bounded loop.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Liveness check instead of the call while the session is dead and not
					// initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the designators-with-coordinates reply with the session.
					returnValue = new QueryForRefDesignatorsWithPlaceCoordOfPlaceListResult(GetChannel().QueryForRefDesignatorsWithPlaceCoordOfPlaceList(param), SessionInstance);
                                        // Set after a completed call.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Retried within the attempt budget.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Other exceptions are logged and rethrown.
					Logger.DoLog("QueryForRefDesignatorsWithPlaceCoordOfPlaceList(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null if every attempt failed.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns a list of tables that are not used in setups and have been edited before.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForTablesNotReferencedBySetupsResult QueryForTablesNotReferencedBySetups()
        {
            // Parameterless query; no validation step.
            int numberOfExecutionAttempts = 0;
            QueryForTablesNotReferencedBySetupsResult returnValue = null;

            // Bounded by the session retry limit.
            while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Liveness check first when the session is neither alive nor initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the unreferenced-tables reply with the session.
					returnValue = new QueryForTablesNotReferencedBySetupsResult(GetChannel().QueryForTablesNotReferencedBySetups(), SessionInstance);
                                        // Set after success.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Communication failures are retried.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Logged and rethrown at once.
					Logger.DoLog("QueryForTablesNotReferencedBySetups(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null when the attempts ran out.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns a list of nozzles that can be used for the part
        /// passed in.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryNozzlesForComponentResult QueryNozzlesForComponent(Identity componentIdentity)
        {
			// Requires a Component identity.
			CheckIdentityForObjectType(componentIdentity, ObjectServerType.Component);

            int numberOfExecutionAttempts = 0;
            QueryNozzlesForComponentResult returnValue = null;
			// Single-component request built once after validation.
			CommonQueriesInputOneObject param = new CommonQueriesInputOneObject
			{
			Identity = componentIdentity.ToDataContract()};
			// Repeats while the counter is below the limit.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// While the session is flagged dead and not initializing, the attempt goes to
					// ForceCheckAlive.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the nozzles-for-component reply with the session.
					returnValue = new QueryNozzlesForComponentResult(GetChannel().QueryNozzlesForComponent(param), SessionInstance);
                                        // Set only after success.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Retried while attempts remain.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Other failures are logged and rethrown.
					Logger.DoLog("QueryNozzlesForComponent(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null if no attempt succeeded.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns a list of placement lists that use the
        /// passed in component.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryPlacementListsForComponentResult QueryPlacementListsForComponent(Identity componentIdentity)
        {
			// Requires a Component identity; the shape variant below takes a ComponentShape
			// instead.
			CheckIdentityForObjectType(componentIdentity, ObjectServerType.Component);

            int numberOfExecutionAttempts = 0;
            QueryPlacementListsForComponentResult returnValue = null;
			// Single-component request reused on every attempt.
			CommonQueriesInputOneObject param = new CommonQueriesInputOneObject
			{
			Identity = componentIdentity.ToDataContract()};
			// Same retry bound as the other queries.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Liveness check instead of the call while the session is neither alive nor
					// initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the placement lists using the component with the session.
					returnValue = new QueryPlacementListsForComponentResult(GetChannel().QueryPlacementListsForComponent(param), SessionInstance);
                                        // Set after a completed call.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Communication failures are retried.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Logged and rethrown without retry.
					Logger.DoLog("QueryPlacementListsForComponent(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null when every attempt failed.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns a list of placement lists that use the
        /// passed in component shape.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryPlacementListsForComponentShapeResult QueryPlacementListsForComponentShape(Identity componentShapeIdentity)
        {
			// Requires a ComponentShape identity; a Component identity throws here.
			CheckIdentityForObjectType(componentShapeIdentity, ObjectServerType.ComponentShape);

            int numberOfExecutionAttempts = 0;
            QueryPlacementListsForComponentShapeResult returnValue = null;
			// Single-shape request built once.
			CommonQueriesInputOneObject param = new CommonQueriesInputOneObject
			{
			Identity = componentShapeIdentity.ToDataContract()};
			// Loops while attempts remain.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Liveness check first while the session is flagged dead and not initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the placement lists using the shape with the session.
					returnValue = new QueryPlacementListsForComponentShapeResult(GetChannel().QueryPlacementListsForComponentShape(param), SessionInstance);
                                        // Set after success only.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Retried within the budget.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Other exceptions are logged and rethrown.
					Logger.DoLog("QueryPlacementListsForComponentShape(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null if the attempts ran out.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns production schedules for the line passed in.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryProductionSchedulesForLineResult QueryProductionSchedulesForLine(Identity lineIdentity)
        {
			// Only a Line identity is accepted.
			CheckIdentityForObjectType(lineIdentity, ObjectServerType.Line);

            int numberOfExecutionAttempts = 0;
            QueryProductionSchedulesForLineResult returnValue = null;
			// Single-line request reused across retries.
			CommonQueriesInputOneObject param = new CommonQueriesInputOneObject
			{
			Identity = lineIdentity.ToDataContract()};
			// Same bounded loop.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// While the session is neither alive nor initializing, ForceCheckAlive runs
					// instead of the query.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the production schedules for the line with the session.
					returnValue = new QueryProductionSchedulesForLineResult(GetChannel().QueryProductionSchedulesForLine(param), SessionInstance);
                                        // Set only after success.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Communication failures are retried.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Logged and rethrown immediately.
					Logger.DoLog("QueryProductionSchedulesForLine(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null when no attempt succeeded.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns recipes (board assemblies and trays) for the 
        /// board passed in.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryRecipesForBoardResult QueryRecipesForBoard(Identity boardIdentity)
        {
			// Requires a Board identity.
			CheckIdentityForObjectType(boardIdentity, ObjectServerType.Board);

            int numberOfExecutionAttempts = 0;
            QueryRecipesForBoardResult returnValue = null;
			// Single-board request created once after validation.
			CommonQueriesInputOneObject param = new CommonQueriesInputOneObject
			{
			Identity = boardIdentity.ToDataContract()};
			// Repeats while the counter is below MaxNumberOfRetryAttempts.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Liveness check instead of the call when the session is flagged dead and not
					// initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the recipes for the board with the session.
					returnValue = new QueryRecipesForBoardResult(GetChannel().QueryRecipesForBoard(param), SessionInstance);
                                        // Set after a completed call.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Retried while attempts remain.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Other failures are logged and rethrown.
					Logger.DoLog("QueryRecipesForBoard(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null if every attempt failed.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns recipes (board assemblies and trays) that
        /// have custom data with key passed in at the extension reference of
        /// "Custom Data" in SiCore or SiEM.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryRecipesForCustomDataExtensionResult QueryRecipesForCustomDataExtension(Identity lineIdentity, string customDataExtensionKey)
        {
			// Only the line identity is type-checked; the custom-data key is forwarded as given,
			// including null or empty.
			CheckIdentityForObjectType(lineIdentity, ObjectServerType.Line);

            int numberOfExecutionAttempts = 0;
            QueryRecipesForCustomDataExtensionResult returnValue = null;
			// The one-object request carries the line in Identity and the key in
			// AdditionalStringParameter, and is sent unchanged on every attempt.
			CommonQueriesInputOneObject param = new CommonQueriesInputOneObject
			{
				Identity = lineIdentity.ToDataContract(),
				AdditionalStringParameter = customDataExtensionKey
			};
			// Same retry bound, advanced only by the helpers.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Liveness check first while the session is neither alive nor initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the recipes matching the key with the session.
					returnValue = new QueryRecipesForCustomDataExtensionResult(GetChannel().QueryRecipesForCustomDataExtension(param), SessionInstance);
                                        // Set after success only.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Communication failures are retried.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Logged and rethrown without retry.
					Logger.DoLog("QueryRecipesForCustomDataExtension(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null when the attempts ran out.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns recipes (board assemblies and trays) for the 
        /// line passed in.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryRecipesForLineResult QueryRecipesForLine(Identity lineIdentity)
        {
			// Requires a Line identity.
			CheckIdentityForObjectType(lineIdentity, ObjectServerType.Line);

            int numberOfExecutionAttempts = 0;
            QueryRecipesForLineResult returnValue = null;
			// Single-line request reused on every attempt.
			CommonQueriesInputOneObject param = new CommonQueriesInputOneObject
			{
			Identity = lineIdentity.ToDataContract()};
			// Loops while attempts remain.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// While the session is flagged dead and not initializing, the attempt goes to
					// ForceCheckAlive.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Calls QueryRecipesForLine and wraps its reply in QueryRecipesForLineResult,
					// unlike QueryRecipesForLine2 below, which uses its own service operation and
					// result type.
					returnValue = new QueryRecipesForLineResult(GetChannel().QueryRecipesForLine(param), SessionInstance);
                                        // Set only after success.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Retried within the attempt budget.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Other exceptions are logged and rethrown.
					Logger.DoLog("QueryRecipesForLine(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null if no attempt succeeded.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns recipes (board assemblies and trays) for the 
        /// line passed in.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryRecipesForLine2Result QueryRecipesForLine2(Identity lineIdentity)
        {
			// Same Line check and request shape as QueryRecipesForLine.
			CheckIdentityForObjectType(lineIdentity, ObjectServerType.Line);

            int numberOfExecutionAttempts = 0;
            QueryRecipesForLine2Result returnValue = null;
			// Single-line request built once.
			CommonQueriesInputOneObject param = new CommonQueriesInputOneObject
			{
			Identity = lineIdentity.ToDataContract()};
			// Same bounded loop.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Liveness check instead of the call while the session is neither alive nor
					// initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Calls the separate QueryRecipesForLine2 operation and wraps its reply in
					// QueryRecipesForLine2Result with the session.
					returnValue = new QueryRecipesForLine2Result(GetChannel().QueryRecipesForLine2(param), SessionInstance);
                                        // Set after a completed call.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Communication failures are retried.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Logged and rethrown at once.
					Logger.DoLog("QueryRecipesForLine2(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null when every attempt failed.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns a list of setups in which the
        /// passed in board is processed.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QuerySetupsForBoardResult QuerySetupsForBoard(Identity boardIdentity)
        {
			// Requires a Board identity.
			CheckIdentityForObjectType(boardIdentity, ObjectServerType.Board);

            int numberOfExecutionAttempts = 0;
            QuerySetupsForBoardResult returnValue = null;
			// Single-board request reused across retries.
			CommonQueriesInputOneObject param = new CommonQueriesInputOneObject
			{
			Identity = boardIdentity.ToDataContract()};
			// Repeats while the counter is below the limit.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Liveness check first when the session is flagged dead and not initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the setups for the board with the session.
					returnValue = new QuerySetupsForBoardResult(GetChannel().QuerySetupsForBoard(param), SessionInstance);
                                        // Set after success only.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Retried while attempts remain.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Other failures are logged and rethrown.
					Logger.DoLog("QuerySetupsForBoard(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null if the budget ran out.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns a list of setups where the
        /// feeder or reserve passed in are contained.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QuerySetupsForFeederResult QuerySetupsForFeeder(Identity feederOrReserveTypeIdentity)
        {
			// All three flags are true, so every feeder and reserve type the helper knows passes:
			// linear, tape, tray reserve, tray, matrix tray and processing; any other object type
			// still throws.
			CheckIdentityForFeederOrReserveType(feederOrReserveTypeIdentity, true, true, true);

            int numberOfExecutionAttempts = 0;
            QuerySetupsForFeederResult returnValue = null;
			// Built after the permissive check and reused on every attempt.
			CommonQueriesInputOneObject param = new CommonQueriesInputOneObject
			{
			Identity = feederOrReserveTypeIdentity.ToDataContract()};
			// Same retry bound as the other queries.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// While the session is neither alive nor initializing, ForceCheckAlive runs
					// instead of the query.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the setups containing the feeder with the session.
					returnValue = new QuerySetupsForFeederResult(GetChannel().QuerySetupsForFeeder(param), SessionInstance);
                                        // Set only after success.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Communication failures are retried.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Logged and rethrown without retry.
					Logger.DoLog("QuerySetupsForFeeder(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null when no attempt succeeded.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns a list of setups that are
        /// used on the line passed in.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QuerySetupsForLineResult QuerySetupsForLine(Identity lineIdentity)
        {
			// Requires a Line identity.
			CheckIdentityForObjectType(lineIdentity, ObjectServerType.Line);

            int numberOfExecutionAttempts = 0;
            QuerySetupsForLineResult returnValue = null;
			// Single-line request created once after validation.
			CommonQueriesInputOneObject param = new CommonQueriesInputOneObject
			{
			Identity = lineIdentity.ToDataContract()};
			// Loops while attempts remain.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Liveness check instead of the call while the session is flagged dead and not
					// initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the setups for the line with the session.
					returnValue = new QuerySetupsForLineResult(GetChannel().QuerySetupsForLine(param), SessionInstance);
                                        // Set after a completed call.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Retried within the attempt budget.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Other exceptions are logged and rethrown.
					Logger.DoLog("QuerySetupsForLine(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null if every attempt failed.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns the stations mounted on the
        /// passed in line.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryStationsForLineResult QueryStationsForLine(Identity lineIdentity)
        {
			// Only a Line identity is accepted.
			CheckIdentityForObjectType(lineIdentity, ObjectServerType.Line);

            int numberOfExecutionAttempts = 0;
            QueryStationsForLineResult returnValue = null;
			// Single-line request reused on every attempt.
			CommonQueriesInputOneObject param = new CommonQueriesInputOneObject
			{
			Identity = lineIdentity.ToDataContract()};
			// Same bounded loop.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Liveness check first while the session is neither alive nor initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the stations of the line with the session.
					returnValue = new QueryStationsForLineResult(GetChannel().QueryStationsForLine(param), SessionInstance);
                                        // Set after success only.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Communication failures are retried.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Logged and rethrown immediately.
					Logger.DoLog("QueryStationsForLine(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null when the attempts ran out.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns all stations containing setups using the
        /// passed in part.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryStationsOfSetupsForComponentResult QueryStationsOfSetupsForComponent(Identity componentIdentity)
        {
			// Requires a Component identity.
			CheckIdentityForObjectType(componentIdentity, ObjectServerType.Component);

            int numberOfExecutionAttempts = 0;
            QueryStationsOfSetupsForComponentResult returnValue = null;
			// Single-component request built once.
			CommonQueriesInputOneObject param = new CommonQueriesInputOneObject
			{
			Identity = componentIdentity.ToDataContract()};
			// Repeats while the counter is below MaxNumberOfRetryAttempts.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// While the session is flagged dead and not initializing, the attempt goes to
					// ForceCheckAlive.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the stations whose setups use the component, together with the
					// session.
					returnValue = new QueryStationsOfSetupsForComponentResult(GetChannel().QueryStationsOfSetupsForComponent(param), SessionInstance);
                                        // Set only after success.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Retried while attempts remain.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Other failures are logged and rethrown.
					Logger.DoLog("QueryStationsOfSetupsForComponent(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null if no attempt succeeded.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns the trays used on the feeder
        /// passed in.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryTraysForFeederResult QueryTraysForFeeder(Identity feederTypeIdentity)
        {
			// Flags (false, true, false) accept only TrayFeederType and MatrixTrayFeederType; a
			// linear, tape, tray-reserve or processing feeder identity throws ArgumentException.
			CheckIdentityForFeederOrReserveType(feederTypeIdentity, false, true, false);

            int numberOfExecutionAttempts = 0;
            QueryTraysForFeederResult returnValue = null;
			// Built after the tray-only check and reused across retries.
			CommonQueriesInputOneObject param = new CommonQueriesInputOneObject
			{
			Identity = feederTypeIdentity.ToDataContract()};
			// Same retry bound, advanced only by the helpers.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Liveness check instead of the call when the session is neither alive nor
					// initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the trays on the feeder with the session.
					returnValue = new QueryTraysForFeederResult(GetChannel().QueryTraysForFeeder(param), SessionInstance);
                                        // Set after a completed call.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Communication failures are retried.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Logged and rethrown without retry.
					Logger.DoLog("QueryTraysForFeeder(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null when every attempt failed.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns grouping data of components on the
        /// bottom side on all boards.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForProcessTagsOfBoardBottomSideResult QueryForProcessTagsOfBoardBottomSide()
        {
            // Parameterless query; no request object is sent.
            int numberOfExecutionAttempts = 0;
            QueryForProcessTagsOfBoardBottomSideResult returnValue = null;

            // Bounded by the session retry limit.
            while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Liveness check first while the session is flagged dead and not initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the bottom-side grouping data with the session.
					returnValue = new QueryForProcessTagsOfBoardBottomSideResult(GetChannel().QueryForProcessTagsOfBoardBottomSide(), SessionInstance);
                                        // Set after success.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Retried within the budget.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Other exceptions are logged and rethrown.
					Logger.DoLog("QueryForProcessTagsOfBoardBottomSide(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null if the attempts ran out.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns grouping data of components on the
        /// top side on all boards.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForProcessTagsOfBoardTopSideResult QueryForProcessTagsOfBoardTopSide()
        {
            // No input; mirrors the bottom-side query above with the top-side operation.
            int numberOfExecutionAttempts = 0;
            QueryForProcessTagsOfBoardTopSideResult returnValue = null;

            // Ends on success, a rethrown exception, or an exhausted counter.
            while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// While the session is neither alive nor initializing, ForceCheckAlive runs
					// instead.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the top-side grouping data with the session.
					returnValue = new QueryForProcessTagsOfBoardTopSideResult(GetChannel().QueryForProcessTagsOfBoardTopSide(), SessionInstance);
                                        // Set only after success.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Communication failures are retried.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Logged and rethrown at once.
					Logger.DoLog("QueryForProcessTagsOfBoardTopSide(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null when no attempt succeeded.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns grouping data of lines.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForProcessTagsOfLineResult QueryForProcessTagsOfLine()
        {
            // Parameterless query; nothing to validate.
            int numberOfExecutionAttempts = 0;
            QueryForProcessTagsOfLineResult returnValue = null;

            // Same bounded loop.
            while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Liveness check instead of the call while the session is flagged dead and not
					// initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the line grouping data with the session.
					returnValue = new QueryForProcessTagsOfLineResult(GetChannel().QueryForProcessTagsOfLine(), SessionInstance);
                                        // Set after a completed call.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Retried while attempts remain.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Other failures are logged and rethrown.
					Logger.DoLog("QueryForProcessTagsOfLine(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null if every attempt failed.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns width and length specified in the
        /// machine properties for all boards.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryForBoardDimensionsResult QueryForBoardDimensions()
        {
            // No input, so the call takes no request object.
            int numberOfExecutionAttempts = 0;
            QueryForBoardDimensionsResult returnValue = null;

            // Loops while the counter is below the limit.
            while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Liveness check first when the session is neither alive nor initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the board dimensions reply with the session.
					returnValue = new QueryForBoardDimensionsResult(GetChannel().QueryForBoardDimensions(), SessionInstance);
                                        // Set after success only.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Communication failures are retried.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Logged and rethrown without retry.
					Logger.DoLog("QueryForBoardDimensions(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null when the attempts ran out.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns the production schedules, jobs and placement
        /// lists that reference the line passed in and the recipes on the line passed
        /// in.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryJobsForLineResult QueryJobsForLine(Identity lineIdentity)
        {
			// Requires a Line identity.
			CheckIdentityForObjectType(lineIdentity, ObjectServerType.Line);

            int numberOfExecutionAttempts = 0;
            QueryJobsForLineResult returnValue = null;
			// Single-line request built once after validation.
			CommonQueriesInputOneObject param = new CommonQueriesInputOneObject
			{
			Identity = lineIdentity.ToDataContract()};
			// Repeats while attempts remain.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// While the session is flagged dead and not initializing, the attempt goes to
					// ForceCheckAlive.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the schedules, jobs and placement lists for the line with the session.
					returnValue = new QueryJobsForLineResult(GetChannel().QueryJobsForLine(param), SessionInstance);
                                        // Set only after success.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Retried within the attempt budget.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Other exceptions are logged and rethrown.
					Logger.DoLog("QueryJobsForLine(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null if no attempt succeeded.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns the list of recipes for setups
        /// attributes of the lines.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryRecipesForSetupsResult QueryRecipesForSetups()
        {
            // Parameterless query; no validation precedes the loop.
            int numberOfExecutionAttempts = 0;
            QueryRecipesForSetupsResult returnValue = null;

            // Same retry bound as the other queries.
            while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Liveness check instead of the call while the session is neither alive nor
					// initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the recipes-for-setups reply with the session.
					returnValue = new QueryRecipesForSetupsResult(GetChannel().QueryRecipesForSetups(), SessionInstance);
                                        // Set after a completed call.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Communication failures are retried.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Logged and rethrown without retry; the logged method name differs from the
					// method's own name, which matters when searching logs.
					Logger.DoLog("QueryRecipesForSetup(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null when every attempt failed.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns the list of recipes for printer setups
        /// attributes of the lines.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryRecipesForPrinterSetupsResult QueryRecipesForPrinterSetups()
        {
            // No input; the printer-setup counterpart of the query above.
            int numberOfExecutionAttempts = 0;
            QueryRecipesForPrinterSetupsResult returnValue = null;

            // Bounded by MaxNumberOfRetryAttempts.
            while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Liveness check first while the session is flagged dead and not initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the recipes-for-printer-setups reply with the session.
					returnValue = new QueryRecipesForPrinterSetupsResult(GetChannel().QueryRecipesForPrinterSetups(), SessionInstance);
                                        // Set after success only.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Retried while attempts remain.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Other failures are logged and rethrown.
					Logger.DoLog("QueryRecipesForPrinterSetups(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null if the budget ran out.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns the placement jobs for the
        /// setups.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryJobsForSetupsResult QueryJobsForSetups()
        {
            // Parameterless query; no request object.
            int numberOfExecutionAttempts = 0;
            QueryJobsForSetupsResult returnValue = null;

            // Same bounded loop.
            while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// While the session is neither alive nor initializing, ForceCheckAlive runs
					// instead of the query.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the placement jobs for setups with the session.
					returnValue = new QueryJobsForSetupsResult(GetChannel().QueryJobsForSetups(), SessionInstance);
                                        // Set only after success.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Communication failures are retried.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Logged and rethrown at once.
					Logger.DoLog("QueryJobsForSetups(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null when no attempt succeeded.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns the printer jobs for the
        /// passed in printer setups.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryJobsForPrinterSetupResult QueryJobsForPrinterSetup(Identity printerSetupIdentity)
        {
            // Unlike the other single-identity queries, no type check runs here: any Identity is
            // forwarded, and a null one reaches ToDataContract directly.
            int numberOfExecutionAttempts = 0;
            QueryJobsForPrinterSetupResult returnValue = null;
			// The request is built from the unchecked identity and reused on every attempt.
			CommonQueriesInputOneObject param = new CommonQueriesInputOneObject
			{ Identity = printerSetupIdentity.ToDataContract() };

			// Repeats while the counter is below the limit.
			while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Liveness check instead of the call when the session is flagged dead and not
					// initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the printer jobs reply with the session.
					returnValue = new QueryJobsForPrinterSetupResult(GetChannel().QueryJobsForPrinterSetup(param), SessionInstance);
                                        // Set after a completed call.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Retried within the attempt budget.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Other exceptions, including any the server raises for a wrong identity type,
					// are logged and rethrown.
					Logger.DoLog("QueryJobsForPrinterSetup(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null if every attempt failed.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns a list of boards where the vacuum tool type is
        /// unequal to VacStar.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryBoardsForVacuumToolTypeResult QueryBoardsForVacuumToolType()
        {
            // Parameterless query; nothing to validate.
            int numberOfExecutionAttempts = 0;
            QueryBoardsForVacuumToolTypeResult returnValue = null;

            // Loops while attempts remain.
            while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Liveness check first while the session is neither alive nor initializing.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the vacuum-tool boards reply with the session.
					returnValue = new QueryBoardsForVacuumToolTypeResult(GetChannel().QueryBoardsForVacuumToolType(), SessionInstance);
                                        // Set after success only.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Communication failures are retried.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Logged and rethrown without retry.
					Logger.DoLog("QueryBoardsForVacuumToolType(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null when the attempts ran out.
            return returnValue;
        }

        /// <summary>
        /// <para>
        /// The addressed server returns a list of boards where the height measurement points are configured.
        /// </para>
        ///   <para>
        ///   Value Range: -
        ///   </para>
        /// </summary>
        public QueryBoardsForHeightMeasurementPointsResult QueryBoardsForHeightMeasurementPoints()
        {
            // No input; the service call takes no request object.
            int numberOfExecutionAttempts = 0;
            QueryBoardsForHeightMeasurementPointsResult returnValue = null;

            // Same retry bound, with the counter moved only by the helpers.
            while (numberOfExecutionAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// While the session is flagged dead and not initializing, the attempt goes to
					// ForceCheckAlive.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfExecutionAttempts);
						continue;
					}

					// Wraps the height-measurement boards reply with the session.
					returnValue = new QueryBoardsForHeightMeasurementPointsResult(GetChannel().QueryBoardsForHeightMeasurementPoints(), SessionInstance);
                                        // Set only after success.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
				}
				catch (CommunicationException ex)
				{
					// Retried while attempts remain.
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfExecutionAttempts, ex, SessionInstance);
				}
				catch (System.Exception ex)
				{
					// Other failures are logged and rethrown.
					Logger.DoLog("QueryBoardsForHeightMeasurementPoints(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
            // Null if no attempt succeeded.
            return returnValue;
        }

        /// <summary>
        /// Initializes this common queries channel. 
        /// </summary>
        private void Initialize()
        {
	        // Runs once from the constructor with no retry loop and without touching
	        // IsServiceAlive, so a failure here leaves the session flags as they were.
	        try
	        {
		        // The channel comes from SessionManager through SessionInstance, which is why the
		        // constructor must assign the session first.
		        GetChannel().Initialize();
	        }
	        catch (System.Exception ex)
	        {
				// Every exception is swallowed after logging, so construction succeeds even when
				// the channel cannot be initialized; later queries meet any remaining problem in
				// their own retry loops.
				Logger.DoLog("Initialize(): Got exception!", Logger.LogLevel.Error, ex);	        
	        }
        }
        #endregion

		#region Methods using HELPER methods to prepare params for CommonQueries
		/// <summary>
		/// Checks whether the identities in the list have the expected ObjectType and adds them to the param if ok.
		/// </summary>
		/// <param name="identities">List containing any identities.</param>
		/// <param name="param">Param to be filled with identities (which are correct ObjectServerType).</param>
		/// <param name="objectServerType">The ObjectServerType of the identities in list.</param>
		private void CheckIdentitiesForObjectTypeAndCopyToParam(List<Identity> identities, CommonQueriesInputMultipleObjects param, ObjectServerType objectServerType)
		{
			// A null list is rejected, but an empty list passes and leaves the request with no
			// identities.
			if (identities == null)
			{
				// ArgumentException is thrown rather than ArgumentNullException, matching the
				// other checks in this class.
				throw new System.ArgumentException("List<Identity> passed in must not be null!");
			}
			// Entries are checked and copied one at a time in list order, so the request keeps the
			// caller's order and duplicates.
			foreach (Identity identity in identities)
			{
				// A null entry or a wrong type throws here; entries before it are already in the
				// request, but every caller builds a fresh request and discards it when this
				// throws.
				CheckIdentityForObjectType(identity, objectServerType);
				// Only entries that passed the check are converted and appended.
				param.Identities.Add(identity.ToDataContract());
			}
		}

		/// <summary>
		/// Checks whether the identity is of the given type and throws exception if not.
		/// </summary>
		/// <param name="identity">The identity to be checked.</param>
		/// <param name="objectServerType">The expected ObjectServerType.</param>
		private void CheckIdentityForObjectType(Identity identity, ObjectServerType objectServerType)
		{
			// Null is rejected first, so the type comparison below never runs on a null identity.
			if (identity == null)
			{
				throw new System.ArgumentException("Identity passed in must not be null!");
			}
			// Exact match only: with an expected type of Component, an identity of type
			// ComponentShape fails even though the two are related.
			if (identity.ObjectServerType != objectServerType)
			{
				// The message shows the expected type first and the actual type second, for
				// example expected 'Board', identity type 'Line'.
				throw new System.ArgumentException(string.Format("Identity passed in does not match the expected type '{0}' identity type: '{1}' !", objectServerType, identity.ObjectServerType));                
			}
		}

		/// <summary>
		/// Checks whether the identity is a valid feeder or reserve type and throws exception if not.
		/// </summary>
		/// <param name="identity">The identity to be checked.</param>
		private void CheckIdentityForFeederOrReserveType(Identity identity, bool normalFeedersAndTrayReservesAllowed, bool trayFeedersAllowed, bool processingFeedersAllowed)
		{
			// Null is rejected regardless of the three flags.
			if (identity == null)
			{
				throw new System.ArgumentException("Identity passed in must not be null!");
			}
			// The first flag covers linear, tape and tray-reserve types together; they cannot be
			// enabled separately.
			if (identity.ObjectServerType == ObjectServerType.LinearFeederType && normalFeedersAndTrayReservesAllowed)
			{
				return;
			}
			// Tape feeders share the first flag with linear feeders.
			if (identity.ObjectServerType == ObjectServerType.TapeFeederType && normalFeedersAndTrayReservesAllowed)
			{
				return;
			}
			// Tray reserves are also governed by the first flag, not by the tray-feeder flag.
			if (identity.ObjectServerType == ObjectServerType.TrayReserveType && normalFeedersAndTrayReservesAllowed)
			{
				return;
			}
			// The second flag covers tray and matrix tray feeders together.
			if (identity.ObjectServerType == ObjectServerType.TrayFeederType && trayFeedersAllowed)
			{
				return;
			}
			// Matrix tray feeders share the second flag. Example: with flags (false, true, false)
			// a MatrixTrayFeederType identity returns here, while a TapeFeederType one falls
			// through.
			if (identity.ObjectServerType == ObjectServerType.MatrixTrayFeederType && trayFeedersAllowed)
			{
				return;
			}
			// The third flag alone governs processing feeders.
			if (identity.ObjectServerType == ObjectServerType.ProcessingFeederType && processingFeedersAllowed)
			{
				return;
			}              

			// Reached when the type is not one of the six listed or its flag is off; for example a
			// ProcessingFeederType identity with the third flag false ends here.
			throw new System.ArgumentException(string.Format("Identity passed in does not match a feeder or reserve type! Identity type: '{0}' !", identity.ObjectServerType));
		}
		#endregion

		#region Access to the service
		/// <summary>
		/// Shorthand method for getting a channel to the <see cref="ICommonQueries"/>. 
		/// </summary>
		/// <returns>The channel to the <see cref="ICommonQueries"/>.</returns>
        private ICommonQueries GetChannel()
        {
			// Fetched through SessionManager on every call rather than cached, so each retry
			// attempt uses whatever ICommonQueries channel the session manager supplies for this
			// session at that moment.
			return SessionManager.GetChannel<ICommonQueries>(nameof(ICommonQueries), SessionInstance);
        }
		#endregion
	}
}
