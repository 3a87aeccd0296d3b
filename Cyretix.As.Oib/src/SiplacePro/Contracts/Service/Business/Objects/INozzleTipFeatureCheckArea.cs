namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

    /// <summary>
    /// This check area contract follows the same int and long operation pairing as the nozzle tip
    /// contract. Each wire name is unique within the contract.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required
, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/INozzleTipFeatureCheckArea")]
    public interface INozzleTipFeatureCheckArea: IChannelPing
    {
        /// <returns>
        /// <para><see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipFeatureCheckArea" /></para>
        /// </returns>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipFeatureCheckArea Reload(int nOid, int nParentId, int nServerId);

        /// <returns>
        /// <para><see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipFeatureCheckArea" /></para>
        /// </returns>
        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipFeatureCheckArea Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// <para>Informs the change of an association between the current stlicense object and another one. 
        /// The association is defined with the Association identifier <paramref name="aid" />. 
        /// The parameters<paramref name="nOid" />, <paramref name="nParentId" /> 
        /// and <paramref name="nServerId" /> are the instance parameters of the current 
        /// object. The association state
        /// and its content is given by the notification_id <paramref name="aid" />.
        /// </para>
        /// <para>To identify the other object instance, the getter 
        /// method must be used, which is defined for the association.</para>
        /// </summary>
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// <summary>
        /// <para>Informs the change of an association between the current stlicense object and another one. 
        /// The association is defined with the Association identifier <paramref name="aid" />. 
        /// The parameters<paramref name="nOid" />, <paramref name="nParentId" /> 
        /// and <paramref name="nServerId" /> are the instance parameters of the current 
        /// object. The association state
        /// and its content is given by the notification_id <paramref name="aid" />.
        /// </para>
        /// <para>To identify the other object instance, the getter 
        /// method must be used, which is defined for the association.</para>
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// Only the oid triple widens to long. The association id stays an int in this form as
        /// well.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <returns>
        /// <para><see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipFeatureCheckArea" /></para>
        /// </returns>
        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipFeatureCheckArea Create();

        /// <returns>
        /// <para><see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipFeatureCheckArea" /></para>
        /// </returns>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipFeatureCheckArea CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipFeatureCheckArea dcInitializeData);

        /// <summary>
        /// The name is passed as a plain string. The contract declares no rules for null or empty
        /// names, so any such rule would come from the server as a fault.
        /// </summary>
        [OperationContract(Name="set_Name")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Name(int nOid, int nParentId, int nServerId, string value);

        [OperationContract(Name="set_Name_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Name_Long(long nOid, long nParentId, long nServerId, string value);

        /// <summary>
        /// Both sizes are doubles and are set one axis per call. Changing X and Y together
        /// therefore takes two calls, and a reader between them can see a mixed state.
        /// </summary>
        [OperationContract(Name="set_SizeX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SizeX(int nOid, int nParentId, int nServerId, double value);

        [OperationContract(Name="set_SizeX_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SizeX_Long(long nOid, long nParentId, long nServerId, double value);

        [OperationContract(Name="set_SizeY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SizeY(int nOid, int nParentId, int nServerId, double value);

        [OperationContract(Name="set_SizeY_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SizeY_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// The colour is passed as System.Drawing.Color, which WCF has to serialize. Clients need
        /// that assembly available to use this operation.
        /// </summary>
        [OperationContract(Name="set_Color")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Color(int nOid, int nParentId, int nServerId, System.Drawing.Color value);

        [OperationContract(Name="set_Color_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Color_Long(long nOid, long nParentId, long nServerId, System.Drawing.Color value);

        /// <summary>
        /// The check area type is passed as a raw int. The _Int suffix keeps this name apart from
        /// any typed setter.
        /// </summary>
        [OperationContract(Name="set_Type_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Type_Int(int nOid, int nParentId, int nServerId, int value);

        [OperationContract(Name="set_Type_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Type_Int_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// This getter returns the feature type as a raw int for the given instance triple.
        /// </summary>
        [OperationContract(Name="get_FeatureType_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_FeatureType_Int(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Only the instance triple widens in this form. The feature type it returns is still an
        /// int.
        /// </summary>
        [OperationContract(Name="get_FeatureType_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_FeatureType_Int_Long(long nOid, long nParentId, long nServerId);
    }
}
