namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    #pragma warning disable 1591

    /// <summary>
    /// SessionMode.Required makes WCF refuse to open this contract over a binding without sessions,
    /// so clients need a session-capable binding. All calls through one channel then belong to the
    /// same session. The Namespace string becomes part of every action name, so changing it breaks
    /// clients built against the current value.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IOptRestrictions", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IOptRestrictions
        : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        
        /// <summary>
        /// Obsolete without a message, so calls through the interface only raise the generic CS0612
        /// warning. There is no _Long counterpart here, and nOid stays int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_AsNamedObjectBaseNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase get_AsNamedObjectBaseNi(int nOid);
        
        /// <summary>
        /// Same parameter and return type as get_AsNamedObjectBaseNi; only the C# name and the wire
        /// name tell the two apart.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_AsNamedObjectBase")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase get_AsNamedObjectBase(int nOid);
        
        /// <summary>
        /// Load(string) overloads Load(int) below. WCF forbids two operations with one name in a
        /// contract, so the explicit names "Load", "LoadFromId" and "LoadFromId_Long" keep them
        /// separate.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Load")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictions Load(string strPathName);
        
        /// <summary>
        /// Differs from Load(string) only in its name. Neither carries Obsolete, so both path-based
        /// forms remain current.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictions LoadNi(string strPathName);
        
        /// <summary>
        /// The C# name is Load but the wire name is LoadFromId, and clients generated from metadata
        /// see LoadFromId. Renaming the method keeps the wire contract, but editing the Name string
        /// breaks it. An int nOid tops out at 2,147,483,647, while the long variant accepts larger
        /// ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictions Load(int nOid);
        
        /// <summary>
        /// Named Load_Long rather than overloading Load(long); its wire name is LoadFromId_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictions Load_Long(long nOid);
        
        /// <summary>
        /// The int LoadNi overload, mapped to the wire name LoadFromIdNi. The Obsolete message
        /// points callers to LoadNi_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictions LoadNi(int nOid);
        
        /// <summary>
        /// The long-id counterpart of LoadNi(int), with the same return type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictions LoadNi_Long(long nOid);
        
        /// <summary>
        /// No Name is given, so the wire name is the method name, LoadMultiple. The result is a
        /// Dictionary keyed by long, and a Dictionary cannot hold duplicate keys. A request list
        /// with repeated ids can therefore come back with fewer entries than ids sent. There is no
        /// int form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictions> LoadMultiple(System.Collections.Generic.List<long> idsOfObjects);
        
        /// <summary>
        /// The CreateFromFolder family has three shapes: folder only, folder plus name, and folder
        /// plus name and user text. Each shape has an int form and a _Long form, and all return the
        /// full OptRestrictions data contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictions CreateFromFolder(int nFolderId);
        
        /// <summary>
        /// Only the folder id widens to long; the return type is unchanged.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolder_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictions CreateFromFolder_Long(long nFolderId);
        
        /// <summary>
        /// strName and strUserText are plain strings, and the signature places no limit on null or
        /// empty values.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithNameUserText")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictions CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        
        /// <summary>
        /// The long folder-id counterpart of CreateFromFolderWithNameUserText.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithNameUserText_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictions CreateFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);
        
        /// <summary>
        /// The middle shape of the family, taking a name but no user text.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictions CreateFromFolderWithName(int nFolderId, string strName);
        
        /// <summary>
        /// The long folder-id counterpart of CreateFromFolderWithName.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithName_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictions CreateFromFolderWithName_Long(long nFolderId, string strName);
        
        /// <summary>
        /// The CreateIdentityFromFolder family mirrors CreateFromFolder parameter for parameter. It
        /// returns an Identity instead of the OptRestrictions data contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder(int nFolderId);
        
        /// <summary>
        /// The long folder-id form; the Identity return type is unchanged.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolder_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder_Long(long nFolderId);
        
        /// <summary>
        /// Takes name and user text like CreateFromFolderWithNameUserText, but yields an Identity.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithNameUserText")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        
        /// <summary>
        /// The long folder-id counterpart of CreateIdentityFromFolderWithNameUserText.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithNameUserText_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);
        
        /// <summary>
        /// Takes the folder and a name only; its wire name is CreateIdentityFromFolderWithName.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);
        
        /// <summary>
        /// The long folder-id counterpart of CreateIdentityFromFolderWithName.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithName_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName_Long(long nFolderId, string strName);
        
        /// <summary>
        /// The C# name is Delete, the wire name DeleteFromIdentity. It takes an Identity, the type
        /// the CreateIdentityFromFolder operations return, rather than an id. It is obsolete
        /// without a message, and no long or id-based replacement appears among these operations.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="DeleteFromIdentity")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        void Delete(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identity);
        
        /// <summary>
        /// The get_ prefix mimics a property getter, but over WCF this is an ordinary operation
        /// that takes nOid and returns a bool.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_HasConflicts")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_HasConflicts(int nOid);
        
        /// <summary>
        /// Only nOid widens to long; the result stays bool.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_HasConflicts_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_HasConflicts_Long(long nOid);
        
        /// <summary>
        /// Each OptRestrictionRules operation (Add, Remove, Clear, Swap, Move) takes the owning
        /// object's nOid first. Add takes a Nullable&lt;int&gt; value, so null can be sent as the
        /// value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="OptRestrictionRulesAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void OptRestrictionRulesAdd(int nOid, System.Nullable<int> value);
        
        /// <summary>
        /// Here the value widens to Nullable&lt;long&gt; along with nOid. The index and key
        /// parameters of Remove, Swap and Move stay int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="OptRestrictionRulesAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void OptRestrictionRulesAdd_Long(long nOid, System.Nullable<long> value);
        
        /// <summary>
        /// The entry is addressed by nIndex, an int in both forms, while Add takes the value
        /// itself.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="OptRestrictionRulesRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void OptRestrictionRulesRemove(int nOid, int nIndex);
        
        /// <summary>
        /// Only nOid widens; nIndex stays int, so an index above 2,147,483,647 cannot be expressed.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="OptRestrictionRulesRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void OptRestrictionRulesRemove_Long(long nOid, int nIndex);
        
        /// <summary>
        /// Takes only nOid, with no index or value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="OptRestrictionRulesClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void OptRestrictionRulesClear(int nOid);
        
        /// <summary>
        /// The long-id form of OptRestrictionRulesClear.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="OptRestrictionRulesClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void OptRestrictionRulesClear_Long(long nOid);
        
        /// <summary>
        /// Takes two int keys, nKey1 and nKey2. The signature does not exclude passing the same key
        /// twice.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="OptRestrictionRulesSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void OptRestrictionRulesSwap(int nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// Only nOid widens; both keys stay int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="OptRestrictionRulesSwap_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void OptRestrictionRulesSwap_Long(long nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// Parameters are ordered nKeyFrom then nKeyTo, unlike the symmetric pair in Swap.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="OptRestrictionRulesMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void OptRestrictionRulesMove(int nOid, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// Only nOid widens; nKeyFrom and nKeyTo stay int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="OptRestrictionRulesMove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void OptRestrictionRulesMove_Long(long nOid, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// CommentsAdd2 takes the same arguments as CommentsAdd but returns a value: int here, long
        /// in CommentsAdd2_Long. Comments take an int key1 and a string value1, whereas the rule
        /// and link lists take only a nullable value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd2")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int CommentsAdd2(int nOid, int key1, string value1);
        
        /// <summary>
        /// The return widens to long while key1 stays int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd2_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long CommentsAdd2_Long(long nOid, int key1, string value1);
        
        /// <summary>
        /// The void form; CommentsAdd2 is the variant that returns a value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsAdd(int nOid, int key1, string value1);
        
        /// <summary>
        /// The long-id form of CommentsAdd, still returning nothing.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsAdd_Long(long nOid, int key1, string value1);
        
        /// <summary>
        /// Removal takes key1, the same kind of key passed to Add, not an index.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsRemove(int nOid, int key1);
        
        /// <summary>
        /// Only nOid widens; key1 stays int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsRemove_Long(long nOid, int key1);
        
        /// <summary>
        /// Takes only nOid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsClear(int nOid);
        
        /// <summary>
        /// The long-id form of CommentsClear.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsClear_Long(long nOid);
        
        /// <summary>
        /// The ExternalLinks operations repeat the OptRestrictionRules set: the same five
        /// operations, the same parameter types and the same int-to-long widening. Both lists are
        /// therefore driven with identical call shapes.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksAdd(int nOid, System.Nullable<int> value);
        
        /// <summary>
        /// The value widens to Nullable&lt;long&gt; together with nOid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksAdd_Long(long nOid, System.Nullable<long> value);
        
        /// <summary>
        /// The entry is addressed by an int nIndex in both forms.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksRemove(int nOid, int nIndex);
        
        /// <summary>
        /// Only nOid widens; nIndex stays int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksRemove_Long(long nOid, int nIndex);
        
        /// <summary>
        /// Takes only nOid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksClear(int nOid);
        
        /// <summary>
        /// The long-id form of ExternalLinksClear.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksClear_Long(long nOid);
        
        /// <summary>
        /// Two int keys; nothing in the signature stops them from being equal.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksSwap(int nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// Only nOid widens; both keys stay int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksSwap_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksSwap_Long(long nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// Ordered nKeyFrom then nKeyTo, as in OptRestrictionRulesMove.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// Only nOid widens; nKeyFrom and nKeyTo stay int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksMove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksMove_Long(long nOid, int nKeyFrom, int nKeyTo);
    }

    #pragma warning restore 1591
}
