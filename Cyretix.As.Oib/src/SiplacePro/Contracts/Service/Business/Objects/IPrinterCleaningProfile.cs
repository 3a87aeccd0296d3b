/*
 * Declares a session-bound WCF service contract for PrinterCleaningProfile objects, and any
 * operation may fail with a SiplaceProInterfaceFault. Unlike the cleaning contracts, a profile is
 * addressed by its OID alone, or by a path name for Load and LoadNi. Clients can load one or
 * several profiles and create profiles inside a folder, getting back either the full data contract
 * or only an Identity. They can also set two properties and edit the Comments and ExternalLinks
 * collections in place. Int32 ID forms exist as obsolete variants next to the Int64 ones.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    #region Service contract
    /// <summary>
    /// The contract requires a session-capable binding. Its Namespace is part of what clients match
    /// on the wire, so it must not change.
    /// </summary>
    [ServiceContract(
SessionMode=SessionMode.Required,
 Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrinterCleaningProfile")]
    public interface IPrinterCleaningProfile : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        /// <summary>
        /// Load and LoadNi also have Int32 ID overloads below. C# tells them apart by parameter
        /// type, but WCF needs the distinct Name values given here.
        /// </summary>
        [OperationContract(Name = "Load")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningProfile Load(String strPathName);

        [OperationContract(Name = "LoadNi")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningProfile LoadNi(String strPathName);

        /// <summary>
        /// This C# overload of Load is exposed under the wire name LoadFromId; without a different
        /// Name, WCF would reject the contract for duplicate operation names.
        /// </summary>
        [OperationContract(Name = "LoadFromId")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningProfile Load(Int32 nOid);

        /// <summary>
        /// The method is named Load_Long while its wire name is LoadFromId_Long. Clients generated
        /// from metadata see the wire name.
        /// </summary>
        [OperationContract(Name = "LoadFromId_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningProfile Load_Long(Int64 nOid);

        [OperationContract(Name = "LoadFromIdNi")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningProfile LoadNi(Int32 nOid);

        /// <summary>
        /// This is the Int64 counterpart of LoadNi(Int32), exposed as LoadFromIdNi_Long.
        /// </summary>
        [OperationContract(Name = "LoadFromIdNi_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningProfile LoadNi_Long(Int64 nOid);

        /// <summary>
        /// This takes a list of Int64 IDs and returns a dictionary keyed by Int64, so each result
        /// can be looked up by the ID that was requested. With no Name set, the wire name is
        /// LoadMultiple.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Dictionary<Int64, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningProfile> LoadMultiple(List<Int64> idsOfObjects);

        /// <summary>
        /// CreateFromFolder and its WithName and WithNameUserText variants differ only in how many
        /// initial values they pass; each returns the new profile's data contract.
        /// </summary>
        [OperationContract(Name = "CreateFromFolder")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningProfile CreateFromFolder(Int32 nFolderId);

        [OperationContract(Name = "CreateFromFolder_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningProfile CreateFromFolder_Long(Int64 nFolderId);

        [OperationContract(Name = "CreateFromFolderWithNameUserText")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningProfile CreateFromFolderWithNameUserText(Int32 nFolderId, String strName, String strUserText);

        /// <summary>
        /// strName and strUserText are sent as given, and this contract does not constrain their
        /// content.
        /// </summary>
        [OperationContract(Name = "CreateFromFolderWithNameUserText_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningProfile CreateFromFolderWithNameUserText_Long(Int64 nFolderId, String strName, String strUserText);

        [OperationContract(Name = "CreateFromFolderWithName")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningProfile CreateFromFolderWithName(Int32 nFolderId, String strName);

        [OperationContract(Name = "CreateFromFolderWithName_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningProfile CreateFromFolderWithName_Long(Int64 nFolderId, String strName);

        /// <summary>
        /// The CreateIdentity operations take the same arguments as the CreateFromFolder ones but
        /// return only an Identity instead of the full PrinterCleaningProfile.
        /// </summary>
        [OperationContract(Name = "CreateIdentityFromFolder")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder(Int32 nFolderId);

        [OperationContract(Name = "CreateIdentityFromFolder_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder_Long(Int64 nFolderId);

        [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText(Int32 nFolderId, String strName, String strUserText);

        [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText_Long(Int64 nFolderId, String strName, String strUserText);

        [OperationContract(Name = "CreateIdentityFromFolderWithName")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName(Int32 nFolderId, String strName);

        [OperationContract(Name = "CreateIdentityFromFolderWithName_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName_Long(Int64 nFolderId, String strName);

        /// <summary>
        /// Delete is the one operation here that takes an Identity instead of an OID. It is marked
        /// obsolete without a message.
        /// </summary>
        [OperationContract(Name = "DeleteFromIdentity")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete()]
        void Delete(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identity);

        /// <summary>
        /// Profile setters take only the OID, unlike the cleaning contracts, whose setters also
        /// need parent and server IDs.
        /// </summary>
        [OperationContract(Name = "set_LastUpdateInDoraVersion_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LastUpdateInDoraVersion_Long(Int64 nOid, String value);

        /// <summary>
        /// NominalCleanRate is written as an Int32.
        /// </summary>
        [OperationContract(Name = "set_NominalCleanRate_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_NominalCleanRate_Long(Int64 nOid, Int32 value);

        /// <summary>
        /// CommentsAdd2_Long and CommentsAdd_Long take the same arguments, but only
        /// CommentsAdd2_Long returns a value, an Int64.
        /// </summary>
        [OperationContract(Name = "CommentsAdd2_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Int64 CommentsAdd2_Long(Int64 nOid, Int32 key1, String value1);

        [OperationContract(Name = "CommentsAdd_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsAdd_Long(Int64 nOid, Int32 key1, String value1);

        /// <summary>
        /// A comment entry is removed by its Int32 key1, the same key that was used when it was
        /// added.
        /// </summary>
        [OperationContract(Name = "CommentsRemove_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsRemove_Long(Int64 nOid, Int32 key1);

        /// <summary>
        /// This takes only the OID and clears the Comments of that profile.
        /// </summary>
        [OperationContract(Name = "CommentsClear_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsClear_Long(Int64 nOid);

        /// <summary>
        /// The link value is a Nullable Int64, so a client can send null for an entry.
        /// </summary>
        [OperationContract(Name = "ExternalLinksAdd_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksAdd_Long(Int64 nOid, Nullable<Int64> value);

        /// <summary>
        /// ExternalLinks entries are removed by Int32 position, whereas Comments entries are
        /// removed by key.
        /// </summary>
        [OperationContract(Name = "ExternalLinksRemove_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksRemove_Long(Int64 nOid, Int32 nIndex);

        [OperationContract(Name = "ExternalLinksClear_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksClear_Long(Int64 nOid);

        /// <summary>
        /// The two Int32 arguments name the ExternalLinks entries whose places are exchanged.
        /// </summary>
        [OperationContract(Name = "ExternalLinksSwap_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksSwap_Long(Int64 nOid, Int32 nKey1, Int32 nKey2);

        /// <summary>
        /// nKeyFrom and nKeyTo give the source and target of the move within ExternalLinks.
        /// </summary>
        [OperationContract(Name = "ExternalLinksMove_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksMove_Long(Int64 nOid, Int32 nKeyFrom, Int32 nKeyTo);
    }
    #endregion // Service contract
} // namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
