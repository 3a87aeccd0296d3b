namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Interfaces {
    using System;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    
    
    /// <summary>
    /// IReserveType provides interface behavior of the ReserveType.
    /// (DC = Proxy)
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Interfaces/IIR" +
        "eserveType", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IIReserveType : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// Inserts a ReserveSpeed. 
        /// </summary>
        [System.Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of O" +
            "IB")]
        [System.ServiceModel.OperationContractAttribute(Name="FeederSpeedProfilesAdd")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void FeederSpeedProfilesAdd(int nOid, int nParentId, int nServerId, int key1, int value1);
        
        /// <summary>
        /// Removes a ReserveSpeed. 
        /// </summary>
        [System.Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of O" +
            "IB")]
        [System.ServiceModel.OperationContractAttribute(Name="FeederSpeedProfilesRemove")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void FeederSpeedProfilesRemove(int nOid, int nParentId, int nServerId, int key1);
        
        /// <summary>
        /// Clears all ReserveSpeed. 
        /// </summary>
        [System.Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of O" +
            "IB")]
        [System.ServiceModel.OperationContractAttribute(Name="FeederSpeedProfilesClear")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void FeederSpeedProfilesClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Gets the size. 
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetSize(int nOid, int nParentId, int nServerId, out double pdX, out double pdY);
        
        /// <summary>
        /// Gets the size. 
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetSize_Long(long nOid, long nParentId, long nServerId, out double pdX, out double pdY);
        
        /// <summary>
        /// Gets the offset zero point. 
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetOffsetZeroPoint(int nOid, int nParentId, int nServerId, out double pdX, out double pdY);
        
        /// <summary>
        /// Gets the offset zero point. 
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetOffsetZeroPoint_Long(long nOid, long nParentId, long nServerId, out double pdX, out double pdY);
        
        /// <summary>
        /// Determine whether a feeder setting is supported. 
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool IsFeederSettingSupported_Int(int nOid, int nParentId, int nServerId, int setting);
        
        /// <summary>
        /// Determine whether a feeder setting is supported. 
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool IsFeederSettingSupported_Int_Long(long nOid, long nParentId, long nServerId, int setting);
        
        /// <summary>
        /// Sets the species. 
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_Species_Int")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Species_Int(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// Sets the species. 
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Species_Int_Long")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Species_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Sets the species. 
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_Species")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Species(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ReserveSpecies value);
        
        /// <summary>
        /// Sets the pick up placeY. 
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_PickUpPlaceY_Int")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PickUpPlaceY_Int(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// Sets the pick up placeY. 
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PickUpPlaceY_Int_Long")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PickUpPlaceY_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Sets the pick up placeY. 
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_PickUpPlaceY")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PickUpPlaceY(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PickUpPlaceY value);
        
        /// <summary>
        /// Sets the cycle time. 
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_CycleTime")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_CycleTime(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// Sets the cycle time. 
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_CycleTime_Long")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_CycleTime_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Sets the head wait time. 
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_HeadWaitTime")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_HeadWaitTime(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// Sets the head wait time. 
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_HeadWaitTime_Long")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_HeadWaitTime_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Sets the sizeX. 
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_SizeX")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SizeX(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Sets the sizeX. 
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SizeX_Long")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SizeX_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Sets the sizeY. 
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_SizeY")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SizeY(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Sets the sizeY. 
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SizeY_Long")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SizeY_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Sets the offset zero pointX. 
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetZeroPointX")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetZeroPointX(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Sets the offset zero pointX. 
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetZeroPointX_Long")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetZeroPointX_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Sets the offset zero pointY. 
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetZeroPointY")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetZeroPointY(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Sets the offset zero pointY. 
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetZeroPointY_Long")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetZeroPointY_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Sets the color. 
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_Color")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Color(int nOid, int nParentId, int nServerId, System.Drawing.Color value);
        
        /// <summary>
        /// Sets the color. 
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Color_Long")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Color_Long(long nOid, long nParentId, long nServerId, System.Drawing.Color value);
        
        /// <summary>
        /// Sets the consider component height. 
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_ConsiderComponentHeight")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ConsiderComponentHeight(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// Sets the consider component height. 
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ConsiderComponentHeight_Long")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ConsiderComponentHeight_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// Sets the default feeder speed profile. 
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_DefaultFeederSpeedProfile")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DefaultFeederSpeedProfile(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// Sets the default feeder speed profile. 
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_DefaultFeederSpeedProfile_Long")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DefaultFeederSpeedProfile_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Sets the pick upPlaceX. 
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_PickUpPlaceX_Int")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PickUpPlaceX_Int(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// Sets the pick upPlaceX. 
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PickUpPlaceX_Int_Long")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PickUpPlaceX_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Method for Pick up YRules_Int Add. ReserveType.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="PickUpPlaceYRules_IntAdd2")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int PickUpPlaceYRules_IntAdd2(int nOid, int nParentId, int nServerId, int key1, double key2, double value1);
        
        /// <summary>
        /// Method for Pick up YRules_Int Add. ReserveType.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PickUpPlaceYRules_IntAdd2_Long")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long PickUpPlaceYRules_IntAdd2_Long(long nOid, long nParentId, long nServerId, int key1, double key2, double value1);
        
        /// <summary>
        /// Method for Pick up YRules_Int Add. ReserveType. 
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="PickUpPlaceYRules_IntAdd")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PickUpPlaceYRules_IntAdd(int nOid, int nParentId, int nServerId, int key1, double key2, double value1);
        
        /// <summary>
        /// Method for Pick up YRules_Int Add. ReserveType. 
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PickUpPlaceYRules_IntAdd_Long")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PickUpPlaceYRules_IntAdd_Long(long nOid, long nParentId, long nServerId, int key1, double key2, double value1);
        
        /// <summary>
        /// Method for Pick up YRules_Int Remove. ReserveType. 
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="PickUpPlaceYRules_IntRemove")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PickUpPlaceYRules_IntRemove(int nOid, int nParentId, int nServerId, int key1, double key2);
        
        /// <summary>
        /// Method for Pick up YRules_Int Remove. ReserveType. 
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PickUpPlaceYRules_IntRemove_Long")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PickUpPlaceYRules_IntRemove_Long(long nOid, long nParentId, long nServerId, int key1, double key2);
        
        /// <summary>
        /// Method for Pick up YRules_Int Clear. ReserveType. 
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="PickUpPlaceYRules_IntClear")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PickUpPlaceYRules_IntClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Method for Pick up YRules_Int Clear. ReserveType. 
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PickUpPlaceYRules_IntClear_Long")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PickUpPlaceYRules_IntClear_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Method for Pick up YRules Add. ReserveType. 
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="PickUpPlaceYRulesAdd2")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int PickUpPlaceYRulesAdd2(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OperatorPickUpPlaceY key1, double key2, double value1);
        
        /// <summary>
        /// Method for Pick up YRules Add. ReserveType. 
        /// </summary>
        [System.Obsolete()]
        [System.ServiceModel.OperationContractAttribute(Name="PickUpPlaceYRulesAdd2_Long")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long PickUpPlaceYRulesAdd2_Long(long nOid, long nParentId, long nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OperatorPickUpPlaceY key1, double key2, double value1);
        
        /// <summary>
        /// Method for Pick up YRules Add. ReserveType. 
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="PickUpPlaceYRulesAdd")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PickUpPlaceYRulesAdd(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OperatorPickUpPlaceY key1, double key2, double value1);
        
        /// <summary>
        /// Method for Pick up YRules Add. ReserveType. 
        /// </summary>
        [System.Obsolete()]
        [System.ServiceModel.OperationContractAttribute(Name="PickUpPlaceYRulesAdd_Long")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PickUpPlaceYRulesAdd_Long(long nOid, long nParentId, long nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OperatorPickUpPlaceY key1, double key2, double value1);
        
        /// <summary>
        /// Method for Pick up YRules Remove. ReserveType. 
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="PickUpPlaceYRulesRemove")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PickUpPlaceYRulesRemove(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OperatorPickUpPlaceY key1, double key2);
        
        /// <summary>
        /// Method for Pick up YRules Remove. ReserveType. 
        /// </summary>
        [System.Obsolete()]
        [System.ServiceModel.OperationContractAttribute(Name="PickUpPlaceYRulesRemove_Long")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PickUpPlaceYRulesRemove_Long(long nOid, long nParentId, long nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OperatorPickUpPlaceY key1, double key2);
        
        /// <summary>
        /// Method for Pick up YRules Clear. ReserveType. 
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="PickUpPlaceYRulesClear")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PickUpPlaceYRulesClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Method for Pick up YRules Clear. ReserveType. 
        /// </summary>
        [System.Obsolete()]
        [System.ServiceModel.OperationContractAttribute(Name="PickUpPlaceYRulesClear_Long")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PickUpPlaceYRulesClear_Long(long nOid, long nParentId, long nServerId);
    }
}
