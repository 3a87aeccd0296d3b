using System.Collections.Generic;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib
{
    /// <summary>
    /// Interface to define OIB siplace Pro functionality
    /// </summary>
    public interface IOibSiplacePro
    {
        /// <summary>
        /// Connects to Siplace Pro
        /// </summary>
        void Connect();

        /// <summary>
        /// Gets HeadTypes
        /// </summary>
        /// <param name="lineFullPath">Line Full Path</param>
        /// <returns>Headtypes List</returns>
        List<string> GetHeadTypes(string lineFullPath);

        /// <summary>
        /// Gets FeederTypes
        /// </summary>
        /// <param name="lineFullPath">Line Full Path</param>
        /// <returns>FeederTypes List</returns>
        List<IFeederData> GetFeederTypes(string lineFullPath);

        /// <summary>
        /// Gets NozzleTypes 
        /// </summary>
        /// <param name="lineFullPath">Line Full Path</param>
        /// <returns>Nozzle Types List</returns>
        List<INozzleData> GetNozzleTypes(string lineFullPath);

        /// <summary>
        /// Gets stations
        /// </summary>
        /// <param name="lineFullPath">Line Full Path</param>
        /// <param name="resolveSerialNumbers">Resolves the station serial number</param>
        /// <param name="workCellData"></param>
        /// <returns>Stations</returns>
        List<IStationData> GetStations(string lineFullPath, bool resolveSerialNumbers, Dictionary<string, IWorkCellData> workCellData = null);

        /// <summary>
        /// Gets setup list
        /// </summary>
        /// <param name="lineFullPath">Line Full Path</param>
        /// <returns>List of setup paths</returns>
        List<string> GetSetupList(string lineFullPath);

        /// <summary>
        /// Gets setups details
        /// </summary>
        /// <param name="lineFullPath">Line Full Path</param>
        /// <param name="setupFullPath">Setup Full Path</param>
        /// <returns>Setup details</returns>
        ISetupDetails GetSetupDetails(string lineFullPath, string setupFullPath);

        /// <summary>
        /// Gets tool locations
        /// </summary>
        /// <param name="lineFullPath">Line Full Path</param>
        /// <param name="stationFullPath">Station Full Path</param>
        /// <returns>List of Tool Locations</returns>
        List<ILocationData> GetStationLocations(string lineFullPath, string stationFullPath);

        /// <summary>
        /// Gets session
        /// </summary>
        /// <param name="lineFullPath">LineFullPath</param>
        /// <param name="lineData">LineData</param>
        /// <returns>Object session</returns>
        object GetSession(string lineFullPath, out ILineData lineData);

        /// <summary>
        /// Gets job list from a specific line
        /// </summary>
        /// <param name="lineFullPath">Line Full Path</param>
        /// <returns>Job List</returns>
        List<string> GetJobList(string lineFullPath);

        /// <summary>
        /// Gets job details from a specific line
        /// </summary>
        /// <param name="lineFullPath">Line Full Path</param>
        /// <param name="jobFullPath">Oib Job Full Path</param>
        /// <returns>Job details</returns>
        List<IJobDetails> GetJobDetails(string lineFullPath, string jobFullPath);

        /// <summary>
        /// Gets optimization result
        /// </summary>
        /// <param name="lineFullPath">Line Full Path</param>
        /// <param name="recipeFullPath">Recipe Full Path</param>
        /// <returns>List of optimization details</returns>
        List<IOptimizationDetails> GetOptimizationResult(string lineFullPath, string recipeFullPath);

        /// <summary>
        /// Gets recipe details
        /// </summary>
        /// <param name="lineFullPath">Line Full Path</param>
        /// <param name="jobFullPath">Job Full Path</param>
        /// <param name="recipeFullPath">Recipe Full Path</param>
        /// <returns>Recipe details</returns>
        IRecipeDetails GetRecipeDetails(string lineFullPath, string jobFullPath, string recipeFullPath);

        /// <summary>
        /// Gets board details
        /// </summary>
        /// <param name="lineFullPath">Line Full Path</param>
        /// <param name="boardName">Board name</param>
        /// <returns>Board side -> Panels</returns>
        Dictionary<string, Dictionary<string, List<IPanelDetails>>> GetPanels(string lineFullPath, string boardName);
    }
}
