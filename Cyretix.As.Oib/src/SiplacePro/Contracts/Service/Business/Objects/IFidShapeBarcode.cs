/*
 * Declares the session-based WCF contract for a FidShapeBarcode object: creating it, reloading it,
 * writing its individual values and editing its BarcodeFilters collection. After creation, every
 * call addresses the object through the triple of object id, parent id and server id. Each of
 * these operations exists as a deprecated form with int ids and a _Long form. Each set_ operation
 * carries one value: a double for the dimensions and tolerances, a string for the text values, or
 * a nullable number for Conditions. The BarcodeFilters operations add, remove with an int index,
 * clear, swap and move entries. Every operation declares SiplaceProInterfaceFault as its typed
 * fault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;

    /// <summary>
    /// As in the sibling contracts, the namespace literal is split mid-word. Both halves together
    /// form the contract namespace that generated clients are bound to.
    /// </summary>
    [ServiceContract(Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IFid" +
        "ShapeBarcode", SessionMode=SessionMode.Required)]
    public interface IFidShapeBarcode : IChannelPing {
        
        /// <summary>
        /// Obsolete affects only C# compilation: the operation is still exposed as Reload and must
        /// still be implemented. An id that does not fit in int, such as 3,000,000,000, can be sent
        /// only through Reload_Long.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FidShapeBarcode Reload(int nOid, int nParentId, int nServerId);
        
        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FidShapeBarcode Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Obsolete with no message gives callers a warning that names no replacement.
        /// AssociationChanged_Int_Long is the form with long ids.
        /// </summary>
        [OperationContract(Name="AssociationChanged")]
        [Obsolete()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
        
        [OperationContract()]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Only the three identifiers are long; the association stays int. Because no Name is
        /// given, the wire name equals the method name, so a rename changes the contract.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FidShapeBarcode Create();
        
        /// <summary>
        /// Sends a whole FidShapeBarcode as the starting state, whereas Create takes nothing.
        /// Neither takes an identifier, so neither has an int/long pair.
        /// </summary>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FidShapeBarcode CreateWithInitialData(FidShapeBarcode dcInitializeData);
        
        /// <summary>
        /// Each setter takes the identifying triple and exactly one new value. In the pairs for
        /// Width, Length, SizeTolX, SizeTolY and ModuleSize, the double value has the same type in
        /// both forms; only the identifiers change.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="set_Width")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Width(int nOid, int nParentId, int nServerId, double value);
        
        [OperationContract(Name="set_Width_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Width_Long(long nOid, long nParentId, long nServerId, double value);
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="set_Length")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Length(int nOid, int nParentId, int nServerId, double value);
        
        [OperationContract(Name="set_Length_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Length_Long(long nOid, long nParentId, long nServerId, double value);
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="set_SizeTolX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SizeTolX(int nOid, int nParentId, int nServerId, double value);
        
        [OperationContract(Name="set_SizeTolX_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SizeTolX_Long(long nOid, long nParentId, long nServerId, double value);
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="set_SizeTolY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SizeTolY(int nOid, int nParentId, int nServerId, double value);
        
        [OperationContract(Name="set_SizeTolY_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SizeTolY_Long(long nOid, long nParentId, long nServerId, double value);
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="set_ModuleSize")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ModuleSize(int nOid, int nParentId, int nServerId, double value);
        
        [OperationContract(Name="set_ModuleSize_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ModuleSize_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Type, OutputFormat and Reserved take a string value that is unchanged between the int
        /// and _Long forms. The contract itself sets no limit on the string's content or length.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="set_Type")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Type(int nOid, int nParentId, int nServerId, string value);
        
        [OperationContract(Name="set_Type_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Type_Long(long nOid, long nParentId, long nServerId, string value);
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="set_OutputFormat")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OutputFormat(int nOid, int nParentId, int nServerId, string value);
        
        [OperationContract(Name="set_OutputFormat_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OutputFormat_Long(long nOid, long nParentId, long nServerId, string value);
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="set_Reserved")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Reserved(int nOid, int nParentId, int nServerId, string value);
        
        [OperationContract(Name="set_Reserved_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Reserved_Long(long nOid, long nParentId, long nServerId, string value);
        
        /// <summary>
        /// Unlike the other setters, the value widens too: int? here and long? in
        /// set_Conditions_Long. A null value can be sent. A value beyond 2,147,483,647 fits only
        /// the _Long form.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="set_Conditions")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Conditions(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        [OperationContract(Name="set_Conditions_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Conditions_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        /// <summary>
        /// As with set_Conditions, the added value is a nullable number whose type widens together
        /// with the identifiers.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="BarcodeFiltersAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BarcodeFiltersAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        [OperationContract(Name="BarcodeFiltersAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BarcodeFiltersAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        /// <summary>
        /// The index stays int in both forms; only the identifiers widen.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="BarcodeFiltersRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BarcodeFiltersRemove(int nOid, int nParentId, int nServerId, int nIndex);
        
        [OperationContract(Name="BarcodeFiltersRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BarcodeFiltersRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="BarcodeFiltersClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BarcodeFiltersClear(int nOid, int nParentId, int nServerId);
        
        [OperationContract(Name="BarcodeFiltersClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BarcodeFiltersClear_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Takes two int keys and no entry data, and both keys keep the int type in the _Long form.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="BarcodeFiltersSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BarcodeFiltersSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
        
        [OperationContract(Name="BarcodeFiltersSwap_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BarcodeFiltersSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);
        
        /// <summary>
        /// Takes a source key and a target key, both int in either form. As with Swap, no entry
        /// data is sent.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="BarcodeFiltersMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BarcodeFiltersMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// The last _Long counterpart; its key types match the deprecated form exactly.
        /// </summary>
        [OperationContract(Name="BarcodeFiltersMove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BarcodeFiltersMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);
    }
}
