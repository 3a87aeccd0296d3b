#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required makes WCF refuse any binding that cannot carry a session, so client and
    /// service must use a session-capable binding such as NetTcpBinding. The namespace string is
    /// joined at compile time into one value. It is part of every action name, so it must match
    /// exactly on both ends or messages will not be dispatched.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.placement-line.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Object" +
        "s/IBarcode", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IBarcode : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        
        /// <summary>
        /// The explicit Name fixes the wire operation name apart from the C# method name. Renaming
        /// the method keeps existing clients working, but changing Name breaks them.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long counterpart of Reload. The three ids widen to long, and the result is a Barcode
        /// data contract for the object named by that triple.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Marked obsolete without a message, unlike its siblings. It takes an AssociationId, while
        /// AssociationChanged_Int and AssociationChanged_Int_Long take the association as a plain
        /// int, so moving to the long form means passing an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// No Name is given, so the wire operation name is the method name itself.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// The association value stays int while the three object ids are long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Takes neither ids nor data, in contrast with CreateWithInitialData and
        /// CreateInitialized, which both seed the new object.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode Create();
        
        /// <summary>
        /// dcInitializeData is a whole Barcode data contract serialized into the request by value.
        /// Anything the service changes is visible to the caller only through the returned
        /// instance, not through the argument.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode dcInitializeData);
        
        /// <summary>
        /// barcodeString is the only value passed besides the id triple.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetValidName(int nOid, int nParentId, int nServerId, string barcodeString);
        
        /// <summary>
        /// Long form of SetValidName, taking the same string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SetValidName_Long(long nOid, long nParentId, long nServerId, string barcodeString);
        
        /// <summary>
        /// The method returns void and pChar is an out parameter, so WCF carries pChar back in the
        /// reply message as the operation's only result. index stays int in both forms.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetIfCharUsed(int nOid, int nParentId, int nServerId, int index, out string pChar);
        
        /// <summary>
        /// pChar is typed string, not char, in this form as well.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetIfCharUsed_Long(long nOid, long nParentId, long nServerId, int index, out string pChar);
        
        /// <summary>
        /// index selects a filter position and newChar is passed as a string, not a char.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetFilterAt(int nOid, int nParentId, int nServerId, int index, string newChar);
        
        /// <summary>
        /// Only the object ids widen to long; index remains int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SetFilterAt_Long(long nOid, long nParentId, long nServerId, int index, string newChar);
        
        /// <summary>
        /// Takes no value beyond the position; this operation and SetFilterInvalidAt differ only in
        /// which operation is invoked for that index.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetFilterValidAt(int nOid, int nParentId, int nServerId, int index);
        
        /// <summary>
        /// Long form of SetFilterValidAt with an int index.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SetFilterValidAt_Long(long nOid, long nParentId, long nServerId, int index);
        
        /// <summary>
        /// Counterpart of SetFilterValidAt for the same index argument.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetFilterInvalidAt(int nOid, int nParentId, int nServerId, int index);
        
        /// <summary>
        /// Long form of SetFilterInvalidAt with an int index.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SetFilterInvalidAt_Long(long nOid, long nParentId, long nServerId, int index);
        
        /// <summary>
        /// The set_ prefix gives a property-setter style wire name, but this is an ordinary method.
        /// WCF cannot expose interface properties as operations, so every setter here is a method
        /// that takes the target ids plus the value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_BarcodeRangeEnd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BarcodeRangeEnd(int nOid, int nParentId, int nServerId, string value);
        
        /// <summary>
        /// Long form; the wire name is set explicitly with the _Long suffix.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_BarcodeRangeEnd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_BarcodeRangeEnd_Long(long nOid, long nParentId, long nServerId, string value);
        
        /// <summary>
        /// Obsolete setter for the barcode string; get_BarcodeString reads the same value back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_BarcodeString")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BarcodeString(int nOid, int nParentId, int nServerId, string value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_BarcodeString_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_BarcodeString_Long(long nOid, long nParentId, long nServerId, string value);
        
        /// <summary>
        /// Sets the whole filter string, while SetFilterAt, SetFilterValidAt and SetFilterInvalidAt
        /// act on one position.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Filter")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Filter(int nOid, int nParentId, int nServerId, string value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_Filter_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Filter_Long(long nOid, long nParentId, long nServerId, string value);
        
        /// <summary>
        /// Takes the same three values that set_Filter, set_BarcodeRangeEnd and set_BarcodeString
        /// set, in one call and without any ids, and returns the new Barcode.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode CreateInitialized(string strFilter, string strBarcodeRangeEnd, string strBarcodeString);
        
        /// <summary>
        /// The value comes back as the return value rather than through an out parameter, unlike
        /// GetIfCharUsed.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_BarcodeString")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_BarcodeString(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long form of get_BarcodeString; only the id types differ.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_BarcodeString_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_BarcodeString_Long(long nOid, long nParentId, long nServerId);
    }
}
