namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.Linq;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.ServiceModel.Attributes;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Reports.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

    [ServiceContract(Namespace = "http://www.placement-line.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrivilege", SessionMode = SessionMode.Required)]
    public interface IPrivilege
    {
        #region Constructors

        /// <summary>Creates a new initialized instance of the Privilege.</summary>
        /// <param name="strTypeName">Fully qualified type name of the object that is to be secured.  This may not be null or empty.</param>
        /// <param name="objType">Specifies a specific type (e.g. read only) to secure with this privilege or null to use the specified type in strTypeName for securing.</param>
        /// <returns>
        ///   The <see cref="Privilege" />.
        /// </returns>
        [OperationContract(Name = "CreateInitialized"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete]
        Privilege CreateInitialized(string strTypeName, PrivilegeType? objType);

        /// <summary>Reload a new instance of the Privilege.</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="nParentId">Parent object id</param>
        /// <param name="nServerId">Internal server id</param>
        /// <returns>
        ///   The <see cref="Privilege" />.
        /// </returns>
        [OperationContract(Name = "Reload"), FaultContract(typeof(SiplaceProInterfaceFault))]
        Privilege Reload(int nOid, int nParentId, int nServerId);

        /// <summary>The association ended and should be unrelated.</summary>
        /// <param name="nOid">The internal object id.</param>
        /// <param name="nParentId">Parent object id</param>
        /// <param name="nServerId">Internal server id</param>
        /// <param name="aid">The association Id identifying the association.</param>
        /// <returns>Void</returns>
        [OperationContract(Name = "AssociationChanged"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        /// <summary>The object got newly associated with the association destination.</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="nParentId">Parent object id</param>
        /// <param name="nServerId">Internal server id</param>
        /// <param name="aid">The association identifier, identifing what association was created.</param>
        /// <returns>Void</returns>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>Creates a new instance of the Privilege.</summary>
        /// <returns>
        ///   The <see cref="Privilege" />.
        /// </returns>
        [OperationContract(Name = "Create"), FaultContract(typeof(SiplaceProInterfaceFault))]
        Privilege Create();

        /// <summary>Creates a new instance of the Privilege.</summary>
        /// <param name="dcInitializeData">Instance of the Privilege in which the new instance should be initialized</param>
        /// <returns>
        ///   The <see cref="Privilege" />.
        /// </returns>
        [OperationContract(Name = "CreateWithInitialData"), FaultContract(typeof(SiplaceProInterfaceFault))]
        Privilege CreateWithInitialData(Privilege dcInitializeData);

        #endregion

        #region Methods

        #region Attribute Behavior TypeName

        /// <summary>Fully qualified type name of the object that is to be secured.  This may not be null or empty.</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="nParentId">Parent object id</param>
        /// <param name="nServerId">Internal server id</param>
        /// <param name="value">
        ///   The value
        /// </param>
        /// <returns>
        ///   Void
        /// </returns>
        [OperationContract(Name = "set_TypeName"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TypeName(int nOid, int nParentId, int nServerId, string value);

        #endregion

        #region Attribute Behavior Type

        /// <summary>Specifies a specific type (e.g. read only) to secure with this privilege or null to use the specified type in  <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Privilege.TypeName" /> for securing.</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="nParentId">Parent object id</param>
        /// <param name="nServerId">Internal server id</param>
        /// <param name="value">
        ///   The value
        /// </param>
        /// <returns>
        ///   Void
        /// </returns>
        [OperationContract(Name = "set_Type_Int"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Type_Int(int nOid, int nParentId, int nServerId, int value);

        /// <summary>Specifies a specific type (e.g. read only) to secure with this privilege or null to use the specified type in  <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Privilege.TypeName" /> for securing.</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="nParentId">Parent object id</param>
        /// <param name="nServerId">Internal server id</param>
        /// <param name="value">
        ///   The value
        /// </param>
        /// <returns>
        ///   Void
        /// </returns>
        [OperationContract(Name = "set_Type"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete]
        void set_Type(int nOid, int nParentId, int nServerId, PrivilegeType value);

        #endregion

        #region Attribute Behavior IsObjectTypePrivilege

        /// <summary>Returns true, iff the privilege is an object type privilege (see TypeName).</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="nParentId">Parent object id</param>
        /// <param name="nServerId">Internal server id</param>
        /// <returns>
        ///   The bool.
        /// </returns>
        [OperationContract(Name = "get_IsObjectTypePrivilege"), FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsObjectTypePrivilege(int nOid, int nParentId, int nServerId);

        #endregion

        #region Security behavior behavior for Security

        /// <summary>Adds an entry to the security list.</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="nParentId">Parent object id</param>
        /// <param name="nServerId">Internal server id</param>
        /// <param name="key1">The key for the entry, identifying it.</param>
        /// <param name="value1">The security identifier.</param>
        /// <returns>
        ///   Void
        /// </returns>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void SecurityAdd(int nOid, int nParentId, int nServerId, int? key1, int value1);

        /// <summary>Removes an entry from the security list.</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="nParentId">Parent object id</param>
        /// <param name="nServerId">Internal server id</param>
        /// <param name="key1">The key which repreents the entry.</param>
        /// <returns>
        ///   Void
        /// </returns>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void SecurityRemove(int nOid, int nParentId, int nServerId, int? key1);

        /// <summary>Remove all entries from the security list.</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="nParentId">Parent object id</param>
        /// <param name="nServerId">Internal server id</param>
        /// <returns>
        ///   Void
        /// </returns>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void SecurityClear(int nOid, int nParentId, int nServerId);

        /// <summary>Adds an entry to the security list.</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="nParentId">Parent object id</param>
        /// <param name="nServerId">Internal server id</param>
        /// <param name="key1">The key for the entry, identifying it.</param>
        /// <param name="value1">The security identifier.</param>
        /// <returns>
        ///   The int.
        /// </returns>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        int SecurityAdd2(int nOid, int nParentId, int nServerId, int? key1, int value1);

        #endregion

        #endregion
    }
}
