namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.ServiceModel.Attributes;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    
    
    /// <summary>
    /// IFeederOffset interface
    /// </summary>
    [ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IFeederOffset")]
    public interface IFeederOffset
    {
        
        /// <summary>
        /// Call method 'Void SetFeederTolerances(Int32, Int32, Int32, Nullable‹Int32›)'
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetFeederTolerances(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    int? component);
        
        /// <summary>
        /// Call method 'Void SetFeederTolerances2(Int32, Int32, Int32, Nullable‹Int32›)'
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetFeederTolerances2(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    int? componentShape);
        
        /// <summary>
        /// Call method 'FeederOffset CreateInitialized(Nullable‹Double›, Nullable‹Double›, Nullable‹Double›, Nullable‹Double›, Nullable‹Int32›, Nullable‹Int32›, Nullable‹Double›, Nullable‹Double›, Int32, Nullable‹Int32›, Nullable‹Int32›, Nullable‹Int32›, Nullable‹Int32›, Nullable‹Double›, Nullable‹Double›, Nullable‹Double›)'
        /// </summary>
        /// <param name="dPackAngleTolerance">dPackAngleTolerance</param>
        /// <param name="dComponentLocationX">dComponentLocationX</param>
        /// <param name="dComponentLocationY">dComponentLocationY</param>
        /// <param name="dComponentLocationZ">dComponentLocationZ</param>
        /// <param name="nWaitTime">nWaitTime</param>
        /// <param name="nComponentCutOffCount">nComponentCutOffCount</param>
        /// <param name="dOffsetFiducialX">dOffsetFiducialX</param>
        /// <param name="dOffsetFiducialY">dOffsetFiducialY</param>
        /// <param name="objFiducialType">objFiducialType</param>
        /// <param name="nComponentChangingTime">nComponentChangingTime</param>
        /// <param name="nUserDefinedTapeFeederPickUpPosition">nUserDefinedTapeFeederPickUpPosition</param>
        /// <param name="nXFeederTravelProfile">nXFeederTravelProfile</param>
        /// <param name="nPitch">nPitch</param>
        /// <param name="dPackXTolerance">dPackXTolerance</param>
        /// <param name="dPackYTolerance">dPackYTolerance</param>
        /// <param name="dAngle">dAngle</param>
        /// <returns>Returns FeederOffset</returns>
        [OperationContract(Name="CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FeederOffset CreateInitialized(
                    double? dPackAngleTolerance, 
                    double? dComponentLocationX, 
                    double? dComponentLocationY, 
                    double? dComponentLocationZ, 
                    int? nWaitTime, 
                    int? nComponentCutOffCount, 
                    double? dOffsetFiducialX, 
                    double? dOffsetFiducialY, 
                    int objFiducialType, 
                    int? nComponentChangingTime, 
                    int? nUserDefinedTapeFeederPickUpPosition, 
                    int? nXFeederTravelProfile, 
                    int? nPitch, 
                    double? dPackXTolerance, 
                    double? dPackYTolerance, 
                    double? dAngle);
        
        /// <summary>
        /// Call method 'FeederOffset Reload(Int32, Int32, Int32)'
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <returns>Returns FeederOffset</returns>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FeederOffset Reload(
                    int nOid, 
                    int nParentId, 
                    int nServerId);
        
        /// <summary>
        /// Call method 'Void AssociationChanged(Int32, Int32, Int32, AssociationId)'
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <param name="aid">aid</param>
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    AssociationId aid);
        
        /// <summary>
        /// Call method 'Void AssociationChanged_Int(Int32, Int32, Int32, Int32)'
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <param name="aid">aid</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    int aid);
        
        /// <summary>
        /// Call method 'FeederOffset Create()'
        /// </summary>
        /// <returns>Returns FeederOffset</returns>
        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FeederOffset Create();
        
        /// <summary>
        /// Call method 'FeederOffset Create(Nullable‹Int32›)'
        /// </summary>
        /// <param name="initObj">initObj</param>
        /// <returns>Returns FeederOffset</returns>
        [OperationContract(Name="CreateOverloadedConstructor")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FeederOffset Create(int? initObj);
        
        /// <summary>
        /// Call method 'FeederOffset CreateWithInitialData(FeederOffset)'
        /// </summary>
        /// <param name="dcInitializeData">dcInitializeData</param>
        /// <returns>Returns FeederOffset</returns>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FeederOffset CreateWithInitialData(FeederOffset dcInitializeData);
        
        /// <summary>
        /// Call method 'Void SetXFeederTravelProfile(Int32, Int32, Int32, Int32)'
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetXFeederTravelProfile(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    int xFeederTravelProfile);
        
        /// <summary>
        /// Call method 'Void CalculateFeederTolerances(Int32, Int32, Int32, Nullable‹Int32›, ref Double, ref Double)'
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CalculateFeederTolerances(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    int? pDipf, 
                    ref double dblXYTolerance, 
                    ref double dblAngleTolerance);
        
        /// <summary>
        /// Call method 'Void GetFeederPickpoint(Int32, Int32, Int32, Nullable‹Int32›, ref Double, ref Double)'
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetFeederPickpoint(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    int? pDipf, 
                    ref double dXPoint, 
                    ref double dYPoint);
        
        /// <summary>
        /// Write property 'set_PackAngleTolerance' to the back-end system
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <param name="value">value</param>
        [OperationContract(Name="set_PackAngleTolerance")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PackAngleTolerance(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    double value);
        
        /// <summary>
        /// Write property 'set_ComponentLocationX' to the back-end system
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <param name="value">value</param>
        [OperationContract(Name="set_ComponentLocationX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentLocationX(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    double value);
        
        /// <summary>
        /// Write property 'set_ComponentLocationY' to the back-end system
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <param name="value">value</param>
        [OperationContract(Name="set_ComponentLocationY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentLocationY(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    double value);
        
        /// <summary>
        /// Write property 'set_ComponentLocationZ' to the back-end system
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <param name="value">value</param>
        [OperationContract(Name="set_ComponentLocationZ")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentLocationZ(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    double value);
        
        /// <summary>
        /// Write property 'set_ComponentCutOffCount' to the back-end system
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <param name="value">value</param>
        [OperationContract(Name="set_ComponentCutOffCount")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentCutOffCount(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    int value);
        
        /// <summary>
        /// Write property 'set_OffsetFiducialX' to the back-end system
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <param name="value">value</param>
        [OperationContract(Name="set_OffsetFiducialX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetFiducialX(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    double value);
        
        /// <summary>
        /// Write property 'set_OffsetFiducialY' to the back-end system
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <param name="value">value</param>
        [OperationContract(Name="set_OffsetFiducialY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetFiducialY(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    double value);
        
        /// <summary>
        /// Read property 'get_FiducialTypeNi' from back-end system
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <returns>Returns FiducialType</returns>
        [OperationContract(Name="get_FiducialTypeNi")]
        [ReferencePreservingDataContractFormat()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialType get_FiducialTypeNi(
                    int nOid, 
                    int nParentId, 
                    int nServerId);
        
        /// <summary>
        /// Read property 'get_FiducialType' from back-end system
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <returns>Returns FiducialType</returns>
        [OperationContract(Name="get_FiducialType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialType get_FiducialType(
                    int nOid, 
                    int nParentId, 
                    int nServerId);
        
        /// <summary>
        /// Write property 'set_FiducialType' to the back-end system
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <param name="value">value</param>
        [OperationContract(Name="set_FiducialType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FiducialType(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    int? value);
        
        /// <summary>
        /// Write property 'set_FiducialTypeRef' to the back-end system
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <param name="nCouplerOid">nCouplerOid</param>
        [OperationContract(Name="set_FiducialTypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FiducialTypeRef(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    int? nCouplerOid);
        
        /// <summary>
        /// Read property 'get_FiducialTypeRef' from back-end system
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <returns>Returns Int32</returns>
        [OperationContract(Name="get_FiducialTypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_FiducialTypeRef(
                    int nOid, 
                    int nParentId, 
                    int nServerId);
        
        /// <summary>
        /// Write property 'set_ComponentChangingTime' to the back-end system
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <param name="value">value</param>
        [OperationContract(Name="set_ComponentChangingTime")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentChangingTime(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    int value);
        
        /// <summary>
        /// Write property 'set_UserDefinedTapeFeederPickUpPosition' to the back-end system
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <param name="value">value</param>
        [OperationContract(Name="set_UserDefinedTapeFeederPickUpPosition")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UserDefinedTapeFeederPickUpPosition(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    int value);
        
        /// <summary>
        /// Write property 'set_OffsetBarcodeFiducialX' to the back-end system
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <param name="value">value</param>
        [OperationContract(Name="set_OffsetBarcodeFiducialX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetBarcodeFiducialX(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    double value);
        
        /// <summary>
        /// Write property 'set_OffsetBarcodeFiducialY' to the back-end system
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <param name="value">value</param>
        [OperationContract(Name="set_OffsetBarcodeFiducialY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetBarcodeFiducialY(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    double value);
        
        /// <summary>
        /// Read property 'get_BarcodeFiducialTypeNi' from back-end system
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <returns>Returns FiducialType</returns>
        [OperationContract(Name="get_BarcodeFiducialTypeNi")]
        [ReferencePreservingDataContractFormat()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialType get_BarcodeFiducialTypeNi(
                    int nOid, 
                    int nParentId, 
                    int nServerId);
        
        /// <summary>
        /// Read property 'get_BarcodeFiducialType' from back-end system
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <returns>Returns FiducialType</returns>
        [OperationContract(Name="get_BarcodeFiducialType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialType get_BarcodeFiducialType(
                    int nOid, 
                    int nParentId, 
                    int nServerId);
        
        /// <summary>
        /// Write property 'set_BarcodeFiducialType' to the back-end system
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <param name="value">value</param>
        [OperationContract(Name="set_BarcodeFiducialType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BarcodeFiducialType(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    int? value);
        
        /// <summary>
        /// Write property 'set_BarcodeFiducialTypeRef' to the back-end system
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <param name="nCouplerOid">nCouplerOid</param>
        [OperationContract(Name="set_BarcodeFiducialTypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BarcodeFiducialTypeRef(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    int? nCouplerOid);
        
        /// <summary>
        /// Read property 'get_BarcodeFiducialTypeRef' from back-end system
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <returns>Returns Int32</returns>
        [OperationContract(Name="get_BarcodeFiducialTypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_BarcodeFiducialTypeRef(
                    int nOid, 
                    int nParentId, 
                    int nServerId);
        
        /// <summary>
        /// Write property 'set_BulkFeederXParameterIndex' to the back-end system
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <param name="value">value</param>
        [OperationContract(Name="set_BulkFeederXParameterIndex")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BulkFeederXParameterIndex(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    int value);
        
        /// <summary>
        /// Write property 'set_CustomWaitingTime' to the back-end system
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <param name="value">value</param>
        [OperationContract(Name="set_CustomWaitingTime")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CustomWaitingTime(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    bool value);
        
        /// <summary>
        /// Write property 'set_XFeederTravelProfile' to the back-end system
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <param name="value">value</param>
        [OperationContract(Name="set_XFeederTravelProfile")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_XFeederTravelProfile(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    int value);
        
        /// <summary>
        /// Write property 'set_Pitch' to the back-end system
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <param name="value">value</param>
        [OperationContract(Name="set_Pitch")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Pitch(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    int value);
        
        /// <summary>
        /// Write property 'set_PackXTolerance' to the back-end system
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <param name="value">value</param>
        [OperationContract(Name="set_PackXTolerance")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PackXTolerance(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    double value);
        
        /// <summary>
        /// Write property 'set_PackYTolerance' to the back-end system
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <param name="value">value</param>
        [OperationContract(Name="set_PackYTolerance")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PackYTolerance(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    double value);
        
        /// <summary>
        /// Write property 'set_Angle' to the back-end system
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <param name="value">value</param>
        [OperationContract(Name="set_Angle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Angle(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    double value);
        
        /// <summary>
        /// Read property 'get_CanOverrideAutomaticTapeFeederPickUpPosition' from back-end system
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <returns>Returns Boolean</returns>
        [OperationContract(Name="get_CanOverrideAutomaticTapeFeederPickUpPosition")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_CanOverrideAutomaticTapeFeederPickUpPosition(
                    int nOid, 
                    int nParentId, 
                    int nServerId);
        
        /// <summary>
        /// Read property 'get_UseAutomaticTapeFeederPickupPosition' from back-end system
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <returns>Returns Boolean</returns>
        [OperationContract(Name="get_UseAutomaticTapeFeederPickupPosition")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_UseAutomaticTapeFeederPickupPosition(
                    int nOid, 
                    int nParentId, 
                    int nServerId);
        
        /// <summary>
        /// Write property 'set_UseAutomaticTapeFeederPickupPosition' to the back-end system
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <param name="value">value</param>
        [OperationContract(Name="set_UseAutomaticTapeFeederPickupPosition")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UseAutomaticTapeFeederPickupPosition(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    bool value);
        
        /// <summary>
        /// Read property 'get_TapeFeederPickUpPosition' from back-end system
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <returns>Returns Int32</returns>
        [OperationContract(Name="get_TapeFeederPickUpPosition")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_TapeFeederPickUpPosition(
                    int nOid, 
                    int nParentId, 
                    int nServerId);
        
        /// <summary>
        /// Write property 'set_TapeFeederPickUpPosition' to the back-end system
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <param name="value">value</param>
        [OperationContract(Name="set_TapeFeederPickUpPosition")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TapeFeederPickUpPosition(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    int value);
        
        /// <summary>
        /// Read property 'get_AutomaticTapeFeederPickUpPosition' from back-end system
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <returns>Returns Int32</returns>
        [OperationContract(Name="get_AutomaticTapeFeederPickUpPosition")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_AutomaticTapeFeederPickUpPosition(
                    int nOid, 
                    int nParentId, 
                    int nServerId);
        
        /// <summary>
        /// Write property 'set_WaitTime' to the back-end system
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <param name="value">value</param>
        [OperationContract(Name="set_WaitTime")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_WaitTime(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    int value);
        
        /// <summary>
        /// Read property 'get_UseDefaultWaitTime' from back-end system
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <returns>Returns Boolean</returns>
        [OperationContract(Name="get_UseDefaultWaitTime")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_UseDefaultWaitTime(
                    int nOid, 
                    int nParentId, 
                    int nServerId);
        
        /// <summary>
        /// Write property 'set_UseDefaultWaitTime' to the back-end system
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <param name="value">value</param>
        [OperationContract(Name="set_UseDefaultWaitTime")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UseDefaultWaitTime(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    bool value);
    }
}
