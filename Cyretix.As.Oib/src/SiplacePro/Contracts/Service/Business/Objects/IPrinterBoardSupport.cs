/*
 * Defines the session-bound service operations for loading, creating and editing one printer board
 * support object held by the service. A client obtains a PrinterBoardSupport from Create or
 * CreateWithInitialData. Later calls address the object by the triple of object id, parent id and
 * server id, which Reload_Long, AssociationChanged_Int_Long and every setter take first. Each
 * setter sends one value per call and returns nothing. A wire name containing _Int is no guide to
 * the value type: set_GridLokModules_Long also takes an int. The Obsolete operations take int ids
 * and sit beside long-id operations of matching shape.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

    /// <summary>
    /// SessionMode.Required makes WCF reject, when the host or channel factory opens, any binding
    /// that cannot carry a session, such as basicHttpBinding. The Namespace fixes the XML namespace
    /// of every message and WSDL element, so changing it breaks clients built against the current
    /// value. Deriving from IChannelPing places its operations on this same session channel.
    /// </summary>
    [ServiceContract(
        SessionMode = SessionMode.Required, 
        Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrinterBoardSupport")]
    public interface IPrinterBoardSupport : IChannelPing
    {
        /// <summary>
        /// The explicit Name pins the wire operation name, which must be unique within the
        /// contract; C# overloading alone would not give this and Reload_Long distinct names. An
        /// int id stops at 2,147,483,647, so an object whose id is, for example, 3,000,000,000 can
        /// be reached only through Reload_Long.
        /// </summary>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        PrinterBoardSupport Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Returns the object's data as a PrinterBoardSupport data contract. Because of the
        /// FaultContract, a declared service error reaches the client as
        /// FaultException&lt;SiplaceProInterfaceFault&gt; rather than as an untyped fault.
        /// </summary>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterBoardSupport Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Obsolete with no message still raises a compiler warning at every call site. The
        /// association is passed as an AssociationId value here, whereas the _Int forms take it as
        /// a plain int.
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        /// <summary>
        /// With no Name given, WCF takes the operation name from the method name. Renaming this
        /// method or AssociationChanged_Int_Long therefore changes the wire contract.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// This is the long-id form of the association call. It returns nothing but is
        /// request-reply, since IsOneWay defaults to false, so the caller waits for completion and
        /// can receive the declared fault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <summary>
        /// Neither create operation takes the id triple, unlike every other operation in this
        /// contract.
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterBoardSupport Create();

        /// <summary>
        /// The caller builds a PrinterBoardSupport and sends the whole instance in the request as
        /// the starting data for the new object. The result uses the same type.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterBoardSupport CreateWithInitialData(PrinterBoardSupport dcInitializeData);

        // Generating setter operation for the SoftRailLandDistance attribute
        [OperationContract(Name = "set_SoftRailLandDistance_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SoftRailLandDistance_Long(long nOid, long nParentId, long nServerId, double value);

        // Generating setter operation for the SoftRailLandSpeed attribute
        [OperationContract(Name = "set_SoftRailLandSpeed_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SoftRailLandSpeed_Long(long nOid, long nParentId, long nServerId, double value);

        // Generating setter operation for the SoftRailLiftDistance attribute
        [OperationContract(Name = "set_SoftRailLiftDistance_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SoftRailLiftDistance_Long(long nOid, long nParentId, long nServerId, double value);

        // Generating setter operation for the SoftRailLiftSpeed attribute
        [OperationContract(Name = "set_SoftRailLiftSpeed_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SoftRailLiftSpeed_Long(long nOid, long nParentId, long nServerId, double value);

        // Generating setter operation for the SoftRailLandEnabled attribute
        [OperationContract(Name = "set_SoftRailLandEnabled_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SoftRailLandEnabled_Long(long nOid, long nParentId, long nServerId, bool value);

        // Generating setter operation for the SoftRailLiftEnabled attribute
        [OperationContract(Name = "set_SoftRailLiftEnabled_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SoftRailLiftEnabled_Long(long nOid, long nParentId, long nServerId, bool value);

        // Generating setter operation for the FlattenVacDelay attribute
        [OperationContract(Name = "set_FlattenVacDelay_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FlattenVacDelay_Long(long nOid, long nParentId, long nServerId, double value);

        // Generating setter operation for the VacuumSensorDelay attribute
        [OperationContract(Name = "set_VacuumSensorDelay_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_VacuumSensorDelay_Long(long nOid, long nParentId, long nServerId, double value);

        // Generating setter operation for the SeparateVacDelay attribute
        [OperationContract(Name = "set_SeparateVacDelay_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SeparateVacDelay_Long(long nOid, long nParentId, long nServerId, double value);

        // Generating setter operation for the VacuumDecayDelay attribute
        [OperationContract(Name = "set_VacuumDecayDelay_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_VacuumDecayDelay_Long(long nOid, long nParentId, long nServerId, double value);

        // Generating setter operation for the VenturiVacuumLevel attribute
        [OperationContract(Name = "set_VenturiVacuumLevel_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_VenturiVacuumLevel_Int_Long(long nOid, long nParentId, long nServerId, int value);

        // Generating setter operation for the GridLokMode attribute
        [OperationContract(Name = "set_GridLokMode_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_GridLokMode_Int_Long(long nOid, long nParentId, long nServerId, int value);

        // Generating setter operation for the GridLokModules attribute
        [OperationContract(Name = "set_GridLokModules_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_GridLokModules_Long(long nOid, long nParentId, long nServerId, int value);

        // Generating setter operation for the VacuumSupportSensor attribute
        [OperationContract(Name = "set_VacuumSupportSensor_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_VacuumSupportSensor_Long(long nOid, long nParentId, long nServerId, bool value);

        // Generating setter operation for the HighFlowVacLevel attribute
        [OperationContract(Name = "set_HighFlowVacLevel_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_HighFlowVacLevel_Int_Long(long nOid, long nParentId, long nServerId, int value);
    }
}
