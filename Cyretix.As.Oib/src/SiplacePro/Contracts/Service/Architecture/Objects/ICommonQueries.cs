using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects
{
    /// <summary>
    /// Interface with queries being useful for the whole Line.
    /// All query operations are atomar, i.e. no transaction mechanism is provided with this interface
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Architecture/Objects/ICommonQueries")]
    public interface ICommonQueries : IChannelPing
    {
		#region QueryBoardsForComponent

        /// <summary>
        /// Query all Boards where the given (CoPlanar)Component is used
        /// <br/>The Input parameter needs to contain a list with exactly one (CoPlanar)Component
        /// <br/>The Result contains lists of Boards grouped by the type of the calling (CoPlanar)Component
        ///    </summary>
        /// <param name="parameters">Contains exactly one (CoPlanar)Component</param>
        /// <returns>Returns a list of Boards for the calling (CoPlanar)Component</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryBoardForComponentsWithCoplanarityResult QueryBoardForComponentsWithCoplanarity(CommonQueriesInputOneObject parameters);
        #endregion QueryBoardsForComponent

		#region QueryBoardsForCompWithCompShapeAndQuantity

        /// <summary>
        /// Query all Boards where the given (CoPlanar)Component is used on Bottom side
        /// <br/>The searched component is combined with exactly one Comp Shape and assigned with an amount
        /// <br/>The amount given here is a parameter for search. Boards with lower amounts of the Comp Shape are misssing in the result
        /// <br/>Boards with an higher amount of the Comp Shape are included in the result
        /// <br/>The Input parameter needs to contain a list with exactly one (CoPlanar)Component
        /// <br/>If there are several (CoPlanar)Components with the same name or if there are several alternative Comp Shapes, FaultException will be forced
        /// <br/> 
        /// <br/><b>Result:</b>
        /// <br/>The Result contains lists per Board with the number
        /// <br/>of Comp Shapes on the Board equal or higher than the specified amount 
        ///    </summary>
        /// <param name="parameters">Contains exactly one (CoPlanar)Component</param>
        /// <returns>Returns the list of Boards where the searched Comp Shape is used</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryBoardForCompWithCompShapeAndQuantityResult QueryBoardForCompWithCompShapeAndQuantity(CommonQueriesInputOneObject parameters);
        #endregion QueryBoardsForCompWithCompShapeAndQuantity

		#region QueryBoardsForComponent

        /// <summary>
        /// Query all Boards where the given (CoPlanar)Component is used
        /// <br/>The Input parameter needs to contain a list with exactly one (CoPlanar)Component
        ///    </summary>
        /// <param name="parameters">Contains exactly one (CoPlanar)Component</param>
        /// <returns>Returns a list of Boards for the calling (CoPlanar)Component</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryBoardsForComponentResult QueryBoardsForComponent(CommonQueriesInputOneObject parameters);
        #endregion QueryBoardsForComponent

		#region QueryCamerasForComponentShape

        /// <summary>
        /// Query the camera(s) the given ComponentShape is usable
        /// <br/>The Input parameter needs to contain a list with exactly one ComponentShape
        ///    </summary>
        /// <param name="parameters">Contains exactly one ComponentShape</param>
        /// <returns>Returns a list of Cameras for the calling ComponentShape</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryCamerasForComponentShapeResult QueryCamerasForComponentShape(CommonQueriesInputOneObject parameters);
        #endregion QueryCamerasForComponentShape

		#region QueryComponentsForComponentShape

        /// <summary>
        /// Query all Components where the given ComponentShape is used
        /// <br/>The Input parameter needs to contain a list with exactly one ComponentShape
        ///    </summary>
        /// <param name="parameters">Contains exactly one ComponentShape</param>
        /// <returns>Returns a list of Components for the calling ComponentShape</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryComponentsForComponentShapeResult QueryComponentsForComponentShape(CommonQueriesInputOneObject parameters);
        #endregion QueryComponentsForComponentShape

		#region QueryComponentsForFeeder

        /// <summary>
        /// Query the Component(s) used on a given Feeder
        /// <br/>The Input parameter needs to contain a list with exactly one Feeder
        ///    </summary>
        /// <param name="parameters">Contains exactly one Feeder</param>
        /// <returns>Returns a list of Components for the calling Feeder</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryComponentsForFeederResult QueryComponentsForFeeder(CommonQueriesInputOneObject parameters);
        #endregion QueryComponentsForFeeder

		#region QueryComponentShapesForCamera

        /// <summary>
        /// Query all ComponentShapes being usable with a given Camera
        /// <br/>The Input parameter needs to contain a list with exactly one Camera
        ///    </summary>
        /// <param name="parameters">Contains exactly one Camera</param>
        /// <returns>Returns a list of ComponentShapes for the calling Camera</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryComponentShapesForCameraResult QueryComponentShapesForCamera(CommonQueriesInputOneObject parameters);
        #endregion QueryComponentShapesForCamera

		#region QueryComponentShapesForFeeder

        /// <summary>
        /// Query all ComponentShape(s) usable on a given Feeder
        /// <br/>The Input parameter needs to contain a list with exactly one Feeder
        ///    </summary>
        /// <param name="parameters">Contains exactly one Feeder</param>
        /// <returns>Returns a list of Components for the calling Feeder</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryComponentShapesForFeederResult QueryComponentShapesForFeeder(CommonQueriesInputOneObject parameters);
        #endregion QueryComponentShapesForFeeder

		#region QueryComponentShapesForNozzle

        /// <summary>
        /// Query the ComponentShape(s) where a given Nozzle could be used
        /// <br/>The Input parameter needs to contain a list with exactly one Nozzle
        ///    </summary>
        /// <param name="parameters">Contains exactly one Nozzle</param>
        /// <returns>Returns a list of ComponentShapes for the calling Nozzle</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryComponentShapesForNozzleResult QueryComponentShapesForNozzle(CommonQueriesInputOneObject parameters);
        #endregion QueryComponentShapesForNozzle

		#region QueryForAllComponentShapesNotAssignedToComponent

        /// <summary>
        /// Query all ComponentShapes where no (CoPlanar)Component exists
        ///    </summary>
        /// <returns>Returns the list of ComponentShapes where no (CoPlanar)Component exists</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForAllComponentShapesNotAssignedToComponentResult QueryForAllComponentShapesNotAssignedToComponent();
        #endregion QueryForAllComponentShapesNotAssignedToComponent

		#region QueryForAllComponentShapesWithComments

        /// <summary>
        /// Query all ComponentShapes with any comments independent of their category ("Any comment")
        ///    </summary>
        /// <returns>Returns the list of ComponentShapes with comments</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForAllComponentShapesWithCommentsResult QueryForAllComponentShapesWithComments();
        #endregion QueryForAllComponentShapesWithComments

		#region QueryForAllComponentsWithComponentShapeNotInPlacementLists

        /// <summary>
        /// Query all Components not used in any PlaceList and where no ComponentShape is assigned
        ///    </summary>
        /// <returns>Returns the list of Components not used in any PlaceList and where no ComponentShape is assigned</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForAllComponentsWithComponentShapeNotInPlacementListsResult QueryForAllComponentsWithComponentShapeNotInPlacementLists();
        #endregion QueryForAllComponentsWithComponentShapeNotInPlacementLists

		#region QueryForAllCompShapesWithDimensions

        /// <summary>
        /// Query all ComponentShapes with filled-in Dimension attributes
        ///    </summary>
        /// <returns>Returns the list of ComponentShapes with filled-in Dimension attributes</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForAllCompShapesWithDimensionsResult QueryForAllCompShapesWithDimensions();
        #endregion QueryForAllCompShapesWithDimensions

		#region QueryForAllCompsWithCompShapeCommentAndDimensions

        /// <summary>
        /// Query all Components with  ComponentShape not empty, comment not empty and Dimensions attributes != 0
        ///    </summary>
        /// <returns>Returns the list of Components with  ComponentShape not empty, comment not empty and Dimensions attributes != 0</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForAllCompsWithCompShapeCommentAndDimensionsResult QueryForAllCompsWithCompShapeCommentAndDimensions();
        #endregion QueryForAllCompsWithCompShapeCommentAndDimensions

		#region QueryForBoardAttributesOfRecipe

        /// <summary>
        /// Query the Recipe's Board Attributes: board length, width and thickness
        ///    </summary>
        /// <param name="parameters">Contains exactly one Recipe</param>
        /// <returns>Returns the Board Attributes (length, width and thickness) of the given Recipe</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForBoardAttributesOfRecipeResult QueryForBoardAttributesOfRecipe(CommonQueriesInputOneObject parameters);
        #endregion QueryForBoardAttributesOfRecipe

		#region QueryBoardsForPlacementList

        /// <summary>
        /// Query all Boards where the given PlacementLists are used
        /// <br/>The Input parameter needs to contain a list with exactly one PlacementLists
        ///    </summary>
       /// <param name="parameters">Contains exactly one PlacementList</param>
        /// <returns>Returns a list of Boards for the calling PlacementList</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForBoardsUsingPlacementListResult QueryForBoardsUsingPlacementList(CommonQueriesInputOneObject parameters);
        #endregion QueryBoardsForPlacementList

		#region QueryForComponentShapesNotUsedOnSeveralBoards

        /// <summary>
        /// Query ComponentShapes usable in the production
        /// <br/>which are not used on at least X' boards
        /// <br/>
        /// <br/><b>Input:</b>
        /// <br/>The Input parameter needs to contain a list with at least one ComponentShape and two Boards.
        /// <br/>The Period contains the lower limit of used boards a compoment shpae must accept.
        /// <br/>
        /// <br/>X´(Period) ∊ N ; 0 < X´ ≤ X, X = count(Boards) ; count(Boards) > 1 
        /// <br/>
        /// <br/>When defining the period or amount of used board, the following must hold true: 
        /// <br/>
        /// <br/><b>Result:</b>
        /// <br/>The result is a List of ComponentShapes usable in the production which are not used on at least X' boards
        ///    </summary>
        /// <param name="parameters">Contains several ComponentShapes and Boards</param>
        /// <returns>Returns a list of ComponentShapes which are not used on at least X' boards</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForComponentShapesNotUsedOnSeveralBoardsResult QueryForComponentShapesNotUsedOnSeveralBoards(CommonQueriesInputMultipleObjects parameters);
        #endregion QueryForComponentShapesNotUsedOnSeveralBoards

		#region QueryForComponentShapesOfSetups

        /// <summary>
        /// Query all ComponentShapes assigned to a given list of setups
        ///    </summary>
        /// <param name="parameters">Setups</param>
        /// <returns>Returns a list of ComponentShapes assigned to the given Setups</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForComponentShapesOfSetupsResult QueryForComponentShapesOfSetups(CommonQueriesInputMultipleObjects parameters);
        #endregion QueryForComponentShapesOfSetups

		#region QueryForComponentShapesUsedOnSeveralBoards

        /// <summary>
        /// Query ComponentShapes which are on each of two or more given Boards
        /// <br/>
        /// <br/><b>Input:</b>
        /// <br/>The Input parameter needs to contain a list with at least one ComponentShape and two Boards.
        /// <br/>
        /// <br/><b>Result:</b>
        /// <br/>The result is a List of ComponentShapes which are on any of all given Boards
        ///    </summary>
        /// <param name="parameters">Contains several ComponentShapes and Boards</param>
        /// <returns>Returns a list of ComponentShapes which are on any of all given Boards</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForComponentShapesUsedOnSeveralBoardsResult QueryForComponentShapesUsedOnSeveralBoards(CommonQueriesInputMultipleObjects parameters);
        #endregion QueryForComponentShapesUsedOnSeveralBoards

		#region QueryForComponentShapesWithCameras

        /// <summary>
        /// Query all ComponentShapes and their assigned Cameras
        /// <br/><b>Result:</b>
        /// <br/>The list of ComponentShapes with assigned cameras
        ///    </summary>
        /// <returns>Returns a list of ComponentShapes and their assigned Cameras</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForComponentShapesWithCamerasResult QueryForComponentShapesWithCameras();
        #endregion QueryForComponentShapesWithCameras

		#region QueryForComponentShapesWithNozzles

        /// <summary>
        /// Query all ComponentShapes and their assigned Nozzles
        /// <br/><b>Result:</b>
        /// <br/>The list of ComponentShapes with assigned Nozzles
        ///    </summary>
        /// <returns>Returns a list of ComponentShapes and their assigned Nozzles</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForComponentShapesWithNozzlesResult QueryForComponentShapesWithNozzles();
        #endregion QueryForComponentShapesWithNozzles

		#region QueryForComponentsNotUsedOnSeveralBoards

        /// <summary>
        /// Query Components not used on at least X' boards
        /// <br/>
        /// <br/><b>Input:</b>
        /// <br/>The Input parameter needs to contain a list with at least one Component and two Boards.
        /// <br/>The Period contains the lower limit of used boards a compoment must accept.
        /// <br/>
        /// <br/>X´(Period) ∊ N ; 0 < X´ ≤ X, X = count(Boards) ; count(Boards) > 1 
        /// <br/>
        /// <br/>When defining the period or amount of used board, the following must hold true: 
        /// <br/>
        /// <br/><b>Result:</b>
        /// <br/>The result is a List of Components Components which are not used on at least X' boards
        ///    </summary>
        /// <param name="parameters">Contains several Components and Boards</param>
        /// <returns>Returns a list of Components which are not used on at least X' boards</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForComponentsNotUsedOnSeveralBoardsResult QueryForComponentsNotUsedOnSeveralBoards(CommonQueriesInputMultipleObjects parameters);
        #endregion QueryForComponentsNotUsedOnSeveralBoards

		#region QueryForComponentsOfSetups

        /// <summary>
        /// Query all Components assigned to a given list of setups being type of Setup
        ///    </summary>
        /// <param name="parameters">Setups</param>
        /// <returns>Returns a list of Components assigned to the given Setups</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForComponentsOfSetupsResult QueryForComponentsOfSetups(CommonQueriesInputMultipleObjects parameters);
        #endregion QueryForComponentsOfSetups

		#region QueryForComponentsOfSetupsNotUsedOnBoards

        /// <summary>
        /// Query all Components assigned to a given list of setups but not used on any Bottom side of given list of Boards
        ///    </summary>
        /// <param name="parameters">Setups and Boards</param>
        /// <returns>Returns a list of Components which are on not on any Bottom side of all given Boards</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForComponentsOfSetupsNotUsedOnBoardsResult QueryForComponentsOfSetupsNotUsedOnBoards(CommonQueriesInputMultipleObjects parameters);
        #endregion QueryForComponentsOfSetupsNotUsedOnBoards

		#region QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsed

        /// <summary>
        /// Query all Components assigned to a given list of setups and the boards they are used on
        ///    </summary>
        /// <param name="parameters">Setups</param>
        /// <returns>Returns a Hash of Components and Lists of boards</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsedResult QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsed(CommonQueriesInputMultipleObjects parameters);
        #endregion QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsed

		#region QueryForComponentsOfSetupsWithLocation

        /// <summary>
        /// Query all Components assigned to a given list of setups with their location on the LOADED(!) setups
        /// <br/>Both parameters are in(!) pre-conditions and differentiate from precondidtions for QueryComponentsForFeeder
        ///    </summary>
        /// <param name="parameters">Take SetupObjectIDs and LocationFeederObjectIDs as parameters</param>
        /// <returns>Returns a list of Components with all the information about their locationn</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForComponentsOfSetupsWithLocationResult QueryForComponentsOfSetupsWithLocation(CommonQueriesInputMultipleObjects parameters);
        #endregion QueryForComponentsOfSetupsWithLocation

		#region QueryForComponentsUsedOnSeveralBoards

        /// <summary>
        /// Query Components which are on each of two or more given Boards
        /// <br/>
        /// <br/><b>Input:</b>
        /// <br/>The Input parameter needs to contain a list with at least one Component and two Boards.
        /// <br/>
        /// <br/><b>Result:</b>
        /// <br/>The result is a List of Components which are on any of all given Boards
        ///    </summary>
        /// <param name="parameters">Contains several Components and Boards</param>
        /// <returns>Returns a list of Components which are on any of all given Boards</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForComponentsUsedOnSeveralBoardsResult QueryForComponentsUsedOnSeveralBoards(CommonQueriesInputMultipleObjects parameters);
        #endregion QueryForComponentsUsedOnSeveralBoards

		#region QueryForComponentsWithComponentShape

        /// <summary>
        /// Query all Components which have a ComponentShape assigned (CoplanarityShapes are not considered!)
        ///    </summary>
        /// <returns>Returns the list of Components which have a ComponentShape assigned</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForComponentsWithComponentShapeResult QueryForComponentsWithComponentShape();
        #endregion QueryForComponentsWithComponentShape

		#region QueryForComponentsWithQuantityOnBoard

        /// <summary>
        /// For each Component of a given Board it is determined how often this Components is used per position (including all Coplanarity Shapes)
        /// <br/>This method differentiates between parts but also between alternative Comp Shapes
        /// <br/>If a Component has no quantity the result for it will be zero
        /// <br/>
        /// <br/><b>Input:</b>
        /// <br/>The Input parameter needs to contain a list with exactly one Board.
        /// <br/> 
        /// <br/><b>Result:</b>
        /// <br/>The Result contains a list where each Component (being a part or a bulk) of the Board is associated with the required
        /// <br/>quantity of those Comp Shapes which will place it.
        /// <br/>The result is one hash per (CoPlanar)Component combined with all available combinations (ComponentShape->Quantity).
        ///    </summary>
        /// <returns>Returns the list of Components with quantity</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForComponentsWithQuantityOnBoardResult QueryForComponentsWithQuantityOnBoard(CommonQueriesInputOneObject parameters);
        #endregion QueryForComponentsWithQuantityOnBoard

		#region QueryForCompShapesWithReducedAcceleration

        /// <summary>
        /// Query all ComponentShapes which Acceleration Reduction is less then 100
        ///    </summary>
        /// <returns>Returns the list of ComponentShapes which Acceleration Reduction is less then 100</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForCompShapesWithReducedAccelerationResult QueryForCompShapesWithReducedAcceleration();
        #endregion QueryForCompShapesWithReducedAcceleration

		#region QueryForCompShapesWithReducedAccelerationAndWhereTheyAreUsed

        /// <summary>
        /// Query all ComponentShapes which Acceleration Reduction is less then 100 and where thay are used in Recipes
        ///    </summary>
        /// <returns>Returns the list of ComponentShapes which Acceleration Reduction is less then 100</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForCompShapesWithReducedAccelerationAndWhereTheyAreUsedResult QueryForCompShapesWithReducedAccelerationAndWhereTheyAreUsed();
        #endregion QueryForCompShapesWithReducedAccelerationAndWhereTheyAreUsed

		#region QueryForCycleTimeOfRecipe

        /// <summary>
        /// Query the activation time of the Recipe's ProductionSchedules per line
        /// <br/>The Input parameter needs to contain a list with exactly one Recipe
        ///    </summary>
        /// <param name="parameters">Contains exactly one Recipe</param>
        /// <returns>Returns the CycleTimes of the given Recipe on its lines (matched via Jobs)</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForCycleTimeOfRecipeResult QueryForCycleTimeOfRecipe(CommonQueriesInputOneObject parameters);
        #endregion QueryForCycleTimeOfRecipe

		#region QueryForCycleTimesOfBoard

        /// <summary>
        /// Query the activation time of Production on a certain Board
        /// <br/>The Input parameter needs to contain a list with exactly one Board
        ///    </summary>
        /// <param name="parameters">Contains exactly one Board</param>
        /// <returns>Returns the CycleTimes of the given Board lines</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForCycleTimesOfBoardResult QueryForCycleTimesOfBoard(CommonQueriesInputOneObject parameters);
        #endregion QueryForCycleTimesOfBoard

		#region QueryForCycleTimesOfBoardInLine

        /// <summary>
        /// Query the activation time of Production on a Board only considering certain Lines
        /// <br/>The Input parameter needs to contain lists with the object types Board and Line
        ///    </summary>
        /// <param name="parameters">Contains ObjectTypeBoard and ObjectTypeLine</param>
        /// <returns>Returns the CycleTimes of the Board only on the given Lines</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForCycleTimesOfBoardInLineResult QueryForCycleTimesOfBoardInLine(CommonQueriesInputMultipleObjects parameters);
        #endregion QueryForCycleTimesOfBoardInLine

		#region QueryForFeederInformationOfAllComponents

        /// <summary>
        /// Query information about trays, lane and setups for all Components
        /// <br/>which are currently used in the configuration
        ///    </summary>
        /// <returns>Returns information about all Components regarding shortage</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForFeederInformationOfAllComponentsResult QueryForFeederInformationOfAllComponents();
        #endregion QueryForFeederInformationOfAllComponents

		#region QueryForFeederInformationOfAllComponentShapes

        /// <summary>
        /// Query information about trays, lane and setups for all ComponentShapes
        /// <br/>which can be placed with at least one Suction nozzle
        ///    </summary>
        /// <returns>Returns information about all ComponentShapes regarding shortage for each applicable suction nozzle</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForFeederInformationOfAllComponentShapesResult QueryForFeederInformationOfAllComponentShapes();
        #endregion QueryForFeederInformationOfAllComponentShapes

		#region QueryForFeederInformationOfAllComponentsWithoutComponentShapes

        /// <summary>
        /// Query information about trays, lane and setups for all Components
        /// <br/>which have no associated ComponentShape (mapping to Nozzles)
        ///    </summary>
        /// <returns>Returns information about all Components regarding shortage</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForFeederInformationOfAllComponentsWithoutComponentShapesResult QueryForFeederInformationOfAllComponentsWithoutComponentShapes();
        #endregion QueryForFeederInformationOfAllComponentsWithoutComponentShapes

		#region QueryForFeederInformationOfAllTrays

        /// <summary>
        /// Query information about all trays, being loaded on some setup
        /// <br/>irrespective of whether they have Components assigned for pick in the current configuration
        /// <br/>The Result contains lists that group Trays by height.
        /// <br/>For each tray height seperate results list is returned and sorted by tray height
        ///    </summary>
        /// <returns>Trays on setups grouped by heights</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForFeederInformationOfAllTraysResult QueryForFeederInformationOfAllTrays();
        #endregion QueryForFeederInformationOfAllTrays

		#region QueryForFeederInformationOfComponent

        /// <summary>
        /// Query information about lanes, trays and setups for currently configured Component
        /// <br/>The Input parameter needs to contain a list with exactly one Component
        ///    </summary>
        /// <param name="parameters">Contains exactly one Component</param>
        /// <returns>Returns lanes, trays and setups information for the calling Component</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForFeederInformationOfComponentResult QueryForFeederInformationOfComponent(CommonQueriesInputOneObject parameters);
        #endregion QueryForFeederInformationOfComponent

		#region QueryForFeedersWithComponentOfSetup

        /// <summary>
        /// Query all Feeders with Components and their Setups and stations the Setups are loaded at
        /// The result hash of Stations is additionally grouped by Recipe.
        ///    </summary>
        /// <param name="parameters">Takes SetupObjectID as parameter</param>
        /// <returns>Returns lists of Feeders with their Components and Setups and stations the Setups are loaded at</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForFeedersWithComponentOfSetupResult QueryForFeedersWithComponentOfSetup(CommonQueriesInputOneObject parameters);
        #endregion QueryForFeedersWithComponentOfSetup

		#region QueryForJobsAndProductionSchedulesUsingRecipe

        /// <summary>
        /// Query all Jobs and the ProductionSchedules a given Recipes is used in
        /// <br/>The Input parameter needs to contain a list with exactly one Recipe
        ///    </summary>
        /// <param name="parameters">Contains exactly one Recipe</param>
        /// <returns>Returns a list of Jobs being using the calling Recipe</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForJobsAndProductionSchedulesUsingRecipeResult QueryForJobsAndProductionSchedulesUsingRecipe(CommonQueriesInputMultipleObjects parameters);
        #endregion QueryForJobsAndProductionSchedulesUsingRecipe

		#region QueryForNozzlesInHeadsOfSetups

        /// <summary>
        /// Query all Nozzles placed in all Heads of all Setups currently configured in the Machine (loaded and manually assigned)
        /// <br/>
        /// <br/><b>Result:</b>
        /// <br/>The Result contains a list of Nozzles combined with Heads
        ///    </summary>
        /// <returns>Returns the list of Nozzles combined with Heads</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForNozzlesInHeadsOfSetupsResult QueryForNozzlesInHeadsOfSetups();
        #endregion QueryForNozzlesInHeadsOfSetups

		#region QueryForNozzlesInNozzleChangersOfSetups

        /// <summary>
        /// Query all Nozzles placed in all NozzleChangers of all Setups
        /// <br/>currently configured in the Machine (loaded and manually assigned)
        /// <br/>
        /// <br/><b>Result:</b>
        /// <br/>The Result contains a list of Nozzles combined with NozzleChangers
        ///    </summary>
        /// <returns>Returns the list of Nozzles combined with NozzleChangers</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForNozzlesInNozzleChangersOfSetupsResult QueryForNozzlesInNozzleChangersOfSetups();
        #endregion QueryForNozzlesInNozzleChangersOfSetups

		#region QueryForNumberOfPlacedAndOmittedComponentsOnBoard

        /// <summary>
        /// For a given Board it is determined how often the Components and omitted Components are places on it
        /// <br/>The input parameter needs to contain a list with exactly one Board
        /// <br/> 
        /// <br/><b>Caution!</b>
        /// <br/>This method is applicable for runtime simulation only. Please overgo the use as a design method.
        ///    </summary>
        /// <param name="parameters">Contains exactly one Board</param>
        /// <returns>Returns a hash for the calling Board</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForNumberOfPlacedAndOmittedComponentsOnBoardResult QueryForNumberOfPlacedAndOmittedComponentsOnBoard(CommonQueriesInputOneObject parameters);
        #endregion QueryForNumberOfPlacedAndOmittedComponentsOnBoard

		#region QueryForNumberOfPlacedAndOmittedComponentsOnPlacementList

        /// <summary>
        /// For a given PlaceList it is determined how often the Components and omitted Components are places on it
        /// <br/>The input parameter needs to contain a list with exactly one PlaceList
        /// <br/> 
        /// <br/><b>Caution!</b>
        /// <br/>This method is applicable for runtime simulation only. Please overgo the use as a design method.
        ///    </summary>
        /// <param name="parameters">Contains exactly one Board</param>
        /// <returns>Returns a hash for the calling PlaceList</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForNumberOfPlacedAndOmittedComponentsOnPlacementListResult QueryForNumberOfPlacedAndOmittedComponentsOnPlacementList(CommonQueriesInputOneObject parameters);
        #endregion QueryForNumberOfPlacedAndOmittedComponentsOnPlacementList

		#region QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoard

        /// <summary>
        /// For a given Board it is determined how often the different ComponentShapeTypes are places on it
        /// <br/>The input parameter needs to contain a list with exactly one Board
        /// <br/> 
        /// <br/><b>Caution!</b>
        /// <br/>This method is applicable for runtime simulation only. Please overgo the use as a design method.
        ///    </summary>
        /// <param name="parameters">Contains exactly one Board</param>
        /// <returns>Returns a hash for the calling Board</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoardResult QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoard(CommonQueriesInputOneObject parameters);
        #endregion QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoard

		#region QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceList

        /// <summary>
        /// For a given PlaceList it is determined how often the CompShapes are placed per CompShapeTypes
        /// <br/>The input parameter needs to contain a list with exactly one PlaceList
        /// <br/> 
        /// <br/><b>Caution!</b>
        /// <br/>This method is applicable for runtime simulation only. Please overgo the use as a design method.
        ///    </summary>
        /// <param name="parameters">Contains exactly one Board</param>
        /// <returns>Returns a hash for the calling PlaceList</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceListResult QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceList(CommonQueriesInputOneObject parameters);
        #endregion QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceList

		#region QueryForNumberOfPlacedCompsPerCompTypeOnBoard

        /// <summary>
        /// For a given Board it is determined how often Components (parts and bulk) per CompShapeType are placed on it
        /// <br/>The input parameter needs to contain a list with exactly one Board
        /// <br/> 
        /// <br/><b>Caution!</b>
        /// <br/>This method is applicable for runtime simulation only. Please overgo the use as a design method.
        ///    </summary>
        /// <param name="parameters">Contains exactly one Board</param>
        /// <returns>Returns a hash for the calling Board</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForNumberOfPlacedCompsPerCompTypeOnBoardResult QueryForNumberOfPlacedCompsPerCompTypeOnBoard(CommonQueriesInputOneObject parameters);
        #endregion QueryForNumberOfPlacedCompsPerCompTypeOnBoard

		#region QueryForNumberOfPlacedCompsPerCompTypeOnPlacementList

        /// <summary>
        /// For a given PlaceList it is determined how often Components (parts and bulk) per ComponentType are placed
        /// <br/>The input parameter needs to contain a list with exactly one PlaceList
        /// <br/> 
        /// <br/><b>Caution!</b>
        /// <br/>This method is applicable for runtime simulation only. Please overgo the use as a design method.
        ///    </summary>
        /// <param name="parameters">Contains exactly one Board</param>
        /// <returns>Returns a hash for the calling PlaceList</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForNumberOfPlacedCompsPerCompTypeOnPlacementListResult QueryForNumberOfPlacedCompsPerCompTypeOnPlacementList(CommonQueriesInputOneObject parameters);
        #endregion QueryForNumberOfPlacedCompsPerCompTypeOnPlacementList

		#region QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoard

        /// <summary>
        /// For a given Board it is determined how often the Components and omitted Components are places in themn (overall quantity)
        /// <br/>The input parameter needs to contain a list with exactly one Board
        /// <br/> 
        /// <br/><b>Caution!</b>
        /// <br/>This method is applicable for runtime simulation only. Please overgo the use as a design method.
        ///    </summary>
        /// <param name="parameters">Contains exactly one Board</param>
        /// <returns>Returns a hash for the calling Board</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoardResult QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoard(CommonQueriesInputOneObject parameters);
        #endregion QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoard

		#region QueryForPlacementListsOfBoard

        /// <summary>
        /// Query all placement lists of a Board and its quantity and the Comp Shapes per placement list
        /// <br/>The input parameter needs to contain a list with exactly one Board
        /// <br/>Result hashes contain combinations PlacementList->Quantity
        ///    </summary>
        /// <param name="parameters">Contains exactly one Board</param>
        /// <returns>Returns a hash for the calling Board</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForPlacementListsOfBoardResult QueryForPlacementListsOfBoard(CommonQueriesInputOneObject parameters);
        #endregion QueryForPlacementListsOfBoard

		#region QueryForQuantityOfComponentOnPlacementList

        /// <summary>
        /// Query Components being used on Placement Lists
        /// <br/>
        /// <br/><b>Input:</b>
        /// <br/>The Input parameter needs to contain a list with at least one Component and one PlacementList.
        /// <br/>
        /// <br/><b>Result:</b>
        /// <br/>The result is a List of Components which are on the given PLacement list plus a quantity mechanism.
        ///    </summary>
        /// <param name="parameters">Contains exactly one Component and one PlacementList</param>
        /// <returns>Returns a list of Components which are on the given PlacementList plus a quantity mechanism</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForQuantityOfComponentOnPlacementListResult QueryForQuantityOfComponentOnPlacementList(CommonQueriesInputMultipleObjects parameters);
        #endregion QueryForQuantityOfComponentOnPlacementList

		#region QueryForRefDesignatorsOfComponentOnPlaceList

        /// <summary>
        /// Query the reference designators being used on a given PlacementList for a given Components
        /// <br/>The Component can be a Part or a Bulk
        /// <br/>
        /// <br/><b>Input:</b>
        /// <br/>The Input parameter needs to contain a list with exactly one Component and one PlacementList
        ///    </summary>
        /// <param name="parameters">Contains exactly one Component and one PlacementList</param>
        /// <returns>Returns references designators</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForRefDesignatorsOfComponentOnPlaceListResult QueryForRefDesignatorsOfComponentOnPlaceList(CommonQueriesInputMultipleObjects parameters);
        #endregion QueryForRefDesignatorsOfComponentOnPlaceList

		#region QueryForRefDesignatorsWithPlaceCoordAndAngleOfCompOnPlaceList

        /// <summary>
        /// Query the reference designators with placement coordinates and angle being used on a given PlacementList for a given Components
        /// <br/>The Component can be a Part or a Bulk
        /// <br/>
        /// <br/><b>Input:</b>
        /// <br/>The Input parameter needs to contain a list with exactly one Component and one PlacementList
        ///    </summary>
        /// <param name="parameters">Contains exactly one Component and one PlacementList</param>
        /// <returns>Returns references designators with placement coordinates and angle</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForRefDesignatorsWithPlaceCoordAndAngleOfCompOnPlaceListResult QueryForRefDesignatorsWithPlaceCoordAndAngleOfCompOnPlaceList(CommonQueriesInputMultipleObjects parameters);
        #endregion QueryForRefDesignatorsWithPlaceCoordAndAngleOfCompOnPlaceList

		#region QueryForRefDesignatorsWithPlaceCoordOfPlaceList

        /// <summary>
        /// Query reference designators with placement coordinates being used on a given PlacementList
        /// <br/>
        /// <br/><b>Input:</b>
        /// <br/>The Input parameter needs to contain a list with exactly one PlacementList
        ///    </summary>
        /// <param name="parameters">Contains exactly one PlacementList</param>
        /// <returns>Returns reference designators with placement coordinates</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForRefDesignatorsWithPlaceCoordOfPlaceListResult QueryForRefDesignatorsWithPlaceCoordOfPlaceList(CommonQueriesInputOneObject parameters);
        #endregion QueryForRefDesignatorsWithPlaceCoordOfPlaceList

		#region QueryForTablesNotReferencedBySetups

        /// <summary>
        /// Query all tables, which are not referenced by any setup
        ///    </summary>
        /// <returns>Returns the list of tables, which are not referenced by any setup</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForTablesNotReferencedBySetupsResult QueryForTablesNotReferencedBySetups();
        #endregion QueryForTablesNotReferencedBySetups

		#region QueryNozzlesForComponent

        /// <summary>
        /// Query the Nozzle(s) which could be used to place a given Component
        /// <br/>The Input parameter needs to contain a list with exactly one Component
        ///    </summary>
        /// <param name="parameters">Contains exactly one Component</param>
        /// <returns>Returns a list of Nozzles for the calling Component</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryNozzlesForComponentResult QueryNozzlesForComponent(CommonQueriesInputOneObject parameters);
        #endregion QueryNozzlesForComponent

		#region QueryPlacementListsForComponent

        /// <summary>
        /// Query all PlacementList(s) where the given (CoPlanar)Component is used
        /// <br/>The Input parameter needs to contain a list with exactly one (CoPlanar)Component
        ///    </summary>
        /// <param name="parameters">Contains exactly one (CoPlanar)Component</param>
        /// <returns>Returns a list of PlacementLists for the calling (CoPlanar)Component</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryPlacementListsForComponentResult QueryPlacementListsForComponent(CommonQueriesInputOneObject parameters);
        #endregion QueryPlacementListsForComponent

		#region QueryPlacementListsForComponentShape

        /// <summary>
        /// Query all PlacementLists where the given ComponentShape is used
        /// <br/>The Input parameter needs to contain a list with exactly one ComponentShape
        ///    </summary>
        /// <param name="parameters">Contains exactly one ComponentShape</param>
        /// <returns>Returns a list of PlacementLists for the calling ComponentShape</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryPlacementListsForComponentShapeResult QueryPlacementListsForComponentShape(CommonQueriesInputOneObject parameters);
        #endregion QueryPlacementListsForComponentShape

		#region QueryProductionSchedulesForLine

        /// <summary>
        /// Query all ProductionSchedules per line
        /// <br/>The Input parameter needs to contain a list with exactly one Line
        ///    </summary>
        /// <param name="parameters">Contains exactly one Line</param>
        /// <returns>Returns the list of all ProductionSchedules on the given Line</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryProductionSchedulesForLineResult QueryProductionSchedulesForLine(CommonQueriesInputOneObject parameters);
        #endregion QueryProductionSchedulesForLine

		#region QueryRecipesForBoard

        /// <summary>
        /// Query all Recipes being for the production of a Board
        /// <br/>The Input parameter needs to contain a list with exactly one Board
        ///    </summary>
        /// <param name="parameters">Contains exactly one Board</param>
        /// <returns>Returns a list of Recipes for the calling Board</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryRecipesForBoardResult QueryRecipesForBoard(CommonQueriesInputOneObject parameters);
        #endregion QueryRecipesForBoard

		#region QueryRecipesForCustomDataExtension

        /// <summary>
        /// Query all Recipes being for the production of a Board
        /// <br/>The Input parameter needs to contain a list with exactly one Board
        ///    </summary>
        /// <param name="parameters">Contains exactly one Board</param>
        /// <returns>Returns a list of Recipes for the calling Board</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryRecipesForCustomDataExtensionResult QueryRecipesForCustomDataExtension(CommonQueriesInputOneObject parameters);
        #endregion QueryRecipesForCustomDataExtension

		#region QueryRecipesForLine

        /// <summary>
        /// Query all Recipes being loaded on any setup on a Line
        /// <br/>The Input parameter needs to contain a list with exactly one Line
        ///    </summary>
        /// <param name="parameters">Contains exactly one Line</param>
        /// <returns>Returns a list of Recipes for the calling Line</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryRecipesForLineResult QueryRecipesForLine(CommonQueriesInputOneObject parameters);
        #endregion QueryRecipesForLine

		#region QueryRecipesForLine2

        /// <summary>
        /// Query all Recipes being loaded on any setup on a Line
        /// <br/>The Input parameter needs to contain a list with exactly one Line
        /// <br/><b>Result:</b>
        /// <br/>This method is an alternative to 'QueryRecipesForLine' and returns objects, which have more sense at further use
        ///    </summary>
        /// <param name="parameters">Contains exactly one Line</param>
        /// <returns>Returns a list of Recipes for the calling Line</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryRecipesForLine2Result QueryRecipesForLine2(CommonQueriesInputOneObject parameters);
        #endregion QueryRecipesForLine2

		#region QuerySetupsForBoard

        /// <summary>
        /// Query all Setups being loaded on any feeder on a Line and being needed for the production of a Board
        /// <br/>The Input parameter needs to contain a list with exactly one Board
        ///    </summary>
        /// <param name="parameters">Contains exactly one Board</param>
        /// <returns>Returns a list of Setups for the calling Board</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QuerySetupsForBoardResult QuerySetupsForBoard(CommonQueriesInputOneObject parameters);
        #endregion QuerySetupsForBoard

		#region QuerySetupsForFeeder

        /// <summary>
        /// Query all Setup(s) assigned to a given Feeder
        /// <br/>only those which are loaded only!
        /// <br/>Additionally the Station of the Setup in the Line is queried
        /// <br/>
        /// <br/><b>Caution!</b>
        /// <br/>the method will remove Setups which represent all Stations from the result!
        /// <br/>
        /// <br/><b>Result:</b>
        /// <br/>The result contains a hash of Stations grouped by Setups
        ///    </summary>
        /// <param name="parameters">Contains exactly one Feeder</param>
        /// <returns>Returns a list of Setups which are loaded at given Feeder</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QuerySetupsForFeederResult QuerySetupsForFeeder(CommonQueriesInputOneObject parameters);
        #endregion QuerySetupsForFeeder

		#region QuerySetupsForLine

        /// <summary>
        /// Query all Setups being loaded on any feeder on a Line
        /// <br/>The Input parameter needs to contain a list with exactly one Line
        ///    </summary>
        /// <param name="parameters">Contains exactly one Line</param>
        /// <returns>Returns a list of Setups for the calling Line</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QuerySetupsForLineResult QuerySetupsForLine(CommonQueriesInputOneObject parameters);
        #endregion QuerySetupsForLine

		#region QueryStationsForLine

        /// <summary>
        /// Query all Stations on a Line, where configuration interaction is possible
        /// <br/>The Input parameter needs to contain a list with exactly one Line
        ///    </summary>
        /// <param name="parameters">Contains exactly one Line</param>
        /// <returns>Returns a list of Stations for the calling Line</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryStationsForLineResult QueryStationsForLine(CommonQueriesInputOneObject parameters);
        #endregion QueryStationsForLine

		#region QueryStationsOfSetupsForComponent

        /// <summary>
        /// Query all Setups and the stations the Setups are loaded at for a given Component
        ///    </summary>
        /// <param name="parameters">Takes ComponentObjectID as parameter</param>
        /// <returns>Returns lists of Setups and stations the Setups are loaded at for a given Component</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryStationsOfSetupsForComponentResult QueryStationsOfSetupsForComponent(CommonQueriesInputOneObject parameters);
        #endregion QueryStationsOfSetupsForComponent

		#region QueryTraysForFeeder

        /// <summary>
        /// Query all Tray(s) which are loaded on any Setup(s), assigned to a given Feeder
        /// <br/>that means a Tray loaded at any muffin which contains a setup, which is loaded to a given feeder
        /// <br/>
        /// <br/><b>Input:</b>
        /// <br/>The Input parameter needs to contain a list with exactly one Feeder
        ///    </summary>
        /// <param name="parameters">Contains exactly one Feeder</param>
        /// <returns>Returns a list of Trays on the related Setups load at the given Feeder</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryTraysForFeederResult QueryTraysForFeeder(CommonQueriesInputOneObject parameters);
        #endregion QueryTraysForFeeder

		#region QueryForProcessTagsOfBoardBottomSide

        /// <summary>
        /// Query all Board's ProcessTags of the Bottom side
        ///    </summary>
        /// <returns>Returns the list of ProcessTags of the Bottom side</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForProcessTagsOfBoardBottomSideResult QueryForProcessTagsOfBoardBottomSide();
        #endregion QueryForProcessTagsOfBoardBottomSide

		#region QueryForProcessTagsOfBoardTopSide

        /// <summary>
        /// Query all Board's ProcessTags of the Top side
        ///    </summary>
        /// <returns>Returns the list of ProcessTags of the Top side</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForProcessTagsOfBoardTopSideResult QueryForProcessTagsOfBoardTopSide();
        #endregion QueryForProcessTagsOfBoardTopSide

		#region QueryForProcessTagsOfLine

        /// <summary>
        /// Query all Line's ProcessTags
        ///    </summary>
        /// <returns>Returns the list of ProcessTags of the Line</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForProcessTagsOfLineResult QueryForProcessTagsOfLine();
        #endregion QueryForProcessTagsOfLine

		#region QueryForBoardDimensions

        /// <summary>
        /// Query Dimensions (Nominal Size) of each board
        /// <br/>
        /// <br/><b>Result</b>
        /// <br/>The list of Boards with their Nominal Sizes
        ///    </summary>
        /// <returns>Returns a list of Boards and their Nominal Sizes</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForBoardDimensionsResult QueryForBoardDimensions();
        #endregion QueryForBoardDimensions

		#region QueryJobsForLine

        /// <summary>
        /// Query all Jobs being on any ProductionSchedule on a Line
        /// <br/>The Input parameter needs to contain a list with exactly one Line
        ///    </summary>
        /// <param name="parameters">Contains exactly one Line</param>
        /// <returns>Returns a list of Jobs for the calling Line</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryJobsForLineResult QueryJobsForLine(CommonQueriesInputOneObject parameters);
        #endregion QueryJobsForLine

		/// <summary>
        /// Queries Barcode value into alpha-numeric. Queries only components (with or without CoPlanar).
        /// </summary>
        /// <param name='barcode'>
        /// Barcode.
        /// </param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        List<Identity> QueryAllComponentsHavingBarcode(string barcode);
        
        /// <summary>
        /// Query all ComponentShapes which are alternative to others
        ///    </summary>
        /// <returns>Returns the list of ComponentShapes which are alternative to others</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForAllComponentsWithAllAlternativeComponentShapesResult QueryForAllComponentsWithAllAlternativeComponentShapes();

        /// <summary>
        /// The Initialize operation must be invoked at first after opening the channel.
        /// Resets all parameters to their default values.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void Initialize();

        /// <summary>
        /// Query all Recipes (HeadSetups) being for the loaded configuration
        ///    </summary>
        /// <returns>Returns a list of Recipes</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryRecipesForSetupsResult QueryRecipesForSetups();

        /// <summary>
        /// This object type query has become obsolete in SIPLACE Pro 18.0
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("PrinterSetup is no more supported in SIPLACE Pro 18.0 and higher")]
        QueryRecipesForPrinterSetupsResult QueryRecipesForPrinterSetups();

        /// <summary>
        /// Query all Jobs being on any ProductionSchedule on any Line where there is working PrinterSetup
        ///    </summary>
        /// <returns>Returns a list of Jobs</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryJobsForSetupsResult QueryJobsForSetups();

        /// <summary>
        /// This object type query has become obsolete in SIPLACE Pro 18.0
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("PrinterSetup is no more supported in SIPLACE Pro 18.0 and higher")]
        QueryJobsForPrinterSetupResult QueryJobsForPrinterSetup(CommonQueriesInputOneObject parameters);
		
		/// <summary>
        /// Query all Boards where the vacuum tool shall be used
        ///    </summary>
        /// <returns>Returns a list of Boards where the vacuum tool shall be used</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryBoardsForVacuumToolTypeResult QueryBoardsForVacuumToolType();

        /// <summary>
        /// Query all Boards where the height measurement is enabled at process points
        ///    </summary>
        /// <returns>Returns a list of Boards where the height measurement is enabled at process points</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryBoardsForHeightMeasurementPointsResult QueryBoardsForHeightMeasurementPoints();

        /// <summary>
        /// Query all reference designators with lower place accuracies
        ///    </summary>
        /// <returns>Returns the list of reference designators with lower place accuracies</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        QueryForRefDesignatorsWithPlaceAccuracyResult QueryForRefDesignatorsWithPlaceAccuracy();
    }
}
