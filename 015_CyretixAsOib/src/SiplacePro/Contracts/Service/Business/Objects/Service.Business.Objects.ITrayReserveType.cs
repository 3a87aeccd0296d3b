namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    
    
    /// <summary>
    /// Service contract ITrayReserveType
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ITrayReserveType")]
    public interface ITrayReserveType : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// service operation FeederSpeedProfilesAdd(nOid : int, key1 : int, value1 : int) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="FeederSpeedProfilesAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        void FeederSpeedProfilesAdd(int nOid, int key1, int value1);
        
        /// <summary>
        /// service operation FeederSpeedProfilesAdd2(nOid : int, key1 : int, value1 : int) : int
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="FeederSpeedProfilesAdd2")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        int FeederSpeedProfilesAdd2(int nOid, int key1, int value1);
        
        /// <summary>
        /// service operation FeederSpeedProfilesAdd2_Long(nOid : long, key1 : int, value1 : int) : int
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="FeederSpeedProfilesAdd2_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        int FeederSpeedProfilesAdd2_Long(long nOid, int key1, int value1);
        
        /// <summary>
        /// service operation FeederSpeedProfilesClear(nOid : int) : void
        /// </summary>
        [System.ObsoleteAttribute("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        [System.ServiceModel.OperationContractAttribute(Name="FeederSpeedProfilesClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void FeederSpeedProfilesClear(int nOid);
        
        /// <summary>
        /// service operation FeederSpeedProfilesClear_Long(nOid : long) : void
        /// </summary>
        [System.ObsoleteAttribute("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        [System.ServiceModel.OperationContractAttribute(Name="FeederSpeedProfilesClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void FeederSpeedProfilesClear_Long(long nOid);
        
        /// <summary>
        /// service operation FeederSpeedProfilesRemove(nOid : int, key1 : int) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="FeederSpeedProfilesRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        void FeederSpeedProfilesRemove(int nOid, int key1);
        
        /// <summary>
        /// service operation FeederSpeedProfilesRemove_Long(nOid : long, key1 : int) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="FeederSpeedProfilesRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        void FeederSpeedProfilesRemove_Long(long nOid, int key1);
        
        /// <summary>
        /// service operation Load(strPathName : System.String) : Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Load")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType Load(string strPathName);
        
        /// <summary>
        /// service operation LoadNi(strPathName : System.String) : Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType LoadNi(string strPathName);
        
        /// <summary>
        /// service operation LoadFromId(nOid : int) : Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType Load(int nOid);
        
        /// <summary>
        /// service operation LoadFromId_Long(nOid : long) : Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType Load_Long(long nOid);
        
        /// <summary>
        /// service operation LoadFromIdNi(nOid : int) : Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType LoadNi(int nOid);
        
        /// <summary>
        /// service operation LoadFromIdNi_Long(nOid : long) : Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType LoadNi_Long(long nOid);
        
        /// <summary>
        /// service operation LoadMultiple(idsOfObjects : System.Collections.Generic.List`1[System.Int64]) : System.Collections.Generic.Dictionary`2[System.Int64,Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType]
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType> LoadMultiple(System.Collections.Generic.List<long> idsOfObjects);
        
        /// <summary>
        /// service operation CreateFromFolder(nFolderId : int) : Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType CreateFromFolder(int nFolderId);
        
        /// <summary>
        /// service operation CreateFromFolder_Long(nFolderId : long) : Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolder_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType CreateFromFolder_Long(long nFolderId);
        
        /// <summary>
        /// service operation CreateFromFolderWithNameUserText(nFolderId : int, strName : System.String, strUserText : System.String) : Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithNameUserText")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        
        /// <summary>
        /// service operation CreateFromFolderWithNameUserText_Long(nFolderId : long, strName : System.String,
        ///     strUserText : System.String) : Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithNameUserText_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType CreateFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);
        
        /// <summary>
        /// service operation CreateFromFolderWithName(nFolderId : int, strName : System.String) : Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType CreateFromFolderWithName(int nFolderId, string strName);
        
        /// <summary>
        /// service operation CreateFromFolderWithName_Long(nFolderId : long,
        ///     strName : System.String) : Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithName_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType CreateFromFolderWithName_Long(long nFolderId, string strName);
        
        /// <summary>
        /// service operation CreateIdentityFromFolder(nFolderId : int) : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder(int nFolderId);
        
        /// <summary>
        /// service operation CreateIdentityFromFolder_Long(nFolderId : long) : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolder_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder_Long(long nFolderId);
        
        /// <summary>
        /// service operation CreateIdentityFromFolderWithNameUserText(nFolderId : int, strName : System.String,
        ///     strUserText : System.String) : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithNameUserText")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        
        /// <summary>
        /// service operation CreateIdentityFromFolderWithNameUserText_Long(nFolderId : long, strName : System.String,
        ///     strUserText : System.String) : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithNameUserText_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);
        
        /// <summary>
        /// service operation CreateIdentityFromFolderWithName(nFolderId : int, strName : System.String) : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);
        
        /// <summary>
        /// service operation CreateIdentityFromFolderWithName_Long(nFolderId : long,
        ///     strName : System.String) : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithName_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName_Long(long nFolderId, string strName);
        
        /// <summary>
        /// service operation Delete(identity : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity) : void
        /// </summary>
        [System.ObsoleteAttribute()]
        [System.ServiceModel.OperationContractAttribute(Name="DeleteFromIdentity")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void Delete(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identity);
        
        /// <summary>
        /// service operation IsFeederSettingSupported_Int(nOid : int, setting : int) : bool
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool IsFeederSettingSupported_Int(int nOid, int setting);
        
        /// <summary>
        /// service operation IsFeederSettingSupported_Int_Long(nOid : long, setting : int) : bool
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool IsFeederSettingSupported_Int_Long(long nOid, int setting);
        
        /// <summary>
        /// service operation GetSize(nOid : int, pdX : System.Double&, pdY : System.Double&) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetSize(int nOid, out double pdX, out double pdY);
        
        /// <summary>
        /// service operation GetSize_Long(nOid : long, pdX : System.Double&, pdY : System.Double&) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetSize_Long(long nOid, out double pdX, out double pdY);
        
        /// <summary>
        /// service operation SetSize(nOid : int, dX : System.Double, dY : System.Double) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SetSize(int nOid, double dX, double dY);
        
        /// <summary>
        /// service operation SetSize_Long(nOid : long, dX : System.Double, dY : System.Double) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SetSize_Long(long nOid, double dX, double dY);
        
        /// <summary>
        /// service operation GetOffsetZeroPoint(nOid : int, pdX : System.Double&, pdY : System.Double&) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetOffsetZeroPoint(int nOid, out double pdX, out double pdY);
        
        /// <summary>
        /// service operation GetOffsetZeroPoint_Long(nOid : long, pdX : System.Double&, pdY : System.Double&) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetOffsetZeroPoint_Long(long nOid, out double pdX, out double pdY);
        
        /// <summary>
        /// service operation SetOffsetZeroPoint(nOid : int, dX : System.Double, dY : System.Double) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SetOffsetZeroPoint(int nOid, double dX, double dY);
        
        /// <summary>
        /// service operation SetOffsetZeroPoint_Long(nOid : long, dX : System.Double, dY : System.Double) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SetOffsetZeroPoint_Long(long nOid, double dX, double dY);
        
        /// <summary>
        /// service operation CalculateMargins(nOid : int) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CalculateMargins(int nOid);
        
        /// <summary>
        /// service operation CalculateMargins_Long(nOid : long) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CalculateMargins_Long(long nOid);
        
        /// <summary>
        /// service operation set_Species_Int(nOid : int, value : int) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_Species_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Species_Int(int nOid, int value);
        
        /// <summary>
        /// service operation set_Species_Int_Long(nOid : long, value : int) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Species_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Species_Int_Long(long nOid, int value);
        
        /// <summary>
        /// service operation set_Species(nOid : int, value : Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ReserveSpecies) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_Species")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Species(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ReserveSpecies value);
        
        /// <summary>
        /// service operation set_PickUpPlaceY_Int(nOid : int, value : int) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_PickUpPlaceY_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PickUpPlaceY_Int(int nOid, int value);
        
        /// <summary>
        /// service operation set_PickUpPlaceY_Int_Long(nOid : long, value : int) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PickUpPlaceY_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PickUpPlaceY_Int_Long(long nOid, int value);
        
        /// <summary>
        /// service operation set_PickUpPlaceY(nOid : int, value : Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PickUpPlaceY) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_PickUpPlaceY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PickUpPlaceY(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PickUpPlaceY value);
        
        /// <summary>
        /// service operation set_UsersFirstReceptacle_Int(nOid : int, value : int) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_UsersFirstReceptacle_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_UsersFirstReceptacle_Int(int nOid, int value);
        
        /// <summary>
        /// service operation set_UsersFirstReceptacle_Int_Long(nOid : long, value : int) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_UsersFirstReceptacle_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_UsersFirstReceptacle_Int_Long(long nOid, int value);
        
        /// <summary>
        /// service operation set_UsersFirstReceptacle(nOid : int, value : Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.UsersFirstReceptacle) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_UsersFirstReceptacle")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_UsersFirstReceptacle(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.UsersFirstReceptacle value);
        
        /// <summary>
        /// service operation set_CycleTime(nOid : int, value : int) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_CycleTime")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_CycleTime(int nOid, int value);
        
        /// <summary>
        /// service operation set_CycleTime_Long(nOid : long, value : int) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_CycleTime_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_CycleTime_Long(long nOid, int value);
        
        /// <summary>
        /// service operation set_HeadWaitTime(nOid : int, value : int) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_HeadWaitTime")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_HeadWaitTime(int nOid, int value);
        
        /// <summary>
        /// service operation set_HeadWaitTime_Long(nOid : long, value : int) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_HeadWaitTime_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_HeadWaitTime_Long(long nOid, int value);
        
        /// <summary>
        /// service operation set_FirstReceptacleLocationX(nOid : int, value : System.Double) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_FirstReceptacleLocationX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_FirstReceptacleLocationX(int nOid, double value);
        
        /// <summary>
        /// service operation set_FirstReceptacleLocationX_Long(nOid : long, value : System.Double) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_FirstReceptacleLocationX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_FirstReceptacleLocationX_Long(long nOid, double value);
        
        /// <summary>
        /// service operation set_SizeX(nOid : int, value : System.Double) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_SizeX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SizeX(int nOid, double value);
        
        /// <summary>
        /// service operation set_SizeX_Long(nOid : long, value : System.Double) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SizeX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SizeX_Long(long nOid, double value);
        
        /// <summary>
        /// service operation set_FirstReceptacleLocationY(nOid : int, value : System.Double) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_FirstReceptacleLocationY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_FirstReceptacleLocationY(int nOid, double value);
        
        /// <summary>
        /// service operation set_FirstReceptacleLocationY_Long(nOid : long, value : System.Double) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_FirstReceptacleLocationY_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_FirstReceptacleLocationY_Long(long nOid, double value);
        
        /// <summary>
        /// service operation set_SizeY(nOid : int, value : System.Double) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_SizeY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SizeY(int nOid, double value);
        
        /// <summary>
        /// service operation set_SizeY_Long(nOid : long, value : System.Double) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SizeY_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SizeY_Long(long nOid, double value);
        
        /// <summary>
        /// service operation set_OffsetZeroPointX(nOid : int, value : System.Double) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetZeroPointX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetZeroPointX(int nOid, double value);
        
        /// <summary>
        /// service operation set_OffsetZeroPointX_Long(nOid : long, value : System.Double) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetZeroPointX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetZeroPointX_Long(long nOid, double value);
        
        /// <summary>
        /// service operation get_LeftMargin(nOid : int) : System.Double
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="get_LeftMargin")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_LeftMargin(int nOid);
        
        /// <summary>
        /// service operation set_LeftMargin(nOid : int, value : System.Double) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_LeftMargin")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LeftMargin(int nOid, double value);
        
        /// <summary>
        /// service operation get_LeftMargin_Long(nOid : long) : System.Double
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_LeftMargin_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_LeftMargin_Long(long nOid);
        
        /// <summary>
        /// service operation set_LeftMargin_Long(nOid : long, value : System.Double) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LeftMargin_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LeftMargin_Long(long nOid, double value);
        
        /// <summary>
        /// service operation set_OffsetZeroPointY(nOid : int, value : System.Double) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetZeroPointY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetZeroPointY(int nOid, double value);
        
        /// <summary>
        /// service operation set_OffsetZeroPointY_Long(nOid : long, value : System.Double) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetZeroPointY_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetZeroPointY_Long(long nOid, double value);
        
        /// <summary>
        /// service operation get_RightMargin(nOid : int) : System.Double
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="get_RightMargin")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_RightMargin(int nOid);
        
        /// <summary>
        /// service operation set_RightMargin(nOid : int, value : System.Double) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_RightMargin")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_RightMargin(int nOid, double value);
        
        /// <summary>
        /// service operation get_RightMargin_Long(nOid : long) : System.Double
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_RightMargin_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_RightMargin_Long(long nOid);
        
        /// <summary>
        /// service operation set_RightMargin_Long(nOid : long, value : System.Double) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_RightMargin_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_RightMargin_Long(long nOid, double value);
        
        /// <summary>
        /// service operation get_TopMargin(nOid : int) : System.Double
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="get_TopMargin")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_TopMargin(int nOid);
        
        /// <summary>
        /// service operation set_TopMargin(nOid : int, value : System.Double) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_TopMargin")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_TopMargin(int nOid, double value);
        
        /// <summary>
        /// service operation get_TopMargin_Long(nOid : long) : System.Double
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_TopMargin_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_TopMargin_Long(long nOid);
        
        /// <summary>
        /// service operation set_TopMargin_Long(nOid : long, value : System.Double) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_TopMargin_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_TopMargin_Long(long nOid, double value);
        
        /// <summary>
        /// service operation set_Color(nOid : int, value : System.Drawing.Color) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_Color")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Color(int nOid, System.Drawing.Color value);
        
        /// <summary>
        /// service operation set_Color_Long(nOid : long, value : System.Drawing.Color) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Color_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Color_Long(long nOid, System.Drawing.Color value);
        
        /// <summary>
        /// service operation get_BottomMargin(nOid : int) : System.Double
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="get_BottomMargin")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_BottomMargin(int nOid);
        
        /// <summary>
        /// service operation set_BottomMargin(nOid : int, value : System.Double) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_BottomMargin")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_BottomMargin(int nOid, double value);
        
        /// <summary>
        /// service operation get_BottomMargin_Long(nOid : long) : System.Double
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_BottomMargin_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_BottomMargin_Long(long nOid);
        
        /// <summary>
        /// service operation set_BottomMargin_Long(nOid : long, value : System.Double) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_BottomMargin_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_BottomMargin_Long(long nOid, double value);
        
        /// <summary>
        /// service operation set_ConsiderComponentHeight(nOid : int, value : bool) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_ConsiderComponentHeight")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ConsiderComponentHeight(int nOid, bool value);
        
        /// <summary>
        /// service operation set_ConsiderComponentHeight_Long(nOid : long, value : bool) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ConsiderComponentHeight_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ConsiderComponentHeight_Long(long nOid, bool value);
        
        /// <summary>
        /// service operation set_AsymmetricDefaultMarginX_Int(nOid : int, value : int) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_AsymmetricDefaultMarginX_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_AsymmetricDefaultMarginX_Int(int nOid, int value);
        
        /// <summary>
        /// service operation set_AsymmetricDefaultMarginX_Int_Long(nOid : long, value : int) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_AsymmetricDefaultMarginX_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_AsymmetricDefaultMarginX_Int_Long(long nOid, int value);
        
        /// <summary>
        /// service operation set_AsymmetricDefaultMarginX(nOid : int, value : Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.MarginX) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_AsymmetricDefaultMarginX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_AsymmetricDefaultMarginX(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.MarginX value);
        
        /// <summary>
        /// service operation set_AsymmetricDefaultMarginY_Int(nOid : int, value : int) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_AsymmetricDefaultMarginY_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_AsymmetricDefaultMarginY_Int(int nOid, int value);
        
        /// <summary>
        /// service operation set_AsymmetricDefaultMarginY_Int_Long(nOid : long, value : int) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_AsymmetricDefaultMarginY_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_AsymmetricDefaultMarginY_Int_Long(long nOid, int value);
        
        /// <summary>
        /// service operation set_AsymmetricDefaultMarginY(nOid : int, value : Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.MarginY) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_AsymmetricDefaultMarginY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_AsymmetricDefaultMarginY(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.MarginY value);
        
        /// <summary>
        /// service operation set_DefaultFeederSpeedProfile(nOid : int, value : int) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_DefaultFeederSpeedProfile")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DefaultFeederSpeedProfile(int nOid, int value);
        
        /// <summary>
        /// service operation set_DefaultFeederSpeedProfile_Long(nOid : long, value : int) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_DefaultFeederSpeedProfile_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DefaultFeederSpeedProfile_Long(long nOid, int value);
        
        /// <summary>
        /// service operation set_AsymmetricMargins(nOid : int, value : bool) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_AsymmetricMargins")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_AsymmetricMargins(int nOid, bool value);
        
        /// <summary>
        /// service operation set_AsymmetricMargins_Long(nOid : long, value : bool) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_AsymmetricMargins_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_AsymmetricMargins_Long(long nOid, bool value);
        
        /// <summary>
        /// service operation set_PickUpPlaceX_Int(nOid : int, value : int) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_PickUpPlaceX_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PickUpPlaceX_Int(int nOid, int value);
        
        /// <summary>
        /// service operation set_PickUpPlaceX_Int_Long(nOid : long, value : int) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PickUpPlaceX_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PickUpPlaceX_Int_Long(long nOid, int value);
        
        /// <summary>
        /// service operation set_BaseTypeID_Int(nOid : int, value : int) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_BaseTypeID_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_BaseTypeID_Int(int nOid, int value);
        
        /// <summary>
        /// service operation set_BaseTypeID_Int_Long(nOid : long, value : int) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_BaseTypeID_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_BaseTypeID_Int_Long(long nOid, int value);
        
        /// <summary>
        /// service operation set_BaseTypeID(nOid : int, value : Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_BaseTypeID")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_BaseTypeID(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs value);
        
        /// <summary>
        /// service operation set_DefaultFeederType(nOid : int, value : System.Nullable`1[System.Int32]) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_DefaultFeederType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DefaultFeederType(int nOid, System.Nullable<int> value);
        
        /// <summary>
        /// service operation set_DefaultFeederType_Long(nOid : long, value : System.Nullable`1[System.Int64]) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_DefaultFeederType_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DefaultFeederType_Long(long nOid, System.Nullable<long> value);
        
        /// <summary>
        /// service operation set_IncompleteTrayDescription(nOid : int, value : bool) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_IncompleteTrayDescription")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_IncompleteTrayDescription(int nOid, bool value);
        
        /// <summary>
        /// service operation set_IncompleteTrayDescription_Long(nOid : long, value : bool) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_IncompleteTrayDescription_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_IncompleteTrayDescription_Long(long nOid, bool value);
        
        /// <summary>
        /// service operation set_OverallHeight(nOid : int, value : System.Double) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_OverallHeight")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OverallHeight(int nOid, double value);
        
        /// <summary>
        /// service operation set_OverallHeight_Long(nOid : long, value : System.Double) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OverallHeight_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OverallHeight_Long(long nOid, double value);
        
        /// <summary>
        /// service operation get_IsCustomObject(nOid : int) : bool
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="get_IsCustomObject")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_IsCustomObject(int nOid);
        
        /// <summary>
        /// service operation get_IsCustomObject_Long(nOid : long) : bool
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_IsCustomObject_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_IsCustomObject_Long(long nOid);
        
        /// <summary>
        /// service operation get_BaseResourceObjectId_Int(nOid : int) : int
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="get_BaseResourceObjectId_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_BaseResourceObjectId_Int(int nOid);
        
        /// <summary>
        /// service operation get_BaseResourceObjectId_Int_Long(nOid : long) : int
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_BaseResourceObjectId_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_BaseResourceObjectId_Int_Long(long nOid);
        
        /// <summary>
        /// service operation get_BaseResourceObjectId(nOid : int) : Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="get_BaseResourceObjectId")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs get_BaseResourceObjectId(int nOid);
        
        /// <summary>
        /// service operation get_BaseResourceObjectId_Long(nOid : long) : Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs
        /// </summary>
        [System.ObsoleteAttribute()]
        [System.ServiceModel.OperationContractAttribute(Name="get_BaseResourceObjectId_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs get_BaseResourceObjectId_Long(long nOid);
        
        /// <summary>
        /// service operation get_Length(nOid : int) : System.Double
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="get_Length")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_Length(int nOid);
        
        /// <summary>
        /// service operation set_Length(nOid : int, value : System.Double) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_Length")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Length(int nOid, double value);
        
        /// <summary>
        /// service operation get_Length_Long(nOid : long) : System.Double
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Length_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_Length_Long(long nOid);
        
        /// <summary>
        /// service operation set_Length_Long(nOid : long, value : System.Double) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Length_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Length_Long(long nOid, double value);
        
        /// <summary>
        /// service operation get_Width(nOid : int) : System.Double
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="get_Width")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_Width(int nOid);
        
        /// <summary>
        /// service operation set_Width(nOid : int, value : System.Double) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_Width")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Width(int nOid, double value);
        
        /// <summary>
        /// service operation get_Width_Long(nOid : long) : System.Double
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Width_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_Width_Long(long nOid);
        
        /// <summary>
        /// service operation set_Width_Long(nOid : long, value : System.Double) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Width_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Width_Long(long nOid, double value);
        
        /// <summary>
        /// service operation get_Height(nOid : int) : System.Double
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="get_Height")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_Height(int nOid);
        
        /// <summary>
        /// service operation set_Height(nOid : int, value : System.Double) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_Height")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Height(int nOid, double value);
        
        /// <summary>
        /// service operation get_Height_Long(nOid : long) : System.Double
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Height_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_Height_Long(long nOid);
        
        /// <summary>
        /// service operation set_Height_Long(nOid : long, value : System.Double) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Height_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Height_Long(long nOid, double value);
        
        /// <summary>
        /// service operation get_Columns(nOid : int) : int
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="get_Columns")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_Columns(int nOid);
        
        /// <summary>
        /// service operation set_Columns(nOid : int, value : int) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_Columns")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Columns(int nOid, int value);
        
        /// <summary>
        /// service operation get_Columns_Long(nOid : long) : int
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Columns_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_Columns_Long(long nOid);
        
        /// <summary>
        /// service operation set_Columns_Long(nOid : long, value : int) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Columns_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Columns_Long(long nOid, int value);
        
        /// <summary>
        /// service operation get_Rows(nOid : int) : int
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="get_Rows")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_Rows(int nOid);
        
        /// <summary>
        /// service operation set_Rows(nOid : int, value : int) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_Rows")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Rows(int nOid, int value);
        
        /// <summary>
        /// service operation get_Rows_Long(nOid : long) : int
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Rows_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_Rows_Long(long nOid);
        
        /// <summary>
        /// service operation set_Rows_Long(nOid : long, value : int) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Rows_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Rows_Long(long nOid, int value);
        
        /// <summary>
        /// service operation get_SeperationDistanceX(nOid : int) : System.Double
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="get_SeperationDistanceX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_SeperationDistanceX(int nOid);
        
        /// <summary>
        /// service operation set_SeperationDistanceX(nOid : int, value : System.Double) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_SeperationDistanceX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SeperationDistanceX(int nOid, double value);
        
        /// <summary>
        /// service operation get_SeperationDistanceX_Long(nOid : long) : System.Double
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SeperationDistanceX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_SeperationDistanceX_Long(long nOid);
        
        /// <summary>
        /// service operation set_SeperationDistanceX_Long(nOid : long, value : System.Double) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SeperationDistanceX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SeperationDistanceX_Long(long nOid, double value);
        
        /// <summary>
        /// service operation get_SeperationDistanceY(nOid : int) : System.Double
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="get_SeperationDistanceY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_SeperationDistanceY(int nOid);
        
        /// <summary>
        /// service operation set_SeperationDistanceY(nOid : int, value : System.Double) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_SeperationDistanceY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SeperationDistanceY(int nOid, double value);
        
        /// <summary>
        /// service operation get_SeperationDistanceY_Long(nOid : long) : System.Double
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SeperationDistanceY_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_SeperationDistanceY_Long(long nOid);
        
        /// <summary>
        /// service operation set_SeperationDistanceY_Long(nOid : long, value : System.Double) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SeperationDistanceY_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SeperationDistanceY_Long(long nOid, double value);
        
        /// <summary>
        /// service operation get_PocketWidth(nOid : int) : System.Double
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="get_PocketWidth")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_PocketWidth(int nOid);
        
        /// <summary>
        /// service operation set_PocketWidth(nOid : int, value : System.Double) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_PocketWidth")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PocketWidth(int nOid, double value);
        
        /// <summary>
        /// service operation get_PocketWidth_Long(nOid : long) : System.Double
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PocketWidth_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_PocketWidth_Long(long nOid);
        
        /// <summary>
        /// service operation set_PocketWidth_Long(nOid : long, value : System.Double) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PocketWidth_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PocketWidth_Long(long nOid, double value);
        
        /// <summary>
        /// service operation get_PocketLength(nOid : int) : System.Double
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="get_PocketLength")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_PocketLength(int nOid);
        
        /// <summary>
        /// service operation set_PocketLength(nOid : int, value : System.Double) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_PocketLength")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PocketLength(int nOid, double value);
        
        /// <summary>
        /// service operation get_PocketLength_Long(nOid : long) : System.Double
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PocketLength_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_PocketLength_Long(long nOid);
        
        /// <summary>
        /// service operation set_PocketLength_Long(nOid : long, value : System.Double) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PocketLength_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PocketLength_Long(long nOid, double value);
        
        /// <summary>
        /// service operation get_SymmetricMargins(nOid : int) : bool
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="get_SymmetricMargins")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_SymmetricMargins(int nOid);
        
        /// <summary>
        /// service operation set_SymmetricMargins(nOid : int, value : bool) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_SymmetricMargins")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SymmetricMargins(int nOid, bool value);
        
        /// <summary>
        /// service operation get_SymmetricMargins_Long(nOid : long) : bool
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SymmetricMargins_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_SymmetricMargins_Long(long nOid);
        
        /// <summary>
        /// service operation set_SymmetricMargins_Long(nOid : long, value : bool) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SymmetricMargins_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SymmetricMargins_Long(long nOid, bool value);
        
        /// <summary>
        /// service operation get_TrayFeederListNi(nOid : int) : System.Collections.ArrayList
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="get_TrayFeederListNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_TrayFeederListNi(int nOid);
        
        /// <summary>
        /// service operation get_TrayFeederList(nOid : int) : System.Collections.ArrayList
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="get_TrayFeederList")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_TrayFeederList(int nOid);
        
        /// <summary>
        /// service operation get_TrayFeederListNi_Long(nOid : long) : System.Collections.ArrayList
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_TrayFeederListNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_TrayFeederListNi_Long(long nOid);
        
        /// <summary>
        /// service operation get_TrayFeederList_Long(nOid : long) : System.Collections.ArrayList
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_TrayFeederList_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_TrayFeederList_Long(long nOid);
        
        /// <summary>
        /// service operation get_LeftMarginEx(nOid : int) : System.Double
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="get_LeftMarginEx")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_LeftMarginEx(int nOid);
        
        /// <summary>
        /// service operation set_LeftMarginEx(nOid : int, value : System.Double) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_LeftMarginEx")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LeftMarginEx(int nOid, double value);
        
        /// <summary>
        /// service operation get_LeftMarginEx_Long(nOid : long) : System.Double
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_LeftMarginEx_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_LeftMarginEx_Long(long nOid);
        
        /// <summary>
        /// service operation set_LeftMarginEx_Long(nOid : long, value : System.Double) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LeftMarginEx_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LeftMarginEx_Long(long nOid, double value);
        
        /// <summary>
        /// service operation get_RightMarginEx(nOid : int) : System.Double
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="get_RightMarginEx")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_RightMarginEx(int nOid);
        
        /// <summary>
        /// service operation set_RightMarginEx(nOid : int, value : System.Double) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_RightMarginEx")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_RightMarginEx(int nOid, double value);
        
        /// <summary>
        /// service operation get_RightMarginEx_Long(nOid : long) : System.Double
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_RightMarginEx_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_RightMarginEx_Long(long nOid);
        
        /// <summary>
        /// service operation set_RightMarginEx_Long(nOid : long, value : System.Double) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_RightMarginEx_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_RightMarginEx_Long(long nOid, double value);
        
        /// <summary>
        /// service operation get_TopMarginEx(nOid : int) : System.Double
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="get_TopMarginEx")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_TopMarginEx(int nOid);
        
        /// <summary>
        /// service operation set_TopMarginEx(nOid : int, value : System.Double) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_TopMarginEx")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_TopMarginEx(int nOid, double value);
        
        /// <summary>
        /// service operation get_TopMarginEx_Long(nOid : long) : System.Double
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_TopMarginEx_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_TopMarginEx_Long(long nOid);
        
        /// <summary>
        /// service operation set_TopMarginEx_Long(nOid : long, value : System.Double) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_TopMarginEx_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_TopMarginEx_Long(long nOid, double value);
        
        /// <summary>
        /// service operation get_BottomMarginEx(nOid : int) : System.Double
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="get_BottomMarginEx")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_BottomMarginEx(int nOid);
        
        /// <summary>
        /// service operation set_BottomMarginEx(nOid : int, value : System.Double) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_BottomMarginEx")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_BottomMarginEx(int nOid, double value);
        
        /// <summary>
        /// service operation get_BottomMarginEx_Long(nOid : long) : System.Double
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_BottomMarginEx_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_BottomMarginEx_Long(long nOid);
        
        /// <summary>
        /// service operation set_BottomMarginEx_Long(nOid : long, value : System.Double) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_BottomMarginEx_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_BottomMarginEx_Long(long nOid, double value);
        
        /// <summary>
        /// service operation get_TrayFeederListShortNameNi(nOid : int) : System.Collections.ArrayList
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="get_TrayFeederListShortNameNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_TrayFeederListShortNameNi(int nOid);
        
        /// <summary>
        /// service operation get_TrayFeederListShortName(nOid : int) : System.Collections.ArrayList
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="get_TrayFeederListShortName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_TrayFeederListShortName(int nOid);
        
        /// <summary>
        /// service operation get_TrayFeederListShortNameNi_Long(nOid : long) : System.Collections.ArrayList
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_TrayFeederListShortNameNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_TrayFeederListShortNameNi_Long(long nOid);
        
        /// <summary>
        /// service operation get_TrayFeederListShortName_Long(nOid : long) : System.Collections.ArrayList
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_TrayFeederListShortName_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_TrayFeederListShortName_Long(long nOid);
        
        /// <summary>
        /// service operation get_DefaultFeederShortName(nOid : int) : string
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="get_DefaultFeederShortName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_DefaultFeederShortName(int nOid);
        
        /// <summary>
        /// service operation set_DefaultFeederShortName(nOid : int, value : string) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_DefaultFeederShortName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DefaultFeederShortName(int nOid, string value);
        
        /// <summary>
        /// service operation get_DefaultFeederShortName_Long(nOid : long) : string
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_DefaultFeederShortName_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_DefaultFeederShortName_Long(long nOid);
        
        /// <summary>
        /// service operation set_DefaultFeederShortName_Long(nOid : long, value : string) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_DefaultFeederShortName_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DefaultFeederShortName_Long(long nOid, string value);
        
        /// <summary>
        /// service operation get_DefaultFeederName(nOid : int) : string
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="get_DefaultFeederName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_DefaultFeederName(int nOid);
        
        /// <summary>
        /// service operation set_DefaultFeederName(nOid : int, value : string) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_DefaultFeederName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DefaultFeederName(int nOid, string value);
        
        /// <summary>
        /// service operation get_DefaultFeederName_Long(nOid : long) : string
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_DefaultFeederName_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_DefaultFeederName_Long(long nOid);
        
        /// <summary>
        /// service operation set_DefaultFeederName_Long(nOid : long, value : string) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_DefaultFeederName_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DefaultFeederName_Long(long nOid, string value);
        
        /// <summary>
        /// service operation set_NIndexFirstReceptacle(nOid : int, value : int) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_NIndexFirstReceptacle")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_NIndexFirstReceptacle(int nOid, int value);
        
        /// <summary>
        /// service operation set_NIndexFirstReceptacle_Long(nOid : long, value : int) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_NIndexFirstReceptacle_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_NIndexFirstReceptacle_Long(long nOid, int value);
        
        /// <summary>
        /// service operation set_MIndexFirstReceptacle(nOid : int, value : int) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_MIndexFirstReceptacle")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_MIndexFirstReceptacle(int nOid, int value);
        
        /// <summary>
        /// service operation set_MIndexFirstReceptacle_Long(nOid : long, value : int) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_MIndexFirstReceptacle_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_MIndexFirstReceptacle_Long(long nOid, int value);
        
        /// <summary>
        /// service operation get_IsFlipChipWafer(nOid : int) : bool
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="get_IsFlipChipWafer")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_IsFlipChipWafer(int nOid);
        
        /// <summary>
        /// service operation get_IsFlipChipWafer_Long(nOid : long) : bool
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_IsFlipChipWafer_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_IsFlipChipWafer_Long(long nOid);
        
        /// <summary>
        /// service operation get_ReserveFormat_Int(nOid : int) : int
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="get_ReserveFormat_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_ReserveFormat_Int(int nOid);
        
        /// <summary>
        /// service operation get_ReserveFormat_Int_Long(nOid : long) : int
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_ReserveFormat_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_ReserveFormat_Int_Long(long nOid);
        
        /// <summary>
        /// service operation FiducialsAdd(nOid : int, value : System.Nullable`1[System.Int32]) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="FiducialsAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void FiducialsAdd(int nOid, System.Nullable<int> value);
        
        /// <summary>
        /// service operation FiducialsRemove(nOid : int, nIndex : int) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="FiducialsRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void FiducialsRemove(int nOid, int nIndex);
        
        /// <summary>
        /// service operation FiducialsClear(nOid : int) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="FiducialsClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void FiducialsClear(int nOid);
        
        /// <summary>
        /// service operation FiducialsSwap(nOid : int, nKey1 : int, nKey2 : int) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="FiducialsSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void FiducialsSwap(int nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// service operation FiducialsMove(nOid : int, nKeyFrom : int, nKeyTo : int) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="FiducialsMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void FiducialsMove(int nOid, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// service operation FiducialsAdd_Long(nOid : long, value : System.Nullable`1[System.Int64]) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="FiducialsAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void FiducialsAdd_Long(long nOid, System.Nullable<long> value);
        
        /// <summary>
        /// service operation FiducialsRemove_Long(nOid : long, nIndex : int) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="FiducialsRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void FiducialsRemove_Long(long nOid, int nIndex);
        
        /// <summary>
        /// service operation FiducialsClear_Long(nOid : long) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="FiducialsClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void FiducialsClear_Long(long nOid);
        
        /// <summary>
        /// service operation FiducialsSwap_Long(nOid : long, nKey1 : int, nKey2 : int) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="FiducialsSwap_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void FiducialsSwap_Long(long nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// service operation FiducialsMove_Long(nOid : long, nKeyFrom : int, nKeyTo : int) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="FiducialsMove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void FiducialsMove_Long(long nOid, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// service operation PickUpPlaceYRules_IntAdd2(nOid : int, key1 : int, key2 : double, value1 : double) : int
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="PickUpPlaceYRules_IntAdd2")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int PickUpPlaceYRules_IntAdd2(int nOid, int key1, double key2, double value1);
        
        /// <summary>
        /// service operation PickUpPlaceYRules_IntAdd2_Long(nOid : long, key1 : int, key2 : double, value1 : double) : long
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PickUpPlaceYRules_IntAdd2_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long PickUpPlaceYRules_IntAdd2_Long(long nOid, int key1, double key2, double value1);
        
        /// <summary>
        /// service operation PickUpPlaceYRules_IntAdd(nOid : int, key1 : int, key2 : double, value1 : double) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="PickUpPlaceYRules_IntAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PickUpPlaceYRules_IntAdd(int nOid, int key1, double key2, double value1);
        
        /// <summary>
        /// service operation PickUpPlaceYRules_IntRemove(nOid : int, key1 : int, key2 : double) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="PickUpPlaceYRules_IntRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PickUpPlaceYRules_IntRemove(int nOid, int key1, double key2);
        
        /// <summary>
        /// service operation PickUpPlaceYRules_IntClear(nOid : int) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="PickUpPlaceYRules_IntClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PickUpPlaceYRules_IntClear(int nOid);
        
        /// <summary>
        /// service operation PickUpPlaceYRules_IntAdd_Long(nOid : long, key1 : int, key2 : double, value1 : double) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PickUpPlaceYRules_IntAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PickUpPlaceYRules_IntAdd_Long(long nOid, int key1, double key2, double value1);
        
        /// <summary>
        /// service operation PickUpPlaceYRules_IntRemove_Long(nOid : long, key1 : int, key2 : double) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PickUpPlaceYRules_IntRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PickUpPlaceYRules_IntRemove_Long(long nOid, int key1, double key2);
        
        /// <summary>
        /// service operation PickUpPlaceYRules_IntClear_Long(nOid : long) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PickUpPlaceYRules_IntClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PickUpPlaceYRules_IntClear_Long(long nOid);
        
        /// <summary>
        /// service operation PickUpPlaceYRulesAdd2(nOid : int, key1 : Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OperatorPickUpPlaceY, key2 : double, value1 : double) : int
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="PickUpPlaceYRulesAdd2")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int PickUpPlaceYRulesAdd2(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OperatorPickUpPlaceY key1, double key2, double value1);
        
        /// <summary>
        /// service operation PickUpPlaceYRulesAdd2_Long(nOid : long, key1 : Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OperatorPickUpPlaceY, key2 : double, value1 : double) : long
        /// </summary>
        [System.ObsoleteAttribute()]
        [System.ServiceModel.OperationContractAttribute(Name="PickUpPlaceYRulesAdd2_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long PickUpPlaceYRulesAdd2_Long(long nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OperatorPickUpPlaceY key1, double key2, double value1);
        
        /// <summary>
        /// service operation PickUpPlaceYRulesAdd(nOid : int, key1 : Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OperatorPickUpPlaceY, key2 : double, value1 : double) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="PickUpPlaceYRulesAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PickUpPlaceYRulesAdd(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OperatorPickUpPlaceY key1, double key2, double value1);
        
        /// <summary>
        /// service operation PickUpPlaceYRulesRemove(nOid : int, key1 : Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OperatorPickUpPlaceY, key2 : double) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="PickUpPlaceYRulesRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PickUpPlaceYRulesRemove(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OperatorPickUpPlaceY key1, double key2);
        
        /// <summary>
        /// service operation PickUpPlaceYRulesClear(nOid : int) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="PickUpPlaceYRulesClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PickUpPlaceYRulesClear(int nOid);
        
        /// <summary>
        /// service operation PickUpPlaceYRulesAdd_Long(nOid : long, key1 : Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OperatorPickUpPlaceY, key2 : double, value1 : double) : void
        /// </summary>
        [System.ObsoleteAttribute()]
        [System.ServiceModel.OperationContractAttribute(Name="PickUpPlaceYRulesAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PickUpPlaceYRulesAdd_Long(long nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OperatorPickUpPlaceY key1, double key2, double value1);
        
        /// <summary>
        /// service operation PickUpPlaceYRulesRemove_Long(nOid : long, key1 : Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OperatorPickUpPlaceY, key2 : double) : void
        /// </summary>
        [System.ObsoleteAttribute()]
        [System.ServiceModel.OperationContractAttribute(Name="PickUpPlaceYRulesRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PickUpPlaceYRulesRemove_Long(long nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OperatorPickUpPlaceY key1, double key2);
        
        /// <summary>
        /// service operation PickUpPlaceYRulesClear_Long(nOid : long) : void
        /// </summary>
        [System.ObsoleteAttribute()]
        [System.ServiceModel.OperationContractAttribute(Name="PickUpPlaceYRulesClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PickUpPlaceYRulesClear_Long(long nOid);
        
        /// <summary>
        /// service operation CommentsAdd2(nOid : int, key1 : int, value1 : string) : int
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd2")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int CommentsAdd2(int nOid, int key1, string value1);
        
        /// <summary>
        /// service operation CommentsAdd2_Long(nOid : long, key1 : int, value1 : string) : long
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd2_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long CommentsAdd2_Long(long nOid, int key1, string value1);
        
        /// <summary>
        /// service operation CommentsAdd(nOid : int, key1 : int, value1 : string) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsAdd(int nOid, int key1, string value1);
        
        /// <summary>
        /// service operation CommentsRemove(nOid : int, key1 : int) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="CommentsRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsRemove(int nOid, int key1);
        
        /// <summary>
        /// service operation CommentsClear(nOid : int) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="CommentsClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsClear(int nOid);
        
        /// <summary>
        /// service operation CommentsAdd_Long(nOid : long, key1 : int, value1 : string) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsAdd_Long(long nOid, int key1, string value1);
        
        /// <summary>
        /// service operation CommentsRemove_Long(nOid : long, key1 : int) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsRemove_Long(long nOid, int key1);
        
        /// <summary>
        /// service operation CommentsClear_Long(nOid : long) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsClear_Long(long nOid);
        
        /// <summary>
        /// service operation AssignedTrayFeederTypesAdd(nOid : int, key1 : System.Nullable`1[System.Int32], value1 : System.Nullable`1[System.Int32]) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="AssignedTrayFeederTypesAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssignedTrayFeederTypesAdd(int nOid, System.Nullable<int> key1, System.Nullable<int> value1);
        
        /// <summary>
        /// service operation AssignedTrayFeederTypesRemove(nOid : int, key1 : System.Nullable`1[System.Int32]) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="AssignedTrayFeederTypesRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssignedTrayFeederTypesRemove(int nOid, System.Nullable<int> key1);
        
        /// <summary>
        /// service operation AssignedTrayFeederTypesClear(nOid : int) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="AssignedTrayFeederTypesClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssignedTrayFeederTypesClear(int nOid);
        
        /// <summary>
        /// service operation AssignedTrayFeederTypesAdd_Long(nOid : long, key1 : System.Nullable`1[System.Int64], value1 : System.Nullable`1[System.Int64]) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssignedTrayFeederTypesAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssignedTrayFeederTypesAdd_Long(long nOid, System.Nullable<long> key1, System.Nullable<long> value1);
        
        /// <summary>
        /// service operation AssignedTrayFeederTypesRemove_Long(nOid : long, key1 : System.Nullable`1[System.Int64]) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssignedTrayFeederTypesRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssignedTrayFeederTypesRemove_Long(long nOid, System.Nullable<long> key1);
        
        /// <summary>
        /// service operation AssignedTrayFeederTypesClear_Long(nOid : long) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssignedTrayFeederTypesClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssignedTrayFeederTypesClear_Long(long nOid);
        
        /// <summary>
        /// service operation ExternalLinksAdd(nOid : int, value : System.Nullable`1[System.Int32]) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksAdd(int nOid, System.Nullable<int> value);
        
        /// <summary>
        /// service operation ExternalLinksRemove(nOid : int, nIndex : int) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksRemove(int nOid, int nIndex);
        
        /// <summary>
        /// service operation ExternalLinksClear(nOid : int) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksClear(int nOid);
        
        /// <summary>
        /// service operation ExternalLinksSwap(nOid : int, nKey1 : int, nKey2 : int) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksSwap(int nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// service operation ExternalLinksMove(nOid : int, nKeyFrom : int, nKeyTo : int) : void
        /// </summary>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// service operation ExternalLinksAdd_Long(nOid : long, value : System.Nullable`1[System.Int64]) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksAdd_Long(long nOid, System.Nullable<long> value);
        
        /// <summary>
        /// service operation ExternalLinksRemove_Long(nOid : long, nIndex : int) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksRemove_Long(long nOid, int nIndex);
        
        /// <summary>
        /// service operation ExternalLinksClear_Long(nOid : long) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksClear_Long(long nOid);
        
        /// <summary>
        /// service operation ExternalLinksSwap_Long(nOid : long, nKey1 : int, nKey2 : int) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksSwap_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksSwap_Long(long nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// service operation ExternalLinksMove_Long(nOid : long, nKeyFrom : int, nKeyTo : int) : void
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksMove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksMove_Long(long nOid, int nKeyFrom, int nKeyTo);
    }
}
