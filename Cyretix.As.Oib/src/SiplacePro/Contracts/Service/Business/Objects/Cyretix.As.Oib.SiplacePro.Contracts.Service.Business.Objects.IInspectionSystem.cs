namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    #region namespace based wide usings
    using System;
    using System.ServiceModel;
    using System.Collections.Generic;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
    #endregion
    
    
    /// <summary>
    /// Describes an inspection system, like AOI, LFA, etc.
    /// </summary>
    [ServiceContract(SessionMode=SessionMode.Required,Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IInspectionSystem")]
    public interface IInspectionSystem : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {   
        /// <summary>
        /// Loads a specific InspectionSystem object from the current database or the internal cache.
        /// </summary>
        /// <param name="strPathName">String with the complete path name of the object. Format: &quot;/FolderName/ObjectName&quot;.</param>
        [OperationContract(Name="Load")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        InspectionSystem Load(string strPathName);

        /// <summary>
        /// Returns a specific InspectionSystem object. The object is neither persistent nor transient.
        /// </summary>
        /// <param name="strPathName">String with the complete path name of the object. Format: &quot;/FolderName/ObjectName&quot;.</param>
        [OperationContract(Name="LoadNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        InspectionSystem LoadNi(string strPathName);

        /// <summary>
        /// Loads a specific InspectionSystem object from the current database or the internal cache.
        /// This method is only kept to preserve backward compatibility. If used first time, this method
        /// will write a log warning.
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific InspectionSystem object.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="LoadFromId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        InspectionSystem Load(int nOid);

        /// <summary>
        /// Loads a specific InspectionSystem object from the current database or the internal cache.
        /// </summary>
        /// <returns>A valid OIB object reference.</returns>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific InspectionSystem object.</param>
        [OperationContract(Name="LoadFromId_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        InspectionSystem Load_Long(long nOid);

        /// <summary>
        /// Returns a specific InspectionSystem object. The object is neither persistent nor transient.
        /// This method is only kept to preserve backward compatibility. If used first time, this method
        /// will write a log warning.
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific InspectionSystem object.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="LoadFromIdNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        InspectionSystem LoadNi(int nOid);

        /// <summary>
        /// Returns a specific InspectionSystem object. The object is neither persistent nor transient.
        /// </summary>
        /// <returns>A valid OIB object reference.</returns>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific
        /// InspectionSystem object.</param>
        [OperationContract(Name="LoadFromIdNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        InspectionSystem LoadNi_Long(long nOid);

        /// <summary>
        /// Loads multiple InspectionSystem objects from the current database or the internal cache.
        /// </summary>
        /// <param name="idsOfObjects">A collection of Object Identifiers (OID).</param>
        /// <returns>Returns a collection of object-key-value pairs, where the value points to an InspectionSystem object.</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Dictionary<long, InspectionSystem> LoadMultiple(List<long> idsOfObjects);

        /// <summary>
        /// Never use, internal usage only! Create InspectionSystem obect from folder.
        /// </summary>
        /// <param name="resourceId">Resource ID of the object to create. </param>
        /// <param name="nFolderId">Folder where the object will be created in.</param>
        /// <returns>A valid OIB object reference.</returns>
        [OperationContract(Name="CreateFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        InspectionSystem CreateFromFolder(ResourceIDs resourceId, int nFolderId);

        /// <summary>
        /// Never use, internal usage only! Create AOI obect from folder.
        /// </summary>
        /// <returns>A valid OIB object reference.</returns>
        /// <param name="resourceId">Resource ID of the object to create. </param>
        /// <param name="nFolderId">Folder where the object will be created in.</param>
        /// <param name="strName">Initial object name.</param>
        /// <param name="strUserText">Initial user comment.</param>
        [OperationContract(Name="CreateFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        InspectionSystem CreateFromFolderWithNameUserText(ResourceIDs resourceId, int nFolderId, string strName, string strUserText);

        /// <summary>
        /// Never use, internal usage only! Create AOI obect from folder.
        /// </summary>
        /// <returns>A valid OIB object reference.</returns>
        /// <param name="resourceId">Resource ID of the object to create. </param>
        /// <param name="nFolderId">Folder where the object will be created in.</param>
        /// <param name="strName">Initial object name.</param>
        [OperationContract(Name="CreateFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        InspectionSystem CreateFromFolderWithName(ResourceIDs resourceId, int nFolderId, string strName);

        /// <summary>
        /// Creates "Identity" of AOI object from folder.
        /// "Identity" is an entity which references an InspectionSystem. In fact it references an Architecture.Objects.Folder entity.
        /// </summary>
        /// <param name="resourceId">Resource ID of the object to create. </param>
        /// <param name="nFolderId">Folder where the object will be created in.</param>
        /// <returns>A valid OIB object reference.</returns>
        [OperationContract(Name="CreateIdentityFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Identity CreateIdentityFromFolder(ResourceIDs resourceId, int nFolderId);

        /// <summary>
        /// Creates "Identity" of AOI object from folder.
        /// "Identity" is an entity which references an InspectionSystem. In fact it references an Architecture.Objects.Folder entity.
        /// </summary>
        /// <returns>A valid OIB object reference.</returns>
        /// <param name="resourceId">Resource ID of the object to create. </param>
        /// <param name="nFolderId">Folder where the object will be created in.</param>
        /// <param name="strName">Initial object name.</param>
        /// <param name="strUserText">Initial user comment.</param>
        [OperationContract(Name="CreateIdentityFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Identity CreateIdentityFromFolderWithNameUserText(ResourceIDs resourceId, int nFolderId, string strName, string strUserText);
        
        /// <summary>
        /// Creates "Identity" of AOI object from folder.
        /// "Identity" is an entity which references an InspectionSystem. In fact it references an Architecture.Objects.Folder entity.
        /// </summary>
        /// <returns>A valid OIB object reference.</returns>
        /// <param name="resourceId">Resource ID of the object to create. </param>
        /// <param name="nFolderId">Folder where the object will be created in.</param>
        /// <param name="strName">Initial object name.</param>
        [OperationContract(Name="CreateIdentityFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Identity CreateIdentityFromFolderWithName(ResourceIDs resourceId, int nFolderId, string strName);

        /// <summary>
        /// Create AOI obect from folder.
        /// This method is only kept to preserve backward compatibility. If used first time, this method
        /// will write a log warning.
        /// </summary>
        /// <returns>A valid OIB object reference.</returns>
        /// <param name="resourceId">Resource ID of the object to create. </param>
        /// <param name="nFolderId">Folder where the object will be created in.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        InspectionSystem CreateFromFolder_Int(int resourceId, int nFolderId);

        /// <summary>
        /// Create AOI obect from folder.
        /// </summary>
        /// <returns>A valid OIB object reference.</returns>
        /// <param name="resourceId">Resource ID of the object to create. </param>
        /// <param name="nFolderId">Folder where the object will be created in.</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        InspectionSystem CreateFromFolder_Int_Long(int resourceId, long nFolderId);

        /// <summary>
        /// Create AOI obect from folder.
        /// This method is only kept to preserve backward compatibility. If used first time, this method
        /// will write a log warning.
        /// </summary>
        /// <returns>A valid OIB object reference.</returns>
        /// <param name="resourceId">Resource ID of the object to create. </param>
        /// <param name="nFolderId">Folder where the object will be created in.</param>
        /// <param name="strName">Initial object name.</param>
        /// <param name="strUserText">Initial user comment.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        InspectionSystem CreateFromFolderWithNameUserText_Int(int resourceId, int nFolderId, string strName, string strUserText);

        /// <summary>
        /// Create AOI obect from folder.
        /// </summary>
        /// <returns>A valid OIB object reference.</returns>
        /// <param name="resourceId">Resource ID of the object to create. </param>
        /// <param name="nFolderId">Folder where the object will be created in.</param>
        /// <param name="strName">Initial object name.</param>
        /// <param name="strUserText">Initial user comment.</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        InspectionSystem CreateFromFolderWithNameUserText_Int_Long(int resourceId, long nFolderId, string strName, string strUserText);
        
        /// <summary>
        /// Create AOI obect from folder.
        /// This method is only kept to preserve backward compatibility. If used first time, this method
        /// will write a log warning.
        /// </summary>
        /// <returns>A valid OIB object reference.</returns>
        /// <param name="resourceId">Resource ID of the object to create. </param>
        /// <param name="nFolderId">Folder where the object will be created in.</param>
        /// <param name="strName">Initial object name.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        InspectionSystem CreateFromFolderWithName_Int(int resourceId, int nFolderId, string strName);

        /// <summary>
        /// Create AOI obect from folder.
        /// </summary>
        /// <returns>A valid OIB object reference.</returns>
        /// <param name="resourceId">Resource ID of the object to create. </param>
        /// <param name="nFolderId">Folder where the object will be created in.</param>
        /// <param name="strName">Initial object name.</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        InspectionSystem CreateFromFolderWithName_Int_Long(int resourceId, long nFolderId, string strName);

        /// <summary>
        /// Creates "Identity" of AOI object from folder.
        /// "Identity" is an entity which references an InspectionSystem. In fact it references an Architecture.Objects.Folder entity.
        /// This method is only kept to preserve backward compatibility. If used first time, this method
        /// will write a log warning.
        /// </summary>
        /// <returns>A valid OIB object reference.</returns>
        /// <param name="resourceId">Resource ID of the object to create. </param>
        /// <param name="nFolderId">Folder where the object will be created in.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolder_Int(int resourceId, int nFolderId);

        /// <summary>
        /// Creates "Identity" of AOI object from folder.
        /// "Identity" is an entity which references an InspectionSystem. In fact it references an Architecture.Objects.Folder entity.
        /// </summary>
        /// <returns>A valid OIB object reference.</returns>
        /// <param name="resourceId">Resource ID of the object to create. </param>
        /// <param name="nFolderId">Folder where the object will be created in.</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolder_Int_Long(int resourceId, long nFolderId);

        /// <summary>
        /// Creates "Identity" of AOI object from folder.
        /// "Identity" is an entity which references an InspectionSystem. In fact it references an Architecture.Objects.Folder entity.
        /// This method is only kept to preserve backward compatibility. If used first time, this method
        /// will write a log warning.
        /// </summary>
        /// <returns>A valid OIB object reference.</returns>
        /// <param name="resourceId">Resource ID of the object to create. </param>
        /// <param name="nFolderId">Folder where the object will be created in.</param>
        /// <param name="strName">Initial object name.</param>
        /// <param name="strUserText">Initial user comment.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithNameUserText_Int(int resourceId, int nFolderId, string strName, string strUserText);
        
        /// <summary>
        /// Creates "Identity" of AOI object from folder.
        /// "Identity" is an entity which references an InspectionSystem. In fact it references an Architecture.Objects.Folder entity.
        /// </summary>
        /// <returns>A valid OIB object reference.</returns>
        /// <param name="resourceId">Resource ID of the object to create. </param>
        /// <param name="nFolderId">Folder where the object will be created in.</param>
        /// <param name="strName">Initial object name.</param>
        /// <param name="strUserText">Initial user comment.</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithNameUserText_Int_Long(int resourceId, long nFolderId, string strName, string strUserText);
        
        /// <summary>
        /// Creates "Identity" of AOI object from folder.
        /// "Identity" is an entity which references an InspectionSystem. In fact it references an Architecture.Objects.Folder entity.
        /// This method is only kept to preserve backward compatibility. If used first time, this method
        /// will write a log warning.
        /// </summary>
        /// <returns>A valid OIB object reference.</returns>
        /// <param name="resourceId">Resource ID of the object to create. </param>
        /// <param name="nFolderId">Folder where the object will be created in.</param>
        /// <param name="strName">Initial object name.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithName_Int(int resourceId, int nFolderId, string strName);

        /// <summary>
        /// Creates "Identity" of AOI object from folder.
        /// "Identity" is an entity which references an InspectionSystem. In fact it references an Architecture.Objects.Folder entity.
        /// </summary>
        /// <returns>A valid OIB object reference.</returns>
        /// <param name="resourceId">Resource ID of the object to create. </param>
        /// <param name="nFolderId">Folder where the object will be created in.</param>
        /// <param name="strName">Initial object name.</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithName_Int_Long(int resourceId, long nFolderId, string strName);

        /// <summary>
        /// Never use, internal usage only! Delete (subscribed) container object.
        /// Never use this method to delete objects. Use Identity.Delete.
        /// </summary>
        /// <param name="identity">An identity describing the InspectionSystem object to delete.</param>
        [Obsolete]
        [OperationContract(Name="DeleteFromIdentity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void Delete(Identity identity);

        /// <summary>
        /// Gets the object property value defined by the property method name string.
        /// This method is only kept to preserve backward compatibility. If used first time, this method
        /// will write a log warning.
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific InspectionSystem object.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string GetIPAddressString(int nOid);

        /// <summary>
        /// Gets the object property value defined by the property method name string.
        /// </summary>
        /// <returns>IP address as string.</returns>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific InspectionSystem object.</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string GetIPAddressString_Long(long nOid);

        /// <summary>
        /// Sets the string value of the internal scanner IP address property.
        /// This method is only kept to preserve backward compatibility. If used first time, this method
        /// will write a log warning.
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific InspectionSystem object.</param>
        /// <param name="newVal">String value ('.' separated\nxxx.xxx.xxx.xxx).</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PutIPAddressString(int nOid, string newVal);

        /// <summary>
        /// Sets the string value of the internal scanner IP address property.
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific InspectionSystem object.</param>
        /// <param name="newVal">String value ('.' separated\nxxx.xxx.xxx.xxx).</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PutIPAddressString_Long(long nOid, string newVal);


        //-------------------------------------------------------------------------------
        // Properties
        //-------------------------------------------------------------------------------

        /// <summary>
        /// Sets the value of setting IPAddress.
        /// This method is only kept to preserve backward compatibility. If used first time, this method
        /// will write a log warning.
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific
        /// InspectionSystem object.</param>
        /// <param name="value">The IP address of the SMEMA device.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="set_IPAddress")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IPAddress(int nOid, int value);

        /// <summary>
        /// Sets the value of setting IPAddress.
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific
        /// InspectionSystem object.</param>
        /// <param name="value">The IP address of the SMEMA device.</param>
        [OperationContract(Name="set_IPAddress_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IPAddress_Long(long nOid, int value);

        /// <summary>
        /// Sets the value of setting TraceabilitySystem.
        /// This method is only kept to preserve backward compatibility. If used first time, this method
        /// will write a log warning.
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific
        /// InspectionSystem object.</param>
        /// <param name="value">Traceability System</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="set_TraceabilitySystem")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TraceabilitySystem(int nOid, bool value);

        /// <summary>
        /// Sets the value of setting TraceabilitySystem.
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific
        /// InspectionSystem object.</param>
        /// <param name="value">Traceability System</param>
        [OperationContract(Name="set_TraceabilitySystem_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TraceabilitySystem_Long(long nOid, bool value);

        /// <summary>
        /// Gets the string value of the internal scanner IP address property.
        /// This method is only kept to preserve backward compatibility. If used first time, this method
        /// will write a log warning.
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific
        /// InspectionSystem object.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="get_IPAddressString")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_IPAddressString(int nOid);

        /// <summary>
        /// Gets the string value of the internal scanner IP address property.
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific
        /// InspectionSystem object.</param>
        /// <returns>String value ('.' separated\nxxx.xxx.xxx.xxx).</returns>
        [OperationContract(Name="get_IPAddressString_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_IPAddressString_Long(long nOid);

        /// <summary>
        /// Sets the value of setting IPAddressString.
        /// This method is only kept to preserve backward compatibility. If used first time, this method
        /// will write a log warning.
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific
        /// InspectionSystem object.</param>
        /// <param name="value">IP Address as String</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="set_IPAddressString")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IPAddressString(int nOid, string value);

        /// <summary>
        /// Sets the value of setting IPAddressString.
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific
        /// InspectionSystem object.</param>
        /// <param name="value">IP Address as String</param>
        [OperationContract(Name="set_IPAddressString_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IPAddressString_Long(long nOid, string value);

        /// <summary>
        /// Sets the value of setting IPName.
        /// This method is only kept to preserve backward compatibility. If used first time, this method
        /// will write a log warning.
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific
        /// InspectionSystem object.</param>
        /// <param name="value">The IP name or host-name.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="set_IPName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IPName(int nOid, string value);

        /// <summary>
        /// Sets the value of setting IPName.
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific
        /// InspectionSystem object.</param>
        /// <param name="value">The IP name or host-name.</param>
        [OperationContract(Name="set_IPName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IPName_Long(long nOid, string value);

        /// <summary>
        /// This method does the same as get_SoftwareVersions - never use it to save performance!
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific
        /// InspectionSystem object.</param>
        /// <returns>ArrayList of SoftwareVersion.</returns>
        [OperationContract(Name="get_SoftwareVersionsNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.ArrayList get_SoftwareVersionsNi(int nOid);
        
        /// <summary>
        /// This method does the same as get_SoftwareVersions - never use it to save performance!
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific
        /// InspectionSystem object.</param>
        /// <returns>ArrayList of SoftwareVersion.</returns>
        [OperationContract(Name="get_SoftwareVersionsNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_SoftwareVersionsNi_Long(long nOid);
        
        /// <summary>
        /// To get list of InspectionSystem's supported software versions.
        /// This method is only kept to preserve backward compatibility. If used first time, this method
        /// will write a log warning.
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific
        /// InspectionSystem object.</param>
        /// <returns>ArrayList of SoftwareVersion.</returns>
        [OperationContract(Name="get_SoftwareVersions")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.ArrayList get_SoftwareVersions(int nOid);
        
        /// <summary>
        /// To get list of InspectionSystem's supported software versions.
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific
        /// InspectionSystem object.</param>
        /// <returns>ArrayList of SoftwareVersion.</returns>
        [OperationContract(Name = "get_SoftwareVersions_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_SoftwareVersions_Long(long nOid);
        
        /// <summary>
        /// To set new InspectionSystem's software version.
        /// This method is only kept to preserve backward compatibility. If used first time, this method
        /// will write a log warning.
        /// Some validations on the used application version are done: 
        /// - Different AOI software can not support the same protocol, e.g.: 'PowerBoard', 'InspireX'
        /// - For very similar versions, thus versions starting with the same first three (3) versions the minor
        /// version (build) may not be increased, e.g.: '4.15' is okay you may add '4.16' but not '5.0'
        /// - For not similar versions, thus versions NOT starting with the same first three (3) versions the minor (build)
        /// version must be increased and must be equal or greater than the build version of the latest supported
        /// version, e.g.: '5.0.111' can not be added by '5.2.110'
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific
        /// InspectionSystem object.</param>
        /// <param name="value">software version. Format: a.b.c, e.g.: 6.1.174</param>
        [OperationContract(Name="set_SoftwareVersion")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SoftwareVersion(int nOid, string value);
        
        /// <summary>
        /// To set new InspectionSystem's software version.
        /// Some validations on the used application version are done: 
        /// - Different AOI software can not support the same protocol, e.g.: 'PowerBoard', 'InspireX'
        /// - For very similar versions, thus versions starting with the same first three (3) versions the minor
        /// version (build) may not be increased, e.g.: '4.15' is okay you may add '4.16' but not '5.0'
        /// - For not similar versions, thus versions NOT starting with the same first three (3) versions the minor (build)
        /// version must be increased and must be equal or greater than the build version of the latest supported
        /// version, e.g.: '5.0.111' can not be added by '5.2.110'
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific
        /// InspectionSystem object.</param>
        /// <param name="value">software version. Format: a.b.c, e.g.: 6.1.174</param>
        [OperationContract(Name="set_SoftwareVersion_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SoftwareVersion_Long(long nOid, string value);
        
        /// <summary>
        /// This method does the same as get_Type - never use it to save performance!
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific
        /// InspectionSystem object.</param>
        /// <returns>Defined type of InspectionSystem .</returns>
        [OperationContract(Name="get_TypeNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        InspectionSystemType get_TypeNi(int nOid);
        
        /// <summary>
        /// This method does the same as get_Type - never use it to save performance!
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific
        /// InspectionSystem object.</param>
        /// <returns>Defined type of InspectionSystem .</returns>
        [OperationContract(Name="get_TypeNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        InspectionSystemType get_TypeNi_Long(long nOid);
        
        /// <summary>
        /// The InspectionSystemType specifies the purpose of the InspectionSystem, like Automatic Optical Inspection (AOI), Laster Focus Alignment (LFA), etc.
        /// This method is only kept to preserve backward compatibility. If used first time, this method
        /// will write a log warning.
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific
        /// InspectionSystem object.</param>
        /// <returns>Defined type of InspectionSystem .</returns>
        [OperationContract(Name="get_Type")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        InspectionSystemType get_Type(int nOid);
        
        /// <summary>
        /// The InspectionSystemType specifies the purpose of the InspectionSystem, like Automatic Optical Inspection (AOI), Laster Focus Alignment (LFA), etc.
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific
        /// InspectionSystem object.</param>
        /// <returns>Defined type of InspectionSystem .</returns>
        [OperationContract(Name="get_Type_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        InspectionSystemType get_Type_Long(long nOid);
        
        /// <summary>
        /// The InspectionSystemType specifies the purpose of the InspectionSystem, like Automatic Optical Inspection (AOI), Laster Focus Alignment (LFA), etc.
        /// This method is only kept to preserve backward compatibility. If used first time, this method
        /// will write a log warning.
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific
        /// InspectionSystem object.</param>
        /// <param name="value">new InspectionSystemType.</param>
        [OperationContract(Name="set_Type")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Type(int nOid, System.Nullable<int> value);
        
        /// <summary>
        /// The InspectionSystemType specifies the purpose of the InspectionSystem, like Automatic Optical Inspection (AOI), Laster Focus Alignment (LFA), etc.
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific
        /// InspectionSystem object.</param>
        /// <param name="value">new InspectionSystemType.</param>
        [OperationContract(Name="set_Type_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Type_Long(long nOid, System.Nullable<long> value);

        /// <summary>
        /// The InspectionSystemType specifies the purpose of the InspectionSystem, like Automatic Optical Inspection (AOI), Laster Focus Alignment (LFA), etc.
        /// This method is only kept to preserve backward compatibility. If used first time, this method
        /// will write a log warning.
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific
        /// InspectionSystem object.</param>
        /// <param name="nCouplerOid">Type object identifier (OID). You may use method GetOID to retrieve it for a specific InspectionSystemType object.</param>
        [OperationContract(Name="set_TypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TypeRef(int nOid, System.Nullable<int> nCouplerOid);
        
        /// <summary>
        /// The InspectionSystemType specifies the purpose of the InspectionSystem, like Automatic Optical Inspection (AOI), Laster Focus Alignment (LFA), etc.
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific
        /// InspectionSystem object.</param>
        /// <param name="nCouplerOid">Type object identifier (OID). You may use method GetOID to retrieve it for a specific InspectionSystemType object.</param>
        [OperationContract(Name="set_TypeRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TypeRef_Long(long nOid, System.Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Reference of the InspectionSystemType
        /// This method is only kept to preserve backward compatibility. If used first time, this method
        /// will write a log warning.
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific
        /// InspectionSystem object.</param>
        /// <returns>A valid OIB object reference.</returns>
        [OperationContract(Name="get_TypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_TypeRef(int nOid);

        /// <summary>
        /// Reference of the InspectionSystemType
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific
        /// InspectionSystem object.</param>
        /// <returns>A valid OIB object reference.</returns>
        [OperationContract(Name="get_TypeRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_TypeRef_Long(long nOid);

        //-------------------------------------------------------------------------------
        // Comments
        //-------------------------------------------------------------------------------
        /// <summary>
        /// Adds the object-key-value pair to the container.
        /// This method is only kept to preserve backward compatibility. If used first time, this method
        /// will write a log warning.
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific
        /// InspectionSystem object.</param>
        /// <param name="key1">Key of the Comment-object key pair.</param>
        /// <param name="value1">Comment string.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "CommentsAdd2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int CommentsAdd2(int nOid, int key1, string value1);
        
        /// <summary>
        /// Adds the object-key-value pair to the container.
        /// </summary>
        /// <returns>A valid OIB object reference.</returns>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific
        /// InspectionSystem object.</param>
        /// <param name="key1">Key of the Comment-object key pair.</param>
        /// <param name="value1">Comment string.</param>
        [OperationContract(Name = "CommentsAdd2_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long CommentsAdd2_Long(long nOid, int key1, string value1);
        
        /// <summary>
        /// Adds the object-key-value pair to the container.
        /// This method is only kept to preserve backward compatibility. If used first time, this method
        /// will write a log warning.
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific
        /// InspectionSystem object.</param>
        /// <param name="key1">Key of the Comment-object key pair.</param>
        /// <param name="value1">Comment string.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="CommentsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsAdd(int nOid, int key1, string value1);
        
        /// <summary>
        /// Adds the object-key-value pair to the container.
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific
        /// InspectionSystem object.</param>
        /// <param name="key1">Key of the Comment-object key pair.</param>
        /// <param name="value1">Comment string.</param>
        [OperationContract(Name="CommentsAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsAdd_Long(long nOid, int key1, string value1);
        
        /// <summary>
        /// Removes Comment identified by a key from the container.
        /// This method is only kept to preserve backward compatibility. If used first time, this method
        /// will write a log warning.
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific
        /// InspectionSystem object.</param>
        /// <param name="key1">Key of the Comment-object key pair.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="CommentsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsRemove(int nOid, int key1);
        
        /// <summary>
        /// Removes Comment identified by a key from the container.
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific
        /// InspectionSystem object.</param>
        /// <param name="key1">Key of the Comment-object key pair.</param>
        [OperationContract(Name="CommentsRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsRemove_Long(long nOid, int key1);
        
        /// <summary>
        /// Removes all Comments from the container.
        /// This method is only kept to preserve backward compatibility. If used first time, this method
        /// will write a log warning.
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific
        /// InspectionSystem object.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="CommentsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsClear(int nOid);
        
        /// <summary>
        /// Removes all Comments from the container.
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific
        /// InspectionSystem object.</param>
        [OperationContract(Name="CommentsClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsClear_Long(long nOid);

        //-------------------------------------------------------------------------------
        // Containers
        //-------------------------------------------------------------------------------
        /// <summary>
        /// Adds the object-key-value pair to the container.
        /// This method is only kept to preserve backward compatibility. If used first time, this method
        /// will write a log warning.
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific
        /// InspectionSystem object.</param>
        /// <param name="value">Object identifier of the external link.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="ExternalLinksAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksAdd(int nOid, System.Nullable<int> value);
        
        /// <summary>
        /// Adds the object-key-value pair to the container.
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific
        /// InspectionSystem object.</param>
        /// <param name="value">Object identifier of the external link.</param>
        [OperationContract(Name="ExternalLinksAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksAdd_Long(long nOid, System.Nullable<long> value);
        
        /// <summary>
        /// Removes ExternalLink identified by a key from the container.
        /// This method is only kept to preserve backward compatibility. If used first time, this method
        /// will write a log warning.
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific
        /// InspectionSystem object.</param>
        /// <param name="nIndex">Index of object beginning with 0.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="ExternalLinksRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksRemove(int nOid, int nIndex);
        
        /// <summary>
        /// Removes ExternalLink identified by a key from the container.
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific
        /// InspectionSystem object.</param>
        /// <param name="nIndex">Index of object beginning with 0.</param>
        [OperationContract(Name="ExternalLinksRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksRemove_Long(long nOid, int nIndex);
        
        /// <summary>
        /// Removes all ExternalLinks from the container.
        /// This method is only kept to preserve backward compatibility. If used first time, this method
        /// will write a log warning.
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific
        /// InspectionSystem object.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="ExternalLinksClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksClear(int nOid);
        
        /// <summary>
        /// Removes all ExternalLinks from the container.
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific
        /// InspectionSystem object.</param>
        [OperationContract(Name="ExternalLinksClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksClear_Long(long nOid);
        
        /// <summary>
        /// Swaps two ExternalLinks in the container.
        /// This method is only kept to preserve backward compatibility. If used first time, this method
        /// will write a log warning.
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific
        /// InspectionSystem object.</param>
        /// <param name="nKey1">Key 1.</param>
        /// <param name="nKey2">Key 2.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="ExternalLinksSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksSwap(int nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// Swaps two ExternalLinks in the container.
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific
        /// InspectionSystem object.</param>
        /// <param name="nKey1">Key 1.</param>
        /// <param name="nKey2">Key 2.</param>
        [OperationContract(Name="ExternalLinksSwap_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksSwap_Long(long nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// Moves an ExternalLink in the container.
        /// This method is only kept to preserve backward compatibility. If used first time, this method
        /// will write a log warning.
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific
        /// InspectionSystem object.</param>
        /// <param name="nKeyFrom">Source key.</param>
        /// <param name="nKeyTo">Destination key.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="ExternalLinksMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// Moves an ExternalLink in the container.
        /// </summary>
        /// <param name="nOid">Object Identifier (OID). You may use method GetID to retrieve it for a specific
        /// InspectionSystem object.</param>
        /// <param name="nKeyFrom">Source key.</param>
        /// <param name="nKeyTo">Destination key.</param>
        [OperationContract(Name="ExternalLinksMove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksMove_Long(long nOid, int nKeyFrom, int nKeyTo);
    }
}
