namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;

    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

    /// <summary>
    /// Creates, manages and stores Privilege.
    /// </summary>
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrivilege", SessionMode = SessionMode.Required)]
    public interface IPrivilege : IChannelPing
    {
        /// <summary>
        /// This will create an new object and store it in the database.
        /// You will get a local copy but NO state created on the Server.
        /// This method is to initialize an object which should never be seen in the Database.
        /// This is required for all associations.
        /// </summary>
        /// <param name="strTypeName">The name of the data type.</param>
        /// <param name="objType">The privilegetype.</param>
        /// <returns>A Privilege</returns>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Privilege CreateInitialized(string strTypeName, Nullable<PrivilegeType> objType);

        /// <summary>
        /// This will reload a Privilege from the server.
        /// </summary>
        /// <param name="nOid">The o id.</param>
        /// <param name="nParentId">Parent id.</param>
        /// <param name="nServerId">Server id.</param>
        /// <returns>A Privilege</returns>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Privilege Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// This will reload a Privilege from the server.
        /// </summary>
        /// <param name="nOid">The o id.</param>
        /// <param name="nParentId">Parent id.</param>
        /// <param name="nServerId">Server id.</param>
        /// <returns>A Privilege</returns>
        /// <remarks>
        /// Use this method instead of the overloaded method with OID of type 'int'
        /// </remarks>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Privilege Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// This should always be called by an _aid acessor
        /// </summary>
        /// <param name="nOid">The Oid of the Privilege Object</param>
        /// <param name="nParentId">Parent id.</param>
        /// <param name="nServerId">Server id.</param>
        /// <param name="aid">An AssociationId</param>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        /// <summary>
        /// This should always be called by an _aid acessor
        /// </summary>
        /// <param name="nOid">The Oid of the Privilege Object</param>
        /// <param name="nParentId">Parent id.</param>
        /// <param name="nServerId">Server id.</param>
        /// <param name="aid">An AssociationId index</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// This should always be called by an _aid acessor
        /// </summary>
        /// <param name="nOid">The Oid of the Privilege Object</param>
        /// <param name="nParentId">Parent id.</param>
        /// <param name="nServerId">Server id.</param>
        /// <param name="aid">An AssociationId index</param>
        /// <remarks>
        /// Use this method instead of the overloaded method with OID of type 'int'
        /// </remarks>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <summary>
        /// This will create an new object and store it in the database.
        /// You will get a local copy but NO state created on the Server.
        /// To find out how the object looks inside you should use the DBStudio.
        /// </summary>
        /// <returns>A Privilege</returns>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Privilege Create();

        /// <summary>
        /// This will create an new object and store it in the database.
        /// You will get a local copy to but NO state created on the Server.
        /// You can provide initial data to the newly created object.
        /// </summary>
        /// <param name="dcInitializeData">a copy of a Privilege with initial settings.</param>
        /// <returns>A Privilege</returns>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Privilege CreateWithInitialData(Privilege dcInitializeData);

        /// <summary>
        /// Returns whether the Privilege is an object type privilege.
        /// </summary>
        /// <param name="nOid">The Oid of the Privilege Object</param>
        /// <param name="nParentId">Parent id.</param>
        /// <param name="nServerId">Server id.</param>
        /// <returns>A Boolean</returns>
        [OperationContract(Name = "get_IsObjectTypePrivilege")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_IsObjectTypePrivilege(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Returns whether the Privilege is an object type privilege.
        /// </summary>
        /// <param name="nOid">The Oid of the Privilege Object</param>
        /// <param name="nParentId">Parent id.</param>
        /// <param name="nServerId">Server id.</param>
        /// <returns>A Boolean</returns>
        /// <remarks>
        /// Use this method instead of the overloaded method with OID of type 'int'
        /// </remarks>
        [OperationContract(Name = "get_IsObjectTypePrivilege_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsObjectTypePrivilege_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Sets the type name of the Privilege.
        /// </summary>
        /// <param name="nOid">The Oid of the Privilege Object</param>
        /// <param name="nParentId">Parent id.</param>
        /// <param name="nServerId">Server id.</param>
        /// <param name="value">Input parameter of type String </param>
        [OperationContract(Name = "set_TypeName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TypeName(int nOid, int nParentId, int nServerId, string value);

        /// <summary>
        /// Sets the type name of the Privilege.
        /// </summary>
        /// <param name="nOid">The Oid of the Privilege Object</param>
        /// <param name="nParentId">Parent id.</param>
        /// <param name="nServerId">Server id.</param>
        /// <param name="value">Input parameter of type String </param>
        /// <remarks>
        /// Use this method instead of the overloaded method with OID of type 'int'
        /// </remarks>
        [OperationContract(Name = "set_TypeName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TypeName_Long(long nOid, long nParentId, long nServerId, string value);

        /// <summary>
        /// Sets the type of the Privilege.
        /// </summary>
        /// <param name="nOid">The Oid of the Privilege Object</param>
        /// <param name="nParentId">Parent id.</param>
        /// <param name="nServerId">Server id.</param>
        /// <param name="value">Input parameter of type Int32 </param>
        [OperationContract(Name = "set_Type_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Type_Int(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Sets the type of the Privilege.
        /// </summary>
        /// <param name="nOid">The Oid of the Privilege Object</param>
        /// <param name="nParentId">Parent id.</param>
        /// <param name="nServerId">Server id.</param>
        /// <param name="value">Input parameter of type Int32 </param>
        /// <remarks>
        /// Use this method instead of the overloaded method with OID of type 'int'
        /// </remarks>
        [OperationContract(Name = "set_Type_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Type_Int_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// Sets the type of the Privilege.
        /// </summary>
        /// <param name="nOid">The Oid of the Privilege Object</param>
        /// <param name="nParentId">Parent id.</param>
        /// <param name="nServerId">Server id.</param>
        /// <param name="value">Input parameter of type PrivilegeType </param>
        [OperationContract(Name = "set_Type")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Type(int nOid, int nParentId, int nServerId, PrivilegeType value);

        /// <summary>
        /// Add an element to the Security container.
        /// </summary>
        /// <param name="nOid">The Oid of the Privilege Object</param>
        /// <param name="nParentId">Parent id.</param>
        /// <param name="nServerId">Server id.</param>
        /// <param name="key1">Input-parameter of type Int32 </param>
        /// <param name="value1">Input parameter of type Int32 </param>
        /// <returns>Index of the element</returns>
        [OperationContract(Name = "SecurityAdd2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int SecurityAdd2(int nOid, int nParentId, int nServerId, Nullable<int> key1, int value1);

        /// <summary>
        /// The M and N lib handles Priviledgetype on a different face so do not set theses 
        /// </summary>
        /// <param name="nOid">The Oid of the Privilege Object</param>
        /// <param name="nParentId">Parent id.</param>
        /// <param name="nServerId">Server id.</param>
        /// <param name="key1">Input-parameter of type Int32 </param>
        /// <param name="value1">Input parameter of type Int32 </param>
        /// <returns>Index of the element</returns>
        /// <remarks>
        /// Use this method instead of the overloaded method with OID of type 'int'
        /// </remarks>
        [OperationContract(Name = "SecurityAdd2_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long SecurityAdd2_Long(long nOid, long nParentId, long nServerId, Nullable<long> key1, int value1);

        /// <summary>
        /// M and N lib handles Priviledgetype on a different face so do not set theses 
        /// </summary>
        /// <param name="nOid">The Oid of the Privilege Object</param>
        /// <param name="nParentId">Parent id.</param>
        /// <param name="nServerId">Server id.</param>
        /// <param name="key1">Input-parameter of type Int32 </param>
        /// <param name="value1">Input parameter of type Int32 </param>
        [OperationContract(Name = "SecurityAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SecurityAdd(int nOid, int nParentId, int nServerId, Nullable<int> key1, int value1);

        /// <summary>
        /// M and N lib handles Priviledgetype on a different face so do not set theses 
        /// </summary>
        /// <param name="nOid">The Oid of the Privilege Object</param>
        /// <param name="nParentId">Parent id.</param>
        /// <param name="nServerId">Server id.</param>
        /// <param name="key1">Input-parameter of type Int32 </param>
        /// <param name="value1">Input parameter of type Int32 </param>
        /// <remarks>
        /// Use this method instead of the overloaded method with OID of type 'int'
        /// </remarks>
        [OperationContract(Name = "SecurityAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SecurityAdd_Long(long nOid, long nParentId, long nServerId, Nullable<long> key1, int value1);

        /// <summary>
        /// Remove an element from the Security container.
        /// </summary>
        /// <param name="nOid">The Oid of the Privilege Object</param>
        /// <param name="nParentId">Parent id.</param>
        /// <param name="nServerId">Server id.</param>
        /// <param name="key1">Input-parameter of type Int32 </param>
        [OperationContract(Name = "SecurityRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SecurityRemove(int nOid, int nParentId, int nServerId, Nullable<int> key1);

        /// <summary>
        /// Remove an element from the Security container.
        /// </summary>
        /// <param name="nOid">The Oid of the Privilege Object</param>
        /// <param name="nParentId">Parent id.</param>
        /// <param name="nServerId">Server id.</param>
        /// <param name="key1">Input-parameter of type Int32 </param>
        /// <remarks>
        /// Use this method instead of the overloaded method with OID of type 'int'
        /// </remarks>
        [OperationContract(Name = "SecurityRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SecurityRemove_Long(long nOid, long nParentId, long nServerId, Nullable<long> key1);

        /// <summary>
        /// remove and clear all elements from container.
        /// </summary>
        /// <param name="nOid">The Oid of the Privilege Object</param>
        /// <param name="nParentId">Parent id.</param>
        /// <param name="nServerId">Server id.</param>
        [OperationContract(Name = "SecurityClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SecurityClear(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// remove and clear all elements from container.
        /// </summary>
        /// <param name="nOid">The Oid of the Privilege Object</param>
        /// <param name="nParentId">Parent id.</param>
        /// <param name="nServerId">Server id.</param>
        /// <remarks>
        /// Use this method instead of the overloaded method with OID of type 'int'
        /// </remarks>
        [OperationContract(Name = "SecurityClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SecurityClear_Long(long nOid, long nParentId, long nServerId);
    }
}
