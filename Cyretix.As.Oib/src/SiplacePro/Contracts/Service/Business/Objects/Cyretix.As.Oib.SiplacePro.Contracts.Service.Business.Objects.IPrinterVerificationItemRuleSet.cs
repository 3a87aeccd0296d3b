namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
    using System.Collections.Generic;
    using System.ServiceModel;
    
    
    /// <summary>
    ///A service contract which defines all functions covering a class <see cref="PrinterVerificationItemRuleSet"/>.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrint" +
        "erVerificationItemRuleSet")]
    public interface IPrinterVerificationItemRuleSet : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        
        /// <summary>Loads an object from a UNC path</summary>
        /// <param name="strPathName">UNC path of a directory containing the object config file.</param>
        /// <returns>The requested object.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="Load")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        PrinterVerificationItemRuleSet Load(string strPathName);
        
        /// <summary>Loads an object from a UNC path without identifying with current user.</summary>
        /// <param name="strPathName">UNC path of a directory containing the object config file.</param>
        /// <returns>The requested object.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="LoadNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        PrinterVerificationItemRuleSet LoadNi(string strPathName);
        
        /// <summary>Gets a Object with the OID denoted by the passed parameter.</summary>
        /// <param name="nOid">The Oid.</param>
        /// <exception cref="SiplaceProInterfaceFault">If there are problems accessing the database.</exception>
        /// <returns>The object with the specified OID.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        PrinterVerificationItemRuleSet Load(int nOid);
        
        /// <summary>Gets a Object with the OID denoted by the passed parameter.</summary>
        /// <param name="nOid">The Oid.</param>
        /// <exception cref="SiplaceProInterfaceFault">If there are problems accessing the database.</exception>
        /// <returns>The object with the specified OID.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        PrinterVerificationItemRuleSet Load_Long(long nOid);
        
        /// <summary>Gets a Object with the OID denoted by the passed parameter without identity check.</summary>
        /// <param name="nOid">The Oid.</param>
        /// <exception cref="SiplaceProInterfaceFault">If there are problems accessing the database.</exception>
        /// <returns>The object with the specified OID.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        PrinterVerificationItemRuleSet LoadNi(int nOid);
        
        /// <summary>Gets a Object with the OID denoted by the passed parameter without identity check.</summary>
        /// <param name="nOid">The Oid.</param>
        /// <exception cref="SiplaceProInterfaceFault">If there are problems accessing the database.</exception>
        /// <returns>The object with the specified OID.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        PrinterVerificationItemRuleSet LoadNi_Long(long nOid);
        
        /// <summary>Loads a multiple objects.</summary>
        /// <param name="idsOfObjects">The IDs of requesteded objects.</param>
        /// <exception cref="SiplaceProInterfaceFault">If there are problems accessing the database.</exception>
        /// <returns>The dictionary containing the OID as a key and the requested object as a value.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.Generic.Dictionary<long, PrinterVerificationItemRuleSet> LoadMultiple(System.Collections.Generic.List<long> idsOfObjects);
        
        /// <summary>
        ///Creates new object from a folder.
        ///Type and id of the Object are set accordingly.
        ///</summary>
        /// <param name="nFolderId">The OID of the folder where the object will be stored.</param>
        /// <exception cref="SiplaceProInterfaceFault">If there are problems accessing the database.</exception>
        /// <returns>The created object.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        PrinterVerificationItemRuleSet CreateFromFolder(int nFolderId);
        
        /// <summary>
        ///Creates new object from a folder.
        ///Type and id of the Object are set accordingly.
        ///</summary>
        /// <param name="nFolderId">The OID of the folder where the object will be stored.</param>
        /// <exception cref="SiplaceProInterfaceFault">If there are problems accessing the database.</exception>
        /// <returns>The created object.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolder_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        PrinterVerificationItemRuleSet CreateFromFolder_Long(long nFolderId);
        
        /// <summary>
        ///Creates new object from a folder.
        ///Type and id of the Object are set accordingly.
        ///</summary>
        /// <param name="nFolderId">The OID of the folder where the object will be stored.</param>
        /// <param name="strName">The per default defined name of the object.</param>
        /// <param name="strUserText">The per default defined user text of the object.</param>
        /// <exception cref="SiplaceProInterfaceFault">If there are problems accessing the database.</exception>
        /// <returns>The created object.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithNameUserText")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        PrinterVerificationItemRuleSet CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        
        /// <summary>
        ///Creates new object from a folder.
        ///Type and id of the Object are set accordingly.
        ///</summary>
        /// <param name="nFolderId">The OID of the folder where the object will be stored.</param>
        /// <param name="strName">The per default defined name of the object.</param>
        /// <param name="strUserText">The per default defined user text of the object.</param>
        /// <exception cref="SiplaceProInterfaceFault">If there are problems accessing the database.</exception>
        /// <returns>The created object.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithNameUserText_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        PrinterVerificationItemRuleSet CreateFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);
        
        /// <summary>
        ///Creates new object from a folder.
        ///Type and id of the Object are set accordingly.
        ///</summary>
        /// <param name="nFolderId">The OID of the folder where the object will be stored.</param>
        /// <param name="strName">The per default defined name of the object.</param>
        /// <exception cref="SiplaceProInterfaceFault">If there are problems accessing the database.</exception>
        /// <returns>The created object.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        PrinterVerificationItemRuleSet CreateFromFolderWithName(int nFolderId, string strName);
        
        /// <summary>
        ///Creates new object from a folder.
        ///Type and id of the Object are set accordingly.
        ///</summary>
        /// <param name="nFolderId">The OID of the folder where the object will be stored.</param>
        /// <param name="strName">The per default defined name of the object.</param>
        /// <exception cref="SiplaceProInterfaceFault">If there are problems accessing the database.</exception>
        /// <returns>The created object.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithName_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        PrinterVerificationItemRuleSet CreateFromFolderWithName_Long(long nFolderId, string strName);
        
        /// <summary>
        ///Creates new object from a folder.
        ///Type and id of the Object are set accordingly.
        ///</summary>
        /// <param name="nFolderId">The OID of the folder where the object will be stored.</param>
        /// <exception cref="SiplaceProInterfaceFault">If there are problems accessing the database.</exception>
        /// <returns>The id triple of the created object.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolder(int nFolderId);
        
        /// <summary>
        ///Creates new object from a folder.
        ///Type and id of the Object are set accordingly.
        ///</summary>
        /// <param name="nFolderId">The OID of the folder where the object will be stored.</param>
        /// <exception cref="SiplaceProInterfaceFault">If there are problems accessing the database.</exception>
        /// <returns>The id triple of the created object.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolder_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolder_Long(long nFolderId);
        
        /// <summary>
        ///Creates new object from a folder.
        ///Type and id of the Object are set accordingly.
        ///</summary>
        /// <param name="nFolderId">The OID of the folder where the object will be stored.</param>
        /// <param name="strName">The per default defined name of the object.</param>
        /// <param name="strUserText">The per default defined user text of the object.</param>
        /// <exception cref="SiplaceProInterfaceFault">If there are problems accessing the database.</exception>
        /// <returns>The id triple of the created object.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithNameUserText")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        
        /// <summary>
        ///Creates new object from a folder.
        ///Type and id of the Object are set accordingly.
        ///</summary>
        /// <param name="nFolderId">The OID of the folder where the object will be stored.</param>
        /// <param name="strName">The per default defined name of the object.</param>
        /// <param name="strUserText">The per default defined user text of the object.</param>
        /// <exception cref="SiplaceProInterfaceFault">If there are problems accessing the database.</exception>
        /// <returns>The id triple of the created object.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithNameUserText_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);
        
        /// <summary>
        ///Creates new object from a folder.
        ///Type and id of the Object are set accordingly.
        ///</summary>
        /// <param name="nFolderId">The OID of the folder where the object will be stored.</param>
        /// <param name="strName">The per default defined name of the object.</param>
        /// <exception cref="SiplaceProInterfaceFault">If there are problems accessing the database.</exception>
        /// <returns>The id triple of the created object.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);
        
        /// <summary>
        ///Creates new object from a folder.
        ///Type and id of the Object are set accordingly.
        ///</summary>
        /// <param name="nFolderId">The OID of the folder where the object will be stored.</param>
        /// <param name="strName">The per default defined name of the object.</param>
        /// <exception cref="SiplaceProInterfaceFault">If there are problems accessing the database.</exception>
        /// <returns>The id triple of the created object.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithName_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithName_Long(long nFolderId, string strName);
        
        /// <summary>Deletes the object specified by the passed Id.</summary>
        /// <param name="identity">The id of the object to be deleted.</param>
        /// <exception cref="SiplaceProInterfaceFault">If there are problems accessing the database.</exception>
        [System.ServiceModel.OperationContractAttribute(Name="DeleteFromIdentity")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void Delete(Identity identity);
        
        /// <summary>
        ///Sets a new value to the 'LastUpdateInDoraVersion' property.
        ///Please note that the type and id of the requested object are not checked.
        ///</summary>
        /// <param name="value">The new value to be set.</param>
        /// <param name="nOid">The Oid.</param>
        /// <exception cref="SiplaceProInterfaceFault">If there are problems accessing the database.</exception>
        [System.ServiceModel.OperationContractAttribute(Name="set_LastUpdateInDoraVersion_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LastUpdateInDoraVersion_Long(long nOid, string value);
        
        /// <param name='nOid'>The Oid.</param>
        /// <param name='key1'>no documentation available</param>
        /// <param name='value1'>no documentation available</param>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd2_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long CommentsAdd2_Long(long nOid, int key1, string value1);
        
        /// <summary>Inserts a new item with the specified key in the container.</summary>
        /// <param name="value1">The value to be inserted.</param>
        /// <param name="key1">The key associated with the item to be inserted in the container.</param>
        /// <param name="nOid">The Oid.</param>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsAdd_Long(long nOid, int key1, string value1);
        
        /// <summary>Removes the item with the specified key from the container.</summary>
        /// <param name="key1">The key associated with the item to be removed from the container.</param>
        /// <param name="nOid">The Oid.</param>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsRemove_Long(long nOid, int key1);
        
        /// <summary>Clears the content of the contianer.</summary>
        /// <param name="nOid">The Oid.</param>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsClear_Long(long nOid);
        
        /// <summary>Inserts a new item in the container.</summary>
        /// <param name="value">The value to be inserted.</param>
        /// <param name="nOid">The Oid.</param>
        /// <exception cref="SiplaceProInterfaceFault">If there are problems accessing the database.</exception>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksAdd_Long(long nOid, System.Nullable<long> value);
        
        /// <summary>Removes the item with the specified index from the container.</summary>
        /// <param name="nIndex">The index from the container.</param>
        /// <param name="nOid">The Oid.</param>
        /// <exception cref="SiplaceProInterfaceFault">If there are problems accessing the database.</exception>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksRemove_Long(long nOid, int nIndex);
        
        /// <summary>Clears the content of the contianer.</summary>
        /// <param name="nOid">The Oid.</param>
        /// <exception cref="SiplaceProInterfaceFault">If there are problems accessing the database.</exception>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksClear_Long(long nOid);
        
        /// <summary>Swaps two items with the specified keys in the container.</summary>
        /// <param name="nKey1">The key of the item which is exchanged with othe other item.</param>
        /// <param name="nKey2">The key of the other item which is exchanged with the first one.</param>
        /// <param name="nOid">The Oid.</param>
        /// <exception cref="SiplaceProInterfaceFault">If there are problems accessing the database.</exception>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksSwap_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksSwap_Long(long nOid, int nKey1, int nKey2);
        
        /// <summary>
        ///Moves an item from one key to the other.
        ///This is like a remove followed by an insert where all other items from n2 downto n1 are shifted (incl. keys).
        ///</summary>
        /// <param name="nKeyFrom">The key of the item to be moved.</param>
        /// <param name="nKeyTo">The destination key.</param>
        /// <param name="nOid">The Oid.</param>
        /// <exception cref="SiplaceProInterfaceFault">If there are problems accessing the database.</exception>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksMove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksMove_Long(long nOid, int nKeyFrom, int nKeyTo);
    }
}
