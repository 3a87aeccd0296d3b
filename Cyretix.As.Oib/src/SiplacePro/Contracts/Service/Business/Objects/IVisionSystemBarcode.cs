/*
 * Declares the session-bound WCF contract for barcode vision settings. It covers creating an
 * object, reloading it, reporting association changes, setting its scalar properties one at a time
 * and editing its list of barcode filters. Nearly every per-object call addresses the object by
 * nOid, nParentId and nServerId and comes in an obsolete int form plus a _Long form. All setters
 * and filter edits return void. Within this contract, a client sees their effect only by calling
 * Reload or Reload_Long again.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    using System;
    using System.ServiceModel;
    
    /// <summary>
    /// The binding must support sessions, as required by SessionMode.Required. The namespace ending
    /// in IVisionSystemBarcode keeps these action URIs apart from other contracts, even where
    /// operation names such as Reload coincide.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IV" +
        "isionSystemBarcode")]
    public interface IVisionSystemBarcode : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// Int form of the address; an object whose id is above 2,147,483,647 can only be reloaded
        /// with Reload_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystemBarcode Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Returns a fresh serialized copy on each call. A VisionSystemBarcode held by the client
        /// does not change when setters run, so a stale copy is refreshed by calling this again.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystemBarcode Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Only this association call takes an AssociationId. Obsolete has no message here, so no
        /// replacement is named in the warning.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// Name is not set, so the wire name is the method name itself; renaming the method changes
        /// the contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// The wire name is exactly AssociationChanged_Int_Long because Name is omitted. Only the
        /// address widens, and aid remains int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Takes no input and returns a VisionSystemBarcode data contract produced by the service.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystemBarcode Create();
        
        /// <summary>
        /// dcInitializeData travels serialized. What the service does with it shows up only in the
        /// returned object, never in the caller's argument.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystemBarcode CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystemBarcode dcInitializeData);
        
        /// <summary>
        /// Each dimensional setter changes one double property per round trip. Setting Width,
        /// Length, SizeTolX and SizeTolY takes four separate requests, and each can return its own
        /// SiplaceProInterfaceFault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Width")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        void set_Width(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Same double value as set_Width; only the object address is 64-bit.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Width_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Width_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Int-address setter for Length; the value is a double, as for Width.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Length")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        void set_Length(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// 64-bit address form; the double value is unchanged.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Length_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Length_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Sets the X tolerance as a double. Like the other setters, it is a separate call that can
        /// fault on its own.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SizeTolX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        void set_SizeTolX(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// 64-bit address form of the X tolerance setter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SizeTolX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SizeTolX_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Y tolerance counterpart of set_SizeTolX, with the same int address and double value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SizeTolY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        void set_SizeTolY(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// 64-bit address form of the Y tolerance setter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SizeTolY_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SizeTolY_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// ModuleSize is also passed as a double through the int address.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ModuleSize")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        void set_ModuleSize(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// 64-bit address form of the ModuleSize setter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ModuleSize_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ModuleSize_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// The string setters (Type, OutputFormat, Reserved) accept any string, including null, at
        /// the contract level; any checking happens outside this interface.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Type")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        void set_Type(int nOid, int nParentId, int nServerId, string value);
        
        /// <summary>
        /// 64-bit address form; the string value is unchanged.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Type_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Type_Long(long nOid, long nParentId, long nServerId, string value);
        
        /// <summary>
        /// Same int address and string value pattern as set_Type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OutputFormat")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        void set_OutputFormat(int nOid, int nParentId, int nServerId, string value);
        
        /// <summary>
        /// 64-bit address form of the OutputFormat setter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OutputFormat_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OutputFormat_Long(long nOid, long nParentId, long nServerId, string value);
        
        /// <summary>
        /// Same shape as the other string setters.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Reserved")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        void set_Reserved(int nOid, int nParentId, int nServerId, string value);
        
        /// <summary>
        /// 64-bit address form of the Reserved setter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Reserved_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Reserved_Long(long nOid, long nParentId, long nServerId, string value);
        
        /// <summary>
        /// value is Nullable&lt;int&gt;, so the caller may send null as well as a number.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Conditions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        void set_Conditions(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        /// <summary>
        /// Unlike the double and string setters, the value itself widens here to
        /// Nullable&lt;long&gt; together with the address.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Conditions_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Conditions_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        /// <summary>
        /// Adds one filter entry per call, and value may be null. Building a list of three filters
        /// therefore takes three round trips.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="BarcodeFiltersAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        void BarcodeFiltersAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        /// <summary>
        /// value widens to Nullable&lt;long&gt; together with the address. The Remove index and the
        /// Swap and Move keys stay int in both forms.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="BarcodeFiltersAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void BarcodeFiltersAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        /// <summary>
        /// Removes by nIndex, an int position, whereas Swap and Move name their arguments as keys.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="BarcodeFiltersRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        void BarcodeFiltersRemove(int nOid, int nParentId, int nServerId, int nIndex);
        
        /// <summary>
        /// Only the address is 64-bit; nIndex stays int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="BarcodeFiltersRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void BarcodeFiltersRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);
        
        /// <summary>
        /// Takes no argument beyond the address, so it acts on the object's whole filter list in
        /// one call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="BarcodeFiltersClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        void BarcodeFiltersClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// 64-bit address form of the clear operation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="BarcodeFiltersClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void BarcodeFiltersClear_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Takes two int keys, nKey1 and nKey2, in one request, so the exchange does not need two
        /// separate calls.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="BarcodeFiltersSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        void BarcodeFiltersSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
        
        /// <summary>
        /// The address widens to long, but nKey1 and nKey2 remain int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="BarcodeFiltersSwap_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void BarcodeFiltersSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);
        
        /// <summary>
        /// Takes a source key and a target key, both int, as nKeyFrom and nKeyTo.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="BarcodeFiltersMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        void BarcodeFiltersMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// The address widens to long, but nKeyFrom and nKeyTo remain int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="BarcodeFiltersMove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void BarcodeFiltersMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);
    }
}
