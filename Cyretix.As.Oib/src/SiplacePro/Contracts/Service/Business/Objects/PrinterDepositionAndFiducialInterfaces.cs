namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    
    
    /// <summary>
    /// Gestattet es, Drucker-Deposition-Dokumente hinzuzufügen und zu verwalten.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/I" +
        "PrinterDeposition", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IPrinterDeposition : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// Lädt das Drucker-Deposition-Dokument aus dem angegebenen Ablagepfad.
        /// </summary>
        /// <param name="strPathName">
        /// Gibt den Ablagepfad der Datei an, die geladen werden soll.
        /// </param>
        /// <returns>
        /// Das Drucker-Deposition-Dokument
        /// </returns>
        [System.ServiceModel.OperationContractAttribute(Name="Load")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterDeposition Load(string strPathName);
        
        /// <summary>
        /// Lädt ein Drucker-Deposition-Dokument aus dem angegebenen Ablagepfad, ohne den
        /// Dokumenteninhalt zu laden.
        /// </summary>
        /// <param name="strPathName">
        /// Gibt den Ablagepfad der Datei an, die geladen werden soll.
        /// </param>
        /// <returns>
        /// Das Drucker-Deposition-Dokument.
        /// </returns>
        [System.ServiceModel.OperationContractAttribute(Name="LoadNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterDeposition LoadNi(string strPathName);
        
        /// <summary>
        /// Lädt das Drucker-Deposition-Dokument aus der SiplacePro-Datenbank.
        /// </summary>
        /// <param name="nOid">
        /// Die eindeutige Objektkennung des angeforderten Drucker-Deposition-Dokuments.
        /// </param>
        /// <returns>
        /// Das Drucker-Deposition-Dokument.
        /// </returns>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterDeposition Load(int nOid);
        
        /// <summary>
        /// Lädt das Drucker-Deposition-Dokument aus der SiplacePro-Datenbank.
        /// </summary>
        /// <param name="nOid">
        /// Die eindeutige Objektkennung des angeforderten Drucker-Deposition-Dokuments.
        /// </param>
        /// <returns>
        /// Das Drucker-Deposition-Dokument.
        /// </returns>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterDeposition Load_Long(long nOid);
        
        /// <summary>
        /// Lädt ein Drucker-Deposition-Dokument aus der SiplacePro-Datenbank, ohne den Dokumenteninhalt
        /// zu laden.
        /// </summary>
        /// <param name="nOid">
        /// Die eindeutige Objektkennung des angeforderten Drucker-Deposition-Dokuments.
        /// </param>
        /// <returns>
        /// Das Drucker-Deposition-Dokument.
        /// </returns>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterDeposition LoadNi(int nOid);
        
        /// <summary>
        /// Lädt ein Drucker-Deposition-Dokument aus der SiplacePro-Datenbank, ohne den Dokumenteninhalt
        /// zu laden.
        /// </summary>
        /// <param name="nOid">
        /// Die eindeutige Objektkennung des angeforderten Drucker-Deposition-Dokuments.
        /// </param>
        /// <returns>
        /// Das Drucker-Deposition-Dokument.
        /// </returns>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterDeposition LoadNi_Long(long nOid);
        
        /// <summary>
        /// Lädt eine Verbundmenge von Drucker-Deposition-Dokumenten aus der Datenbank.
        /// </summary>
        /// <param name="idsOfObjects">
        /// Die eindeutigen Objektkennungen der angeforderten Drucker-Deposition-Dokumente.
        /// </param>
        /// <returns>
        /// Eine Verbundmenge von Objekten. Der Verbundmengenzugriffsschlüssel ist die Objektkennung.
        /// </returns>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterDeposition> LoadMultiple(System.Collections.Generic.List<long> idsOfObjects);
        
        /// <summary>
        /// Erzeugt ein neues, leeres Drucker-Deposition-Dokument.
        /// </summary>
        /// <param name="nFolderId">
        /// Die eindeutige Objektkennung des Ordners, in welchem das neue Drucker-Deposition-Dokument
        /// initial gespeichert werden soll.
        /// </param>
        /// <returns>
        /// Das Drucker-Deposition-Dokument.
        /// </returns>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterDeposition CreateFromFolder(int nFolderId);
        
        /// <summary>
        /// Erzeugt ein neues, leeres Drucker-Deposition-Dokument.
        /// </summary>
        /// <param name="nFolderId">
        /// Die eindeutige Objektkennung des Ordners, in welchem das neue Drucker-Deposition-Dokument
        /// initial gespeichert werden soll.
        /// </param>
        /// <returns>
        /// Das Drucker-Deposition-Dokument.
        /// </returns>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolder_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterDeposition CreateFromFolder_Long(long nFolderId);
        
        /// <summary>
        /// Erzeugt ein neues, leeres Drucker-Deposition-Dokument.
        /// </summary>
        /// <param name="nFolderId">
        /// Die eindeutige Objektkennung des Ordners, in welchem das neue Drucker-Deposition-Dokument
        /// initial gespeichert werden soll.
        /// </param>
        /// <param name="strName">
        /// Der Name des neuen Drucker-Deposition-Dokuments.
        /// </param>
        /// <param name="strUserText">
        /// Gibt den initialen Benutzertext des Dokuments an.
        /// </param>
        /// <returns>
        /// Das Drucker-Deposition-Dokument.
        /// </returns>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithNameUserText")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterDeposition CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        
        /// <summary>
        /// Erzeugt ein neues, leeres Drucker-Deposition-Dokument.
        /// </summary>
        /// <param name="nFolderId">
        /// Die eindeutige Objektkennung des Ordners, in welchem das neue Drucker-Deposition-Dokument
        /// initial gespeichert werden soll.
        /// </param>
        /// <param name="strName">
        /// Der Name des neuen Drucker-Deposition-Dokuments.
        /// </param>
        /// <param name="strUserText">
        /// Gibt den initialen Benutzertext des Dokuments an.
        /// </param>
        /// <returns>
        /// Das Drucker-Deposition-Dokument.
        /// </returns>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithNameUserText_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterDeposition CreateFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);
        
        /// <summary>
        /// Erzeugt ein neues, leeres Drucker-Deposition-Dokument.
        /// </summary>
        /// <param name="nFolderId">
        /// Die eindeutige Objektkennung des Ordners, in welchem das neue Drucker-Deposition-Dokument
        /// initial gespeichert werden soll.
        /// </param>
        /// <param name="strName">
        /// Der Name des neuen Drucker-Deposition-Dokuments.
        /// </param>
        /// <returns>
        /// Das Drucker-Deposition-Dokument.
        /// </returns>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterDeposition CreateFromFolderWithName(int nFolderId, string strName);
        
        /// <summary>
        /// Erzeugt ein neues, leeres Drucker-Deposition-Dokument.
        /// </summary>
        /// <param name="nFolderId">
        /// Die eindeutige Objektkennung des Ordners, in welchem das neue Drucker-Deposition-Dokument
        /// initial gespeichert werden soll.
        /// </param>
        /// <param name="strName">
        /// Der Name des neuen Drucker-Deposition-Dokuments.
        /// </param>
        /// <returns>
        /// Das Drucker-Deposition-Dokument.
        /// </returns>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithName_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterDeposition CreateFromFolderWithName_Long(long nFolderId, string strName);
        
        /// <summary>
        /// Erzeugt ein neues, leeres Drucker-Deposition-Dokument und beschafft die Identität
        /// des Dokuments, ohne den Dokumenteninhalt zu laden.
        /// </summary>
        /// <param name="nFolderId">
        /// Die eindeutige Objektkennung des Ordners, in welchem das neue Drucker-Deposition-Dokument
        /// initial gespeichert werden soll.
        /// </param>
        /// <returns>
        /// Das Metadatenobjekt des neuen Dokuments.
        /// </returns>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder(int nFolderId);
        
        /// <summary>
        /// Erzeugt ein neues, leeres Drucker-Deposition-Dokument und beschafft die Identität
        /// des Dokuments, ohne den Dokumenteninhalt zu laden.
        /// </summary>
        /// <param name="nFolderId">
        /// Die eindeutige Objektkennung des Ordners, in welchem das neue Drucker-Deposition-Dokument
        /// initial gespeichert werden soll.
        /// </param>
        /// <returns>
        /// Das Metadatenobjekt des neuen Dokuments.
        /// </returns>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolder_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder_Long(long nFolderId);
        
        /// <summary>
        /// Erzeugt ein neues, leeres Drucker-Deposition-Dokument und beschafft die Identität
        /// des Dokuments, ohne den Dokumenteninhalt zu laden.
        /// </summary>
        /// <param name="nFolderId">
        /// Die eindeutige Objektkennung des Ordners, in welchem das neue Drucker-Deposition-Dokument
        /// initial gespeichert werden soll.
        /// </param>
        /// <param name="strName">
        /// Der Name des neuen Drucker-Deposition-Dokuments.
        /// </param>
        /// <param name="strUserText">
        /// Gibt den initialen Benutzertext des Dokuments an.
        /// </param>
        /// <returns>
        /// Das Metadatenobjekt des neuen Dokuments.
        /// </returns>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithNameUserText")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        
        /// <summary>
        /// Erzeugt ein neues, leeres Drucker-Deposition-Dokument und beschafft die Identität
        /// des Dokuments, ohne den Dokumenteninhalt zu laden.
        /// </summary>
        /// <param name="nFolderId">
        /// Die eindeutige Objektkennung des Ordners, in welchem das neue Drucker-Deposition-Dokument
        /// initial gespeichert werden soll.
        /// </param>
        /// <param name="strName">
        /// Der Name des neuen Drucker-Deposition-Dokuments.
        /// </param>
        /// <param name="strUserText">
        /// Gibt den initialen Benutzertext des Dokuments an.
        /// </param>
        /// <returns>
        /// Das Metadatenobjekt des neuen Dokuments.
        /// </returns>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithNameUserText_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);
        
        /// <summary>
        /// Erzeugt ein neues, leeres Drucker-Deposition-Dokument und beschafft die Identität
        /// des Dokuments, ohne den Dokumenteninhalt zu laden.
        /// </summary>
        /// <param name="nFolderId">
        /// Die eindeutige Objektkennung des Ordners, in welchem das neue Drucker-Deposition-Dokument
        /// initial gespeichert werden soll.
        /// </param>
        /// <param name="strName">
        /// Der Name des neuen Drucker-Deposition-Dokuments.
        /// </param>
        /// <returns>
        /// Das Metadatenobjekt des neuen Dokuments.
        /// </returns>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);
        
        /// <summary>
        /// Erzeugt ein neues, leeres  Drucker-Deposition-Dokument und beschafft die Identität
        /// des Dokuments, ohne den Dokumenteninhalt zu laden.
        /// </summary>
        /// <param name="nFolderId">
        /// Die eindeutige Objektkennung des Ordners, in welchem das neue Drucker-Deposition-Dokument
        /// initial gespeichert werden soll.
        /// </param>
        /// <param name="strName">
        /// Der Name des neuen Drucker-Deposition-Dokuments.
        /// </param>
        /// <returns>
        /// Das Metadatenobjekt des neuen Dokuments.
        /// </returns>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithName_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName_Long(long nFolderId, string strName);
        
        /// <summary>
        /// Löscht das Drucker-Deposition-Dokument aus der SiplacePro-Datenbank.
        /// </summary>
        /// <param name="identity">
        /// Ein Metadatenobjekt, welches das Drucker-Deposition-Dokument eindeutig beschreibt.
        /// </param>
        [System.ServiceModel.OperationContractAttribute(Name="DeleteFromIdentity")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void Delete(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identity);
        
        /// <summary>
        /// A description of the method 'set_LastUpdateInDoraVersion':
        ///     Die letzte Version von Dora, mit der diese Komponente auf der Maschine bearbeitet
        ///     wurde.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LastUpdateInDoraVersion_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LastUpdateInDoraVersion_Long(long nOid, string value);
        
        /// <summary>
        /// A description of the method 'get_MaterialNi':
        ///     Das aus dem Material extrahierte Teil dieses Dokuments. Wenn das Dokument aber
        ///     noch nicht importiert wurde, ist die Property leer.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_MaterialNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterMaterial get_MaterialNi_Long(long nOid);
        
        /// <summary>
        /// A description of the method 'get_Material':
        ///     Das aus dem Material extrahierte Teil dieses Dokuments. Wenn das Dokument aber
        ///     noch nicht importiert wurde, ist die Property leer.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Material_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterMaterial get_Material_Long(long nOid);
        
        /// <summary>
        /// A description of the method 'set_Material':
        ///     Das aus dem Material extrahierte Teil dieses Dokuments. Wenn das Dokument aber
        ///     noch nicht importiert wurde, ist die Property leer.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Material_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Material_Long(long nOid, System.Nullable<long> value);
        
        /// <summary>
        /// A description of the method 'set_MaterialRef':
        ///     Das aus dem Material extrahierte Teil dieses Dokuments. Wenn das Dokument aber
        ///     noch nicht importiert wurde, ist die Property leer.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_MaterialRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_MaterialRef_Long(long nOid, System.Nullable<long> nCouplerOid);
        
        /// <summary>
        /// A description of the method 'get_MaterialRef':
        ///     Das aus dem Material extrahierte Teil dieses Dokuments. Wenn das Dokument aber
        ///     noch nicht importiert wurde, ist die Property leer.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_MaterialRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_MaterialRef_Long(long nOid);
        
        /// <summary>
        /// A description of the method 'CompatibleApplicatorTypes_IntAdd2':
        ///     Versieht das Dokument mit zusätzlichen kompatiblen Druckköpfen.
        /// </summary>
        /// <param name="value">
        /// Die Nummer des zusätzlichen kompatiblen Druckkopfes.
        /// </param>
        /// <returns>
        /// Der neu erzeugte Eintrag für die Liste der kompatiblen Druckköpfe.
        /// </returns>
        [System.ServiceModel.OperationContractAttribute(Name="CompatibleApplicatorTypes_IntAdd2_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long CompatibleApplicatorTypes_IntAdd2_Long(long nOid, int value);
        
        /// <summary>
        /// A description of the method 'CompatibleApplicatorTypes_IntAdd':
        ///     Versieht das Dokument mit zusätzlichen kompatiblen Druckköpfen.
        /// </summary>
        /// <param name="value">
        /// Die Nummer des zusätzlichen kompatiblen Druckkopfes.
        /// </param>
        [System.ServiceModel.OperationContractAttribute(Name="CompatibleApplicatorTypes_IntAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CompatibleApplicatorTypes_IntAdd_Long(long nOid, int value);
        
        /// <summary>
        /// A description of the method 'CompatibleApplicatorTypes_IntRemove':
        ///     Entfernt einen einzelnen Druckkopf aus den kompatiblen Druckköpfen des Dokuments.
        /// </summary>
        /// <param name="nIndex">
        /// Der Index des Druckköpfes in diesen Kompatibilitätslisten, welcher entfernt werden
        /// soll.
        /// </param>
        [System.ServiceModel.OperationContractAttribute(Name="CompatibleApplicatorTypes_IntRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CompatibleApplicatorTypes_IntRemove_Long(long nOid, int nIndex);
        
        /// <summary>
        /// A description of the method 'CompatibleApplicatorTypes_IntClear':
        ///     Entfernt alle Druckköpfe aus der Liste der kompatiblen Druckköpfe.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CompatibleApplicatorTypes_IntClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CompatibleApplicatorTypes_IntClear_Long(long nOid);
        
        /// <summary>
        /// A description of the method 'CompatibleApplicatorTypes_IntSwap':
        ///     Vertauscht zwei kompatible Druckköpfe in der Liste.
        /// </summary>
        /// <param name="nKey1">
        /// Ein Schlüssel, der einen ersten zu vertauschenden Eintrag verweist.
        /// </param>
        /// <param name="nKey2">
        /// Ein Schlüssel, der einen zweiten zu vertauschenden Eintrag verweist.
        /// </param>
        [System.ServiceModel.OperationContractAttribute(Name="CompatibleApplicatorTypes_IntSwap_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CompatibleApplicatorTypes_IntSwap_Long(long nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// A description of the method 'CompatibleApplicatorTypes_IntMove':
        ///     Verschiebt einen Druckkopf an eine neue Stelle in der Kompatibilitätsliste.
        /// </summary>
        /// <param name="nKeyFrom">
        /// Der Quellindex, welcher den zu verschiebenden Druckkopf enthält.
        /// </param>
        /// <param name="nKeyTo">
        /// Der Zielindex, indem der Druckkopf verschoben werden soll.
        /// </param>
        [System.ServiceModel.OperationContractAttribute(Name="CompatibleApplicatorTypes_IntMove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CompatibleApplicatorTypes_IntMove_Long(long nOid, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// A description of the method 'CommentsAdd2':
        ///     Fügt dem Deposition-Dokument ein neues Kommentar-Element hinzu.
        /// </summary>
        /// <param name="key1">
        /// Der Schlüssel für das neue Kommentar-Element.
        /// </param>
        /// <param name="value1">
        /// Der neue Kommentar.
        /// </param>
        /// <returns>
        /// Der neu erzeugte Eintrag für die Liste der Kommentare.
        /// </returns>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd2_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long CommentsAdd2_Long(long nOid, int key1, string value1);
        
        /// <summary>
        /// A description of the method 'CommentsAdd':
        ///     Fügt dem Deposition-Dokument ein neues Kommentar-Element hinzu.
        /// </summary>
        /// <param name="key1">
        /// Der Schlüssel für das neue Kommentar-Element.
        /// </param>
        /// <param name="value1">
        /// Der neue Kommentar.
        /// </param>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsAdd_Long(long nOid, int key1, string value1);
        
        /// <summary>
        /// A description of the method 'CommentsRemove':
        ///     Entfernt ein Kommentar-Element per dem Grundwert-Schlüssel aus dem Deposition-Dokument.
        /// </summary>
        /// <param name="key1">
        /// Der Grundwert-Schlüsselwert des zu
        ///     entfernenden Eintrages der Liste der Kommentare.
        /// </param>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsRemove_Long(long nOid, int key1);
        
        /// <summary>
        /// A description of the method 'CommentsClear':
        ///     Entfernt alle Kommentare aus dem Deposition-Dokument.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsClear_Long(long nOid);
        
        /// <summary>
        /// A description of the method 'ExternalLinksAdd':
        ///     Fügt eine Verknüpfung des Dokuments mit einer zugeordneten Datei an das Ende der
        ///     Liste der Verknüpfungen.
        /// </summary>
        /// <param name="value">
        /// Eine Verknüpfung des Dokuments mit einer zugeordneten Datei.
        /// </param>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksAdd_Long(long nOid, System.Nullable<long> value);
        
        /// <summary>
        /// A description of the method 'ExternalLinksRemove':
        ///     Entfernt die Verknüpfung an einer angegebenen Lageposition aus der Liste der Verknüpfungen
        ///     des Dokuments.
        /// </summary>
        /// <param name="nIndex">
        /// Die Lageposition der zu entfernenden Verknüpfung in der Liste der Verknüpfungen.
        /// </param>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksRemove_Long(long nOid, int nIndex);
        
        /// <summary>
        /// A description of the method 'ExternalLinksClear':
        ///     Entfernt alle Verknüpfungen mit einer zugeordneten Datei.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksClear_Long(long nOid);
        
        /// <summary>
        /// A description of the method 'ExternalLinksSwap':
        ///     Vertauscht zwei Verknüpfungen des Dokuments mit zugeordneten Dateien in der Liste.
        /// </summary>
        /// <param name="nKey1">
        /// Ein Schlüssel, der einen ersten zu vertauschenden Eintrag verweist.
        /// </param>
        /// <param name="nKey2">
        /// Ein Schlüssel, der einen zweiten zu vertauschenden Eintrag verweist.
        /// </param>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksSwap_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksSwap_Long(long nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// A description of the method 'ExternalLinksMove':
        ///     Verschiebt eine Verknüpfung des Dokuments mit einer zugeordneten Datei an eine
        ///     neue Stelle in der Liste.
        /// </summary>
        /// <param name="nKeyFrom">
        /// Der Quellindex, welcher die zu verschiebende Verknüpfung enthält.
        /// </param>
        /// <param name="nKeyTo">
        /// Der Zielindex, indem die Verknüpfung verschoben werden soll.
        /// </param>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksMove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksMove_Long(long nOid, int nKeyFrom, int nKeyTo);
    }
    
    /// <summary>
    /// Gestattet den Zugriff auf Drucker-Fiducial-Informationen.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/I" +
        "PrinterFiducialInfoType", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IPrinterFiducialInfoType : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// A description of the method 'Reload':
        ///     Lädt Dokumentwerte der zugeordneten Kindobjekte neu.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterFiducialInfoType Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// A description of the method 'Reload': Lädt Dokumentwerte der zugeordneten Kindobjekte
        /// neu.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterFiducialInfoType Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// A description of the method 'AssociationChanged':
        ///     Aktualisiert dieses Objekt aufgrund einer Zuordnung-Geändert-Nachricht, welche
        ///     von einem zugeordneten Objekt akzeptiert wird.
        /// </summary>
        /// <param name="aid">
        /// Die Zuordnungskennung. Siehe die Konstantenklasse 'AssociationId'.
        /// </param>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// A description of the method 'AssociationChanged_Int':
        ///     Aktualisiert dieses Objekt aufgrund einer Zuordnung-Geändert-Nachricht, welche
        ///     von einem zugeordneten Objekt akzeptiert wird.
        /// </summary>
        /// <param name="aid">
        /// Die Zuordnungskennung. Siehe die Klasse 'AssociationId'.
        /// </param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// A description of the method 'AssociationChanged_Int': Aktualisiert dieses Objekt
        /// aufgrund einer Zuordnung-Geändert-Nachricht, welche von einem zugeordneten Objekt
        /// akzeptiert wird.
        /// </summary>
        /// <param name="aid">
        /// Die Zuordnungskennung. Siehe die Klasse 'AssociationId'.
        /// </param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// A description of the method 'Create': Erzeugt eine neue Drucker-Fiducial-Information.
        /// </summary>
        /// <returns>
        /// Die neue Drucker-Fiducial-Information.
        /// </returns>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterFiducialInfoType Create();
        
        /// <summary>
        /// A description of the method 'CreateWithInitialData': Erzeugt eine neue Drucker-Fiducial-Information
        /// und initialisiert diese mit den Eigenschaftswerten der Laufzeitdaten.
        /// </summary>
        /// <returns>
        /// Die neue Drucker-Fiducial-Information.
        /// </returns>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterFiducialInfoType CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterFiducialInfoType dcInitializeData);
        
        /// <summary>
        /// A description of the method 'get_FiducialTypeNi':
        ///     Der Typ dieser Drucker-Fiducial-Information.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_FiducialTypeNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialType get_FiducialTypeNi_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// A description of the method 'get_FiducialType':
        ///     Der Typ dieser Drucker-Fiducial-Information.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_FiducialType_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialType get_FiducialType_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// A description of the method 'set_FiducialType':
        ///     Der Typ dieser Drucker-Fiducial-Information.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_FiducialType_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_FiducialType_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        /// <summary>
        /// A description of the method 'set_FiducialTypeRef':
        ///     Der Typ dieser Drucker-Fiducial-Information.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_FiducialTypeRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_FiducialTypeRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);
        
        /// <summary>
        /// A description of the method 'get_FiducialTypeRef':
        ///     Der Typ dieser Drucker-Fiducial-Information.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_FiducialTypeRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_FiducialTypeRef_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// A description of the method 'set_Angle':
        ///     Der Drehwinkel der Fiducial-Marke. Dieser wird nur für die Verrechnung der Markenposition
        ///     bei nicht ausgefüllter Position im Deposition-Dokument verwendet.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Angle_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Angle_Long(long nOid, long nParentId, long nServerId, double value);
    }
    
    /// <summary>
    /// A description of the type 'IPrinterFiducialPlacement': Gestattet den Zugriff auf Drucker-Fiducial-Platzierungsinformationen.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/I" +
        "PrinterFiducialPlacement", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IPrinterFiducialPlacement : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// A description of the method 'Reload':
        ///     Lädt Dokumentwerte der zugeordneten Kindobjekte neu.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterFiducialPlacement Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// A description of the method 'Reload': Lädt Dokumentwerte der zugeordneten Kindobjekte
        /// neu.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterFiducialPlacement Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// A description of the method 'AssociationChanged':
        ///     Aktualisiert dieses Objekt aufgrund einer Zuordnung-Geändert-Nachricht, welche
        ///     von einem zugeordneten Objekt akzeptiert wird.
        /// </summary>
        /// <param name="aid">
        /// Die Zuordnungskennung. Siehe die Konstantenklasse 'AssociationId'.
        /// </param>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// A description of the method 'AssociationChanged_Int':
        ///     Aktualisiert dieses Objekt aufgrund einer Zuordnung-Geändert-Nachricht, welche
        ///     von einem zugeordneten Objekt akzeptiert wird.
        /// </summary>
        /// <param name="aid">
        /// Die Zuordnungskennung. Siehe die Klasse 'AssociationId'.
        /// </param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// A description of the method 'AssociationChanged_Int': Aktualisiert dieses Objekt
        /// aufgrund einer Zuordnung-Geändert-Nachricht, welche von einem zugeordneten Objekt
        /// akzeptiert wird.
        /// </summary>
        /// <param name="aid">
        /// Die Zuordnungskennung. Siehe die Klasse 'AssociationId'.
        /// </param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// A description of the method 'Create':
        ///     Erzeugt ein neue Drucker-Fiducial-Platzierungs-Information.
        /// </summary>
        /// <returns>
        /// Die neue Drucker-Fiducial-Platzierungs-Information.
        /// </returns>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterFiducialPlacement Create();
        
        /// <summary>
        /// A description of the method 'CreateWithInitialData':
        ///     Erzeugt eine neue Drucker-Fiducial-Platzierungs-Information und initialisiert diese mit den Eigenschaftswerten
        ///     der Laufzeitdaten.
        /// </summary>
        /// <returns>
        /// Die neue Drucker-Fiducial-Platzierungs-Information.
        /// </returns>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterFiducialPlacement CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterFiducialPlacement dcInitializeData);
        
        /// <summary>
        /// A description of the method 'set_RefDesignator':
        ///     Der Referenzbezeichner der Drucker-Fiducial-Platzierung.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_RefDesignator_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_RefDesignator_Long(long nOid, long nParentId, long nServerId, string value);
        
        /// <summary>
        /// A description of the method 'set_OffsetX':
        ///     Der Versatz der Drucker-Fiducial-Platzierung in Richtung der x-Achse.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetX_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// A description of the method 'set_OffsetY':
        ///     Der Versatz der Drucker-Fiducial-Platzierung in Richtung der y-Achse.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetY_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetY_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// A description of the method 'set_PrintOnly':
        ///     Zeigt an, dass diese Marke ausschließlich zum Drucken verwendet wird.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PrintOnly_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PrintOnly_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// A description of the method 'set_DefinedOnBoard':
        ///     Identifiziert die Fiducial-Markierungen, die von der System-Bestückterkennung
        ///     auf der Leiterkarte gekennzeichnet sind.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_DefinedOnBoard_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DefinedOnBoard_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// A description of the method 'set_PanelFiducial':
        ///     Zeigt an, dass diese Marke eine Nutzen-Fiducial-Information ist.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PanelFiducial_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PanelFiducial_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// A description of the method 'set_ComponentFiducial':
        ///     Zeigt an, dass diese Marke eine Bausteinfiducial-Information ist.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ComponentFiducial_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ComponentFiducial_Long(long nOid, long nParentId, long nServerId, bool value);
    }
}
