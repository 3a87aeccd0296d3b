/*
 * Declares four WCF service contracts that let a client work with fiducial-related objects over a
 * sessionful channel. All four follow one pattern. Create operations return a new data contract.
 * Reload returns the data contract for an object named by an id triple (nOid, nParentId,
 * nServerId). Each set_ operation changes one property of the object that the same triple names.
 * Every operation declares SiplaceProInterfaceFault, so a failure reaches the client as a typed
 * fault and not as a return value. Each int-based operation is marked Obsolete and has a matching
 * _Long form in which the three ids widen to long.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using System;
    using System.ServiceModel;

    /// <summary>
    /// SessionMode.Required means any endpoint exposing this contract must use a binding that
    /// supports sessions, or WCF throws when the host or channel opens. The Namespace and the
    /// operation names together make up the wire identity, so changing either one breaks clients
    /// built against the current contract. The contract also inherits the operations of
    /// IChannelPing.
    /// </summary>
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IFiducialBarcodeConditionText", SessionMode=SessionMode.Required)]
    public interface IFiducialBarcodeConditionText : IChannelPing
    {
        /// <summary>
        /// The explicit Name gives each overload its own WCF operation, because WCF rejects a
        /// contract with two operations of the same name. Name, not the C# method name, is what
        /// travels on the wire, so renaming the method is harmless but changing Name is a breaking
        /// change.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="Reload")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        FiducialBarcodeConditionText Reload(int nOid, int nParentId, int nServerId);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="Reload_Long")]
        FiducialBarcodeConditionText Reload_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// Obsolete carries no message here, so callers see only the default compiler warning. The
        /// association id is typed as AssociationId, while the _Int variants below take it as a
        /// plain int.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="AssociationChanged"), Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
        [Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="Create")]
        FiducialBarcodeConditionText Create();
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="CreateWithInitialData")]
        FiducialBarcodeConditionText CreateWithInitialData(FiducialBarcodeConditionText dcInitializeData);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="set_Type")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Type(int nOid, int nParentId, int nServerId, string value);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="set_Type_Long")]
        void set_Type_Long(long nOid, long nParentId, long nServerId, string value);
        [Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract(Name="set_Pattern"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Pattern(int nOid, int nParentId, int nServerId, string value);
        [OperationContract(Name="set_Pattern_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Pattern_Long(long nOid, long nParentId, long nServerId, string value);
    }

    /// <summary>
    /// Same shape as IFiducialBarcodeConditionText, with four property setters. Start and Stop
    /// carry strings, while Offset and Length carry ints.
    /// </summary>
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IFiducialBarcodeFilter", SessionMode=SessionMode.Required)]
    public interface IFiducialBarcodeFilter : IChannelPing
    {
        [Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract(Name="Reload"), FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialBarcodeFilter Reload(int nOid, int nParentId, int nServerId);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="Reload_Long")]
        FiducialBarcodeFilter Reload_Long(long nOid, long nParentId, long nServerId);
        [OperationContract(Name="AssociationChanged"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
        [OperationContract, Obsolete("Please use the new overloaded method which uses OID of type long."), FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        [OperationContract(Name="Create"), FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialBarcodeFilter Create();
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="CreateWithInitialData")]
        FiducialBarcodeFilter CreateWithInitialData(FiducialBarcodeFilter dcInitializeData);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="set_Start")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Start(int nOid, int nParentId, int nServerId, string value);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="set_Start_Long")]
        void set_Start_Long(long nOid, long nParentId, long nServerId, string value);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="set_Stop")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Stop(int nOid, int nParentId, int nServerId, string value);
        [OperationContract(Name="set_Stop_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Stop_Long(long nOid, long nParentId, long nServerId, string value);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="set_Offset"), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Offset(int nOid, int nParentId, int nServerId, int value);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="set_Offset_Long")]
        void set_Offset_Long(long nOid, long nParentId, long nServerId, int value);
        [Obsolete("Please use the new overloaded method which uses OID of type long."), FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="set_Length")]
        void set_Length(int nOid, int nParentId, int nServerId, int value);
        /// <summary>
        /// As with Offset, the Length value remains int even though the ids are long.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="set_Length_Long")]
        void set_Length_Long(long nOid, long nParentId, long nServerId, int value);
    }

    /// <summary>
    /// Besides the common Reload, Create and AssociationChanged operations, this contract offers
    /// CreateInitialized, a family of NewFiducialShapeType operations, and setters for doubles,
    /// bools, a nullable shape reference and an evaluation mode.
    /// </summary>
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IFiducialDIPF", SessionMode=SessionMode.Required)]
    public interface IFiducialDIPF : IChannelPing
    {
        /// <summary>
        /// Every argument is nullable, so a caller may pass null for any of them. What a null
        /// argument produces is decided by the implementation, not by this contract.
        /// </summary>
        [OperationContract(Name="CreateInitialized"), FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialDIPF CreateInitialized(double? dLength, double? dWidth, double? dSizeTolX, double? dSizeTolY, bool? bIsComplete, bool? bPlaceWhenPresent);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="Reload")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        FiducialDIPF Reload(int nOid, int nParentId, int nServerId);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="Reload_Long")]
        FiducialDIPF Reload_Long(long nOid, long nParentId, long nServerId);
        [Obsolete, FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="AssociationChanged")]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract, Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="Create")]
        FiducialDIPF Create();
        [OperationContract(Name="CreateWithInitialData"), FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialDIPF CreateWithInitialData(FiducialDIPF dcInitializeData);
        [FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract]
        ObjectBase NewFiducialShapeType(int nOid, int nParentId, int nServerId, FidShapeType newVal);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ObjectBase NewFiducialShapeType_Int(int nOid, int nParentId, int nServerId, int newVal);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract]
        ObjectBase NewFiducialShapeType_Int_Long(long nOid, long nParentId, long nServerId, int newVal);
        [Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract(Name="set_Length"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Length(int nOid, int nParentId, int nServerId, double value);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="set_Length_Long")]
        void set_Length_Long(long nOid, long nParentId, long nServerId, double value);
        [OperationContract(Name="set_Width"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Width(int nOid, int nParentId, int nServerId, double value);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="set_Width_Long")]
        void set_Width_Long(long nOid, long nParentId, long nServerId, double value);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="set_SizeTolX"), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SizeTolX(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name="set_SizeTolX_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SizeTolX_Long(long nOid, long nParentId, long nServerId, double value);
        [Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract(Name="set_SizeTolY"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SizeTolY(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name="set_SizeTolY_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SizeTolY_Long(long nOid, long nParentId, long nServerId, double value);
        [OperationContract(Name="set__FidShape"), Obsolete("Please use the new overloaded method which uses OID of type long."), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set__FidShape(int nOid, int nParentId, int nServerId, int? value);
        [OperationContract(Name="set__FidShape_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set__FidShape_Long(long nOid, long nParentId, long nServerId, long? value);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="set_IsComplete"), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_IsComplete(int nOid, int nParentId, int nServerId, bool value);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="set_IsComplete_Long")]
        void set_IsComplete_Long(long nOid, long nParentId, long nServerId, bool value);
        [Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract(Name="set_PlaceWhenPresent"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PlaceWhenPresent(int nOid, int nParentId, int nServerId, bool value);
        [OperationContract(Name="set_PlaceWhenPresent_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PlaceWhenPresent_Long(long nOid, long nParentId, long nServerId, bool value);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="set_EvaluationMode_Int"), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_EvaluationMode_Int(int nOid, int nParentId, int nServerId, int value);
        [OperationContract(Name="set_EvaluationMode_Int_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_EvaluationMode_Int_Long(long nOid, long nParentId, long nServerId, int value);
    }

    /// <summary>
    /// Besides the common operations, this contract has three double setters for align weights and
    /// an Add/Remove/Clear trio for fiducial placements keyed by string.
    /// </summary>
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IFiducialList", SessionMode=SessionMode.Required)]
    public interface IFiducialList : IChannelPing
    {
        /// <summary>
        /// The three align weights are nullable, so any of them may be left as null at creation. By
        /// contrast, the set_AlignWeight operations below require a concrete double.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="CreateInitialized")]
        FiducialList CreateInitialized(double? dAlignWeight, double? dAlignWeightX, double? dAlignWeightY);
        [OperationContract(Name="Reload"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        FiducialList Reload(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="Reload_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialList Reload_Long(long nOid, long nParentId, long nServerId);
        [OperationContract(Name="AssociationChanged"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
        [Obsolete("Please use the new overloaded method which uses OID of type long."), FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        [OperationContract(Name="Create"), FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialList Create();
        [OperationContract(Name="CreateWithInitialData"), FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialList CreateWithInitialData(FiducialList dcInitializeData);
        [Obsolete("Please use the new overloaded method which uses OID of type long."), FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="set_AlignWeight")]
        void set_AlignWeight(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name="set_AlignWeight_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_AlignWeight_Long(long nOid, long nParentId, long nServerId, double value);
        [FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract(Name="set_AlignWeightX")]
        void set_AlignWeightX(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name="set_AlignWeightX_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_AlignWeightX_Long(long nOid, long nParentId, long nServerId, double value);
        [FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract(Name="set_AlignWeightY")]
        void set_AlignWeightY(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name="set_AlignWeightY_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_AlignWeightY_Long(long nOid, long nParentId, long nServerId, double value);
        [Obsolete("Please use the new overloaded method which uses OID of type long."), FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="FiducialPlacementsAdd")]
        void FiducialPlacementsAdd(int nOid, int nParentId, int nServerId, string key1, int? value1);
        [OperationContract(Name="FiducialPlacementsAdd_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void FiducialPlacementsAdd_Long(long nOid, long nParentId, long nServerId, string key1, long? value1);
        [Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract(Name="FiducialPlacementsRemove"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void FiducialPlacementsRemove(int nOid, int nParentId, int nServerId, string key1);
        [OperationContract(Name="FiducialPlacementsRemove_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void FiducialPlacementsRemove_Long(long nOid, long nParentId, long nServerId, string key1);
        [Obsolete("Please use the new overloaded method which uses OID of type long."), FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="FiducialPlacementsClear")]
        void FiducialPlacementsClear(int nOid, int nParentId, int nServerId);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="FiducialPlacementsClear_Long")]
        void FiducialPlacementsClear_Long(long nOid, long nParentId, long nServerId);
    }
}
