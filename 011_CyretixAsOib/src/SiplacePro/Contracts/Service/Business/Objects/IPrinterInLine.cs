namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.ServiceModel.Attributes;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Reports.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

    [ServiceContract(Namespace = "http://www.placement-line.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrinterInLine", SessionMode = SessionMode.Required)]
    public interface IPrinterInLine
    {
        #region Constructors

        /// <summary>Reload a new instance of the Printer in line.</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="nParentId">Parent object id</param>
        /// <param name="nServerId">Internal server id</param>
        /// <returns>
        ///   The <see cref="PrinterInLine" />.
        /// </returns>
        [OperationContract(Name = "Reload"), FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterInLine Reload(int nOid, int nParentId, int nServerId);

        /// <summary>The association ended and should be unrelated.</summary>
        /// <param name="nOid">The internal object id.</param>
        /// <param name="nParentId">Parent object id</param>
        /// <param name="nServerId">Internal server id</param>
        /// <param name="aid">The association Id identifying the association.</param>
        /// <returns>Void</returns>
        [OperationContract(Name = "AssociationChanged"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        /// <summary>The object got newly associated with the association destination.</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="nParentId">Parent object id</param>
        /// <param name="nServerId">Internal server id</param>
        /// <param name="aid">The association identifier, identifing what association was created.</param>
        /// <returns>Void</returns>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>Creates a new instance of the Printer in line.</summary>
        /// <returns>
        ///   The <see cref="PrinterInLine" />.
        /// </returns>
        [OperationContract(Name = "Create"), FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterInLine Create();

        /// <summary>Creates a new instance of the Printer in line.</summary>
        /// <param name="dcInitializeData">Instance of the Printer In Line in which the new instance should be initialized</param>
        /// <returns>
        ///   The <see cref="PrinterInLine" />.
        /// </returns>
        [OperationContract(Name = "CreateWithInitialData"), FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterInLine CreateWithInitialData(PrinterInLine dcInitializeData);

        #endregion

        #region Methods

        #region Attribute Behavior InvertedOrientationInLine

        /// <summary>The orientation of all components in the arm module is inverted?</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="nParentId">Parent object id</param>
        /// <param name="nServerId">Internal server id</param>
        /// <param name="value">
        ///   The value
        /// </param>
        /// <returns>
        ///   Void
        /// </returns>
        [OperationContract(Name = "set_InvertedOrientationInLine"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_InvertedOrientationInLine(int nOid, int nParentId, int nServerId, bool value);

        #endregion

        #region Attribute Behavior DeviceInLineSpecies

        /// <summary>Kind of innerline device</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="nParentId">Parent object id</param>
        /// <param name="nServerId">Internal server id</param>
        /// <returns>
        ///   The int.
        /// </returns>
        [OperationContract(Name = "get_DeviceInLineSpecies_Int"), FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_DeviceInLineSpecies_Int(int nOid, int nParentId, int nServerId);

        #endregion

        #region Association Behavior InputShuttle

        /// <summary>Returns a not initialized identity to the input shuttle.</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="nParentId">Parent object id</param>
        /// <param name="nServerId">Internal server id</param>
        /// <returns>
        ///   The <see cref="ConveyorShuttleOption" />.
        /// </returns>
        [OperationContract(Name = "get_InputShuttleNi"), ReferencePreservingDataContractFormat, FaultContract(typeof(SiplaceProInterfaceFault))]
        ConveyorShuttleOption get_InputShuttleNi(int nOid, int nParentId, int nServerId);

        /// <summary>Returns an identity to the input shuttle.</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="nParentId">Parent object id</param>
        /// <param name="nServerId">Internal server id</param>
        /// <returns>
        ///   The <see cref="ConveyorShuttleOption" />.
        /// </returns>
        [OperationContract(Name = "get_InputShuttle"), FaultContract(typeof(SiplaceProInterfaceFault))]
        ConveyorShuttleOption get_InputShuttle(int nOid, int nParentId, int nServerId);

        /// <summary>Sets the input shuttle.</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="nParentId">Parent object id</param>
        /// <param name="nServerId">Internal server id</param>
        /// <param name="value">
        ///   The value
        /// </param>
        /// <returns>
        ///   Void
        /// </returns>
        [OperationContract(Name = "set_InputShuttle"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_InputShuttle(int nOid, int nParentId, int nServerId, int? value);

        /// <summary>Sets the input shuttle reference.</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="nParentId">Parent object id</param>
        /// <param name="nServerId">Internal server id</param>
        /// <param name="nCouplerOid">Coupler object id</param>
        /// <returns>
        ///   Void
        /// </returns>
        [OperationContract(Name = "set_InputShuttleRef"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_InputShuttleRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

        #endregion

        #region Association Behavior OutputShuttle

        /// <summary>Returns a not initialized identity to the output shuttle.</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="nParentId">Parent object id</param>
        /// <param name="nServerId">Internal server id</param>
        /// <returns>
        ///   The <see cref="ConveyorShuttleOption" />.
        /// </returns>
        [OperationContract(Name = "get_OutputShuttleNi"), ReferencePreservingDataContractFormat, FaultContract(typeof(SiplaceProInterfaceFault))]
        ConveyorShuttleOption get_OutputShuttleNi(int nOid, int nParentId, int nServerId);

        /// <summary>Returns an identity to the output shuttle.</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="nParentId">Parent object id</param>
        /// <param name="nServerId">Internal server id</param>
        /// <returns>
        ///   The <see cref="ConveyorShuttleOption" />.
        /// </returns>
        [OperationContract(Name = "get_OutputShuttle"), FaultContract(typeof(SiplaceProInterfaceFault))]
        ConveyorShuttleOption get_OutputShuttle(int nOid, int nParentId, int nServerId);

        /// <summary>Sets the output shuttle.</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="nParentId">Parent object id</param>
        /// <param name="nServerId">Internal server id</param>
        /// <param name="value">
        ///   The value
        /// </param>
        /// <returns>
        ///   Void
        /// </returns>
        [OperationContract(Name = "set_OutputShuttle"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OutputShuttle(int nOid, int nParentId, int nServerId, int? value);

        /// <summary>Sets the output shuttle reference.</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="nParentId">Parent object id</param>
        /// <param name="nServerId">Internal server id</param>
        /// <param name="nCouplerOid">Coupler object id</param>
        /// <returns>
        ///   Void
        /// </returns>
        [OperationContract(Name = "set_OutputShuttleRef"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OutputShuttleRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

        #endregion

        #region Association Behavior Printer

        /// <summary>Returns a not initialized identity to the printer.</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="nParentId">Parent object id</param>
        /// <param name="nServerId">Internal server id</param>
        /// <returns>
        ///   The <see cref="Printer" />.
        /// </returns>
        [OperationContract(Name = "get_PrinterNi"), ReferencePreservingDataContractFormat, FaultContract(typeof(SiplaceProInterfaceFault))]
        Printer get_PrinterNi(int nOid, int nParentId, int nServerId);

        /// <summary>Returns an identity to the printer.</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="nParentId">Parent object id</param>
        /// <param name="nServerId">Internal server id</param>
        /// <returns>
        ///   The <see cref="Printer" />.
        /// </returns>
        [OperationContract(Name = "get_Printer"), FaultContract(typeof(SiplaceProInterfaceFault))]
        Printer get_Printer(int nOid, int nParentId, int nServerId);

        /// <summary>Sets the printer.</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="nParentId">Parent object id</param>
        /// <param name="nServerId">Internal server id</param>
        /// <param name="value">
        ///   The value
        /// </param>
        /// <returns>
        ///   Void
        /// </returns>
        [OperationContract(Name = "set_Printer"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Printer(int nOid, int nParentId, int nServerId, int? value);

        /// <summary>Sets the printer reference.</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="nParentId">Parent object id</param>
        /// <param name="nServerId">Internal server id</param>
        /// <param name="nCouplerOid">Coupler object id</param>
        /// <returns>
        ///   Void
        /// </returns>
        [OperationContract(Name = "set_PrinterRef"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PrinterRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

        /// <summary>Returns a reference to the printer.</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="nParentId">Parent object id</param>
        /// <param name="nServerId">Internal server id</param>
        /// <returns>
        ///   The int.
        /// </returns>
        [OperationContract(Name = "get_PrinterRef"), FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_PrinterRef(int nOid, int nParentId, int nServerId);

        #endregion

        #region Attribute Behavior PrinterSoftwareVersion

        /// <summary>Returns the version of the used printer software</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="nParentId">Parent object id</param>
        /// <param name="nServerId">Internal server id</param>
        /// <returns>
        ///   The string.
        /// </returns>
        [OperationContract(Name = "get_PrinterSoftwareVersion"), FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_PrinterSoftwareVersion(int nOid, int nParentId, int nServerId);

        #endregion

        #region Attribute Behavior PrinterTypeName

        /// <summary>Name of the printer type.</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="nParentId">Parent object id</param>
        /// <param name="nServerId">Internal server id</param>
        /// <returns>
        ///   The string.
        /// </returns>
        [OperationContract(Name = "get_PrinterTypeName"), FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_PrinterTypeName(int nOid, int nParentId, int nServerId);

        #endregion

        #region Attribute Behavior PrinterHostName

        /// <summary>The network host name of the printer, if existing and known at the PC.</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="nParentId">Parent object id</param>
        /// <param name="nServerId">Internal server id</param>
        /// <returns>
        ///   The string.
        /// </returns>
        [OperationContract(Name = "get_PrinterHostName"), FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_PrinterHostName(int nOid, int nParentId, int nServerId);

        #endregion

        #region Attribute Behavior PrinterIPAddress

        /// <summary>The network ip address of the printer,  if existing and known at the PC.</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="nParentId">Parent object id</param>
        /// <param name="nServerId">Internal server id</param>
        /// <returns>
        ///   The string.
        /// </returns>
        [OperationContract(Name = "get_PrinterIPAddress"), FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_PrinterIPAddress(int nOid, int nParentId, int nServerId);

        #endregion

        #region Attribute Behavior ConveyorLaneCount

        /// <summary>Count of ConveyorLanes in this conveyor module.</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="nParentId">Parent object id</param>
        /// <param name="nServerId">Internal server id</param>
        /// <param name="value">
        ///   The value
        /// </param>
        /// <returns>
        ///   Void
        /// </returns>
        [OperationContract(Name = "set_ConveyorLaneCount"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ConveyorLaneCount(int nOid, int nParentId, int nServerId, int value);

        #endregion

        #region Attribute Behavior SupportsTheHermesStandardWhispering

        /// <summary>Gets the value indicating whether this Printer supports the Hermes Standard Whispering.</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="nParentId">Parent object id</param>
        /// <param name="nServerId">Internal server id</param>
        /// <returns>
        ///   <c>true</c> if this Printer supports the Hermes Standard Whispering; otherwise, <c>false</c>.
        /// </returns>
        [OperationContract(Name = "get_SupportsTheHermesStandardWhispering"), FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_SupportsTheHermesStandardWhispering(int nOid, int nParentId, int nServerId);

        #endregion

        #endregion
    }
}
