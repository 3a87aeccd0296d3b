namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{

    /// <summary>
    /// Provides means to read and modify properties of LastDownloadRecipeData. This object contains the last recipe that was downloaded from SIPLACE Pro insert data to a SIPLACE printer Setup. Client may use this service to get the information how the last previous download was executed (e.g. what was downloaded), without the need to read the printer XML log file or query the printer\'s internal database. Clients should cache retrived properties of this object (to reduce network load) and register for state change events of the respective object to get notified about actual changes of this data.
    /// </summary>
    /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILastDownloadReci" +
        "peData")]
    public interface ILastDownloadRecipeData
    {
        /// <summary>
        /// Create a new instance of this type in initialized/valid state based on initial values.
        /// </summary>
        /// <param name="strRecipeDisplayPath"> The path of the downloaded recipe as displayed. Please note that this is just a copy of the last known recipe display path at the time of the last insert data download and is not automatically refreshed together with power up of SIPLACE Pro, in contrast to, e.g. LineControl.RecipeDisplayPath  (If null is passed to this method, the parameter will take the initial default value which is String.Empty.) </param>
        /// <param name="objDownloadTimeStamp"> The date and time of the last download of insert data as reported by SIPLACE Pro OIB.  (If null is passed to this method, the parameter will take the initial default value which is DateTime.Now.) </param>
        /// <param name="dRecipeTimeStamp"> The time stamp of then downloaded recipe version.  (If null is passed to this method, the parameter will take the initial default value which is 0.0.) </param>
        /// <param name="strProductionScheduleDisplayName"> The display name of the production schedule being downloaded with this recipe. This name may be showin in context of job and line.  (If null is passed to this method, the parameter will take the initial default value which is String.Empty.) </param>
        /// <param name="strProductionScheduleElementID"> ID of the production schedule element being downloaded. May be considered the unique job identifier.  (If null is passed to this method, the parameter will take the initial default value which is String.Empty.) </param>
        /// <param name="strJobDisplayName"> The display name of the downloaded job. Please note that this is just a copy of the last known recipe display name at the time of the last insert data download and is not automatically refreshed together with power up, in contrast to e.g. JobJob.DisplayName  (If null is passed to this method, the parameter will take the initial default value which is String.Empty.) </param>
        /// <param name="strLineDisplayName"> The display name of the line the recipe/job was downloaded to. Please note that this is just a copy of the last known line display name at the time of the last insert data download and is not automatically refreshed together with power up, in contrast to e.g. LineControl.RecipeDisplayPath  (If null is passed to this method, the parameter will take the initial default value which is String.Empty.) </param>
        /// <param name="strStationDataGUID"> GUID of the original serialized station data, this object was based on. Currently, this object is always based on the default setup, which guid is &{00000000-0000-0000-0000-000000000000}  (If null is passed to this method, the parameter will take the initial default value which is String.Empty.) </param>
        /// <param name="strLineJobGUID"> GUID of the original serialized line-job which this object is based on. This line-job contains extended information like e.g. current production schedule (job list), part usage list and AF condition list including the production queue state  (If null is passed to this method, the parameter will take the initial default value which is String.Empty.) </param>
        /// <remarks> Preconditions: 
        /// dcInitialValue != null ; 
        /// 
        ///  Postconditions: 
        /// ObjectId != -1 ; 
        /// Result != null </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LastDownloadRecipeData CreateInitialized(string strRecipeDisplayPath, System.Nullable<System.DateTime> objDownloadTimeStamp, System.Nullable<double> dRecipeTimeStamp, string strProductionScheduleDisplayName, string strProductionScheduleElementID, string strJobDisplayName, string strLineDisplayName, string strStationDataGUID, string strLineJobGUID);

        /// <summary>
        /// The GUID of the StationData (setup) object which this object collects data for. Currently, this is always the first object in list of maintained setups (which is the default setup),.
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_StationDataGUID")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_StationDataGUID(int nOid, int nParentId, int nServerId, string value);

        /// <summary>
        /// Reload data from SIPLACE Pro. Reloads all properties currently valid from SIPLACE Pro repeating the steps done when LastDownloadRecipeData was created, e.g. FindRecipeFile,DERecipeFileLoad,DecodeRecipeObjectsToDataContracts.
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 ; 
        /// 
        ///  Postconditions: 
        /// Result != null </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LastDownloadRecipeData Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Notifies client that a composition was changed and new object needs to be retrieved
        /// </summary>
        /// <param name="nOid">ObjectId of this object.</param>
        /// <param name="nServerId">Handle to SIPLACE Pro InterfaceServer this object was derived from.</param>
        /// <param name="aid">AssociationId of the new associated object.</param>
        /// <remarks>Obsolete since class is only referenced by InterfaceServer and return value type is not supported</remarks>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// <summary>
        /// Notifies client that a composition was changed and new object needs to be retrieved
        /// </summary>
        /// <param name="nOid">ObjectId of this object.</param>
        /// <param name="nServerId">Handle to SIPLACE Pro InterfaceServer this object was derived from.</param>
        /// <param name="aid">AssociationId of the new associated object.</param>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 </remarks>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// Create new object based on member defaults.
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks>OIB Blueprint: OIBInterfaceService2LastDownloadRecipeDataCreate</remarks>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LastDownloadRecipeData Create();

        /// <summary>
        /// Create a new instance of this type in initialized/valid state based on initial data.
        /// </summary>
        /// <param name="dcInitializeData">Initial data container to be applied to new object</param>
        /// <returns>Newly created instance.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LastDownloadRecipeData CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LastDownloadRecipeData dcInitializeData);

        /// <summary>
        /// The display path of the last downloaded setup.
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 ; 
        /// value != null </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_RecipeDisplayPath")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_RecipeDisplayPath(int nOid, int nParentId, int nServerId, string value);

        /// <summary>
        /// Date and time of the last download.
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_DownloadTimeStamp")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DownloadTimeStamp(int nOid, int nParentId, int nServerId, System.DateTime value);

        /// <summary>
        /// The downloaded recipe\'s time stamp.
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_RecipeTimeStamp")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_RecipeTimeStamp(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Display name of production schedule being downloaded to machine.
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 ; 
        /// value != null </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_ProductionScheduleDisplayName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ProductionScheduleDisplayName(int nOid, int nParentId, int nServerId, string value);

        /// <summary>
        /// The unique ID of the production schedule element being downloaded.
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 ; 
        /// value != null </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_ProductionScheduleElementID")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ProductionScheduleElementID(int nOid, int nParentId, int nServerId, string value);

        /// <summary>
        /// The display name of the downloaded job (if known at time of download)
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 ; 
        /// value != null </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_JobDisplayName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_JobDisplayName(int nOid, int nParentId, int nServerId, string value);

        /// <summary>
        /// The display name of the line which the job was downloaded to.
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 ; 
        /// value != null </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_LineDisplayName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LineDisplayName(int nOid, int nParentId, int nServerId, string value);

        /// <summary>
        /// The guid of the station data in XML format that IDA produced using when creating the downloadable data stream.
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 ; 
        /// value != null </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_DownloadableDeviceDataGUID")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DownloadableDeviceDataGUID(int nOid, int nParentId, int nServerId, string value);

        /// <summary>
        /// The GUID of the job information in XML format
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 ; 
        /// value != null </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_LineJobGUID")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LineJobGUID(int nOid, int nParentId, int nServerId, string value);

        /// <summary>
        /// A flag that indicates that the production schedule was stopped during downloading to the machine
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_IsStopped")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_IsStopped(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Flag that tells if the production schedule was deactivated during download
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_IsDeactivated")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_IsDeactivated(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// The conveyor mode set during download
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_ConveyorMode_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ConveyorMode_Int(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// The conveyor mode set during download
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_ConveyorMode")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void set_ConveyorMode(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorMode value);

        /// <summary>
        /// A flag that indicates that the machine was switched into teach mode during the download
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_TeachMode_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_TeachMode_Int(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// A flag that indicates how the download of the data was done: local download through network share or XDC
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_DownloadMode_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DownloadMode_Int(int nOid, int nParentId, int nServerId, int value);
    }

    /// <summary>
    /// Provides means to read and modify properties of LastDownloadSetupData. This object contains information about the last downloaded setup data. Client may use this service to get the information how the last previous &quot;Download Setup&quot; was executed (e.g. what was downloaded), without the need to read the printer XML log file or query the printer\'s internal database. Clients should cache retrived properties of this object (to reduce network load) and register for state change events of the respective object to get notified about actual changes of this data.
    /// </summary>
    /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILastDownloadSetu" +
        "pData")]
    public interface ILastDownloadSetupData
    {
        /// <summary>
        /// Create a new instance of this type in initialized/valid state based on initial values.
        /// </summary>
        /// <param name="strSetupDisplayPath"> The display path of the  setup which was downlaoded, as it was at the moment of the download. Please note that this is not necessarily the setup path of the linecontrol at the time when this object is queried! (If null is passed to this method, the parameter will take the initial default value which is String.Empty.) </param>
        /// <param name="strLineDisplayPath"> The display path of the line that the download was downloaded to.  (If null is passed to this method, the parameter will take the initial default value which is String.Empty.) </param>
        /// <param name="dSetupTimeStamp"> The time stamp of the last downloaded setup  (If null is passed to this method, the parameter will take the initial default value which is 0.0.) </param>
        /// <param name="strMachineID"> The ID of the machine that the setup was downloaded to  (If null is passed to this method, the parameter will take the initial default value which is String.Empty.) </param>
        /// <param name="objDownloadTimeStamp"> The date and time of the download  (If null is passed to this method, the parameter will take the initial default value which is DateTime.Now.) </param>
        /// <param name="dLineTimeStamp"> The time stamp of the line setup whey setup was downloaded to  (If null is passed to this method, the parameter will take the initial default value which is 0.0.) </param>
        /// <param name="dLatestTimeStampOfVisionBlobs"> The latest time stamp found in vision data of the setup  (If null is passed to this method, the parameter will take the initial default value which is 0.0.) </param>
        /// <param name="strLineControlServerIdent"> The LineControlServerId of the line control that the download was issued for.  (If null is passed to this method, the parameter will take the initial default value which is String.Empty.) </param>
        /// <param name="strStationDataGUID"> The GUID of the station data that was used for creating the downloadable data in IDA.  (If null is passed to this method, the parameter will take the initial default value which is String.Empty.) </param>
        /// <remarks> Preconditions: 
        /// dcInitialValue != null ; 
        /// 
        ///  Postconditions: 
        /// ObjectId != -1 ; 
        /// Result != null </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LastDownloadSetupData CreateInitialized(string strSetupDisplayPath, string strLineDisplayPath, System.Nullable<double> dSetupTimeStamp, string strMachineID, System.Nullable<System.DateTime> objDownloadTimeStamp, System.Nullable<double> dLineTimeStamp, System.Nullable<double> dLatestTimeStampOfVisionBlobs, string strLineControlServerIdent, string strStationDataGUID);

        /// <summary>
        /// The display path of the last downloaded setup.
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 ; 
        /// value != null </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_SetupDisplayPath")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SetupDisplayPath(int nOid, int nParentId, int nServerId, string value);

        /// <summary>
        /// The guid of the station data in XML format that IDA produced using when creating the downloadable data stream.
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 ; 
        /// value != null </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_StationDataGUID")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_StationDataGUID(int nOid, int nParentId, int nServerId, string value);

        /// <summary>
        /// IState interface function : Tries to reload default values from the SIPLACE Pro.
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 ; 
        /// 
        ///  Postconditions: 
        /// Result != null </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LastDownloadSetupData Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Notifies client that a composition was changed and new object needs to be retrieved
        /// </summary>
        /// <param name="nOid">ObjectId of this object.</param>
        /// <param name="nServerId">Handle to SIPLACE Pro InterfaceServer this object was derived from.</param>
        /// <param name="aid">AssociationId of the new associated object.</param>
        /// <remarks>Obsolete since class is only referenced by InterfaceServer and return value type is not supported</remarks>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// <summary>
        /// Notifies client that a composition was changed and new object needs to be retrieved
        /// </summary>
        /// <param name="nOid">ObjectId of this object.</param>
        /// <param name="nServerId">Handle to SIPLACE Pro InterfaceServer this object was derived from.</param>
        /// <param name="aid">AssociationId of the new associated object.</param>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 </remarks>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// IClassServices interface function : Creates new object with default values.
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks>OIB Blueprint: OIBInterfaceService2LastDownloadSetupDataCreate</remarks>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LastDownloadSetupData Create();

        /// <summary>
        /// Create a new instance of this type in initialized/valid state based on initial data.
        /// </summary>
        /// <param name="dcInitializeData">Initial data container to be applied to new object</param>
        /// <returns>Newly created instance.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LastDownloadSetupData CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LastDownloadSetupData dcInitializeData);

        /// <summary>
        /// The display path of the line that the setup was downloaded to.
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 ; 
        /// value != null </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_LineDisplayPath")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LineDisplayPath(int nOid, int nParentId, int nServerId, string value);

        /// <summary>
        /// The tim stamp of the last downloaded setup.
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_SetupTimeStamp")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SetupTimeStamp(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// The Machine ID that the setup was downloaded to.
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 ; 
        /// value != null </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_MachineID")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_MachineID(int nOid, int nParentId, int nServerId, string value);

        /// <summary>
        /// Date and time of the last download.
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_DownloadTimeStamp")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DownloadTimeStamp(int nOid, int nParentId, int nServerId, System.DateTime value);

        /// <summary>
        /// The time stamp of the line the setup was downloaded to.
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_LineTimeStamp")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LineTimeStamp(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// The latest time stamp of vision data found in the downloaded setup.
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_LatestTimeStampOfVisionBlobs")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LatestTimeStampOfVisionBlobs(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// The LineControlServerId of the line control that the download was issued for.
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 ; 
        /// value != null </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_LineControlServerIdent")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LineControlServerIdent(int nOid, int nParentId, int nServerId, string value);

        /// <summary>
        /// The GUID of the downloaded station data
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 ; 
        /// value != null </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_DownloadableDeviceDataGUID")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DownloadableDeviceDataGUID(int nOid, int nParentId, int nServerId, string value);

        /// <summary>
        /// The display path of the downloaded setup in its original state including references to the vision recipe data files and the line-specific vision databases
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 ; 
        /// value != null </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_DeviceSetupFullyTypedDisplayPath")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DeviceSetupFullyTypedDisplayPath(int nOid, int nParentId, int nServerId, string value);
    }

    /// <summary>
    /// Provides means to read and modify properties of LeadBallCircle. A circular lead ball fiducial, i.e. a circle with optional offset within the x-y component plane. Defines geometry and vision parameters for a lead ball fiducial object. This interface is meant to be exclusively derived from classes which represent component fiducial (e.g. LeadBlob, LeadCenteringPin or LeadRecognitionCorner). Clients should cache retrived properties of this object (to reduce network load) and register for state change events of the respective object to get notified about actual changes of this data.
    /// </summary>
    /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILeadBallCir" +
        "cle")]
    public interface ILeadBallCircle
    {
        /// <summary>
        /// IState interface function : Create a new instance of this type in initialized/valid state
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBallCircle CreateInitialized(System.Nullable<System.Drawing.Color> objColor, System.Nullable<int> nReflectivity, System.Nullable<double> dDiameter, System.Nullable<double> dDiameterTol, System.Nullable<double> dOffsetX, System.Nullable<double> dOffsetY, System.Nullable<bool> bFeatureIsBright);

        /// <summary>
        /// Reload data from SIPLACE Pro.
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 ; 
        /// 
        ///  Postconditions: 
        /// Result != null </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBallCircle Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Notifies client that a composition was changed and new object needs to be retrieved
        /// </summary>
        /// <param name="nOid">ObjectId of this object.</param>
        /// <param name="nServerId">Handle to SIPLACE Pro InterfaceServer this object was derived from.</param>
        /// <param name="aid">AssociationId of the new associated object.</param>
        /// <remarks>Obsolete since class is only referenced by InterfaceServer and return value type is not supported</remarks>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// <summary>
        /// Notifies client that a composition was changed and new object needs to be retrieved
        /// </summary>
        /// <param name="nOid">ObjectId of this object.</param>
        /// <param name="nServerId">Handle to SIPLACE Pro InterfaceServer this object was derived from.</param>
        /// <param name="aid">AssociationId of the new associated object.</param>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 </remarks>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// IClassServices interface function : Creates new object with default values.
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks>OIB Blueprint: OIBInterfaceService2LeadBallCircleCreate</remarks>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBallCircle Create();

        /// <summary>
        /// Create a new instance of this type in initialized/valid state based on initial data.
        /// </summary>
        /// <param name="dcInitializeData">Initial data container to be applied to new object</param>
        /// <returns>Newly created instance.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBallCircle CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBallCircle dcInitializeData);

        /// <summary>
        /// The color of the structure that refelects the lead. Normally this is the color of a green printed circuit board.
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_Color")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Color(int nOid, int nParentId, int nServerId, System.Drawing.Color value);

        /// <summary>
        /// The reflectivity of the surround for the type of lead.
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_Reflectivity")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Reflectivity(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// The diameter of the lead in mm. The length and width of the lead.
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_Diameter")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Diameter(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// The accepted diameter tolerance in mm. If the measured diameter is outside the specified tolerance, the recognition fails.
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_DiameterTol")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DiameterTol(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// offsetX parameter of the lead. The offset of the lead circle from its reference point in x direction.
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// offsetY parameter of the lead. The offset of the lead circle from its reference point in y direction.
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Bright or dark features.
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_FeatureIsBright")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_FeatureIsBright(int nOid, int nParentId, int nServerId, bool value);
    }

    /// <summary>
    /// Provides means to read and modify properties of LeadBlob. Blob fiducial parameters for Vision Recipe Recognition Objects. Defines geometry and vision parameters for a fiducial blob or any other rectangular feature on a component. Clients should cache retrived properties of this object (to reduce network load) and register for state change events of the respective object to get notified about actual changes of this data.
    /// </summary>
    /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILeadBlob")]
    public interface ILeadBlob
    {
        /// <summary>
        /// Create a new instance of this type in initialized/valid state based on initial values.
        /// </summary>
        /// <param name="dWidth"> The width of the fiducial in mm as intended (no recognition data).  (If null is passed to this method, the parameter will take the initial default value which is 0.5.) </param>
        /// <param name="dLength"> The length of the fiducial in mm as intended (no recognition data).  (If null is passed to this method, the parameter will take the initial default value which is 1.0.) </param>
        /// <param name="dSizeTolX"> The tolerance of blob width to be accepted by recognition, in mm.  (If null is passed to this method, the parameter will take the initial default value which is 0.25.) </param>
        /// <param name="dSizeTolY"> The tolerance of blob length to be accepted by recognition, in mm.  (If null is passed to this method, the parameter will take the initial default value which is 0.5.) </param>
        /// <param name="objColor"> The color of the blob, for which the fiducial printed.  (If null is passed to this method, the parameter will take the initial default value which is SystemColors.ControlLight.) </param>
        /// <param name="bFeatureIsBright"> Has the fiducial to be brighter than its structure. Thus part of its geometry does not occur in neither field of view.  (If null is passed to this method, the parameter will take the initial default value which is false.) </param>
        /// <remarks> Preconditions: 
        /// dcInitialValue != null ; 
        /// </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBlob CreateInitialized(System.Nullable<double> dWidth, System.Nullable<double> dLength, System.Nullable<double> dSizeTolX, System.Nullable<double> dSizeTolY, System.Nullable<System.Drawing.Color> objColor, System.Nullable<bool> bFeatureIsBright);

        /// <summary>
        /// The angle by which the centering device (gripping unit) is turned towards surrounding structures of the fiducial. This is usually a discrete angle to the 90 degree.
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_Angle")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("This property was removed in SIPLACE Pro V6.0 and will be removed in future versions of OIB" +
            "")]
        void set_Angle(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Reload data from SIPLACE Pro.
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 ; 
        /// 
        ///  Postconditions: 
        /// Result != null </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBlob Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Notifies client that a composition was changed and new object needs to be retrieved
        /// </summary>
        /// <param name="nOid">ObjectId of this object.</param>
        /// <param name="nServerId">Handle to SIPLACE Pro InterfaceServer this object was derived from.</param>
        /// <param name="aid">AssociationId of the new associated object.</param>
        /// <remarks>Obsolete since class is only referenced by InterfaceServer and return value type is not supported</remarks>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// <summary>
        /// Notifies client that a composition was changed and new object needs to be retrieved
        /// </summary>
        /// <param name="nOid">ObjectId of this object.</param>
        /// <param name="nServerId">Handle to SIPLACE Pro InterfaceServer this object was derived from.</param>
        /// <param name="aid">AssociationId of the new associated object.</param>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 </remarks>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// IClassServices interface function : Creates new object with default values.
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks>OIB Blueprint: OIBInterfaceService2LeadBlobCreate</remarks>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBlob Create();

        /// <summary>
        /// Create a new instance of this type in initialized/valid state based on initial data.
        /// </summary>
        /// <param name="dcInitializeData">Initial data container to be applied to new object</param>
        /// <returns>Newly created instance.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBlob CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBlob dcInitializeData);

        /// <summary>
        /// The width of the fiducial in mm as intended (no recognition data).
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_Width")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Width(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// The length of the fiducial in mm as intended (no recognition data).
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_Length")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Length(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// The tolerance of blob width to be accepted by recognition, in mm.
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_SizeTolX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SizeTolX(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// The tolerance of blob length to be accepted by recognition, in mm.
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_SizeTolY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SizeTolY(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// The color of the blob, for which the fiducial printed.
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_Color")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Color(int nOid, int nParentId, int nServerId, System.Drawing.Color value);

        /// <summary>
        /// Has the fiducial to be brighter than its structure. Thus part of its geometry does not occur in neither field of view.
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_FeatureIsBright")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_FeatureIsBright(int nOid, int nParentId, int nServerId, bool value);
    }

    /// <summary>
    /// Provides means to read and modify properties of LeadCenteringPin. Centering pin fiducial parameters for Vision Recipe Recognition Objects. Defines geometry and vision parameters for a long, thin, cylindric gripping device printed on thick components. Clients should cache retrived properties of this object (to reduce network load) and register for state change events of the respective object to get notified about actual changes of this data.
    /// </summary>
    /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILeadCenterin" +
        "gPin")]
    public interface ILeadCenteringPin
    {
        /// <summary>
        /// IState interface function : Create a new instance of this type in initialized/valid state
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadCenteringPin CreateInitialized(System.Nullable<double> dLength, System.Nullable<double> dWidth, System.Nullable<double> dSizeTolX, System.Nullable<double> dSizeTolY, System.Nullable<System.Drawing.Color> objColor);

        /// <summary>
        /// IState interface function : Tries to reload default values from the SIPLACE Pro.
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 ; 
        /// 
        ///  Postconditions: 
        /// Result != null </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadCenteringPin Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Notifies client that a composition was changed and new object needs to be retrieved
        /// </summary>
        /// <param name="nOid">ObjectId of this object.</param>
        /// <param name="nServerId">Handle to SIPLACE Pro InterfaceServer this object was derived from.</param>
        /// <param name="aid">AssociationId of the new associated object.</param>
        /// <remarks>Obsolete since class is only referenced by InterfaceServer and return value type is not supported</remarks>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// <summary>
        /// Notifies client that a composition was changed and new object needs to be retrieved
        /// </summary>
        /// <param name="nOid">ObjectId of this object.</param>
        /// <param name="nServerId">Handle to SIPLACE Pro InterfaceServer this object was derived from.</param>
        /// <param name="aid">AssociationId of the new associated object.</param>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 </remarks>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// IClassServices interface function : Creates new object with default values.
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks>OIB Blueprint: OIBInterfaceService2LeadCenteringPinCreate</remarks>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadCenteringPin Create();

        /// <summary>
        /// Create a new instance of this type in initialized/valid state based on initial data.
        /// </summary>
        /// <param name="dcInitializeData">Initial data container to be applied to new object</param>
        /// <returns>Newly created instance.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadCenteringPin CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadCenteringPin dcInitializeData);

        /// <summary>
        /// The length of the structure in mm as intended (no recognition data).
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_Length")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Length(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// The width of the structure in mm as intended (no recognition data).
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_Width")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Width(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// The tolerance of structure width to be accepted by recognition, in mm.
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_SizeTolX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SizeTolX(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// The tolerance of structure length to be accepted by recognition, in mm.
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_SizeTolY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SizeTolY(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// The color of the structure that refelects the lead. Normally this is the color of a green printed circuit board.
        /// </summary>
        /// <remarks> AvailabilityLevel: OIBStandard, OIBSiplaceProfessional </remarks>
        /// <remarks> Preconditions: 
        /// ObjectId != -1 </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_Color")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Color(int nOid, int nParentId, int nServerId, System.Drawing.Color value);
    }
}
