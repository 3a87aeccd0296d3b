/*
 * Declares the WCF service contract through which clients create, reload and edit Barcode objects
 * held by the service. Except for the three create operations, each operation addresses an
 * existing object by the triple nOid, nParentId and nServerId. Most operations come in pairs: an
 * obsolete int-keyed version and a long-keyed version whose wire name ends in _Long. The setters
 * return nothing, so a caller that wants the resulting state calls Reload_Long or
 * get_BarcodeString_Long afterwards.
 */
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required makes WCF reject any binding that cannot carry a session. The Namespace
    /// string sets the XML namespace of the contract's messages and metadata, so client and service
    /// must use the identical value or their messages will not match.
    /// </summary>
    [ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IBarcode")]
    public interface IBarcode : IChannelPing
    {
        /// <summary>
        /// An explicit Name fixes the wire name apart from the C# method name. WCF allows no two
        /// operations of one contract to share a name, so the long-keyed variants need the _Long
        /// suffix to coexist with these.
        /// </summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Barcode Reload(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Barcode Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// This Obsolete attribute carries no message. This variant passes the association as the
        /// AssociationId type, while the two AssociationChanged_Int operations pass it as a plain
        /// int.
        /// </summary>
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Data.Types.AssociationId aid);

        /// <summary>
        /// With no Name argument, the wire name is the method name itself.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <summary>
        /// Create takes no identity triple. CreateWithInitialData seeds the new object from a
        /// Barcode data contract, and CreateInitialized seeds it from three strings.
        /// </summary>
        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Barcode Create();

        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Barcode CreateWithInitialData(Barcode dcInitializeData);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetValidName(int nOid, int nParentId, int nServerId, string barcodeString);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetValidName_Long(long nOid, long nParentId, long nServerId, string barcodeString);
        /// <summary>
        /// The character comes back through the out parameter, which WCF carries in the reply
        /// message. index stays an int in the long variant; only the identity triple is widened.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetIfCharUsed(int nOid, int nParentId, int nServerId, int index, out string pChar);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetIfCharUsed_Long(long nOid, long nParentId, long nServerId, int index, out string pChar);
        /// <summary>
        /// SetFilterAt, SetFilterValidAt and SetFilterInvalidAt each act on the single position
        /// given by index, and only SetFilterAt supplies a replacement character.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetFilterAt(int nOid, int nParentId, int nServerId, int index, string newChar);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetFilterAt_Long(long nOid, long nParentId, long nServerId, int index, string newChar);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetFilterValidAt(int nOid, int nParentId, int nServerId, int index);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetFilterValidAt_Long(long nOid, long nParentId, long nServerId, int index);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetFilterInvalidAt(int nOid, int nParentId, int nServerId, int index);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetFilterInvalidAt_Long(long nOid, long nParentId, long nServerId, int index);
        /// <summary>
        /// Although these return void, IsOneWay is not set, so they are request-reply calls and a
        /// SiplaceProInterfaceFault raised by the service reaches the caller.
        /// </summary>
        [OperationContract(Name="set_Filter")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Filter(int nOid, int nParentId, int nServerId, string value);

        [OperationContract(Name="set_Filter_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Filter_Long(long nOid, long nParentId, long nServerId, string value);

        [OperationContract(Name="set_BarcodeRangeEnd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BarcodeRangeEnd(int nOid, int nParentId, int nServerId, string value);

        [OperationContract(Name="set_BarcodeRangeEnd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BarcodeRangeEnd_Long(long nOid, long nParentId, long nServerId, string value);

        [OperationContract(Name="set_BarcodeString")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BarcodeString(int nOid, int nParentId, int nServerId, string value);

        [OperationContract(Name="set_BarcodeString_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BarcodeString_Long(long nOid, long nParentId, long nServerId, string value);

        [OperationContract(Name="CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Barcode CreateInitialized(string strFilter, string strBarcodeRangeEnd, string strBarcodeString);

        /// <summary>
        /// Returns only the barcode string instead of the whole Barcode that Reload returns.
        /// </summary>
        [OperationContract(Name="get_BarcodeString")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_BarcodeString(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="get_BarcodeString_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_BarcodeString_Long(long nOid, long nParentId, long nServerId);
    }
}
