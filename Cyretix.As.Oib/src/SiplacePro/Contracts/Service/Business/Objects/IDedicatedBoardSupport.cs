/*
 * Defines a sessionful WCF service contract for DedicatedBoardSupport objects, which are addressed
 * by a single object id rather than by object, parent and server ids. Clients can load an object
 * by path name or by id, load several objects at once, create one in a folder (optionally with a
 * name and user text) or create only its Identity, and delete by Identity. The scalar setters and
 * the Comments and ExternalLinks operations exist only in long-id form. Every operation declares
 * SiplaceProInterfaceFault, and the inherited IChannelPing operations belong to the same contract.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IDedicatedBoardSupport" , SessionMode=SessionMode.Required)]
public interface IDedicatedBoardSupport : IChannelPing
    {

 /// <summary>
 /// Load(string) and Load(int) share a C# name, as do LoadNi(string) and LoadNi(int). The explicit
 /// Name on each, such as Load versus LoadFromId, is what lets WCF accept the contract, because it
 /// refuses two operations with the same wire name.
 /// </summary>
 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="Load")]
 DedicatedBoardSupport Load(string strPathName);

 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="LoadNi")]
 DedicatedBoardSupport LoadNi(string strPathName);

 /// <summary>
 /// The id-based loads are exposed as LoadFromId and LoadFromIdNi, with _Long variants. Their C#
 /// names differ from their wire names, so a client built from service metadata sees the wire
 /// names.
 /// </summary>
 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="LoadFromId")]
[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
 DedicatedBoardSupport Load(int nOid);

 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="LoadFromId_Long")]
 DedicatedBoardSupport Load_Long(long nOid);

 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="LoadFromIdNi")]
[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
 DedicatedBoardSupport LoadNi(int nOid);

 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="LoadFromIdNi_Long")]
 DedicatedBoardSupport LoadNi_Long(long nOid);

 /// <summary>
 /// LoadMultiple has no Name, so WCF uses the method name. The result is a Dictionary keyed by
 /// long, so it can hold each id at most once even when idsOfObjects repeats one.
 /// </summary>
 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract] Dictionary<long, DedicatedBoardSupport> LoadMultiple(List<long> idsOfObjects);

 /// <summary>
 /// Creation comes in three shapes: folder only, folder and name, and folder with name and user
 /// text. Each shape exists in an obsolete int-folder form and a long-folder form, and each returns
 /// the created object.
 /// </summary>
 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="CreateFromFolder")]
[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
 DedicatedBoardSupport CreateFromFolder(int nFolderId);

 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="CreateFromFolder_Long")]
 DedicatedBoardSupport CreateFromFolder_Long(long nFolderId);

 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="CreateFromFolderWithNameUserText")]
[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
 DedicatedBoardSupport CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="CreateFromFolderWithNameUserText_Long")]
 DedicatedBoardSupport CreateFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);

 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="CreateFromFolderWithName")]
[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
 DedicatedBoardSupport CreateFromFolderWithName(int nFolderId, string strName);

 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="CreateFromFolderWithName_Long")]
 DedicatedBoardSupport CreateFromFolderWithName_Long(long nFolderId, string strName);

 /// <summary>
 /// The CreateIdentity variants take the same arguments as the matching create calls but return
 /// only an Identity instead of a full DedicatedBoardSupport.
 /// </summary>
 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="CreateIdentityFromFolder")]
[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
 Identity CreateIdentityFromFolder(int nFolderId);

 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="CreateIdentityFromFolder_Long")]
 Identity CreateIdentityFromFolder_Long(long nFolderId);

 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="CreateIdentityFromFolderWithNameUserText")]
[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
 Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="CreateIdentityFromFolderWithNameUserText_Long")]
 Identity CreateIdentityFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);

 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="CreateIdentityFromFolderWithName")]
[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
 Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);

 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="CreateIdentityFromFolderWithName_Long")]
 Identity CreateIdentityFromFolderWithName_Long(long nFolderId, string strName);

 /// <summary>
 /// Delete takes an Identity rather than an id and is exposed as DeleteFromIdentity. It is marked
 /// obsolete with no message.
 /// </summary>
 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="DeleteFromIdentity")]
[System.Obsolete()]
void Delete(Identity identity);

 /// <summary>
 /// Every operation from here to the end takes only a long nOid and has no int-id twin, so there is
 /// a single version of each to keep in step.
 /// </summary>
 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="set_LastUpdateInDoraVersion_Long")]
void set_LastUpdateInDoraVersion_Long(long nOid, string value);

 /// <summary>
 /// These two setters pass their value as an int. The contract places no range on it.
 /// </summary>
 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="set_FirstOrSecondPass_Int_Long")]
void set_FirstOrSecondPass_Int_Long(long nOid, int value);

 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="set_UseSupportVacuumWhilePrinting_Int_Long")]
void set_UseSupportVacuumWhilePrinting_Int_Long(long nOid, int value);

 /// <summary>
 /// The dimension setters take a double. The contract does not constrain sign or size, so zero or
 /// negative values are accepted at the wire level.
 /// </summary>
 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="set_BoardSupportLength_Long")]
void set_BoardSupportLength_Long(long nOid, double value);

 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="set_BoardSupportWidth_Long")]
void set_BoardSupportWidth_Long(long nOid, double value);

 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="set_LengthIncludingStencilSupport_Long")]
void set_LengthIncludingStencilSupport_Long(long nOid, double value);

 /// <summary>
 /// CommentsAdd2_Long and CommentsAdd_Long take the same int key and string value, but the first
 /// returns a long and the second returns nothing.
 /// </summary>
 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="CommentsAdd2_Long")]
long CommentsAdd2_Long(long nOid, int key1, string value1);

 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="CommentsAdd_Long")]
void CommentsAdd_Long(long nOid, int key1, string value1);

 /// <summary>
 /// Comments are removed by their int key, whereas ExternalLinksRemove_Long below removes by an
 /// index.
 /// </summary>
 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="CommentsRemove_Long")]
void CommentsRemove_Long(long nOid, int key1);

 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="CommentsClear_Long")]
void CommentsClear_Long(long nOid);

 /// <summary>
 /// The value is a nullable long, so a client can send null. The contract adds no check against it.
 /// </summary>
 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="ExternalLinksAdd_Long")]
void ExternalLinksAdd_Long(long nOid, long? value);

 /// <summary>
 /// nIndex is an int with no bounds set by the contract; an index outside the list can surface only
 /// as a fault from the service.
 /// </summary>
 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="ExternalLinksRemove_Long")]
void ExternalLinksRemove_Long(long nOid, int nIndex);

 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="ExternalLinksClear_Long")]
void ExternalLinksClear_Long(long nOid);

 /// <summary>
 /// Swap and Move each take two int keys. The contract allows both keys to be the same value.
 /// </summary>
 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="ExternalLinksSwap_Long")]
void ExternalLinksSwap_Long(long nOid, int nKey1, int nKey2);

 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="ExternalLinksMove_Long")]
void ExternalLinksMove_Long(long nOid, int nKeyFrom, int nKeyTo);

    }
}
