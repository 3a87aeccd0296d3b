namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    
    
    /// <summary>
    /// Implements a WCF service client for the Siplace Objects Interface Business Object INozzleTipFeaturePolygon. 
    /// </summary>
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/INozzleTipFeaturePolygon", SessionMode=SessionMode.Required)]
    public interface INozzleTipFeaturePolygon : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        /// <summary>
        /// Reloads the object. 
        /// </summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        NozzleTipFeaturePolygon Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Reloads the object. 
        /// </summary>
        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        NozzleTipFeaturePolygon Reload_Long(long nOid, long nParentId, long nServerId);
        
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
        NozzleTipFeaturePolygon Create();
        
        /// <summary>
        /// Creates a new object initialized with the given data. 
        /// </summary>
        /// <param name="dcInitializeData">Initial NozzleTipFeaturePolygon object. </param>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        NozzleTipFeaturePolygon CreateWithInitialData(NozzleTipFeaturePolygon dcInitializeData);

        #region property set accessors for Name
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

        #region property set accessors for Usage
        /// <summary>
        /// Sets the Usage. 
        /// </summary>
        /// <param name="value">the new property value</param>
        [OperationContract(Name="set_Usage")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Usage(int nOid, int nParentId, int nServerId, string value);

        /// <summary>
        /// Sets the Usage. 
        /// </summary>
        /// <param name="value">the new property value</param>
        [OperationContract(Name="set_Usage_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Usage_Long(long nOid, long nParentId, long nServerId, string value);
        #endregion

        #region property set accessors for FeatureIsBright
        /// <summary>
        /// Sets the FeatureIsBright. 
        /// </summary>
        /// <param name="value">the new property value</param>
        [OperationContract(Name="set_FeatureIsBright")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_FeatureIsBright(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Sets the FeatureIsBright. 
        /// </summary>
        /// <param name="value">the new property value</param>
        [OperationContract(Name="set_FeatureIsBright_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_FeatureIsBright_Long(long nOid, long nParentId, long nServerId, bool value);
        #endregion

        #region property set accessors for SizeTolX
        /// <summary>
        /// Sets the SizeTolX. 
        /// </summary>
        /// <param name="value">the new property value</param>
        [OperationContract(Name="set_SizeTolX")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SizeTolX(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Sets the SizeTolX. 
        /// </summary>
        /// <param name="value">the new property value</param>
        [OperationContract(Name="set_SizeTolX_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SizeTolX_Long(long nOid, long nParentId, long nServerId, double value);
        #endregion

        #region property set accessors for SizeTolY
        /// <summary>
        /// Sets the SizeTolY. 
        /// </summary>
        /// <param name="value">the new property value</param>
        [OperationContract(Name="set_SizeTolY")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SizeTolY(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Sets the SizeTolY. 
        /// </summary>
        /// <param name="value">the new property value</param>
        [OperationContract(Name="set_SizeTolY_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SizeTolY_Long(long nOid, long nParentId, long nServerId, double value);
        #endregion

        #region property set accessors for Color
        /// <summary>
        /// Sets the Color. 
        /// </summary>
        /// <param name="value">the new property value</param>
        [OperationContract(Name="set_Color")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Color(int nOid, int nParentId, int nServerId, System.Drawing.Color value);

        /// <summary>
        /// Sets the Color. 
        /// </summary>
        /// <param name="value">the new property value</param>
        [OperationContract(Name="set_Color_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Color_Long(long nOid, long nParentId, long nServerId, System.Drawing.Color value);
        #endregion

        #region property get accessors for FeatureType
        /// <summary>
        /// Gets the FeatureType. 
        /// </summary>
        [OperationContract(Name="get_FeatureType_Int")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_FeatureType_Int(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Gets the FeatureType. 
        /// </summary>
        [OperationContract(Name="get_FeatureType_Int_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_FeatureType_Int_Long(long nOid, long nParentId, long nServerId);
        #endregion

        #region property set accessors for PolygonPoints
        /// <summary>
        /// Adds an element to the PolygonPoints collection property of the NozzleTipFeaturePolygon 
        /// object with the specified OID. 
        /// </summary>
        /// <param name="value">The OID of the element which is to be added.</param>
        [OperationContract(Name="PolygonPointsAdd")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PolygonPointsAdd(int nOid, int nParentId, int nServerId, Nullable<int> value);

        /// <summary>
        /// Adds an element to the PolygonPoints collection property of the NozzleTipFeaturePolygon 
        /// object with the specified OID. 
        /// </summary>
        /// <param name="value">The OID of the element which is to be added.</param>
        [OperationContract(Name="PolygonPointsAdd_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PolygonPointsAdd_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);

        /// <summary>
        /// Removes the element at the given index in PolygonPoints collection property of the 
        /// NozzleTipFeaturePolygon object with the specified OID. 
        /// </summary>
        [OperationContract(Name="PolygonPointsRemove")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PolygonPointsRemove(int nOid, int nParentId, int nServerId, int nIndex);

        /// <summary>
        /// Removes the element at the given index in PolygonPoints collection property of the 
        /// NozzleTipFeaturePolygon object with the specified OID. 
        /// </summary>
        [OperationContract(Name="PolygonPointsRemove_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PolygonPointsRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);

        /// <summary>
        /// Clears the PolygonPoints collection property of the NozzleTipFeaturePolygon object with 
        /// the specified OID. 
        /// </summary>
        [OperationContract(Name="PolygonPointsClear")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PolygonPointsClear(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Clears the PolygonPoints collection property of the NozzleTipFeaturePolygon object with 
        /// the specified OID. 
        /// </summary>
        [OperationContract(Name="PolygonPointsClear_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PolygonPointsClear_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Swaps elements/arrays at the given indexes of PolygonPoints collection property of the 
        /// NozzleTipFeaturePolygon object with the specified OID. 
        /// </summary>
        [OperationContract(Name="PolygonPointsSwap")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PolygonPointsSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);

        /// <summary>
        /// Swaps elements/arrays at the given indexes of PolygonPoints collection property of the 
        /// NozzleTipFeaturePolygon object with the specified OID. 
        /// </summary>
        [OperationContract(Name="PolygonPointsSwap_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PolygonPointsSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);

        /// <summary>
        /// Moves elements/arrays at the given index of PolygonPoints collection property of the 
        /// NozzleTipFeaturePolygon object with the specified OID. 
        /// </summary>
        [OperationContract(Name="PolygonPointsMove")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PolygonPointsMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);

        /// <summary>
        /// Moves elements/arrays at the given index of PolygonPoints collection property of the 
        /// NozzleTipFeaturePolygon object with the specified OID. 
        /// </summary>
        [OperationContract(Name="PolygonPointsMove_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PolygonPointsMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);
        #endregion
    }
}
