/*
 * Declares the session-based service contract through which clients read and change folders, load
 * them and manage their security entries, each call naming its folder by an object identifier.
 * Nearly every operation comes in pairs: an obsolete form taking int identifiers and a form whose
 * name ends in _Long taking long identifiers. The pairs need distinct wire names, so each carries
 * its own operation name. Only the three pairs of security operations declare a typed fault. The
 * contract also inherits the operations of IChannelPing.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// The namespace string is part of every default action name, which WCF builds as namespace,
    /// contract name and operation name, so changing it breaks clients built against the old value.
    /// SessionMode.Required makes the host reject any binding that cannot carry a session.
    /// </summary>
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IFolder", SessionMode = SessionMode.Required)]
    public interface IFolder : IChannelPing
    {
        /// <summary>
        /// The explicit Name equals the method name here, which fixes the wire operation name even
        /// if the C# method is renamed later. Obsolete only raises a compiler warning; the
        /// operation stays in the contract and remains callable.
        /// </summary>
        [OperationContract(Name = "get_DisplayName")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_DisplayName(int nOid);

        /// <summary>
        /// The long form exists because an identifier above int.MaxValue, for example
        /// 3,000,000,000, cannot be passed to the int overload at all.
        /// </summary>
        [OperationContract(Name = "get_DisplayName_Long")]
        string get_DisplayName_Long(long nOid);

        [OperationContract(Name = "get_FullPath")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_FullPath(int nOid);

        [OperationContract(Name = "get_FullPath_Long")]
        string get_FullPath_Long(long nOid);

        /// <summary>
        /// The contract offers only getters for the hybrid and system flags, and only setters for
        /// the parent reference and folder type.
        /// </summary>
        [OperationContract(Name = "get_IsHybridFolder")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_IsHybridFolder(int nOid);

        [OperationContract(Name = "get_IsHybridFolder_Long")]
        bool get_IsHybridFolder_Long(long nOid);

        [OperationContract(Name = "get_IsSystemFolder")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_IsSystemFolder(int nOid);

        [OperationContract(Name = "get_IsSystemFolder_Long")]
        bool get_IsSystemFolder_Long(long nOid);

        [OperationContract(Name = "get_Name")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_Name(int nOid);

        [OperationContract(Name = "get_Name_Long")]
        string get_Name_Long(long nOid);

        [OperationContract(Name = "set_DisplayName")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DisplayName(int nOid, string value);

        [OperationContract(Name = "set_DisplayName_Long")]
        void set_DisplayName_Long(long nOid, string value);

        [OperationContract(Name = "set_Name")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Name(int nOid, string value);

        [OperationContract(Name = "set_Name_Long")]
        void set_Name_Long(long nOid, string value);

        /// <summary>
        /// The new parent is given as a folder identifier, not as a Folder object, and in the long
        /// form both identifiers widen together.
        /// </summary>
        [OperationContract(Name = "set_ParentFolderRef")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ParentFolderRef(int nOid, int parentOID);

        [OperationContract(Name = "set_ParentFolderRef_Long")]
        void set_ParentFolderRef_Long(long nOid, long parentOID);

        /// <summary>
        /// This is the only obsolete operation here without a message, and it takes the FolderType
        /// enum rather than an int.
        /// </summary>
        [OperationContract(Name = "set_TypeOfFolder")]
        [System.Obsolete()]
        void set_TypeOfFolder(int nOid, FolderType value);

        /// <summary>
        /// Without an explicit Name the operation name on the wire is the method name itself,
        /// set_TypeOfFolder_Int.
        /// </summary>
        [OperationContract]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TypeOfFolder_Int(int nOid, int value);

        [OperationContract]
        void set_TypeOfFolder_Int_Long(long nOid, int value);

        /// <summary>
        /// Clients see this as LoadFromId, not Load, because the Name overrides the method name.
        /// </summary>
        [OperationContract(Name = "LoadFromId")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Folder Load(int nOid);

        [OperationContract(Name = "LoadFromId_Long")]
        Folder Load_Long(long nOid);

        /// <summary>
        /// LoadNi is a separate wire operation, LoadFromIdNi, and returns the same Folder data type
        /// as Load.
        /// </summary>
        [OperationContract(Name = "LoadFromIdNi")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Folder LoadNi(int nOid);

        [OperationContract(Name = "LoadFromIdNi_Long")]
        Folder LoadNi_Long(long nOid);

        /// <summary>
        /// Takes the prospective name along with the folder identifier and returns only a bool.
        /// </summary>
        [OperationContract]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool CanAddFolder(int nOid, string name);

        [OperationContract]
        bool CanAddFolder_Long(long nOid, string name);

        /// <summary>
        /// The FaultContract lets the service send SiplaceProInterfaceFault as a typed
        /// FaultException the client can catch. The key is nullable, so null is a legal argument at
        /// the contract level.
        /// </summary>
        [OperationContract(Name = "SecurityRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SecurityInfoRemove(int nOid, int? key1);

        [OperationContract(Name = "SecurityRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SecurityInfoRemove_Long(long nOid, long? key1);

        [OperationContract(Name = "SecurityClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SecurityInfoClear(int nOid);

        [OperationContract(Name = "SecurityClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SecurityInfoClear_Long(long nOid);

        /// <summary>
        /// Returns an int result, and value1 is an int.
        /// </summary>
        [OperationContract(Name = "SecurityAdd2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int SecurityInfoAdd2(int nOid, int? key1, int value1);

        /// <summary>
        /// The result widens to long with the identifiers, but value1 stays an int in this form.
        /// </summary>
        [OperationContract(Name = "SecurityAdd2_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long SecurityInfoAdd2_Long(long nOid, long? key1, int value1);
    }
}
