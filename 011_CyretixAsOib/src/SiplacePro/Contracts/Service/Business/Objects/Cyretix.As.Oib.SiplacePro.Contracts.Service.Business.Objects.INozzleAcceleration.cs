namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    
    
    // Attention: This file might be overwritten the next time an object model reference is updated.
    // So, make changes to a copy of this file and replace this file with the changed copy.
    
    /// <summary>
    /// The reduced acceleration values of a nozzle. \n
    /// <br> Request:
    /// <seealso cref="T:Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleAccelerationRequest" />
    /// </summary>
    [ServiceContract(Namespace="http://www.placement-vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/INozzle" +
        "Acceleration", SessionMode=SessionMode.Required)]
    public interface INozzleAcceleration
    {
        
        /// <summary>
        /// Creates and initializes an instance of class NozzleAcceleration in Object Model.\n
        /// </summary>
        /// <param name="dReducedXAccel">
        /// Acceleration in the X direction in percent. Max. 100% \n
        /// </param>
        /// <param name="dReducedZAccelUp">
        /// Acceleration for motion in Z direction up. Max. 100% \n
        /// </param>
        /// <param name="dReducedZAccelDown">
        /// Acceleration for motion in Z direction down. Max. 100% \n
        /// </param>
        /// <param name="dReducedDPDAccel">
        /// Acceleration for DPD handling in percent. Max. 100%\n
        /// </param>
        /// <param name="dReducedStarAccel">
        /// Percent of accel for component in star process.\n
        /// </param>
        /// <param name="dReducedYAccel">
        /// Acceleration in the Y direction in percent. Max. 100% \n
        /// </param>
        /// <returns>
        /// Returns an instance of NozzleAcceleration which matches the request from the business object
        /// model if succeeded
        /// </returns>
        [OperationContract(Name="CreateInitialized")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        NozzleAcceleration CreateInitialized(Nullable<double> dReducedXAccel, Nullable<double> dReducedZAccelUp, Nullable<double> dReducedZAccelDown, Nullable<double> dReducedDPDAccel, Nullable<double> dReducedStarAccel, Nullable<double> dReducedYAccel);
        
        /// <summary>
        /// Creates an instance of type NozzleAcceleration which represents the server instance starting
        /// from the delta.\n
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <param name="nParentId">
        /// </param>
        /// <param name="nServerId">
        /// </param>
        /// <returns>
        /// Returns an instance of NozzleAcceleration which matches the request from the business object
        /// model if succeeded
        /// </returns>
        [OperationContract(Name="Reload")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        NozzleAcceleration Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Notifies the BusinessObject about association changes. This is required in cases when during
        /// an update an association was set by value instead of reference. The remote business object
        /// is then unable to recognize the changed association and has to be informed\n
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <param name="nParentId">
        /// </param>
        /// <param name="nServerId">
        /// </param>
        /// <param name="aid">
        /// one of 1 possible AssociationIds \n
        /// - SIPLACEPROINTERFACE_ASSOCIATIONID_CAMERAS 
        /// </param>
        [OperationContract()]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// Auxiliary interface that notifies the BusinessObject about association changes. Change value
        /// of aid enum to simple type Int32 to avoid the enum issue in WCF. This is required in cases
        /// when during an update an association was set by value instead of reference. The remote business
        /// object is then unable to recognize the changed association and has to be informed\n
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <param name="nParentId">
        /// </param>
        /// <param name="nServerId">
        /// </param>
        /// <param name="aid">
        /// one of 1 possible AssociationIds \n
        /// - SIPLACEPROINTERFACE_ASSOCIATIONID_CAMERAS 
        /// </param>
        [OperationContract()]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Creates an instance of type NozzleAcceleration in Object Model and implicitely calls Initialize.\n
        /// </summary>
        /// <returns>
        /// Returns an instance of NozzleAcceleration which matches the request from the business object
        /// model if succeeded
        /// </returns>
        [OperationContract(Name="Create")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        NozzleAcceleration Create();
        
        /// <summary>
        /// Creates an instance of type NozzleAcceleration in Object Model and calls Initialize with
        /// parameters. \n
        /// </summary>
        /// <param name="dcInitializeData">
        /// Descriptor containing initialization data\n
        /// </param>
        /// <returns>
        /// Returns an instance of NozzleAcceleration which matches the request from the business object
        /// model if succeeded
        /// </returns>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        NozzleAcceleration CreateWithInitialData(NozzleAcceleration dcInitializeData);
        
        /// <summary>
        /// setter method for the non-nullable attribute NozzleAcceleration.ReducedXAccel.\n
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <param name="nParentId">
        /// </param>
        /// <param name="nServerId">
        /// </param>
        /// <param name="value">
        /// non-nullable; Acceleration in the X direction in percent. Max. 100% 
        /// </param>
        [OperationContract(Name="set_ReducedXAccel")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_ReducedXAccel(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// setter method for the non-nullable attribute NozzleAcceleration.ReducedZAccelUp.\n
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <param name="nParentId">
        /// </param>
        /// <param name="nServerId">
        /// </param>
        /// <param name="value">
        /// non-nullable; Acceleration for motion in Z direction up. Max. 100% 
        /// </param>
        [OperationContract(Name="set_ReducedZAccelUp")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_ReducedZAccelUp(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// setter method for the non-nullable attribute NozzleAcceleration.ReducedZAccelDown.\n
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <param name="nParentId">
        /// </param>
        /// <param name="nServerId">
        /// </param>
        /// <param name="value">
        /// non-nullable; Acceleration for motion in Z direction down. Max. 100% 
        /// </param>
        [OperationContract(Name="set_ReducedZAccelDown")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_ReducedZAccelDown(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// setter method for the non-nullable attribute NozzleAcceleration.ReducedDPDAccel.\n
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <param name="nParentId">
        /// </param>
        /// <param name="nServerId">
        /// </param>
        /// <param name="value">
        /// non-nullable; Acceleration for DPD handling in percent. Max. 100%
        /// </param>
        [OperationContract(Name="set_ReducedDPDAccel")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_ReducedDPDAccel(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// setter method for the non-nullable attribute NozzleAcceleration.ReducedStarAccel.\n
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <param name="nParentId">
        /// </param>
        /// <param name="nServerId">
        /// </param>
        /// <param name="value">
        /// non-nullable; Percent of accel for component in star process.
        /// </param>
        [OperationContract(Name="set_ReducedStarAccel")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_ReducedStarAccel(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// setter method for the non-nullable attribute NozzleAcceleration.ReducedYAccel.\n
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <param name="nParentId">
        /// </param>
        /// <param name="nServerId">
        /// </param>
        /// <param name="value">
        /// non-nullable; Acceleration in the Y direction in percent. Max. 100% 
        /// </param>
        [OperationContract(Name="set_ReducedYAccel")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_ReducedYAccel(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Gets suggested values (max accel)\n
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <param name="nParentId">
        /// </param>
        /// <param name="nServerId">
        /// </param>
        /// <returns>
        /// Returns the value of the attribute SuggestedReducedXAccel as String, non-nullable.
        /// </returns>
        [OperationContract(Name="get_SuggestedReducedXAccel")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        string get_SuggestedReducedXAccel(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Gets suggested values (max accel)\n
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <param name="nParentId">
        /// </param>
        /// <param name="nServerId">
        /// </param>
        /// <returns>
        /// Returns the value of the attribute SuggestedReducedYAccel as String, non-nullable.
        /// </returns>
        [OperationContract(Name="get_SuggestedReducedYAccel")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        string get_SuggestedReducedYAccel(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Gets suggested values (max accel)\n
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <param name="nParentId">
        /// </param>
        /// <param name="nServerId">
        /// </param>
        /// <returns>
        /// Returns the value of the attribute SuggestedReducedDPDAccel as String, non-nullable.
        /// </returns>
        [OperationContract(Name="get_SuggestedReducedDPDAccel")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        string get_SuggestedReducedDPDAccel(int nOid, int nParentId, int nServerId);
    }
}
