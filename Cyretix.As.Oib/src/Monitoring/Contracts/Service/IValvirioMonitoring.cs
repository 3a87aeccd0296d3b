using System;
using System.ServiceModel;
using Cyretix.As.Oib.Monitoring.Contracts.Faults;
using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis;

// disable the Microsoft Code Analysis warnings "use generics instead of out parameters" and
// "parameters should not be out"
#pragma warning disable 3006,6115

namespace Cyretix.As.Oib.Monitoring.Contracts.Service
{
    /// <summary>
    /// This service implements the communication interface for the DIS.
    /// </summary>
    [ServiceContract(Namespace = Constants.NamespaceUriService)]
    public interface IValvirioMonitoring
    {
        /// <summary>
        /// Method to get a recipe by using the reference of the specified object 
        /// BoardCountSetup.
        /// </summary>
        /// <param name="refRecipe">
        /// Reference of the specified object BoardCountSetup.
        /// </param>
        /// <returns>
        /// The corresponding described recipe.
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(MonitoringFault))]
        Recipe GetRecipe(Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.MonitoringReference refRecipe);

        /// <summary>
        /// Method to get the configurations of a certain line.
        /// </summary>
        /// <param name="line">
        /// The line whose configurations are requested.
        /// </param>
        /// <returns>
        /// A LineCollection containing the line configurations.
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(MonitoringFault))]
        Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.LineCollection GetLineConfigurations(string line);

        /// <summary>
        /// Method to combine a Device, Recipe and OIBRecipe for a certain station.
        /// </summary>
        /// <param name="bcsReference">
        /// Reference of the specified object BoardCountSetup.
        /// </param>
        /// <returns>
        /// A BoardStationCompsite containing the Device, Recipe and OIBRecipe.
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(MonitoringFault))]
        [Obsolete]
        Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.BoardStationComposite GetBoardStationComposite(Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.MonitoringReference bcsReference);

        /// <summary>
        /// Start the event processing in the adapter
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MonitoringFault))]
        [Obsolete]
        void Start();

        /// <summary>
        /// Stop event processing in the adapter
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MonitoringFault))]
        [Obsolete]
        void Stop();

        /// <summary>
        /// Gets the name of the host on which the adapter service runs: This means the local machinename or a designated host name
        /// if a passive client has been registered.
        /// </summary>        
        [OperationContract]
        [FaultContract(typeof(MonitoringFault))]
        string GetHostName();

        /// <summary>
        /// Gets the specified track entry.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MonitoringFault))]
        [Obsolete("Please use 'GetTrackEntriesResponse GetTrackEntries(GetTrackEntriesRequest trackEntriesRequest)' instead for OIB 6.1 and above")]
        TrackEntry GetTrackEntry(Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.MonitoringReference trackEntryId);

        /// <summary>
        /// Determine if the OIB monitoring system has the feeder system adapter licence
        /// </summary>
        /// <returns>TRUE, if the system has the feeder system adapter glicence</returns>
        [OperationContract]
        [FaultContract(typeof(MonitoringFault))]
        bool HasAdapterLicense();

        /// <summary>
        /// Checks the connection state of the ValviRio Monitoring.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MonitoringFault))]
        Data.CheckConnectionStateResponse CheckConnectionState(Data.CheckConnectionStateRequest request);

        /// <summary>
        /// Start the observation of pickups ("PickupCreated") for a specified station.
        /// </summary>
        /// <param name="stationFullPath">The full path of the station whose pickup is to be observed.</param>
        /// <param name="period">The time span between two evaluations of the pickup state of the specified station.</param>
        /// <param name="sessionId">An id for the observation session. This id will help you to identify the matching observation results.</param>
        [OperationContract]
        [FaultContract(typeof(MonitoringFault))]
        [Obsolete]
        void StartPickupObservation(string stationFullPath, TimeSpan period, Guid sessionId);

        /// <summary>
        /// Stop the observation of pickups ("PickupCreated").
        /// </summary>
        /// <param name="sessionId">The session id to be stopped. This id must match with one of the session ids of previously started observations.</param>
        /// <returns>the last known information of all nozzles which have a pickup in the observed session</returns>
        [OperationContract]
        [FaultContract(typeof(MonitoringFault))]
        [Obsolete]
        Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.PickupComposite StopPickupObservation(Guid sessionId);

        /// <summary>
        /// Returns all nozzles of a defined station, that are involved in the latest processed board/tray. Can be used in the passive mode to fix a message,
        /// which nozzles have been responsible.
        /// </summary>
        /// <param name="stationFullPath">Complete path to a station. E.g. /Factory/Workcell/OIB/Line_1/PU_1.MNT/Nozzle</param>
        /// <returns>a collection containing all nozzles of a station</returns>
        [OperationContract]
        [FaultContract(typeof(MonitoringFault))]
        Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.PassmodeCollection GetPassmodeForStation(string stationFullPath);

        /// <summary>
        /// Returns all used nozzles of a defined station, referring to a defined line.
        /// </summary>
        /// <param name="lineFullPath">complete path to a line, e.g.: /Factory/Workcell/OIB/Line_1</param>
        /// <returns>a collection containing all used nozzles of all stations</returns>
        [OperationContract]
        [FaultContract(typeof(MonitoringFault))]
        Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.PassmodeCollection[] GetPassmodeForLine(string lineFullPath);

        /// <summary>
        /// Returns all recipes used for a defined station, being part of the laest buildup jobs.
        /// </summary>
        /// <param name="stationFullPath">Complete path to a station. E.g. /Factory/Workcell/OIB/Line_1/PU_1.MNT/Nozzle</param>
        /// <returns>a collection containing all recipes of the latest buildup jobs</returns>
        [OperationContract]
        [FaultContract(typeof(MonitoringFault))]
        Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.RecipeCollection GetActiveRecipesForStation(string stationFullPath);

        /// <summary>
        /// Returns all recipes used on a line being part of the laest buildup jobs.
        /// </summary>
        /// <param name="lineFullPath">complete path to a line, e.g.: /Factory/Workcell/OIB/Line_1</param>
        /// <returns>a collection containing all recipes of the latest buildup jobs</returns>
        [OperationContract]
        [FaultContract(typeof(MonitoringFault))]
        Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.RecipeCollection[] GetActiveRecipesForLine(string lineFullPath);

        /// <summary>
        /// Gets the adapter time Zone Value.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MonitoringFault))]
        string GetAdapterTimeZone();

        /// <summary>
        /// Returns all recipes used for a defined station, being part of the laest buildup jobs.
        /// </summary>
        /// <param name="strStationFullPath">Complete path to a station. E.g. /Factory/Workcell/OIB/Line_1/PU_1.MNT/Nozzle</param>
        /// <returns>a collection containing all recipes of the latest buildup jobs</returns>
        [OperationContract]
        [FaultContract(typeof(MonitoringFault))]
        Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.DownloadRecipe[] GetLastDownloadRecipesForStation(string strStationFullPath);

        /// <summary>
        /// Returns all recipes used on a line being part of the laest buildup jobs.
        /// </summary>
        /// <param name="strLineFullPath">complete path to a line, e.g.: /Factory/Workcell/OIB/Line_1</param>
        /// <returns>a collection containing all recipes of the latest buildup jobs</returns>
        [OperationContract]
        [FaultContract(typeof(MonitoringFault))]
        Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.DownloadRecipe[] GetLastDownloadRecipesForLine(string strLineFullPath);

        /// <summary>
        /// Returns all nozzles of a defined device
        /// </summary>
        /// <param name="deviceFullPath">Complete path to the device. E.g. e.g.: /Factory/Workcell/OIB/Line_1/Placer1</param>
        /// <param name="machineType">The type of machine. GPM=0, SMT=1, FOX=2, MACHINE=3</param>
        /// <returns>a collection containing all nozzles of the specified device</returns>
        [OperationContract]
        [FaultContract(typeof(MonitoringFault))]
        Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.PassmodeCollection GetPassmodeForDevice(string deviceFullPath, int machineType);

        /// <summary>
        /// Returns all recipes used on a defined device
        /// </summary>
        /// <param name="deviceFullPath">complete path to a device, e.g.: /Factory/Workcell/OIB/Line_1/Placer1</param>
        /// <param name="machineType">The type of machine. GPM=0, SMT=1, FOX=2, MACHINE=3</param>
        /// <returns>a collection containing all recipes of the device</returns>
        [OperationContract]
        [FaultContract(typeof(MonitoringFault))]
        Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.RecipeCollection GetActiveRecipesForDevice(string deviceFullPath, int machineType);

        /// <summary>
        /// Returns all recipes used for a defined device.
        /// </summary>
        /// <param name="deviceFullPath">Complete path to the device. E.g. e.g.: /Factory/Workcell/OIB/Line_1/Placer1</param>
        /// <param name="machineType">The type of machine. GPM=0, SMT=1, FOX=2, MACHINE=3</param>
        /// <returns>a collection containing all recipes of the latest buildup jobs</returns>
        [OperationContract]
        [FaultContract(typeof(MonitoringFault))]
        Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.DownloadRecipe[] GetLastDownloadRecipesForDevice(string deviceFullPath, int machineType);

        /// <summary>
        /// Retrieves the specified track entries incl. related objects. 
        /// The track entries are filtered by line path and time range. In addition, the track entries are returned in chunks. 
        /// The block size (number of track entries per block) and current index (block index) can be set or retrieved via OIB Config Manager.
        /// </summary>
        /// <param name="trackEntriesRequest">Criteria the track entries need to satisfy in order to be retrieved</param>
        [OperationContract]
        [FaultContract(typeof(MonitoringFault))]
        Data.Monitoring.GetTrackEntriesResponse GetTrackEntries(Data.Monitoring.GetTrackEntriesRequest trackEntriesRequest);
    }
}
