namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// Use this service when working with folders.
    /// 
    /// </summary>
    [global::System.ServiceModel.ServiceContractAttribute(SessionMode=global::System.ServiceModel.SessionMode.Required, Namespace="http://www.placement-line.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IFolder" +
        "")]
    public interface IFolder : global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        
        /// <summary>
        /// Load the Folder object identified by an ID.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the Folder object.
        /// </param>
        /// <returns>
        /// The loaded Folder object.
        /// </returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="LoadFromId")]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder Load(int nOid);

        /// <summary>
        /// Load the Folder object identified by an ID.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the Folder object.
        /// </param>
        /// <returns>
        /// The loaded Folder object.
        /// </returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="LoadFromId_Long")]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder Load_Long(long nOid);
        
        /// <summary>
        /// Load the Folder object identified by an ID without notification.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the Folder object.
        /// </param>
        /// <returns>
        /// The loaded Folder object.
        /// </returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi")]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder LoadNi(int nOid);

        /// <summary>
        /// Load the Folder object identified by an ID without notification.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the Folder object.
        /// </param>
        /// <returns>
        /// The loaded Folder object.
        /// </returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi_Long")]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder LoadNi_Long(long nOid);
        
        /// <summary>
        /// Verify if the given folder name can be added to the underlying folder. When the folder name is valid true will be returned false otherwise.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the Folder object.
        /// </param>
        /// <param name="name">
        /// Subfolder name.
        /// </param>
        /// <returns>
        /// A boolean true / false.
        /// </returns>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        bool CanAddFolder(int nOid, string name);

        /// <summary>
        /// Verify if the given folder name can be added to the underlying folder. When the folder name is valid true will be returned false otherwise.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the Folder object.
        /// </param>
        /// <param name="name">
        /// Subfolder name.
        /// </param>
        /// <returns>
        /// A boolean true / false.
        /// </returns>
        [global::System.ServiceModel.OperationContractAttribute()]
        bool CanAddFolder_Long(long nOid, string name);

        
        /// <summary>
        /// Sets the folder type through the FolderType enum with a 32-bit folder id. The Obsolete
        /// attribute has no message and no error flag, so callers get only a compiler warning. The
        /// explicit Name pins the wire action to "set_TypeOfFolder". Renaming the method or the
        /// Name would break clients already bound to that action.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_TypeOfFolder")]
        [global::System.ObsoleteAttribute()]
        void set_TypeOfFolder(int nOid, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.FolderType value);
        
        /// <summary>
        /// Does the same as set_TypeOfFolder but takes the type as a plain int instead of the enum,
        /// so the caller must pass a value that FolderType defines. No Name is given, so the method
        /// name itself becomes the operation name. The "_Int" suffix is what keeps it apart from
        /// the enum form, because WCF needs every operation name in a contract to be unique.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_TypeOfFolder_Int(int nOid, int value);
        
        /// <summary>
        /// Takes the 64-bit folder id and the int type value. This is the only non-obsolete way in
        /// this contract to set the folder type. As with the int form, the wire name comes from the
        /// method name, so renaming the method changes the contract.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        void set_TypeOfFolder_Int_Long(long nOid, int value);
        
        /// <summary>
        /// Gets the full path of the folder.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the Folder object.
        /// </param>
        /// <returns>
        /// The full path of the folder, including all sub folders.
        /// </returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_FullPath")]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        string get_FullPath(int nOid);

        /// <summary>
        /// Gets the full path of the folder.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the Folder object.
        /// </param>
        /// <returns>
        /// The full path of the folder, including all sub folders.
        /// </returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_FullPath_Long")]
        string get_FullPath_Long(long nOid);
        
        /// <summary>
        /// Specifies the name of the folder.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the Folder object.
        /// </param>
        /// <returns>
        /// Folder name
        /// </returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_Name")]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        string get_Name(int nOid);

        /// <summary>
        /// Specifies the name of the folder.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the Folder object.
        /// </param>
        /// <returns>
        /// Folder name
        /// </returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_Name_Long")]
        string get_Name_Long(long nOid);
        
        /// <summary>
        /// Specifies the name of the folder.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the Folder object.
        /// </param>
        /// <param name="value">
        /// Folder name
        /// </param>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_Name")]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_Name(int nOid, string value);

        /// <summary>
        /// Specifies the name of the folder.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the Folder object.
        /// </param>
        /// <param name="value">
        /// Folder name
        /// </param>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_Name_Long")]
        void set_Name_Long(long nOid, string value);
        
        /// <summary>
        /// Reports whether the folder is a system folder, using the legacy 32-bit id. Unlike the
        /// security operations, no FaultContract is declared here. A typed SiplaceProInterfaceFault
        /// therefore cannot reach the client from this call; any fault arrives as an untyped
        /// FaultException.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_IsSystemFolder")]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        bool get_IsSystemFolder(int nOid);

        /// <summary>
        /// This is the 64-bit id form of get_IsSystemFolder. The "_Long" suffix in Name keeps it
        /// distinct from the int form on the wire. It also declares no FaultContract.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_IsSystemFolder_Long")]
        bool get_IsSystemFolder_Long(long nOid);
        
        /// <summary>
        /// Reports whether the folder is a hybrid folder, using the legacy 32-bit id. No
        /// FaultContract is declared, so failures reach the client as untyped faults.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_IsHybridFolder")]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        bool get_IsHybridFolder(int nOid);

        /// <summary>
        /// This is the 64-bit id form of get_IsHybridFolder and the one to use for new callers. The
        /// distinct Name keeps the wire actions of the two forms from colliding.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_IsHybridFolder_Long")]
        bool get_IsHybridFolder_Long(long nOid);
        
        /// <summary>
        /// Get the localized display name of the folder. When no name is defined the name property of the folder will be taken.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the Folder object.
        /// </param>
        /// <returns>
        /// Localized display name of the folder.
        /// </returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_DisplayName")]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        string get_DisplayName(int nOid);

        /// <summary>
        /// Get the localized display name of the folder. When no name is defined the name property of the folder will be taken.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the Folder object.
        /// </param>
        /// <returns>
        /// Localized display name of the folder.
        /// </returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_DisplayName_Long")]
        string get_DisplayName_Long(long nOid);
        
        /// <summary>
        /// Sets the localized display name using the legacy 32-bit id. It pairs with
        /// get_DisplayName, which falls back to the folder's Name when no display name is defined.
        /// No FaultContract is declared, so a rejected value surfaces as an untyped fault.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_DisplayName")]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_DisplayName(int nOid, string value);

        /// <summary>
        /// This is the 64-bit id form of set_DisplayName. Keep this Name and the
        /// get_DisplayName_Long Name consistent with the property pair, since clients address the
        /// operations by these action names.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_DisplayName_Long")]
        void set_DisplayName_Long(long nOid, string value);
        
        /// <summary>
        /// Sets the parent Folder of a sub folder.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the Folder object.
        /// </param>
        /// <param name="parentOID">
        /// OID of the parent folder that is to be assigned to the Folder object.
        /// </param>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_ParentFolderRef")]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_ParentFolderRef(int nOid, int parentOID);

        /// <summary>
        /// Sets the parent Folder of a sub folder.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the Folder object.
        /// </param>
        /// <param name="parentOID">
        /// OID of the parent folder that is to be assigned to the Folder object.
        /// </param>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_ParentFolderRef_Long")]
        void set_ParentFolderRef_Long(long nOid, long parentOID);
        
        /// <summary>
        /// Removes previously added security information.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the Folder object.
        /// </param>
        /// <param name="key1">
        /// The key of the security info.
        /// </param>
        [global::System.ServiceModel.OperationContractAttribute(Name="SecurityRemove")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void SecurityInfoRemove(int nOid, System.Nullable<int> key1);

        /// <summary>
        /// Removes previously added security information.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the Folder object.
        /// </param>
        /// <param name="key1">
        /// The key of the security info.
        /// </param>
        [global::System.ServiceModel.OperationContractAttribute(Name="SecurityRemove_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SecurityInfoRemove_Long(long nOid, System.Nullable<long> key1);
        
        /// <summary>
        /// Removes previously added security information.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the Folder object.
        /// </param>
        [global::System.ServiceModel.OperationContractAttribute(Name="SecurityClear")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void SecurityInfoClear(int nOid);

        /// <summary>
        /// Removes previously added security information.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the Folder object.
        /// </param>
        [global::System.ServiceModel.OperationContractAttribute(Name="SecurityClear_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SecurityInfoClear_Long(long nOid);
        
        /// <summary>
        /// Adds security information that limits the access to relevant clients.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the Folder object.
        /// </param>
        /// <param name="key1">
        /// The key of the security info.
        /// </param>
        /// <param name="value1">
        /// The value of the security info.
        /// </param>
        /// <returns>
        /// The key of the new security info object.
        /// </returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="SecurityAdd2")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        int SecurityInfoAdd2(int nOid, System.Nullable<int> key1, int value1);

        /// <summary>
        /// Adds security information that limits the access to relevant clients.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the Folder object.
        /// </param>
        /// <param name="key1">
        /// The key of the security info.
        /// </param>
        /// <param name="value1">
        /// The value of the security info.
        /// </param>
        /// <returns>
        /// The key of the new security info object.
        /// </returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="SecurityAdd2_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long SecurityInfoAdd2_Long(long nOid, System.Nullable<long> key1, int value1);
    }
    
    /// <summary>
    /// Use this service when working with Front_Backside_Offset_Measurements.
    /// 
    /// </summary>
    [global::System.ServiceModel.ServiceContractAttribute(SessionMode=global::System.ServiceModel.SessionMode.Required, Namespace="http://www.placement-line.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IFro" +
        "ntBacksideOffsetMeasurement")]
    public interface IFrontBacksideOffsetMeasurement : global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        
        /// <summary>
        /// Load the complete FrontBacksideOffsetMeasurement object identified by an ID.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the FrontBacksideOffsetMeasurement object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <returns>
        /// The loaded FrontBacksideOffsetMeasurement object.
        /// </returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FrontBacksideOffsetMeasurement Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Load the complete FrontBacksideOffsetMeasurement object identified by an ID.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the FrontBacksideOffsetMeasurement object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <returns>
        /// The loaded FrontBacksideOffsetMeasurement object.
        /// </returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FrontBacksideOffsetMeasurement Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Associates the object identified by an id and a server id with the object identified by id, server id, and association name.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the FrontBacksideOffsetMeasurement object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <param name="aid">
        /// The association to perform with the object of the passed id and server id.
        /// </param>
        [global::System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// Associates the object identified by an id and a server id with the object identified by id, server id, and association name.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the FrontBacksideOffsetMeasurement object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <param name="aid">
        /// The association to perform with the object of the passed id and server id.
        /// </param>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// Associates the object identified by an id and a server id with the object identified by id, server id, and association name.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the FrontBacksideOffsetMeasurement object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <param name="aid">
        /// The association to perform with the object of the passed id and server id.
        /// </param>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Create an object FrontBacksideOffsetMeasurement.
        /// </summary>
        /// <returns>
        /// a Front_Backside_Offset_Measurements object with OID
        /// </returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="Create")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FrontBacksideOffsetMeasurement Create();
        
        /// <summary>
        /// Create an object FrontBacksideOffsetMeasurement with data.
        /// </summary>
        /// <param name="dcInitializeData">
        /// The initial data for the object.
        /// </param>
        /// <returns>
        /// a Front_Backside_Offset_Measurements object with OID
        /// </returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FrontBacksideOffsetMeasurement CreateWithInitialData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FrontBacksideOffsetMeasurement dcInitializeData);
        
        /// <summary>
        /// Sets the Enabled attribute of the FrontBacksideOffsetMeasurement object..
        /// </summary>
        /// <param name="nOid">
        /// The ID of the FrontBacksideOffsetMeasurement object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <param name="value">
        /// Determines if the front/backside offset measurement is active
        /// </param>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_Enabled")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_Enabled(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Sets the Enabled attribute of the FrontBacksideOffsetMeasurement object..
        /// </summary>
        /// <param name="nOid">
        /// The ID of the FrontBacksideOffsetMeasurement object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <param name="value">
        /// Determines if the front/backside offset measurement is active
        /// </param>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_Enabled_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Enabled_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// Sets the MeasurementsPerWafer attribute of the FrontBacksideOffsetMeasurement object..
        /// </summary>
        /// <param name="nOid">
        /// The ID of the FrontBacksideOffsetMeasurement object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <param name="value">
        /// Number of measurements per wafer
        /// </param>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_MeasurementsPerWafer")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_MeasurementsPerWafer(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Sets the MeasurementsPerWafer attribute of the FrontBacksideOffsetMeasurement object..
        /// </summary>
        /// <param name="nOid">
        /// The ID of the FrontBacksideOffsetMeasurement object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <param name="value">
        /// Number of measurements per wafer
        /// </param>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_MeasurementsPerWafer_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_MeasurementsPerWafer_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Sets the MinimumPercentageOfValidMeasurements attribute of the FrontBacksideOffsetMeasurement object..
        /// </summary>
        /// <param name="nOid">
        /// The ID of the FrontBacksideOffsetMeasurement object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <param name="value">
        /// Minimum percentage of valid measurements required for a wafer.
        /// </param>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_MinimumPercentageOfValidMeasurements")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_MinimumPercentageOfValidMeasurements(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Sets the MinimumPercentageOfValidMeasurements attribute of the FrontBacksideOffsetMeasurement object..
        /// </summary>
        /// <param name="nOid">
        /// The ID of the FrontBacksideOffsetMeasurement object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <param name="value">
        /// Minimum percentage of valid measurements required for a wafer.
        /// </param>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_MinimumPercentageOfValidMeasurements_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_MinimumPercentageOfValidMeasurements_Long(long nOid, long nParentId, long nServerId, double value);
    }
    
    /// <summary>
    /// Use this service when working with GenericDevicesInLine.
    /// 
    /// </summary>
    [global::System.ServiceModel.ServiceContractAttribute(SessionMode=global::System.ServiceModel.SessionMode.Required, Namespace="http://www.placement-line.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IGe" +
        "nericDeviceInLine")]
    public interface IGenericDeviceInLine : global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        
        /// <summary>
        /// Load the complete GenericDeviceInLine object identified by an ID.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the GenericDeviceInLine object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <returns>
        /// The loaded GenericDeviceInLine object.
        /// </returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericDeviceInLine Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Load the complete GenericDeviceInLine object identified by an ID.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the GenericDeviceInLine object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <returns>
        /// The loaded GenericDeviceInLine object.
        /// </returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericDeviceInLine Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Associates the object identified by an id and a server id with the object identified by id, server id, and association name.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the GenericDeviceInLine object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <param name="aid">
        /// The association to perform with the object of the passed id and server id.
        /// </param>
        [global::System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// Associates the object identified by an id and a server id with the object identified by id, server id, and association name.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the GenericDeviceInLine object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <param name="aid">
        /// The association to perform with the object of the passed id and server id.
        /// </param>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// Associates the object identified by an id and a server id with the object identified by id, server id, and association name.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the GenericDeviceInLine object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <param name="aid">
        /// The association to perform with the object of the passed id and server id.
        /// </param>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Create an object GenericDeviceInLine.
        /// </summary>
        /// <returns>
        /// a GenericDeviceInLine object with OID
        /// </returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="Create")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericDeviceInLine Create();
        
        /// <summary>
        /// Create an object GenericDeviceInLine with data.
        /// </summary>
        /// <param name="dcInitializeData">
        /// The initial data for the object.
        /// </param>
        /// <returns>
        /// a GenericDeviceInLine object with OID
        /// </returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericDeviceInLine CreateWithInitialData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericDeviceInLine dcInitializeData);
        
        /// <summary>
        /// Gets reference to GenericLineDevice object. The reference is not loaded. Load it by calling the CIF's provided methods.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the GenericDeviceInLine object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_DeviceNi")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericLineDevice get_DeviceNi(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Gets reference to GenericLineDevice object. The reference is not loaded. Load it by calling the CIF's provided methods.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the GenericDeviceInLine object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_DeviceNi_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericLineDevice get_DeviceNi_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Get the complete GenericLineDevice object.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the GenericDeviceInLine object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <returns>
        /// loaded GenericLineDevice object
        /// </returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_Device")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericLineDevice get_Device(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Get the complete GenericLineDevice object.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the GenericDeviceInLine object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <returns>
        /// loaded GenericLineDevice object
        /// </returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_Device_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericLineDevice get_Device_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Sets the Device reference. For detailed information see: <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericLineDevice"/>.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the GenericDeviceInLine object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <param name="value">
        /// Generic Line Device
        /// </param>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_Device")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_Device(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        /// <summary>
        /// Sets the Device reference. For detailed information see: <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericLineDevice"/>.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the GenericDeviceInLine object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <param name="value">
        /// Generic Line Device
        /// </param>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_Device_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Device_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        /// <summary>
        /// Sets the Device reference. For detailed information see: <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericLineDevice"/>.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the GenericDeviceInLine object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <param name="nCouplerOid">
        /// The ID of the Generic Line Device. To empty this reference -1 must be passed. Otherwise, the ID of the target object must be passed. To determine the corresponding CIF see: <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericLineDevice"/>.
        /// </param>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_DeviceRef")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_DeviceRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);

        /// <summary>
        /// Sets the Device reference. For detailed information see: <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericLineDevice"/>.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the GenericDeviceInLine object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <param name="nCouplerOid">
        /// The ID of the Generic Line Device. To empty this reference -1 must be passed. Otherwise, the ID of the target object must be passed. To determine the corresponding CIF see: <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericLineDevice"/>.
        /// </param>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_DeviceRef_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DeviceRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Get the complete Device reference's OID.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the GenericDeviceInLine object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <returns>
        /// OID
        /// </returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_DeviceRef")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        int get_DeviceRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Get the complete Device reference's OID.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the GenericDeviceInLine object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <returns>
        /// OID
        /// </returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_DeviceRef_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_DeviceRef_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Sets an optional flag specifying if the conveyor order of the given device is reverted.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the GenericDeviceInLine object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <param name="value">
        /// True/false if configOrientationInLine is used.
        /// </param>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_InvertedOrientationInLine")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_InvertedOrientationInLine(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Sets an optional flag specifying if the conveyor order of the given device is reverted.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the GenericDeviceInLine object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <param name="value">
        /// True/false if configOrientationInLine is used.
        /// </param>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_InvertedOrientationInLine_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_InvertedOrientationInLine_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// Returns the device-in-line species as a raw int, with the 32-bit ids for the device, its
        /// parent and the server. The caller must interpret the value. The "_Int" in both the
        /// method name and the Name mirrors the int-typed setters elsewhere in these contracts.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_DeviceInLineSpecies_Int")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        int get_DeviceInLineSpecies_Int(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// This is the 64-bit id form of get_DeviceInLineSpecies_Int. All three ids widen to long,
        /// but the returned species stays an int. It declares the same SiplaceProInterfaceFault
        /// contract as the legacy form, so clients can catch the typed fault from either call.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_DeviceInLineSpecies_Int_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_DeviceInLineSpecies_Int_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Get reference of inputshuttle object. The reference is not loaded. Load it by calling the CIF's provided methods.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the GenericDeviceInLine object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <returns>
        /// inputshuttle object
        /// </returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_InputShuttleNi")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption get_InputShuttleNi(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Get reference of inputshuttle object. The reference is not loaded. Load it by calling the CIF's provided methods.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the GenericDeviceInLine object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <returns>
        /// inputshuttle object
        /// </returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_InputShuttleNi_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption get_InputShuttleNi_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Get the complete inputshuttle object.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the GenericDeviceInLine object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <returns>
        /// loaded inputshuttle object
        /// </returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_InputShuttle")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption get_InputShuttle(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Get the complete inputshuttle object.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the GenericDeviceInLine object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <returns>
        /// loaded inputshuttle object
        /// </returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_InputShuttle_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption get_InputShuttle_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Sets the InputShuttle reference. For detailed information see: <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption"/>.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the GenericDeviceInLine object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <param name="value">
        /// Conveyor Shuttle Option
        /// </param>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_InputShuttle")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_InputShuttle(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        /// <summary>
        /// Sets the InputShuttle reference. For detailed information see: <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption"/>.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the GenericDeviceInLine object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <param name="value">
        /// Conveyor Shuttle Option
        /// </param>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_InputShuttle_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_InputShuttle_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        /// <summary>
        /// Sets the InputShuttle reference. For detailed information see: <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption"/>.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the GenericDeviceInLine object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <param name="nCouplerOid">
        /// The ID of the Conveyor Shuttle Option. To empty this reference -1 must be passed. Otherwise, the ID of the target object must be passed. To determine the corresponding CIF see: <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption"/>.
        /// </param>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_InputShuttleRef")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_InputShuttleRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);

        /// <summary>
        /// Sets the InputShuttle reference. For detailed information see: <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption"/>.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the GenericDeviceInLine object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <param name="nCouplerOid">
        /// The ID of the Conveyor Shuttle Option. To empty this reference -1 must be passed. Otherwise, the ID of the target object must be passed. To determine the corresponding CIF see: <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption"/>.
        /// </param>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_InputShuttleRef_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_InputShuttleRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Get reference of outputshuttle object. The reference is not loaded. Load it by calling the CIF's provided methods.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the GenericDeviceInLine object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <returns>
        /// outputshuttle object
        /// </returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_OutputShuttleNi")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption get_OutputShuttleNi(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Get reference of outputshuttle object. The reference is not loaded. Load it by calling the CIF's provided methods.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the GenericDeviceInLine object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <returns>
        /// outputshuttle object
        /// </returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_OutputShuttleNi_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption get_OutputShuttleNi_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Get the complete outputshuttle option object.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the GenericDeviceInLine object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <returns>
        /// loaded outputshuttle object
        /// </returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_OutputShuttle")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption get_OutputShuttle(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Get the complete outputshuttle option object.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the GenericDeviceInLine object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <returns>
        /// loaded outputshuttle object
        /// </returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_OutputShuttle_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption get_OutputShuttle_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Sets the outputshuttle reference. For detailed information see: <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption"/>.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the GenericDeviceInLine object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <param name="value">
        /// Conveyor Shuttle Option
        /// </param>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_OutputShuttle")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_OutputShuttle(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        /// <summary>
        /// Sets the outputshuttle reference. For detailed information see: <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption"/>.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the GenericDeviceInLine object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <param name="value">
        /// Conveyor Shuttle Option
        /// </param>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_OutputShuttle_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OutputShuttle_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        /// <summary>
        /// Sets the Outputshuttle reference. For detailed information see: <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption"/>.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the GenericDeviceInLine object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <param name="nCouplerOid">
        /// The ID of the Conveyor Shuttle Option. To empty this reference -1 must be passed. Otherwise, the ID of the target object must be passed. To determine the corresponding CIF see: <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption"/>.
        /// </param>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_OutputShuttleRef")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_OutputShuttleRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);

        /// <summary>
        /// Sets the Outputshuttle reference. For detailed information see: <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption"/>.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the GenericDeviceInLine object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <param name="nCouplerOid">
        /// The ID of the Conveyor Shuttle Option. To empty this reference -1 must be passed. Otherwise, the ID of the target object must be passed. To determine the corresponding CIF see: <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption"/>.
        /// </param>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_OutputShuttleRef_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OutputShuttleRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Specifies the SoftwareVersion of the device.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the GenericDeviceInLine object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <returns>
        /// Software Version
        /// </returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_DeviceSoftwareVersion")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        string get_DeviceSoftwareVersion(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Specifies the SoftwareVersion of the device.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the GenericDeviceInLine object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <returns>
        /// Software Version
        /// </returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_DeviceSoftwareVersion_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_DeviceSoftwareVersion_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Gets the name of the type of the device.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the GenericDeviceInLine object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <returns>
        /// TypeName of the Device
        /// </returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_DeviceTypeName")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        string get_DeviceTypeName(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Gets the name of the type of the device.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the GenericDeviceInLine object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <returns>
        /// TypeName of the Device
        /// </returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_DeviceTypeName_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_DeviceTypeName_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Gets the host name of the device.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the GenericDeviceInLine object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <returns>
        /// HostName of the Device
        /// </returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_DeviceHostName")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        string get_DeviceHostName(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Gets the host name of the device.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the GenericDeviceInLine object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <returns>
        /// HostName of the Device
        /// </returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_DeviceHostName_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_DeviceHostName_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Gets the IP address of the device.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the GenericDeviceInLine object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <returns>
        /// IP Address of the Device
        /// </returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_DeviceIPAddress")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        string get_DeviceIPAddress(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Gets the IP address of the device.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the GenericDeviceInLine object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <returns>
        /// IP Address of the Device
        /// </returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_DeviceIPAddress_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_DeviceIPAddress_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Sets the ConveyorLaneCount attribute of the GenericDeviceInLine object..
        /// </summary>
        /// <param name="nOid">
        /// The ID of the GenericDeviceInLine object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <param name="value">
        /// Number of conveyor lanes spanned across the actual device
        /// </param>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_ConveyorLaneCount")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_ConveyorLaneCount(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Sets the ConveyorLaneCount attribute of the GenericDeviceInLine object..
        /// </summary>
        /// <param name="nOid">
        /// The ID of the GenericDeviceInLine object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <param name="value">
        /// Number of conveyor lanes spanned across the actual device
        /// </param>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_ConveyorLaneCount_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ConveyorLaneCount_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Checks whether the device type supports the Whispering feature of the Hermes standard.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the GenericDeviceInLine object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <returns>
        /// True if Hermes Whispering is supported.
        /// </returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_SupportsTheHermesStandardWhispering")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        bool get_SupportsTheHermesStandardWhispering(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Checks whether the device type supports the Whispering feature of the Hermes standard.
        /// </summary>
        /// <param name="nOid">
        /// The ID of the GenericDeviceInLine object.
        /// </param>
        /// <param name="nParentId">
        /// The ID of the parent object.
        /// </param>
        /// <param name="nServerId">
        /// The id of the server.
        /// </param>
        /// <returns>
        /// True if Hermes Whispering is supported.
        /// </returns>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_SupportsTheHermesStandardWhispering_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_SupportsTheHermesStandardWhispering_Long(long nOid, long nParentId, long nServerId);
    }
}
