/*
 * Declares the WCF service contract for creating, reloading and editing LastDownloadSetupData
 * objects, one field per call. It requires a session-capable binding. Each object is addressed by
 * an OID, parent id and server id triple, and most operations have an Obsolete int-OID form and a
 * _Long form under distinct wire Names. Every operation declares SiplaceProInterfaceFault, so a
 * failure reaches WCF clients as a typed fault. Inheriting IChannelPing adds the base contract's
 * operations to this service's contract.
 */
#region Using Directives
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
#endregion

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// Contract definition for the LastDownloadSetupData service.
    /// </summary>
    [ServiceContract(Namespace = "http://contracts.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILastDownloadSetupData",
        SessionMode = SessionMode.Required)]
    public interface ILastDownloadSetupData : IChannelPing
    {
        #region Management of Objects

        /// <summary>
        /// This method creates a new DCDataObject with initialization paramters.
        ///
        /// </summary>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        LastDownloadSetupData CreateInitialized(
            string strSetupDisplayPath,
            string strLineDisplayPath,
            double? dSetupTimeStamp,
            string strMachineID,
            DateTime? objDownloadTimeStamp,
            double? dLineTimeStamp,
            double? dLatestTimeStampOfVisionBlobs,
            string strLineControlServerIdent,
            string strStationDataGUID);

        /// <summary>
        /// Sends a new SetupDisplayPath for the object addressed by int ids. OIDs above
        /// int.MaxValue, 2,147,483,647, need the _Long form.
        /// </summary>
        [OperationContract(Name = "set_SetupDisplayPath")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SetupDisplayPath(
            int nOid,
            int nParentId, int nServerId,
            string value);

        /// <summary>
        /// This is the long-OID form of set_SetupDisplayPath. It has its own wire Name, so both
        /// overloads can coexist in one contract.
        /// </summary>
        [OperationContract(Name = "set_SetupDisplayPath_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SetupDisplayPath_Long(
            long nOid,
            long nParentId, long nServerId,
            string value);

        /// <summary>
        /// Sends a new StationDataGUID for the object addressed by int ids.
        /// </summary>
        [OperationContract(Name = "set_StationDataGUID")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_StationDataGUID(
            int nOid,
            int nParentId, int nServerId,
            string value);

        /// <summary>
        /// This is the long-OID form of set_StationDataGUID.
        /// </summary>
        [OperationContract(Name = "set_StationDataGUID_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_StationDataGUID_Long(
            long nOid,
            long nParentId, long nServerId,
            string value);

        /// <summary>
        /// Returns a LastDownloadSetupData for the object addressed by the int triple.
        /// </summary>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        LastDownloadSetupData Reload(
            int nOid,
            int nParentId, int nServerId);

        /// <summary>
        /// This is the long-OID form of Reload, for OIDs beyond the int range.
        /// </summary>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        LastDownloadSetupData Reload_Long(
            long nOid,
            long nParentId, long nServerId);

        /// <summary>
        /// Obsolete is used here with no message. The AssociationId enum is serialized as an enum,
        /// so both ends need matching members.
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(
            int nOid,
            int nParentId, int nServerId,
            AssociationId aid);

        /// <summary>
        /// The OperationContract has no Name, so the wire name follows the method name. Renaming
        /// the method changes the contract.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(
            int nOid,
            int nParentId, int nServerId,
            int aid);

        /// <summary>
        /// This is the long-OID form of AssociationChanged_Int. The association id stays an int.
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
        LastDownloadSetupData Create();

        /// <summary>
        /// This method creates a new LastDownloadSetupData with initialization paramters.
        ///
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        LastDownloadSetupData CreateWithInitialData(
            LastDownloadSetupData dcInitializeData);

        #endregion Business Class Specific Operations

        #region Business Data

        /// <summary>
        /// Sends a new LineDisplayPath for the object addressed by int ids.
        /// </summary>
        [OperationContract(Name = "set_LineDisplayPath")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_LineDisplayPath(
            int nOid,
            int nParentId, int nServerId,
            string value);

        /// <summary>
        /// This is the long-OID form of set_LineDisplayPath.
        /// </summary>
        [OperationContract(Name = "set_LineDisplayPath_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LineDisplayPath_Long(
            long nOid,
            long nParentId, long nServerId,
            string value);

        /// <summary>
        /// The value is a plain double, whereas CreateInitialized takes double?, so this setter
        /// cannot clear the setup time stamp to null.
        /// </summary>
        [OperationContract(Name = "set_SetupTimeStamp")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SetupTimeStamp(
            int nOid,
            int nParentId, int nServerId,
            double value);

        /// <summary>
        /// This is the long-OID form of set_SetupTimeStamp.
        /// </summary>
        [OperationContract(Name = "set_SetupTimeStamp_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SetupTimeStamp_Long(
            long nOid,
            long nParentId, long nServerId,
            double value);

        /// <summary>
        /// Sends a new MachineID string. The contract places no format rule on it.
        /// </summary>
        [OperationContract(Name = "set_MachineID")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_MachineID(
            int nOid,
            int nParentId, int nServerId,
            string value);

        /// <summary>
        /// This is the long-OID form of set_MachineID.
        /// </summary>
        [OperationContract(Name = "set_MachineID_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_MachineID_Long(
            long nOid,
            long nParentId, long nServerId,
            string value);

        /// <summary>
        /// The DateTime is not nullable here, unlike the DateTime? that CreateInitialized accepts.
        /// Null can only be given at creation.
        /// </summary>
        [OperationContract(Name = "set_DownloadTimeStamp")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DownloadTimeStamp(
            int nOid,
            int nParentId, int nServerId,
            DateTime value);

        /// <summary>
        /// This is the long-OID form of set_DownloadTimeStamp.
        /// </summary>
        [OperationContract(Name = "set_DownloadTimeStamp_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DownloadTimeStamp_Long(
            long nOid,
            long nParentId, long nServerId,
            DateTime value);

        /// <summary>
        /// Sends the LineTimeStamp as a non-nullable double.
        /// </summary>
        [OperationContract(Name = "set_LineTimeStamp")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_LineTimeStamp(
            int nOid,
            int nParentId, int nServerId,
            double value);

        /// <summary>
        /// This is the long-OID form of set_LineTimeStamp.
        /// </summary>
        [OperationContract(Name = "set_LineTimeStamp_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LineTimeStamp_Long(
            long nOid,
            long nParentId, long nServerId,
            double value);

        /// <summary>
        /// Sends the LatestTimeStampOfVisionBlobs as a double. Here too, only CreateInitialized
        /// accepts null.
        /// </summary>
        [OperationContract(Name = "set_LatestTimeStampOfVisionBlobs")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_LatestTimeStampOfVisionBlobs(
            int nOid,
            int nParentId, int nServerId,
            double value);

        /// <summary>
        /// This is the long-OID form of set_LatestTimeStampOfVisionBlobs.
        /// </summary>
        [OperationContract(Name = "set_LatestTimeStampOfVisionBlobs_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LatestTimeStampOfVisionBlobs_Long(
            long nOid,
            long nParentId, long nServerId,
            double value);

        /// <summary>
        /// Sends a new LineControlServerIdent string for the object addressed by int ids.
        /// </summary>
        [OperationContract(Name = "set_LineControlServerIdent")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_LineControlServerIdent(
            int nOid,
            int nParentId, int nServerId,
            string value);

        /// <summary>
        /// This is the long-OID form of set_LineControlServerIdent.
        /// </summary>
        [OperationContract(Name = "set_LineControlServerIdent_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LineControlServerIdent_Long(
            long nOid,
            long nParentId, long nServerId,
            string value);

        /// <summary>
        /// Sends a new DownloadableDeviceDataGUID. It is not a CreateInitialized parameter, so it
        /// can only be set after creation or through CreateWithInitialData.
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
        /// Sends a new DeviceSetupFullyTypedDisplayPath. It also has no CreateInitialized
        /// parameter.
        /// </summary>
        [OperationContract(Name = "set_DeviceSetupFullyTypedDisplayPath")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DeviceSetupFullyTypedDisplayPath(
            int nOid,
            int nParentId, int nServerId,
            string value);

        /// <summary>
        /// This is the long-OID form of set_DeviceSetupFullyTypedDisplayPath, and the last
        /// operation of the contract.
        /// </summary>
        [OperationContract(Name = "set_DeviceSetupFullyTypedDisplayPath_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DeviceSetupFullyTypedDisplayPath_Long(
            long nOid,
            long nParentId, long nServerId,
            string value);

        #endregion Business Data
    }
}
