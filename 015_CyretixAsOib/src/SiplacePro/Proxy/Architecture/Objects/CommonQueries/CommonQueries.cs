/*
 * Wraps a remote ICommonQueries channel, obtained from SessionManager for one Session, behind
 * typed query methods. Most queries check each Identity argument's ObjectServerType, copy it into
 * a CommonQueriesInputOneObject or CommonQueriesInputMultipleObjects contract, and pass the
 * channel call to an ExecuteQueryWithResult overload. Those overloads hold the session's lock
 * object, run an alive check when the service is marked down, retry on CommunicationException or
 * SocketException up to the session's attempt limit, and rethrow anything else. The raw result is
 * then wrapped with the session in a per-query result object. QueryAllComponentsHavingBarcode
 * inlines the same loop and maps the returned ids to session identities.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// Implements IProxy so code holding only the interface can reach the underlying channel
    /// through GetProxy. The only instance state is the session; the channel is looked up again by
    /// GetChannel whenever a query needs it.
    /// </summary>
    public class CommonQueries : IProxy
    {
        /// <summary>
        /// Supplies everything the queries share: the lock object that serializes calls, the retry
        /// limit, the IsServiceAlive and IsInitializing flags, and GetIdentity for resolving ids.
        /// It is readonly, so every call on this instance uses the same session.
        /// </summary>
        private readonly Session _session;

        /// <summary>
        /// Internal, so instances are created only from within this assembly, each with the session
        /// it will serve.
        /// </summary>
        internal CommonQueries(Session session)
        {
            // Must be assigned before Initialize runs, because Initialize locks on
            // _session.LockObject and GetChannel reads SessionInstance.
            _session = session;

            // Initialize logs and swallows any exception, so construction succeeds even when the
            // channel could not be initialized.
            Initialize();
        }

        /// <summary>
        /// Gets the session this proxy belongs to.
        /// </summary>
        public Session SessionInstance
        {
            get
            {
                // A missing session is only logged. The getter still returns null, so a caller
                // that dereferences the result throws NullReferenceException.
                if (_session == null)
                {
                    Logger.DoLog("Session Instance not initialized for CommonQueries.", Logger.LogLevel.Error);
                }

                return _session;
            }
        }

        /// <summary>
        /// Unlike the other queries, this returns a plain list of session identities rather than a
        /// result wrapper. It does not validate the barcode, so a null or empty string goes to the
        /// service unchanged.
        /// </summary>
        public List<Identity> QueryAllComponentsHavingBarcode(string barcode)
        {
            // Created before the loop so the method returns an empty list, not null, in two cases:
            // every attempt fails with a communication error, or MaxNumberOfRetryAttempts is zero
            // or less and no call is made.
            List<Identity> resultIdentities = new List<Identity>();

            using (new Log4NetRuntimeContextScope("QueryAllComponentsHavingBarcode"))
            {
                // Because the session lock is held for the whole retry loop, calls on this Session
                // through this class run one at a time, and another caller waits while one is
                // retrying.
                lock (_session.LockObject)
                {
                    int retryCount = 0;

                    // This method never increments retryCount itself. It only changes through the
                    // by-ref calls to ForceCheckAlive and HandleCommunicationError, so those
                    // helpers decide when the loop gives up.
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the service is marked down, no query is sent unless the session
                            // is still initializing. During initialization the call is attempted
                            // even though the service is not yet marked alive.
                            if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                // Skips the query and re-tests the loop bound with whatever
                                // retryCount the helper left. The next pass reads IsServiceAlive
                                // again before deciding whether to call.
                                continue;
                            }

                            // GetChannel runs inside the loop, so each attempt asks SessionManager
                            // for the channel anew instead of reusing one fetched before the lock.
                            var contractIdentities = GetChannel().QueryAllComponentsHavingBarcode(barcode);
                            // A successful answer marks the service alive, so later calls skip the
                            // ForceCheckAlive branch.
                            SessionInstance.IsServiceAlive = true;

                            // Each returned contract identity is resolved through the session by
                            // its OID_Long, keeping the service's order. For example, returned ids
                            // 17 and 42 add GetIdentity(17) and then GetIdentity(42).
                            resultIdentities.AddRange(contractIdentities.Select(identity => SessionInstance.GetIdentity(identity.OID_Long)));
                            // Leaves the loop after the first successful call; without it the
                            // query would be repeated until the attempt limit.
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            // A transport fault is handed to the helper with the by-ref
                            // retryCount. After that, the loop tries again if the limit has not
                            // been reached.
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            // SocketException does not derive from CommunicationException, so it
                            // needs its own clause; the handling is identical.
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other exception ends the loop at once without a retry. It is
                            // logged and rethrown with throw, which keeps the original stack
                            // trace, and the lock and logging scope are released as the stack
                            // unwinds.
                            Logger.DoLog("QueryAllComponentsHavingBarcode(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                // Returned after the lock is released but still inside the logging scope.
                return resultIdentities;
            }
        }

        public QueryBoardForComponentsWithCoplanarityResult QueryBoardForComponentsWithCoplanarity(Identity boardIdentity)
        {
            // Validation runs before any lock or channel use, so a null identity, or one that is
            // not a Board, throws ArgumentException without contacting the service.
            var result = CheckIdentityForObjectTypeAndCopyToParam(boardIdentity, ObjectServerType.Board);

            // GetChannel().QueryBoardForComponentsWithCoplanarity is a method group, so GetChannel
            // runs here, outside the lock, when the delegate is built. Every retry then invokes
            // the query on that same channel object, and a failure inside GetChannel escapes
            // without any retry.
            return new QueryBoardForComponentsWithCoplanarityResult(
                ExecuteQueryWithResult(GetChannel().QueryBoardForComponentsWithCoplanarity, result, "QueryBoardForComponentsWithCoplanarity"), SessionInstance);
        }

        public QueryBoardForCompWithCompShapeAndQuantityResult QueryBoardForCompWithCompShapeAndQuantity(Identity boardIdentity)
        {
            // Same shape as the coplanarity query: one Board identity copied into a single-object
            // input.
            var result = CheckIdentityForObjectTypeAndCopyToParam(boardIdentity, ObjectServerType.Board);

            return new QueryBoardForCompWithCompShapeAndQuantityResult(
                ExecuteQueryWithResult(GetChannel().QueryBoardForCompWithCompShapeAndQuantity, result, "QueryBoardForCompWithCompShapeAndQuantity"), SessionInstance);
        }

        public QueryBoardsForComponentResult QueryBoardsForComponent(Identity componentIdentity)
        {
            // Only a Component identity passes. A board or shape identity throws an
            // ArgumentException that names the expected and actual types.
            var result = CheckIdentityForObjectTypeAndCopyToParam(componentIdentity, ObjectServerType.Component);

            return new QueryBoardsForComponentResult(
                ExecuteQueryWithResult(GetChannel().QueryBoardsForComponent, result, "QueryBoardsForComponent"), SessionInstance);
        }

        public QueryBoardsForHeightMeasurementPointsResult QueryBoardsForHeightMeasurementPoints()
        {
            // The lambda calls GetChannel each time the delegate runs, so unlike the method-group
            // queries a retry looks the channel up again. With no argument there is nothing to
            // validate, and only failures from the call path itself can throw.
            return new QueryBoardsForHeightMeasurementPointsResult(
                ExecuteQueryWithResult(() => { return GetChannel().QueryBoardsForHeightMeasurementPoints(); }, "QueryBoardsForHeightMeasurementPoints"), SessionInstance);
        }

        public QueryBoardsForVacuumToolTypeResult QueryBoardsForVacuumToolType()
        {
            return new QueryBoardsForVacuumToolTypeResult(
                ExecuteQueryWithResult(() => { return GetChannel().QueryBoardsForVacuumToolType(); }, "QueryBoardsForVacuumToolType"), SessionInstance);
        }

        public QueryCamerasForComponentShapeResult QueryCamerasForComponentShape(Identity componentShapeIdentity)
        {
            // Requires a ComponentShape identity; the same check guards the components and
            // placement-list queries for a shape further down.
            var result = CheckIdentityForObjectTypeAndCopyToParam(componentShapeIdentity, ObjectServerType.ComponentShape);

            return new QueryCamerasForComponentShapeResult(
                ExecuteQueryWithResult(GetChannel().QueryCamerasForComponentShape, result, "QueryCamerasForComponentShape"), SessionInstance);
        }

        public QueryComponentsForComponentShapeResult QueryComponentsForComponentShape(Identity componentShapeIdentity)
        {
            // Same ComponentShape check and input as QueryCamerasForComponentShape; only the
            // channel method and result type differ.
            var result = CheckIdentityForObjectTypeAndCopyToParam(componentShapeIdentity, ObjectServerType.ComponentShape);

            return new QueryComponentsForComponentShapeResult(
                ExecuteQueryWithResult(GetChannel().QueryComponentsForComponentShape, result, "QueryComponentsForComponentShape"), SessionInstance);
        }

        public QueryComponentsForFeederResult QueryComponentsForFeeder(Identity feederOrReserveTypeIdentity)
        {
            // The flags (normal feeders and tray reserves, tray feeders, processing feeders) are
            // (true, false, true). LinearFeederType, TapeFeederType, TrayReserveType and
            // ProcessingFeederType pass, while TrayFeederType and MatrixTrayFeederType throw.
            var result = CheckIdentityForFeederOrReserveTypeAndCopyToParam(feederOrReserveTypeIdentity, true, false, true);

            return new QueryComponentsForFeederResult(
                ExecuteQueryWithResult(GetChannel().QueryComponentsForFeeder, result, "QueryComponentsForFeeder"), SessionInstance);
        }

        public QueryComponentShapesForCameraResult QueryComponentShapesForCamera(Identity cameraTypeIdentity)
        {
            // Requires a CameraType identity, the counterpart of QueryCamerasForComponentShape.
            var result = CheckIdentityForObjectTypeAndCopyToParam(cameraTypeIdentity, ObjectServerType.CameraType);

            return new QueryComponentShapesForCameraResult(
                ExecuteQueryWithResult(GetChannel().QueryComponentShapesForCamera, result, "QueryComponentShapesForCamera"), SessionInstance);
        }

        public QueryComponentShapesForFeederResult QueryComponentShapesForFeeder(Identity feederOrReserveTypeIdentity)
        {
            // The flags are (true, false, false), so only LinearFeederType, TapeFeederType and
            // TrayReserveType pass. Tray feeders and processing feeders throw, whereas
            // QueryComponentsForFeeder also accepts processing feeders.
            var result = CheckIdentityForFeederOrReserveTypeAndCopyToParam(feederOrReserveTypeIdentity, true, false, false);

            return new QueryComponentShapesForFeederResult(
                ExecuteQueryWithResult(GetChannel().QueryComponentShapesForFeeder, result, "QueryComponentShapesForFeeder"), SessionInstance);
        }

        public QueryComponentShapesForNozzleResult QueryComponentShapesForNozzle(Identity nozzleTypeIdentity)
        {
            // Requires a NozzleType identity.
            var result = CheckIdentityForObjectTypeAndCopyToParam(nozzleTypeIdentity, ObjectServerType.NozzleType);

            return new QueryComponentShapesForNozzleResult(
                ExecuteQueryWithResult(GetChannel().QueryComponentShapesForNozzle, result, "QueryComponentShapesForNozzle"), SessionInstance);
        }

        public QueryForAllComponentShapesNotAssignedToComponentResult QueryForAllComponentShapesNotAssignedToComponent()
        {
            // This and the other parameterless queries differ only in the channel method they call
            // and the result type they build.
            return new QueryForAllComponentShapesNotAssignedToComponentResult(
                ExecuteQueryWithResult(() => { return GetChannel().QueryForAllComponentShapesNotAssignedToComponent(); }, "QueryForAllComponentShapesNotAssignedToComponent"), SessionInstance);
        }

        public QueryForAllComponentShapesWithCommentsResult QueryForAllComponentShapesWithComments()
        {
            return new QueryForAllComponentShapesWithCommentsResult(
                ExecuteQueryWithResult(() => { return GetChannel().QueryForAllComponentShapesWithComments(); }, "QueryForAllComponentShapesWithComments"), SessionInstance);
        }

        public QueryForAllComponentsWithAllAlternativeComponentShapesResult QueryForAllComponentsWithAllAlternativeComponentShapes()
        {
            return new QueryForAllComponentsWithAllAlternativeComponentShapesResult(
                ExecuteQueryWithResult(() => { return GetChannel().QueryForAllComponentsWithAllAlternativeComponentShapes(); }, "QueryForAllComponentsWithAllAlternativeComponentShapes"), SessionInstance);
        }

        public QueryForAllComponentsWithComponentShapeNotInPlacementListsResult QueryForAllComponentsWithComponentShapeNotInPlacementLists()
        {
            return new QueryForAllComponentsWithComponentShapeNotInPlacementListsResult(
                ExecuteQueryWithResult(
                    () => { return GetChannel().QueryForAllComponentsWithComponentShapeNotInPlacementLists(); }, "QueryForAllComponentsWithComponentShapeNotInPlacementLists"), SessionInstance);
        }

        public QueryForAllCompShapesWithDimensionsResult QueryForAllCompShapesWithDimensions()
        {
            return new QueryForAllCompShapesWithDimensionsResult(
                ExecuteQueryWithResult(() => { return GetChannel().QueryForAllCompShapesWithDimensions(); }, "QueryForAllCompShapesWithDimensions"), SessionInstance);
        }

        public QueryForAllCompsWithCompShapeCommentAndDimensionsResult QueryForAllCompsWithCompShapeCommentAndDimensions()
        {
            return new QueryForAllCompsWithCompShapeCommentAndDimensionsResult(
                ExecuteQueryWithResult(() => { return GetChannel().QueryForAllCompsWithCompShapeCommentAndDimensions(); }, "QueryForAllCompsWithCompShapeCommentAndDimensions"), SessionInstance);
        }

        public QueryForBoardAttributesOfRecipeResult QueryForBoardAttributesOfRecipe(Identity recipeIdentity)
        {
            // Requires a Recipe identity.
            var result = CheckIdentityForObjectTypeAndCopyToParam(recipeIdentity, ObjectServerType.Recipe);

            return new QueryForBoardAttributesOfRecipeResult(
                ExecuteQueryWithResult(GetChannel().QueryForBoardAttributesOfRecipe, result, "QueryForBoardAttributesOfRecipe"), SessionInstance);
        }

        public QueryForBoardDimensionsResult QueryForBoardDimensions()
        {
            return new QueryForBoardDimensionsResult(
                ExecuteQueryWithResult(() => { return GetChannel().QueryForBoardDimensions(); }, "QueryForBoardDimensions"), SessionInstance);
        }

        public QueryForBoardsUsingPlacementListResult QueryForBoardsUsingPlacementList(Identity placementListIdentity)
        {
            // Requires a PlacementList identity.
            var result = CheckIdentityForObjectTypeAndCopyToParam(placementListIdentity, ObjectServerType.PlacementList);

            return new QueryForBoardsUsingPlacementListResult(
                ExecuteQueryWithResult(GetChannel().QueryForBoardsUsingPlacementList, result, "QueryForBoardsUsingPlacementList"), SessionInstance);
        }

        public QueryForComponentShapesNotUsedOnSeveralBoardsResult QueryForComponentShapesNotUsedOnSeveralBoards(List<Identity> boardIdentities)
        {
            // Every list element must be a Board; a null list, a null element or any other type
            // throws. An empty list is accepted and sent as an input with no identities.
            var result = CheckIdentitiesForObjectTypeAndCopyToParam(boardIdentities, ObjectServerType.Board);

            return new QueryForComponentShapesNotUsedOnSeveralBoardsResult(
                ExecuteQueryWithResult(GetChannel().QueryForComponentShapesNotUsedOnSeveralBoards, result, "QueryForComponentShapesNotUsedOnSeveralBoards"), SessionInstance);
        }

        public QueryForComponentShapesOfSetupsResult QueryForComponentShapesOfSetups(List<Identity> setupIdentities)
        {
            // Each element must be a Setup, and order and duplicates are kept as given.
            var result = CheckIdentitiesForObjectTypeAndCopyToParam(setupIdentities, ObjectServerType.Setup);

            return new QueryForComponentShapesOfSetupsResult(
                ExecuteQueryWithResult(GetChannel().QueryForComponentShapesOfSetups, result, "QueryForComponentShapesOfSetups"), SessionInstance);
        }

        public QueryForComponentShapesUsedOnSeveralBoardsResult QueryForComponentShapesUsedOnSeveralBoards(List<Identity> boardIdentities)
        {
            // Takes the same Board list input as the not-used-on-several-boards query; only the
            // channel method differs.
            var result = CheckIdentitiesForObjectTypeAndCopyToParam(boardIdentities, ObjectServerType.Board);

            return new QueryForComponentShapesUsedOnSeveralBoardsResult(
                ExecuteQueryWithResult(GetChannel().QueryForComponentShapesUsedOnSeveralBoards, result, "QueryForComponentShapesUsedOnSeveralBoards"), SessionInstance);
        }

        public QueryForComponentShapesWithCamerasResult QueryForComponentShapesWithCameras()
        {
            return new QueryForComponentShapesWithCamerasResult(
                ExecuteQueryWithResult(() => { return GetChannel().QueryForComponentShapesWithCameras(); }, "QueryForComponentShapesWithCameras"), SessionInstance);
        }

        public QueryForComponentShapesWithNozzlesResult QueryForComponentShapesWithNozzles()
        {
            return new QueryForComponentShapesWithNozzlesResult(
                ExecuteQueryWithResult(() => { return GetChannel().QueryForComponentShapesWithNozzles(); }, "QueryForComponentShapesWithNozzles"), SessionInstance);
        }

        public QueryForComponentsNotUsedOnSeveralBoardsResult QueryForComponentsNotUsedOnSeveralBoards(List<Identity> boardIdentities)
        {
            // The Board list is validated element by element before the channel is contacted.
            var result = CheckIdentitiesForObjectTypeAndCopyToParam(boardIdentities, ObjectServerType.Board);

            return new QueryForComponentsNotUsedOnSeveralBoardsResult(
                ExecuteQueryWithResult(GetChannel().QueryForComponentsNotUsedOnSeveralBoards, result, "QueryForComponentsNotUsedOnSeveralBoards"), SessionInstance);
        }

        public QueryForComponentsOfSetupsResult QueryForComponentsOfSetups(List<Identity> setupIdentities)
        {
            // Each element must be a Setup; a single wrong element rejects the whole call.
            var result = CheckIdentitiesForObjectTypeAndCopyToParam(setupIdentities, ObjectServerType.Setup);

            return new QueryForComponentsOfSetupsResult(
                ExecuteQueryWithResult(GetChannel().QueryForComponentsOfSetups, result, "QueryForComponentsOfSetups"), SessionInstance);
        }

        public QueryForComponentsOfSetupsNotUsedOnBoardsResult QueryForComponentsOfSetupsNotUsedOnBoards(List<Identity> setupIdentities)
        {
            // Same Setup list input as QueryForComponentsOfSetups.
            var result = CheckIdentitiesForObjectTypeAndCopyToParam(setupIdentities, ObjectServerType.Setup);

            return new QueryForComponentsOfSetupsNotUsedOnBoardsResult(
                ExecuteQueryWithResult(GetChannel().QueryForComponentsOfSetupsNotUsedOnBoards, result, "QueryForComponentsOfSetupsNotUsedOnBoards"), SessionInstance);
        }

        public QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsedResult QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsed(List<Identity> setupIdentities)
        {
            // Same Setup list input; the shape of the answer comes from the channel method and
            // result type.
            var result = CheckIdentitiesForObjectTypeAndCopyToParam(setupIdentities, ObjectServerType.Setup);

            return new QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsedResult(
                ExecuteQueryWithResult(GetChannel().QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsed, result, "QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsed"), SessionInstance);
        }

        public QueryForComponentsOfSetupsWithLocationResult QueryForComponentsOfSetupsWithLocation(List<Identity> setupIdentities, Identity componentIdentity)
        {
            // The setup list is checked and copied first, and the single component is checked
            // afterwards, so an invalid list throws before the component is examined.
            var result = CheckIdentitiesForObjectTypeAndCopyToParam(setupIdentities, ObjectServerType.Setup);
            CheckIdentityForObjectType(componentIdentity, ObjectServerType.Component);

            // The component travels in AdditionalIdentitiy beside the setup identities rather than
            // inside the Identities list.
            result.AdditionalIdentitiy = componentIdentity.ToDataContract();

            return new QueryForComponentsOfSetupsWithLocationResult(
                ExecuteQueryWithResult(GetChannel().QueryForComponentsOfSetupsWithLocation, result, "QueryForComponentsOfSetupsWithLocation"), SessionInstance);
        }

        public QueryForComponentsUsedOnSeveralBoardsResult QueryForComponentsUsedOnSeveralBoards(List<Identity> boardIdentities)
        {
            // Each element must be a Board; an empty list is passed through as is.
            var result = CheckIdentitiesForObjectTypeAndCopyToParam(boardIdentities, ObjectServerType.Board);

            return new QueryForComponentsUsedOnSeveralBoardsResult(
                ExecuteQueryWithResult(GetChannel().QueryForComponentsUsedOnSeveralBoards, result, "QueryForComponentsUsedOnSeveralBoards"), SessionInstance);
        }

        public QueryForComponentsWithComponentShapeResult QueryForComponentsWithComponentShape()
        {
            return new QueryForComponentsWithComponentShapeResult(
                ExecuteQueryWithResult(() => { return GetChannel().QueryForComponentsWithComponentShape(); }, "QueryForComponentsWithComponentShape"), SessionInstance);
        }

        public QueryForComponentsWithQuantityOnBoardResult QueryForComponentsWithQuantityOnBoard(Identity boardIdentity)
        {
            // Requires a Board identity.
            var result = CheckIdentityForObjectTypeAndCopyToParam(boardIdentity, ObjectServerType.Board);

            return new QueryForComponentsWithQuantityOnBoardResult(
                ExecuteQueryWithResult(GetChannel().QueryForComponentsWithQuantityOnBoard, result, "QueryForComponentsWithQuantityOnBoard"), SessionInstance);
        }

        public QueryForCompShapesWithReducedAccelerationResult QueryForCompShapesWithReducedAcceleration()
        {
            return new QueryForCompShapesWithReducedAccelerationResult(
                ExecuteQueryWithResult(() => { return GetChannel().QueryForCompShapesWithReducedAcceleration(); }, "QueryForCompShapesWithReducedAcceleration"), SessionInstance);
        }

        public QueryForCompShapesWithReducedAccelerationAndWhereTheyAreUsedResult QueryForCompShapesWithReducedAccelerationAndWhereTheyAreUsed()
        {
            return new QueryForCompShapesWithReducedAccelerationAndWhereTheyAreUsedResult(
                ExecuteQueryWithResult(() => { return GetChannel().QueryForCompShapesWithReducedAccelerationAndWhereTheyAreUsed(); }, "QueryForCompShapesWithReducedAccelerationAndWhereTheyAreUsed"), SessionInstance);
        }

        public QueryForCycleTimeOfRecipeResult QueryForCycleTimeOfRecipe(Identity recipeIdentity)
        {
            // Requires a Recipe identity, whereas the cycle-time query below takes a Board.
            var result = CheckIdentityForObjectTypeAndCopyToParam(recipeIdentity, ObjectServerType.Recipe);

            return new QueryForCycleTimeOfRecipeResult(
                ExecuteQueryWithResult(GetChannel().QueryForCycleTimeOfRecipe, result, "QueryForCycleTimeOfRecipe"), SessionInstance);
        }

        public QueryForCycleTimesOfBoardResult QueryForCycleTimesOfBoard(Identity boardIdentity)
        {
            // Requires a Board identity; the in-line variant below adds a Line.
            var result = CheckIdentityForObjectTypeAndCopyToParam(boardIdentity, ObjectServerType.Board);

            return new QueryForCycleTimesOfBoardResult(
                ExecuteQueryWithResult(GetChannel().QueryForCycleTimesOfBoard, result, "QueryForCycleTimesOfBoard"), SessionInstance);
        }

        public QueryForCycleTimesOfBoardInLineResult QueryForCycleTimesOfBoardInLine(Identity boardIdentity, Identity lineIdentity)
        {
            // Both identities are checked before the input is built, so a mismatch in either
            // throws before anything is added.
            CheckIdentityForObjectType(boardIdentity, ObjectServerType.Board);
            CheckIdentityForObjectType(lineIdentity, ObjectServerType.Line);

            // Built directly instead of through CheckIdentitiesForObjectTypeAndCopyToParam because
            // the two identities have different expected types.
            var result = new CommonQueriesInputMultipleObjects();

            // The order of the Add calls fixes the positions: the board is at index 0 and the line
            // at index 1.
            result.Identities.Add(boardIdentity.ToDataContract());
            result.Identities.Add(lineIdentity.ToDataContract());

            return new QueryForCycleTimesOfBoardInLineResult(
                ExecuteQueryWithResult(GetChannel().QueryForCycleTimesOfBoardInLine, result, "QueryForCycleTimesOfBoardInLine"), SessionInstance);
        }

        public QueryForFeederInformationOfAllComponentsResult QueryForFeederInformationOfAllComponents()
        {
            return new QueryForFeederInformationOfAllComponentsResult(
                ExecuteQueryWithResult(() => { return GetChannel().QueryForFeederInformationOfAllComponents(); }, "QueryForFeederInformationOfAllComponents"), SessionInstance);
        }

        public QueryForFeederInformationOfAllComponentShapesResult QueryForFeederInformationOfAllComponentShapes()
        {
            return new QueryForFeederInformationOfAllComponentShapesResult(
                ExecuteQueryWithResult(() => { return GetChannel().QueryForFeederInformationOfAllComponentShapes(); }, "QueryForFeederInformationOfAllComponentShapes"), SessionInstance);
        }

        public QueryForFeederInformationOfAllComponentsWithoutComponentShapesResult QueryForFeederInformationOfAllComponentsWithoutComponentShapes()
        {
            return new QueryForFeederInformationOfAllComponentsWithoutComponentShapesResult(
                ExecuteQueryWithResult(
                    () => { return GetChannel().QueryForFeederInformationOfAllComponentsWithoutComponentShapes(); }, "QueryForFeederInformationOfAllComponentsWithoutComponentShapes"), SessionInstance);
        }

        public QueryForFeederInformationOfAllTraysResult QueryForFeederInformationOfAllTrays()
        {
            return new QueryForFeederInformationOfAllTraysResult(
                ExecuteQueryWithResult(() => { return GetChannel().QueryForFeederInformationOfAllTrays(); }, "QueryForFeederInformationOfAllTrays"), SessionInstance);
        }

        public QueryForFeederInformationOfComponentResult QueryForFeederInformationOfComponent(Identity componentIdentity)
        {
            // Requires a Component identity.
            var result = CheckIdentityForObjectTypeAndCopyToParam(componentIdentity, ObjectServerType.Component);

            return new QueryForFeederInformationOfComponentResult(
                ExecuteQueryWithResult(GetChannel().QueryForFeederInformationOfComponent, result, "QueryForFeederInformationOfComponent"), SessionInstance);
        }

        public QueryForFeedersWithComponentOfSetupResult QueryForFeedersWithComponentOfSetup(Identity setupIdentity)
        {
            // Takes one Setup identity, unlike the list-based setup queries.
            var result = CheckIdentityForObjectTypeAndCopyToParam(setupIdentity, ObjectServerType.Setup);

            return new QueryForFeedersWithComponentOfSetupResult(
                ExecuteQueryWithResult(GetChannel().QueryForFeedersWithComponentOfSetup, result, "QueryForFeedersWithComponentOfSetup"), SessionInstance);
        }

        public QueryForJobsAndProductionSchedulesUsingRecipeResult QueryForJobsAndProductionSchedulesUsingRecipe(List<Identity> recipeIdentities)
        {
            // Each element must be a Recipe; a null list throws ArgumentException.
            var result = CheckIdentitiesForObjectTypeAndCopyToParam(recipeIdentities, ObjectServerType.Recipe);

            return new QueryForJobsAndProductionSchedulesUsingRecipeResult(
                ExecuteQueryWithResult(GetChannel().QueryForJobsAndProductionSchedulesUsingRecipe, result, "QueryForJobsAndProductionSchedulesUsingRecipe"), SessionInstance);
        }

        public QueryForNozzlesInHeadsOfSetupsResult QueryForNozzlesInHeadsOfSetups()
        {
            return new QueryForNozzlesInHeadsOfSetupsResult(
                ExecuteQueryWithResult(() => { return GetChannel().QueryForNozzlesInHeadsOfSetups(); }, "QueryForNozzlesInHeadsOfSetups"), SessionInstance);
        }

        public QueryForNozzlesInNozzleChangersOfSetupsResult QueryForNozzlesInNozzleChangersOfSetups()
        {
            return new QueryForNozzlesInNozzleChangersOfSetupsResult(
                ExecuteQueryWithResult(() => { return GetChannel().QueryForNozzlesInNozzleChangersOfSetups(); }, "QueryForNozzlesInNozzleChangersOfSetups"), SessionInstance);
        }

        public QueryForNumberOfPlacedAndOmittedComponentsOnBoardResult QueryForNumberOfPlacedAndOmittedComponentsOnBoard(Identity boardIdentity)
        {
            // Requires a Board identity; the placement-list variant below requires a
            // PlacementList.
            var result = CheckIdentityForObjectTypeAndCopyToParam(boardIdentity, ObjectServerType.Board);

            return new QueryForNumberOfPlacedAndOmittedComponentsOnBoardResult(
                ExecuteQueryWithResult(GetChannel().QueryForNumberOfPlacedAndOmittedComponentsOnBoard, result, "QueryForNumberOfPlacedAndOmittedComponentsOnBoard"), SessionInstance);
        }

        public QueryForNumberOfPlacedAndOmittedComponentsOnPlacementListResult QueryForNumberOfPlacedAndOmittedComponentsOnPlacementList(Identity placementListIdentity)
        {
            // Requires a PlacementList identity.
            var result = CheckIdentityForObjectTypeAndCopyToParam(placementListIdentity, ObjectServerType.PlacementList);

            return new QueryForNumberOfPlacedAndOmittedComponentsOnPlacementListResult(
                ExecuteQueryWithResult(GetChannel().QueryForNumberOfPlacedAndOmittedComponentsOnPlacementList, result, "QueryForNumberOfPlacedAndOmittedComponentsOnPlacementList"), SessionInstance);
        }

        public QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoardResult QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoard(Identity boardIdentity)
        {
            // Requires a Board identity.
            var result = CheckIdentityForObjectTypeAndCopyToParam(boardIdentity, ObjectServerType.Board);

            return new QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoardResult(
                ExecuteQueryWithResult(GetChannel().QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoard, result, "QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoard"), SessionInstance);
        }

        public QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceListResult QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceList(Identity placementListIdentity)
        {
            // Requires a PlacementList identity.
            var result = CheckIdentityForObjectTypeAndCopyToParam(placementListIdentity, ObjectServerType.PlacementList);

            return new QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceListResult(
                ExecuteQueryWithResult(GetChannel().QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceList, result, "QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceList"), SessionInstance);
        }

        public QueryForNumberOfPlacedCompsPerCompTypeOnBoardResult QueryForNumberOfPlacedCompsPerCompTypeOnBoard(Identity boardIdentity)
        {
            // Requires a Board identity.
            var result = CheckIdentityForObjectTypeAndCopyToParam(boardIdentity, ObjectServerType.Board);

            return new QueryForNumberOfPlacedCompsPerCompTypeOnBoardResult(
                ExecuteQueryWithResult(GetChannel().QueryForNumberOfPlacedCompsPerCompTypeOnBoard, result, "QueryForNumberOfPlacedCompsPerCompTypeOnBoard"), SessionInstance);
        }

        public QueryForNumberOfPlacedCompsPerCompTypeOnPlacementListResult QueryForNumberOfPlacedCompsPerCompTypeOnPlacementList(Identity placementListIdentity)
        {
            // Requires a PlacementList identity.
            var result = CheckIdentityForObjectTypeAndCopyToParam(placementListIdentity, ObjectServerType.PlacementList);

            return new QueryForNumberOfPlacedCompsPerCompTypeOnPlacementListResult(
                ExecuteQueryWithResult(GetChannel().QueryForNumberOfPlacedCompsPerCompTypeOnPlacementList, result, "QueryForNumberOfPlacedCompsPerCompTypeOnPlacementList"), SessionInstance);
        }

        public QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoardResult QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoard(Identity boardIdentity)
        {
            // Requires a Board identity.
            var result = CheckIdentityForObjectTypeAndCopyToParam(boardIdentity, ObjectServerType.Board);

            return new QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoardResult(
                ExecuteQueryWithResult(GetChannel().QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoard, result, "QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoard"), SessionInstance);
        }

        public QueryForPlacementListsOfBoardResult QueryForPlacementListsOfBoard(Identity boardIdentity)
        {
            // Requires a Board identity.
            var result = CheckIdentityForObjectTypeAndCopyToParam(boardIdentity, ObjectServerType.Board);

            return new QueryForPlacementListsOfBoardResult(
                ExecuteQueryWithResult(GetChannel().QueryForPlacementListsOfBoard, result, "QueryForPlacementListsOfBoard"), SessionInstance);
        }

        public QueryForProcessTagsOfBoardBottomSideResult QueryForProcessTagsOfBoardBottomSide()
        {
            return new QueryForProcessTagsOfBoardBottomSideResult(
                ExecuteQueryWithResult(() => { return GetChannel().QueryForProcessTagsOfBoardBottomSide(); }, "QueryForProcessTagsOfBoardBottomSide"), SessionInstance);
        }

        public QueryForProcessTagsOfBoardTopSideResult QueryForProcessTagsOfBoardTopSide()
        {
            return new QueryForProcessTagsOfBoardTopSideResult(
                ExecuteQueryWithResult(() => { return GetChannel().QueryForProcessTagsOfBoardTopSide(); }, "QueryForProcessTagsOfBoardTopSide"), SessionInstance);
        }

        public QueryForProcessTagsOfLineResult QueryForProcessTagsOfLine()
        {
            return new QueryForProcessTagsOfLineResult(
                ExecuteQueryWithResult(() => { return GetChannel().QueryForProcessTagsOfLine(); }, "QueryForProcessTagsOfLine"), SessionInstance);
        }

        public QueryForQuantityOfComponentOnPlacementListResult QueryForQuantityOfComponentOnPlacementList(Identity placementListIdentity, Identity componentIdentity)
        {
            // The placement list is checked before the component, so when both are wrong the
            // placement-list message is the one thrown.
            CheckIdentityForObjectType(placementListIdentity, ObjectServerType.PlacementList);
            CheckIdentityForObjectType(componentIdentity, ObjectServerType.Component);

            var result = new CommonQueriesInputMultipleObjects();

            // The placement list goes to index 0 and the component to index 1. The next two
            // queries build the same two-element input in the same order.
            result.Identities.Add(placementListIdentity.ToDataContract());
            result.Identities.Add(componentIdentity.ToDataContract());

            return new QueryForQuantityOfComponentOnPlacementListResult(
                ExecuteQueryWithResult(GetChannel().QueryForQuantityOfComponentOnPlacementList, result, "QueryForQuantityOfComponentOnPlacementList"), SessionInstance);
        }

        public QueryForRefDesignatorsOfComponentOnPlaceListResult QueryForRefDesignatorsOfComponentOnPlaceList(Identity placementListIdentity, Identity componentIdentity)
        {
            // Same two checks, in the same order, as QueryForQuantityOfComponentOnPlacementList.
            CheckIdentityForObjectType(placementListIdentity, ObjectServerType.PlacementList);
            CheckIdentityForObjectType(componentIdentity, ObjectServerType.Component);

            var result = new CommonQueriesInputMultipleObjects();

            result.Identities.Add(placementListIdentity.ToDataContract());
            result.Identities.Add(componentIdentity.ToDataContract());

            return new QueryForRefDesignatorsOfComponentOnPlaceListResult(
                ExecuteQueryWithResult(GetChannel().QueryForRefDesignatorsOfComponentOnPlaceList, result, "QueryForRefDesignatorsOfComponentOnPlaceList"), SessionInstance);
        }

        public QueryForRefDesignatorsWithPlaceAccuracyResult QueryForRefDesignatorsWithPlaceAccuracy()
        {
            return new QueryForRefDesignatorsWithPlaceAccuracyResult(
                ExecuteQueryWithResult(() => { return GetChannel().QueryForRefDesignatorsWithPlaceAccuracy(); }, "QueryForRefDesignatorsWithPlaceAccuracy"), SessionInstance);
        }

        public QueryForRefDesignatorsWithPlaceCoordAndAngleOfCompOnPlaceListResult QueryForRefDesignatorsWithPlaceCoordAndAngleOfCompOnPlaceList(Identity placementListIdentity, Identity componentIdentity)
        {
            // Same two checks and the same index order as the other placement-list-and-component
            // queries.
            CheckIdentityForObjectType(placementListIdentity, ObjectServerType.PlacementList);
            CheckIdentityForObjectType(componentIdentity, ObjectServerType.Component);

            var result = new CommonQueriesInputMultipleObjects();

            result.Identities.Add(placementListIdentity.ToDataContract());
            result.Identities.Add(componentIdentity.ToDataContract());

            return new QueryForRefDesignatorsWithPlaceCoordAndAngleOfCompOnPlaceListResult(
                ExecuteQueryWithResult(GetChannel().QueryForRefDesignatorsWithPlaceCoordAndAngleOfCompOnPlaceList, result, "QueryForRefDesignatorsWithPlaceCoordAndAngleOfCompOnPlaceList"), SessionInstance);
        }

        public QueryForRefDesignatorsWithPlaceCoordOfPlaceListResult QueryForRefDesignatorsWithPlaceCoordOfPlaceList(Identity placementListIdentity)
        {
            // Takes only the placement list, so no component is sent with it.
            var result = CheckIdentityForObjectTypeAndCopyToParam(placementListIdentity, ObjectServerType.PlacementList);

            return new QueryForRefDesignatorsWithPlaceCoordOfPlaceListResult(
                ExecuteQueryWithResult(GetChannel().QueryForRefDesignatorsWithPlaceCoordOfPlaceList, result, "QueryForRefDesignatorsWithPlaceCoordOfPlaceList"), SessionInstance);
        }

        public QueryForTablesNotReferencedBySetupsResult QueryForTablesNotReferencedBySetups()
        {
            return new QueryForTablesNotReferencedBySetupsResult(
                ExecuteQueryWithResult(() => { return GetChannel().QueryForTablesNotReferencedBySetups(); }, "QueryForTablesNotReferencedBySetups"), SessionInstance);
        }

        public QueryJobsForLineResult QueryJobsForLine(Identity lineIdentity)
        {
            // Requires a Line identity.
            var result = CheckIdentityForObjectTypeAndCopyToParam(lineIdentity, ObjectServerType.Line);

            return new QueryJobsForLineResult(
                ExecuteQueryWithResult(GetChannel().QueryJobsForLine, result, "QueryJobsForLine"), SessionInstance);
        }

        [Obsolete("PrinterSetup is no more supported in SIPLACE Pro 18.0 and higher")]
        public QueryJobsForPrinterSetupResult QueryJobsForPrinterSetup(Identity printerSetupIdentity)
        {
            // The identity is still validated as PrinterSetup and sent like any other
            // single-object query.
            var result = CheckIdentityForObjectTypeAndCopyToParam(printerSetupIdentity, ObjectServerType.PrinterSetup);

            return new QueryJobsForPrinterSetupResult(
                ExecuteQueryWithResult(GetChannel().QueryJobsForPrinterSetup, result, "QueryJobsForPrinterSetup"), SessionInstance);
        }

        public QueryJobsForSetupsResult QueryJobsForSetups()
        {
            return new QueryJobsForSetupsResult(
                ExecuteQueryWithResult(() => { return GetChannel().QueryJobsForSetups(); }, "QueryJobsForSetups"), SessionInstance);
        }

        public QueryNozzlesForComponentResult QueryNozzlesForComponent(Identity componentIdentity)
        {
            // Requires a Component identity.
            var result = CheckIdentityForObjectTypeAndCopyToParam(componentIdentity, ObjectServerType.Component);

            return new QueryNozzlesForComponentResult(
                ExecuteQueryWithResult(GetChannel().QueryNozzlesForComponent, result, "QueryNozzlesForComponent"), SessionInstance);
        }

        public QueryPlacementListsForComponentResult QueryPlacementListsForComponent(Identity componentIdentity)
        {
            // Requires a Component identity.
            var result = CheckIdentityForObjectTypeAndCopyToParam(componentIdentity, ObjectServerType.Component);

            return new QueryPlacementListsForComponentResult(
                ExecuteQueryWithResult(GetChannel().QueryPlacementListsForComponent, result, "QueryPlacementListsForComponent"), SessionInstance);
        }

        public QueryPlacementListsForComponentShapeResult QueryPlacementListsForComponentShape(Identity componentShapeIdentity)
        {
            // Requires a ComponentShape identity.
            var result = CheckIdentityForObjectTypeAndCopyToParam(componentShapeIdentity, ObjectServerType.ComponentShape);

            return new QueryPlacementListsForComponentShapeResult(
                ExecuteQueryWithResult(GetChannel().QueryPlacementListsForComponentShape, result, "QueryPlacementListsForComponentShape"), SessionInstance);
        }

        public QueryProductionSchedulesForLineResult QueryProductionSchedulesForLine(Identity lineIdentity)
        {
            // Requires a Line identity.
            var result = CheckIdentityForObjectTypeAndCopyToParam(lineIdentity, ObjectServerType.Line);

            return new QueryProductionSchedulesForLineResult(
                ExecuteQueryWithResult(GetChannel().QueryProductionSchedulesForLine, result, "QueryProductionSchedulesForLine"), SessionInstance);
        }

        public QueryRecipesForBoardResult QueryRecipesForBoard(Identity boardIdentity)
        {
            // Requires a Board identity.
            var result = CheckIdentityForObjectTypeAndCopyToParam(boardIdentity, ObjectServerType.Board);

            return new QueryRecipesForBoardResult(
                ExecuteQueryWithResult(GetChannel().QueryRecipesForBoard, result, "QueryRecipesForBoard"), SessionInstance);
        }

        /// <summary>
        /// Only the line identity is validated; the key is sent beside it in the input built here.
        /// </summary>
        public QueryRecipesForCustomDataExtensionResult QueryRecipesForCustomDataExtension(Identity lineIdentity, string customDataExtensionKey)
        {
            var result = CheckIdentityForObjectTypeAndCopyToParam(lineIdentity, ObjectServerType.Line);
            // A null or empty key is not rejected here and reaches the service as given.
            result.AdditionalStringParameter = customDataExtensionKey;

            return new QueryRecipesForCustomDataExtensionResult(
                ExecuteQueryWithResult(GetChannel().QueryRecipesForCustomDataExtension, result, "QueryRecipesForCustomDataExtension"), SessionInstance);
        }

        public QueryRecipesForLineResult QueryRecipesForLine(Identity lineIdentity)
        {
            // Requires a Line identity.
            var result = CheckIdentityForObjectTypeAndCopyToParam(lineIdentity, ObjectServerType.Line);

            return new QueryRecipesForLineResult(
                ExecuteQueryWithResult(GetChannel().QueryRecipesForLine, result, "QueryRecipesForLine"), SessionInstance);
        }

        public QueryRecipesForLine2Result QueryRecipesForLine2(Identity lineIdentity)
        {
            // Same Line input as QueryRecipesForLine; only the channel method and result type
            // differ.
            var result = CheckIdentityForObjectTypeAndCopyToParam(lineIdentity, ObjectServerType.Line);

            return new QueryRecipesForLine2Result(
                ExecuteQueryWithResult(GetChannel().QueryRecipesForLine2, result, "QueryRecipesForLine2"), SessionInstance);
        }

        [Obsolete("PrinterSetup is no more supported in SIPLACE Pro 18.0 and higher")]
        public QueryRecipesForPrinterSetupsResult QueryRecipesForPrinterSetups()
        {
            // Carries no input, so nothing is validated before the call.
            return new QueryRecipesForPrinterSetupsResult(
                ExecuteQueryWithResult(() => { return GetChannel().QueryRecipesForPrinterSetups(); }, "QueryRecipesForPrinterSetups"), SessionInstance);
        }

        public QueryRecipesForSetupsResult QueryRecipesForSetups()
        {
            return new QueryRecipesForSetupsResult(
                ExecuteQueryWithResult(() => { return GetChannel().QueryRecipesForSetups(); }, "QueryRecipesForSetups"), SessionInstance);
        }

        public QuerySetupsForBoardResult QuerySetupsForBoard(Identity boardIdentity)
        {
            // Requires a Board identity.
            var result = CheckIdentityForObjectTypeAndCopyToParam(boardIdentity, ObjectServerType.Board);

            return new QuerySetupsForBoardResult(
                ExecuteQueryWithResult(GetChannel().QuerySetupsForBoard, result, "QuerySetupsForBoard"), SessionInstance);
        }

        public QuerySetupsForFeederResult QuerySetupsForFeeder(Identity feederOrReserveTypeIdentity)
        {
            // The flags are (true, true, true), so all six feeder and reserve types pass and any
            // other type throws.
            var result = CheckIdentityForFeederOrReserveTypeAndCopyToParam(feederOrReserveTypeIdentity, true, true, true);

            return new QuerySetupsForFeederResult(
                ExecuteQueryWithResult(GetChannel().QuerySetupsForFeeder, result, "QuerySetupsForFeeder"), SessionInstance);
        }

        public QuerySetupsForLineResult QuerySetupsForLine(Identity lineIdentity)
        {
            // Requires a Line identity.
            var result = CheckIdentityForObjectTypeAndCopyToParam(lineIdentity, ObjectServerType.Line);

            return new QuerySetupsForLineResult(
                ExecuteQueryWithResult(GetChannel().QuerySetupsForLine, result, "QuerySetupsForLine"), SessionInstance);
        }

        public QueryStationsForLineResult QueryStationsForLine(Identity lineIdentity)
        {
            // Requires a Line identity.
            var result = CheckIdentityForObjectTypeAndCopyToParam(lineIdentity, ObjectServerType.Line);

            return new QueryStationsForLineResult(
                ExecuteQueryWithResult(GetChannel().QueryStationsForLine, result, "QueryStationsForLine"), SessionInstance);
        }

        public QueryStationsOfSetupsForComponentResult QueryStationsOfSetupsForComponent(Identity componentIdentity)
        {
            // Requires a Component identity.
            var result = CheckIdentityForObjectTypeAndCopyToParam(componentIdentity, ObjectServerType.Component);

            return new QueryStationsOfSetupsForComponentResult(
                ExecuteQueryWithResult(GetChannel().QueryStationsOfSetupsForComponent, result, "QueryStationsOfSetupsForComponent"), SessionInstance);
        }

        public QueryTraysForFeederResult QueryTraysForFeeder(Identity feederTypeIdentity)
        {
            // The flags are (false, true, false), so only TrayFeederType and MatrixTrayFeederType
            // pass. Linear, tape, tray-reserve and processing types throw.
            var result = CheckIdentityForFeederOrReserveTypeAndCopyToParam(feederTypeIdentity, false, true, false);

            return new QueryTraysForFeederResult(
                ExecuteQueryWithResult(GetChannel().QueryTraysForFeeder, result, "QueryTraysForFeeder"), SessionInstance);
        }

        /// <summary>
        /// Explicit interface implementation, reachable only through an IProxy reference. It
        /// returns whatever GetChannel yields at the moment of the call.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// Executes delegate with result. Also uses all relevant information and procedures stored in SessionInstance object, to retry in case communication problems.
        /// </summary>
        /// <typeparam name="TR">Return type of the delegate method.</typeparam>
        /// <param name="method">The methods that will be executed.</param>
        /// <param name="name">Name of method, can be left empty as it is normally filled in by the compiler automatically.</param>
        /// <returns>Return value is the same as the value returned by the delegate.</returns>
        private TR ExecuteQueryWithResult<TR>(ReliableMethodDelegate<TR> method, [CallerMemberName] string name = "UnknownMethod")
        {
            // Stays default(TR), which is null for reference types, when every attempt fails with
            // a communication error or the limit is zero or less. The calling query then passes
            // that default into its result constructor.
            TR result = default(TR);

            // The scope spans lock waiting, all retries and the return, and is disposed even when
            // an exception escapes.
            using (new Log4NetRuntimeContextScope(name))
            {
                // All queries that share this Session through this class are serialized here, so
                // one long retry sequence blocks other callers.
                lock (_session.LockObject)
                {
                    int retryCount = 0;

                    // The loop ends on success, on a rethrown exception, or once the helpers have
                    // raised retryCount to the limit; this method never increments it itself.
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the session is initializing, the alive flag is ignored and the
                            // call goes ahead.
                            if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

                            // ReliableChannelHelper receives this proxy and the session along with
                            // the delegate and runs it; its return value becomes the result.
                            result = ReliableChannelHelper.ExecuteDelegate(this, SessionInstance, method);
                            // Recorded only after a call returns normally.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            // Counts the failure through the by-ref retryCount; the loop then
                            // re-tests the limit.
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            // Separate clause because SocketException is not a
                            // CommunicationException; the handling is the same.
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("QueryForAllComponentsWithAllAlternativeComponentShapesResult(): Got exception!", Logger.LogLevel.Error, ex);
                            // Any other exception stops retrying at once and is rethrown unchanged
                            // with throw.
                            throw;
                        }
                    }
                }

                // Returned outside the lock, so the next waiting caller can proceed.
                return result;
            }
        }

        /// <summary>
        /// Executes delegate with result. Also uses all relevant information and procedures stored in SessionInstance object, to retry in case communication problems.
        /// </summary>
        /// <typeparam name="TR">Return type of the delegate method.</typeparam>
        /// <typeparam name="TP">Parameter type for the delegate method.</typeparam>
        /// <param name="method">The methods that will be executed.</param>
        /// <param name="parameter">Parameter for the delegate method.</param>
        /// <param name="name">Name of method, can be left empty as it is normally filled in by the compiler automatically.</param>
        /// <returns>Return value is the same as the value returned by the delegate.</returns>
        private TR ExecuteQueryWithResult<TR, TP>(ReliableMethodDelegate<TR, TP> method, TP parameter, [CallerMemberName] string name = "UnknownMethod")
        {
            // Same algorithm as the parameterless overload. The parameter is captured once and
            // handed unchanged to every attempt, so a retry resends the same input object.
            TR result = default(TR);

            using (new Log4NetRuntimeContextScope(name))
            {
                // Shares the session's lock object with the parameterless overload and the barcode
                // query, so all three paths are serialized together.
                lock (_session.LockObject)
                {
                    int retryCount = 0;

                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // As in the other loops, a service marked down is skipped in favour of
                            // ForceCheckAlive unless the session is initializing.
                            if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

                            // The parameter goes to the helper together with the delegate. Every
                            // caller in this class passes a method group already bound to the
                            // channel it fetched before this method was entered.
                            result = ReliableChannelHelper.ExecuteDelegate(this, SessionInstance, method, parameter);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            // The failure is counted through the by-ref retryCount, and the loop
                            // re-tests the limit.
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            // SocketException needs its own clause because it does not derive from
                            // CommunicationException.
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("QueryForAllComponentsWithAllAlternativeComponentShapesResult(): Got exception!", Logger.LogLevel.Error, ex);
                            // Non-communication errors are logged and rethrown without retry,
                            // keeping the original stack trace.
                            throw;
                        }
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Called only from the constructor. It takes the session lock so channel initialization
        /// cannot overlap a query running through this class on the same session.
        /// </summary>
        private void Initialize()
        {
            try
            {
                lock (_session.LockObject)
                {
                    GetChannel().Initialize();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so a failed initialization never fails the
                // constructor.
                Logger.DoLog("Initialize(): Got exception!", Logger.LogLevel.Error, ex);
            }
        }

        /// <summary>
        /// Builds the multi-object input in list order, checking each element as it is copied. A
        /// bad element at any position throws, and the partly filled input is discarded.
        /// </summary>
        private CommonQueriesInputMultipleObjects CheckIdentitiesForObjectTypeAndCopyToParam(List<Identity> identities, ObjectServerType objectServerType)
        {
            var result = new CommonQueriesInputMultipleObjects();

            if (identities == null)
            {
                // A null list throws ArgumentException; an empty list passes and yields an input
                // with no identities.
                throw new ArgumentException("List<Identity> passed in must not be null!");
            }

            foreach (var identity in identities)
            {
                // A null element throws here, through CheckIdentityForObjectType, before
                // ToDataContract is reached.
                CheckIdentityForObjectType(identity, objectServerType);
                result.Identities.Add(identity.ToDataContract());
            }

            return result;
        }

        /// <summary>
        /// Checks for null, optionally checks the type, and then copies one identity into a
        /// single-object input.
        /// </summary>
        private CommonQueriesInputOneObject CheckIdentityForObjectTypeAndCopyToParam(Identity identity, ObjectServerType objectServerType)
        {
            if (identity == null)
            {
                throw new ArgumentException("Identity passed in must not be null!");
            }

            // ObjectServerType.Null turns off the type check so that any non-null identity is
            // accepted. Every caller in this class passes a concrete type, so for them the check
            // always runs.
            if (objectServerType != ObjectServerType.Null)
            {
                CheckIdentityForObjectType(identity, objectServerType);
            }
            
            return new CommonQueriesInputOneObject
            {
                Identity = identity.ToDataContract()
            };
        }

        /// <summary>
        /// Requires an exact match, so an identity of any other type throws, even a closely related
        /// one. The message names the expected type first and the actual one second; for example,
        /// expected Board and got Component.
        /// </summary>
        private void CheckIdentityForObjectType(Identity identity, ObjectServerType objectServerType)
        {
            if (identity == null)
            {
                throw new ArgumentException("Identity passed in must not be null!");
            }

            if (identity.ObjectServerType != objectServerType)
            {
                throw new ArgumentException(string.Format("Identity passed in does not match the expected type '{0}' identity type: '{1}' !", objectServerType,
                    identity.ObjectServerType));
            }
        }

        /// <summary>
        /// Each of the three flags switches on a group of types. The first admits LinearFeederType,
        /// TapeFeederType and TrayReserveType, the second TrayFeederType and MatrixTrayFeederType,
        /// and the third ProcessingFeederType.
        /// </summary>
        private CommonQueriesInputOneObject CheckIdentityForFeederOrReserveTypeAndCopyToParam(Identity identity, bool normalFeedersAndTrayReservesAllowed, bool trayFeedersAllowed, bool processingFeedersAllowed)
        {
            if (identity == null)
            {
                throw new ArgumentException("Identity passed in must not be null!");
            }

            // Each clause pairs one type with its group flag, and the identity passes if any pair
            // holds. With flags (false, true, false), a TapeFeederType fails its clause because
            // the first flag is false, so the method falls through to the throw.
            if ((identity.ObjectServerType == ObjectServerType.LinearFeederType && normalFeedersAndTrayReservesAllowed) ||
                (identity.ObjectServerType == ObjectServerType.TapeFeederType && normalFeedersAndTrayReservesAllowed) ||
                (identity.ObjectServerType == ObjectServerType.TrayReserveType && normalFeedersAndTrayReservesAllowed) ||
                (identity.ObjectServerType == ObjectServerType.TrayFeederType && trayFeedersAllowed) ||
                (identity.ObjectServerType == ObjectServerType.MatrixTrayFeederType && trayFeedersAllowed) ||
                (identity.ObjectServerType == ObjectServerType.ProcessingFeederType && processingFeedersAllowed))
            {
                // No further type check follows, because the condition above has already decided
                // acceptance.
                return new CommonQueriesInputOneObject
                {
                    Identity = identity.ToDataContract()
                };
            }

            // Reached for any type outside the enabled groups, including non-feeder types such as
            // Board.
            throw new ArgumentException(string.Format("Identity passed in does not match a feeder or reserve type! Identity type: '{0}' !",
                identity.ObjectServerType));
        }

        /// <summary>
        /// Looks the channel up through SessionManager with the key "ICommonQueries" and the
        /// current session on every call, so each query works against whatever channel the session
        /// manager supplies at that moment.
        /// </summary>
        private ICommonQueries GetChannel()
        {
            return SessionManager.GetChannel<ICommonQueries>("ICommonQueries", SessionInstance);
        }
    }
}
