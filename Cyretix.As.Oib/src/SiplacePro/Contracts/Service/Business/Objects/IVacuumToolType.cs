/*
 * Declares the operations for vacuum tool type objects: creating them in a folder, loading them by
 * path or id, deleting them by Identity, and setting their X and Y size. It also covers two
 * per-object collections, keyed comments and external links. An object is addressed by a single
 * OID or folder id, and most members have an obsolete int form and a current _Long form. Creation
 * comes in two families: one returns the full VacuumToolType and the other only an Identity, each
 * with optional name and user text. Every operation declares SiplaceProInterfaceFault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.ServiceModel;

    /// <summary>
    /// SessionMode.Required ties the contract to session-capable bindings. Operations inherited
    /// from IChannelPing are exposed on the same contract.
    /// </summary>
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IVacuumToolType", SessionMode=SessionMode.Required)]
    public interface IVacuumToolType : IChannelPing
    {
        /// <summary>
        /// CommentsAdd returns nothing, while CommentsAdd2 returns a number whose width follows the
        /// OID. In every form the key is an int and the value a string.
        /// </summary>
        [OperationContract(Name="CommentsAdd"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsAdd(int nOid, int key1, string value1);
        [OperationContract(Name="CommentsAdd2"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int CommentsAdd2(int nOid, int key1, string value1);
        /// <summary>
        /// In the _Long forms only the OID and the return value widen to long; key1 and value1 keep
        /// their types.
        /// </summary>
        [OperationContract(Name="CommentsAdd2_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        long CommentsAdd2_Long(long nOid, int key1, string value1);
        [OperationContract(Name="CommentsAdd_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsAdd_Long(long nOid, int key1, string value1);
        /// <summary>
        /// Clearing takes only the object id, with no key.
        /// </summary>
        [OperationContract(Name="CommentsClear"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsClear(int nOid);
        [OperationContract(Name="CommentsClear_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsClear_Long(long nOid);
        /// <summary>
        /// Removal addresses a single comment by its int key, in both the int and long forms.
        /// </summary>
        [OperationContract(Name="CommentsRemove"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsRemove(int nOid, int key1);
        [OperationContract(Name="CommentsRemove_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsRemove_Long(long nOid, int key1);
        /// <summary>
        /// These operations take a folder id and return a full VacuumToolType. The WithName and
        /// WithNameUserText forms add one and two strings respectively.
        /// </summary>
        [OperationContract(Name="CreateFromFolder"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        VacuumToolType CreateFromFolder(int nFolderId);
        [OperationContract(Name="CreateFromFolder_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        VacuumToolType CreateFromFolder_Long(long nFolderId);
        [OperationContract(Name="CreateFromFolderWithName"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        VacuumToolType CreateFromFolderWithName(int nFolderId, string strName);
        [OperationContract(Name="CreateFromFolderWithName_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        VacuumToolType CreateFromFolderWithName_Long(long nFolderId, string strName);
        [OperationContract(Name="CreateFromFolderWithNameUserText"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        VacuumToolType CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        [OperationContract(Name="CreateFromFolderWithNameUserText_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        VacuumToolType CreateFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);
        /// <summary>
        /// These forms mirror the three CreateFromFolder shapes but return only an Identity, the
        /// same type that Delete accepts.
        /// </summary>
        [OperationContract(Name="CreateIdentityFromFolder"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolder(int nFolderId);
        [OperationContract(Name="CreateIdentityFromFolder_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolder_Long(long nFolderId);
        [OperationContract(Name="CreateIdentityFromFolderWithName"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);
        [OperationContract(Name="CreateIdentityFromFolderWithName_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithName_Long(long nFolderId, string strName);
        [OperationContract(Name="CreateIdentityFromFolderWithNameUserText"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        [OperationContract(Name="CreateIdentityFromFolderWithNameUserText_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);
        /// <summary>
        /// The C# name is Delete but the wire name is DeleteFromIdentity. It has no int or long OID
        /// form, and its bare Obsolete attribute names no replacement.
        /// </summary>
        [OperationContract(Name="DeleteFromIdentity"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete]
        void Delete(Identity identity);
        /// <summary>
        /// Only the OID widens in the _Long forms. The added value is a nullable number that
        /// becomes long? there, so null can be sent.
        /// </summary>
        [OperationContract(Name="ExternalLinksAdd"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksAdd(int nOid, int? value);
        [OperationContract(Name="ExternalLinksAdd_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksAdd_Long(long nOid, long? value);
        [OperationContract(Name="ExternalLinksClear"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksClear(int nOid);
        [OperationContract(Name="ExternalLinksClear_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksClear_Long(long nOid);
        /// <summary>
        /// Move takes a source and a target key, Swap takes two keys and Remove takes one index.
        /// All of these positions stay int in every form.
        /// </summary>
        [OperationContract(Name="ExternalLinksMove"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);
        [OperationContract(Name="ExternalLinksMove_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksMove_Long(long nOid, int nKeyFrom, int nKeyTo);
        [OperationContract(Name="ExternalLinksRemove"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksRemove(int nOid, int nIndex);
        [OperationContract(Name="ExternalLinksRemove_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksRemove_Long(long nOid, int nIndex);
        [OperationContract(Name="ExternalLinksSwap"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksSwap(int nOid, int nKey1, int nKey2);
        [OperationContract(Name="ExternalLinksSwap_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksSwap_Long(long nOid, int nKey1, int nKey2);
        /// <summary>
        /// Load is overloaded in C# by string path and by int OID. WCF needs a unique operation
        /// name for each member of a contract, so the Name values Load, LoadFromId and
        /// LoadFromId_Long keep these overloads apart on the wire.
        /// </summary>
        [OperationContract(Name="Load"), FaultContract(typeof(SiplaceProInterfaceFault))]
        VacuumToolType Load(string strPathName);
        [OperationContract(Name="LoadFromId"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        VacuumToolType Load(int nOid);
        [OperationContract(Name="LoadFromId_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        VacuumToolType Load_Long(long nOid);
        /// <summary>
        /// LoadNi also exists for an id and for a path, mapped to LoadFromIdNi and LoadNi. Its
        /// return type is the same VacuumToolType as the plain Load.
        /// </summary>
        [OperationContract(Name="LoadFromIdNi"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        VacuumToolType LoadNi(int nOid);
        [OperationContract(Name="LoadFromIdNi_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        VacuumToolType LoadNi_Long(long nOid);
        [OperationContract(Name="LoadNi"), FaultContract(typeof(SiplaceProInterfaceFault))]
        VacuumToolType LoadNi(string strPathName);
        /// <summary>
        /// Has no int form. It takes a list of long ids and returns a dictionary keyed by long, so
        /// one call fetches several objects.
        /// </summary>
        [OperationContract(Name="LoadMultiple"), FaultContract(typeof(SiplaceProInterfaceFault))]
        Dictionary<long, VacuumToolType> LoadMultiple(List<long> idsOfObjects);
        /// <summary>
        /// The contract declares only setters for the sizes. The value is a double in both the int
        /// and long forms.
        /// </summary>
        [OperationContract(Name="set_SizeX"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SizeX(int nOid, double value);
        [OperationContract(Name="set_SizeX_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SizeX_Long(long nOid, double value);
        /// <summary>
        /// Same shape as SizeX: the OID widens in the _Long form, and the double value is
        /// unchanged.
        /// </summary>
        [OperationContract(Name="set_SizeY"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SizeY(int nOid, double value);
        [OperationContract(Name="set_SizeY_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SizeY_Long(long nOid, double value);
    }
}
