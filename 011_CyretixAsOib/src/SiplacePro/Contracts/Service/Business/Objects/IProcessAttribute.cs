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

    [ServiceContract(Namespace = "http://www.placement-line.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IProcessAttribute", SessionMode = SessionMode.Required)]
    public interface IProcessAttribute
    {
        #region Constructors

        /// <summary>Reload a new instance of the Process attribute.</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="nParentId">Parent object id</param>
        /// <param name="nServerId">Internal server id</param>
        /// <returns>
        ///   The <see cref="ProcessAttribute" />.
        /// </returns>
        [OperationContract(Name = "Reload"), FaultContract(typeof(SiplaceProInterfaceFault))]
        ProcessAttribute Reload(int nOid, int nParentId, int nServerId);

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

        /// <summary>Creates a new instance of the Process attribute.</summary>
        /// <returns>
        ///   The <see cref="ProcessAttribute" />.
        /// </returns>
        [OperationContract(Name = "Create"), FaultContract(typeof(SiplaceProInterfaceFault))]
        ProcessAttribute Create();

        /// <summary>Creates a new instance of the Process attribute.</summary>
        /// <param name="dcInitializeData">Instance of the Process Attribute  in which the new instance should be initialized</param>
        /// <returns>
        ///   The <see cref="ProcessAttribute" />.
        /// </returns>
        [OperationContract(Name = "CreateWithInitialData"), FaultContract(typeof(SiplaceProInterfaceFault))]
        ProcessAttribute CreateWithInitialData(ProcessAttribute dcInitializeData);

        #endregion

        #region Methods

        #region Attribute Behavior AttributeType

        /// <summary>Type of the attribute.</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="nParentId">Parent object id</param>
        /// <param name="nServerId">Internal server id</param>
        /// <param name="value">
        ///   The value
        /// </param>
        /// <returns>
        ///   Void
        /// </returns>
        [OperationContract(Name = "set_AttributeType_Int"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_AttributeType_Int(int nOid, int nParentId, int nServerId, int value);

        /// <summary>Type of the attribute.</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="nParentId">Parent object id</param>
        /// <param name="nServerId">Internal server id</param>
        /// <param name="value">
        ///   The value
        /// </param>
        /// <returns>
        ///   Void
        /// </returns>
        [OperationContract(Name = "set_AttributeType"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete]
        void set_AttributeType(int nOid, int nParentId, int nServerId, ProcessAttributeType value);

        #endregion

        #region Attribute Behavior Tag

        /// <summary>Tag of the attribute for internal use, it is possible to add a FolderItemProcess-relevant TAG with attribute setting tool DevSetIt on a Storageitem with STGATTR_MimaLabelTag-Attribute this is added to every FolderItemProcess of the module's assembly recipe. The process will use the tag read from magazine instead of the folderitemprocess-tag.</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="nParentId">Parent object id</param>
        /// <param name="nServerId">Internal server id</param>
        /// <returns>
        ///   The string.
        /// </returns>
        [OperationContract(Name = "get_Tag"), FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_Tag(int nOid, int nParentId, int nServerId);

        /// <summary>Tag of the attribute for internal use, it is possible to add a FolderItemProcess-relevant TAG with attribute setting tool DevSetIt on a Storageitem with STGATTR_MimaLabelTag-Attribute this is added to every FolderItemProcess of the module's assembly recipe. The process will use the tag read from magazine instead of the folderitemprocess-tag.</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="nParentId">Parent object id</param>
        /// <param name="nServerId">Internal server id</param>
        /// <param name="value">
        ///   The value
        /// </param>
        /// <returns>
        ///   Void
        /// </returns>
        [OperationContract(Name = "set_Tag"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Tag(int nOid, int nParentId, int nServerId, string value);

        #endregion

        #region Attribute Behavior UseForLineBinding

        /// <summary>Use this process attribute for line binding.</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="nParentId">Parent object id</param>
        /// <param name="nServerId">Internal server id</param>
        /// <returns>
        ///   The bool.
        /// </returns>
        [OperationContract(Name = "get_UseForLineBinding"), FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_UseForLineBinding(int nOid, int nParentId, int nServerId);

        /// <summary>Use this process attribute for line binding.</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="nParentId">Parent object id</param>
        /// <param name="nServerId">Internal server id</param>
        /// <param name="value">
        ///   The value
        /// </param>
        /// <returns>
        ///   Void
        /// </returns>
        [OperationContract(Name = "set_UseForLineBinding"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UseForLineBinding(int nOid, int nParentId, int nServerId, bool value);

        #endregion

        #endregion
    }
}
