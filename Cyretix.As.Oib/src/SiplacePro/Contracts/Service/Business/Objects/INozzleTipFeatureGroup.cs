namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    
    
    /// <summary>
    /// Implements a WCF service client for the Siplace Objects Interface Business Object INozzleTipFeatureGroup. 
    /// </summary>
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/INozzleTipFeatureGroup", SessionMode=SessionMode.Required)]
    public interface INozzleTipFeatureGroup : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        /// <summary>
        /// Reloads the object. 
        /// </summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        NozzleTipFeatureGroup Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Reloads the object. 
        /// </summary>
        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        NozzleTipFeatureGroup Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Notifies that an association of the object has changed. 
        /// </summary>
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// Notifies that an association of the object has changed. 
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Notifies that an association of the object has changed. 
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Creates a new object. 
        /// </summary>
        [OperationContract(Name="Create")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        NozzleTipFeatureGroup Create();
        
        /// <summary>
        /// Creates a new object initialized with the given data. 
        /// </summary>
        /// <param name="dcInitializeData">Initial NozzleTipFeatureGroup object. </param>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        NozzleTipFeatureGroup CreateWithInitialData(NozzleTipFeatureGroup dcInitializeData);

        #region property set accessors for GroupType
        /// <summary>
        /// Sets the GroupType. 
        /// </summary>
        /// <param name="value">the new property value</param>
        [OperationContract(Name="set_GroupType_Int")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_GroupType_Int(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Sets the GroupType. 
        /// </summary>
        /// <param name="value">the new property value</param>
        [OperationContract(Name="set_GroupType_Int_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_GroupType_Int_Long(long nOid, long nParentId, long nServerId, int value);
        #endregion

        #region property set accessors for Pitch
        /// <summary>
        /// Sets the Pitch. 
        /// </summary>
        /// <param name="value">the new property value</param>
        [OperationContract(Name="set_Pitch")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Pitch(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Sets the Pitch. 
        /// </summary>
        /// <param name="value">the new property value</param>
        [OperationContract(Name="set_Pitch_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Pitch_Long(long nOid, long nParentId, long nServerId, double value);
        #endregion

        #region property set accessors for GroupPitch
        /// <summary>
        /// Sets the GroupPitch. 
        /// </summary>
        /// <param name="value">the new property value</param>
        [OperationContract(Name="set_GroupPitch")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_GroupPitch(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Sets the GroupPitch. 
        /// </summary>
        /// <param name="value">the new property value</param>
        [OperationContract(Name="set_GroupPitch_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_GroupPitch_Long(long nOid, long nParentId, long nServerId, double value);
        #endregion

        #region property set accessors for NumberOfFeatures
        /// <summary>
        /// Sets the NumberOfFeatures. 
        /// </summary>
        /// <param name="value">the new property value</param>
        [OperationContract(Name="set_NumberOfFeatures")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_NumberOfFeatures(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Sets the NumberOfFeatures. 
        /// </summary>
        /// <param name="value">the new property value</param>
        [OperationContract(Name="set_NumberOfFeatures_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_NumberOfFeatures_Long(long nOid, long nParentId, long nServerId, int value);
        #endregion

        #region property set accessors for NumberOfGroups
        /// <summary>
        /// Sets the NumberOfGroups. 
        /// </summary>
        /// <param name="value">the new property value</param>
        [OperationContract(Name="set_NumberOfGroups")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_NumberOfGroups(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Sets the NumberOfGroups. 
        /// </summary>
        /// <param name="value">the new property value</param>
        [OperationContract(Name="set_NumberOfGroups_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_NumberOfGroups_Long(long nOid, long nParentId, long nServerId, int value);
        #endregion

        #region property set accessors for Angle
        /// <summary>
        /// Sets the Angle. 
        /// </summary>
        /// <param name="value">the new property value</param>
        [OperationContract(Name="set_Angle")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Angle(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Sets the Angle. 
        /// </summary>
        /// <param name="value">the new property value</param>
        [OperationContract(Name="set_Angle_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Angle_Long(long nOid, long nParentId, long nServerId, double value);
        #endregion

        #region property set accessors for OffsetX
        /// <summary>
        /// Sets the OffsetX. 
        /// </summary>
        /// <param name="value">the new property value</param>
        [OperationContract(Name="set_OffsetX")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Sets the OffsetX. 
        /// </summary>
        /// <param name="value">the new property value</param>
        [OperationContract(Name="set_OffsetX_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetX_Long(long nOid, long nParentId, long nServerId, double value);
        #endregion

        #region property set accessors for OffsetY
        /// <summary>
        /// Sets the OffsetY. 
        /// </summary>
        /// <param name="value">the new property value</param>
        [OperationContract(Name="set_OffsetY")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Sets the OffsetY. 
        /// </summary>
        /// <param name="value">the new property value</param>
        [OperationContract(Name="set_OffsetY_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetY_Long(long nOid, long nParentId, long nServerId, double value);
        #endregion

        #region property set accessors for OffsetZ
        /// <summary>
        /// Sets the OffsetZ. 
        /// </summary>
        /// <param name="value">the new property value</param>
        [OperationContract(Name="set_OffsetZ")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetZ(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Sets the OffsetZ. 
        /// </summary>
        /// <param name="value">the new property value</param>
        [OperationContract(Name="set_OffsetZ_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetZ_Long(long nOid, long nParentId, long nServerId, double value);
        #endregion

        #region property set accessors for Alignment
        /// <summary>
        /// Sets the Alignment. 
        /// </summary>
        /// <param name="value">the new property value</param>
        [OperationContract(Name="set_Alignment")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Alignment(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Sets the Alignment. 
        /// </summary>
        /// <param name="value">the new property value</param>
        [OperationContract(Name="set_Alignment_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Alignment_Long(long nOid, long nParentId, long nServerId, int value);
        #endregion

        #region property get and set accessors for AngleDegrees
        /// <summary>
        /// Gets the AngleDegrees. 
        /// </summary>
        [OperationContract(Name="get_AngleDegrees")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_AngleDegrees(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Gets the AngleDegrees. 
        /// </summary>
        [OperationContract(Name="get_AngleDegrees_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_AngleDegrees_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Sets the AngleDegrees. 
        /// </summary>
        /// <param name="value">the new property value</param>
        [OperationContract(Name="set_AngleDegrees")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_AngleDegrees(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Sets the AngleDegrees. 
        /// </summary>
        /// <param name="value">the new property value</param>
        [OperationContract(Name="set_AngleDegrees_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_AngleDegrees_Long(long nOid, long nParentId, long nServerId, double value);

        #endregion

        #region property set accessors for Feature
        /// <summary>
        /// Sets the Feature. 
        /// </summary>
        /// <param name="value">the new property value</param>
        [OperationContract(Name="set_Feature")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Feature(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        /// <summary>
        /// Sets the Feature. 
        /// </summary>
        /// <param name="value">the new property value</param>
        [OperationContract(Name="set_Feature_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Feature_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        #endregion

        #region property get and set accessors for Name
        /// <summary>
        /// Gets the attribute 'Name'. 
        /// </summary>
        [OperationContract(Name="get_Name")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_Name(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Gets the attribute 'Name'. 
        /// </summary>
        [OperationContract(Name="get_Name_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_Name_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Sets the Name. 
        /// </summary>
        /// <param name="value">the new property value</param>
        [OperationContract(Name="set_Name")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Name(int nOid, int nParentId, int nServerId, string value);

        /// <summary>
        /// Sets the Name. 
        /// </summary>
        /// <param name="value">the new property value</param>
        [OperationContract(Name="set_Name_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Name_Long(long nOid, long nParentId, long nServerId, string value);
        #endregion

    }
}
