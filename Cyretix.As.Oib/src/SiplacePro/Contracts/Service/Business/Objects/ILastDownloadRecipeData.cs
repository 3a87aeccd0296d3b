/*
 * Declares the WCF service contract through which a client creates, reloads and edits
 * LastDownloadRecipeData objects, one field per call. SessionMode.Required means the endpoint
 * binding must support sessions, or the service host will not open. After an object is created
 * with Create, CreateInitialized or CreateWithInitialData, it is addressed by an OID, parent id
 * and server id triple in every Reload, AssociationChanged and set_ call. Most operations come in
 * pairs: an Obsolete int-OID form and a _Long form, each with its own wire Name. Every operation
 * can fail with a typed SiplaceProInterfaceFault.
 */
#region Using Directives
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
#endregion

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// Contract definition for the LastDownloadRecipeData service.
    /// </summary>
    [ServiceContract(Namespace = "http://contracts.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILastDownloadRecipeData",
        SessionMode = SessionMode.Required)]
    public interface ILastDownloadRecipeData : IChannelPing
    {
        #region Management of Objects

        /// <summary>
        /// This method creates a new DCDataObject with initialization paramters.
        ///
        /// </summary>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        LastDownloadRecipeData CreateInitialized(
            string strRecipeDisplayPath,
            DateTime? objDownloadTimeStamp,
            double? dRecipeTimeStamp,
            string strProductionScheduleDisplayName,
            string strProductionScheduleElementID,
            string strJobDisplayName,
            string strLineDisplayName,
            string strStationDataGUID,
            string strLineJobGUID);

        /// <summary>
        /// Sends a new StationDataGUID for the object found by the nOid, nParentId and nServerId
        /// triple. An int OID tops out at int.MaxValue, 2,147,483,647, so an object with OID
        /// 3,000,000,000 can only be reached through the _Long form. Obsolete only raises a
        /// compiler warning, so existing callers still build.
        /// </summary>
        [OperationContract(Name = "set_StationDataGUID")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_StationDataGUID(
            int nOid,
            int nParentId, int nServerId,
            string value);

        /// <summary>
        /// This is the long-OID form of set_StationDataGUID. WCF rejects two operations with the
        /// same name, so this distinct Name is what lets both overloads sit in one contract.
        /// Renaming it breaks any client bound to the old name.
        /// </summary>
        [OperationContract(Name = "set_StationDataGUID_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_StationDataGUID_Long(
            long nOid,
            long nParentId, long nServerId,
            string value);

        /// <summary>
        /// Returns a LastDownloadRecipeData for the object addressed by the int triple. Use
        /// Reload_Long for OIDs above int.MaxValue.
        /// </summary>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        LastDownloadRecipeData Reload(
            int nOid,
            int nParentId, int nServerId);

        /// <summary>
        /// This is the long-OID form of Reload. It takes the same triple as the _Long setters, so a
        /// client can keep one set of long ids for all its calls.
        /// </summary>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        LastDownloadRecipeData Reload_Long(
            long nOid,
            long nParentId, long nServerId);

        /// <summary>
        /// Obsolete is used here with no message, so callers get a warning but no hint of a
        /// replacement. The AssociationId enum is serialized as an enum, so client and service need
        /// matching members. The _Int forms pass the id as a plain int instead.
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(
            int nOid,
            int nParentId, int nServerId,
            AssociationId aid);

        /// <summary>
        /// This OperationContract has no Name, so the wire name is the method name itself. Renaming
        /// the method therefore changes the contract.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(
            int nOid,
            int nParentId, int nServerId,
            int aid);

        /// <summary>
        /// The wire name is again taken from the method name. This form takes long ids for the
        /// object and an int association id.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(
            long nOid,
            long nParentId, long nServerId,
            int aid);

        #endregion Management of Objects

        #region Business Class Specific Operations

        /// <summary>
        /// This method creates a new DCDataObject.
        ///
        /// </summary>
        /// <returns>The new created DCDataObject.</returns>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        LastDownloadRecipeData Create();

        /// <summary>
        /// This method creates a new LastDownloadRecipeData with initialization paramters.
        ///
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        LastDownloadRecipeData CreateWithInitialData(
            LastDownloadRecipeData dcInitializeData);

        #endregion Business Class Specific Operations

        #region Business Data

        /// <summary>
        /// Sends a new RecipeDisplayPath string for the object addressed by int ids.
        /// </summary>
        [OperationContract(Name = "set_RecipeDisplayPath")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_RecipeDisplayPath(
            int nOid,
            int nParentId, int nServerId,
            string value);

        /// <summary>
        /// This is the long-OID form of set_RecipeDisplayPath.
        /// </summary>
        [OperationContract(Name = "set_RecipeDisplayPath_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_RecipeDisplayPath_Long(
            long nOid,
            long nParentId, long nServerId,
            string value);

        /// <summary>
        /// The DateTime is not nullable here, unlike the DateTime? that CreateInitialized accepts.
        /// A setter can therefore overwrite the download time stamp but cannot send null for it.
        /// </summary>
        [OperationContract(Name = "set_DownloadTimeStamp")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DownloadTimeStamp(
            int nOid,
            int nParentId, int nServerId,
            DateTime value);

        /// <summary>
        /// This is the long-OID form of set_DownloadTimeStamp. It takes the same non-nullable
        /// DateTime.
        /// </summary>
        [OperationContract(Name = "set_DownloadTimeStamp_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DownloadTimeStamp_Long(
            long nOid,
            long nParentId, long nServerId,
            DateTime value);

        /// <summary>
        /// The value is a plain double, whereas CreateInitialized takes double?. Null can only be
        /// supplied at creation, not through this setter.
        /// </summary>
        [OperationContract(Name = "set_RecipeTimeStamp")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_RecipeTimeStamp(
            int nOid,
            int nParentId, int nServerId,
            double value);

        /// <summary>
        /// This is the long-OID form of set_RecipeTimeStamp.
        /// </summary>
        [OperationContract(Name = "set_RecipeTimeStamp_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_RecipeTimeStamp_Long(
            long nOid,
            long nParentId, long nServerId,
            double value);

        /// <summary>
        /// Sends a new ProductionScheduleDisplayName for the object addressed by int ids.
        /// </summary>
        [OperationContract(Name = "set_ProductionScheduleDisplayName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ProductionScheduleDisplayName(
            int nOid,
            int nParentId, int nServerId,
            string value);

        /// <summary>
        /// This is the long-OID form of set_ProductionScheduleDisplayName.
        /// </summary>
        [OperationContract(Name = "set_ProductionScheduleDisplayName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ProductionScheduleDisplayName_Long(
            long nOid,
            long nParentId, long nServerId,
            string value);

        /// <summary>
        /// Sends a new ProductionScheduleElementID string. The contract places no format rule on
        /// it.
        /// </summary>
        [OperationContract(Name = "set_ProductionScheduleElementID")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ProductionScheduleElementID(
            int nOid,
            int nParentId, int nServerId,
            string value);

        /// <summary>
        /// This is the long-OID form of set_ProductionScheduleElementID.
        /// </summary>
        [OperationContract(Name = "set_ProductionScheduleElementID_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ProductionScheduleElementID_Long(
            long nOid,
            long nParentId, long nServerId,
            string value);

        /// <summary>
        /// Sends a new JobDisplayName for the object addressed by int ids.
        /// </summary>
        [OperationContract(Name = "set_JobDisplayName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_JobDisplayName(
            int nOid,
            int nParentId, int nServerId,
            string value);

        /// <summary>
        /// This is the long-OID form of set_JobDisplayName.
        /// </summary>
        [OperationContract(Name = "set_JobDisplayName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_JobDisplayName_Long(
            long nOid,
            long nParentId, long nServerId,
            string value);

        /// <summary>
        /// Sends a new LineDisplayName for the object addressed by int ids.
        /// </summary>
        [OperationContract(Name = "set_LineDisplayName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_LineDisplayName(
            int nOid,
            int nParentId, int nServerId,
            string value);

        /// <summary>
        /// This is the long-OID form of set_LineDisplayName.
        /// </summary>
        [OperationContract(Name = "set_LineDisplayName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LineDisplayName_Long(
            long nOid,
            long nParentId, long nServerId,
            string value);

        /// <summary>
        /// Sends a new DownloadableDeviceDataGUID string. It is not among the CreateInitialized
        /// parameters, so this setter is the way to change it after creation.
        /// </summary>
        [OperationContract(Name = "set_DownloadableDeviceDataGUID")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DownloadableDeviceDataGUID(
            int nOid,
            int nParentId, int nServerId,
            string value);

        /// <summary>
        /// This is the long-OID form of set_DownloadableDeviceDataGUID.
        /// </summary>
        [OperationContract(Name = "set_DownloadableDeviceDataGUID_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DownloadableDeviceDataGUID_Long(
            long nOid,
            long nParentId, long nServerId,
            string value);

        /// <summary>
        /// Sends a new LineJobGUID for the object addressed by int ids.
        /// </summary>
        [OperationContract(Name = "set_LineJobGUID")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_LineJobGUID(
            int nOid,
            int nParentId, int nServerId,
            string value);

        /// <summary>
        /// This is the long-OID form of set_LineJobGUID.
        /// </summary>
        [OperationContract(Name = "set_LineJobGUID_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LineJobGUID_Long(
            long nOid,
            long nParentId, long nServerId,
            string value);

        /// <summary>
        /// Sends the IsStopped flag. It is a plain bool, so it is always either true or false,
        /// never null.
        /// </summary>
        [OperationContract(Name = "set_IsStopped")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_IsStopped(
            int nOid,
            int nParentId, int nServerId,
            bool value);

        /// <summary>
        /// This is the long-OID form of set_IsStopped.
        /// </summary>
        [OperationContract(Name = "set_IsStopped_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IsStopped_Long(
            long nOid,
            long nParentId, long nServerId,
            bool value);

        /// <summary>
        /// Sends the IsDeactivated flag. Like IsStopped, it has no CreateInitialized parameter and
        /// is set only through these setters.
        /// </summary>
        [OperationContract(Name = "set_IsDeactivated")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_IsDeactivated(
            int nOid,
            int nParentId, int nServerId,
            bool value);

        /// <summary>
        /// This is the long-OID form of set_IsDeactivated.
        /// </summary>
        [OperationContract(Name = "set_IsDeactivated_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IsDeactivated_Long(
            long nOid,
            long nParentId, long nServerId,
            bool value);

        /// <summary>
        /// Passes the conveyor mode as a raw int rather than the ConveyorMode enum. That spares the
        /// client from sharing the enum type, but the contract does no range check on the number.
        /// </summary>
        [OperationContract(Name = "set_ConveyorMode_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ConveyorMode_Int(
            int nOid,
            int nParentId, int nServerId,
            int value);

        /// <summary>
        /// Long-OID form that carries the conveyor mode as an int. For long OIDs the mode can only
        /// be sent as an int, because the enum overload takes int ids only.
        /// </summary>
        [OperationContract(Name = "set_ConveyorMode_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ConveyorMode_Int_Long(
            long nOid,
            long nParentId, long nServerId,
            int value);

        /// <summary>
        /// Takes the ConveyorMode enum directly, so the value is serialized by enum member. Only an
        /// int-OID form of this enum overload is declared.
        /// </summary>
        [OperationContract(Name = "set_ConveyorMode")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ConveyorMode(
            int nOid,
            int nParentId, int nServerId,
            ConveyorMode value);

        /// <summary>
        /// Sends the teach mode as an int. No enum-typed setter is declared for it.
        /// </summary>
        [OperationContract(Name = "set_TeachMode_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TeachMode_Int(
            int nOid,
            int nParentId, int nServerId,
            int value);

        /// <summary>
        /// This is the long-OID form of set_TeachMode_Int.
        /// </summary>
        [OperationContract(Name = "set_TeachMode_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TeachMode_Int_Long(
            long nOid,
            long nParentId, long nServerId,
            int value);

        /// <summary>
        /// Sends the download mode as an int, with no range check in the contract.
        /// </summary>
        [OperationContract(Name = "set_DownloadMode_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DownloadMode_Int(
            int nOid,
            int nParentId, int nServerId,
            int value);

        /// <summary>
        /// This is the long-OID form of set_DownloadMode_Int.
        /// </summary>
        [OperationContract(Name = "set_DownloadMode_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DownloadMode_Int_Long(
            long nOid,
            long nParentId, long nServerId,
            int value);

        /// <summary>
        /// Sends a new ClientComputerName string for the object addressed by int ids.
        /// </summary>
        [OperationContract(Name = "set_ClientComputerName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ClientComputerName(
            int nOid,
            int nParentId, int nServerId,
            string value);

        /// <summary>
        /// This is the long-OID form of set_ClientComputerName.
        /// </summary>
        [OperationContract(Name = "set_ClientComputerName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ClientComputerName_Long(
            long nOid,
            long nParentId, long nServerId,
            string value);

        /// <summary>
        /// Sends a new ClientApplicationName string for the object addressed by int ids.
        /// </summary>
        [OperationContract(Name = "set_ClientApplicationName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ClientApplicationName(
            int nOid,
            int nParentId, int nServerId,
            string value);

        /// <summary>
        /// This is the long-OID form of set_ClientApplicationName, and the last operation of the
        /// contract.
        /// </summary>
        [OperationContract(Name = "set_ClientApplicationName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ClientApplicationName_Long(
            long nOid,
            long nParentId, long nServerId,
            string value);

        #endregion Business Data
    }
}
