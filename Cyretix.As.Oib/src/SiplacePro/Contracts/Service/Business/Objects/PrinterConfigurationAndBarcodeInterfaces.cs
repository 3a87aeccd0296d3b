/*
 * Declares three session-bound WCF service contracts for reading, creating and editing printer
 * configuration, barcode placement and barcode rule objects. The configuration and placement
 * contracts name their target object on every call with an object id, a parent id and a server id.
 * The barcode rule contract names its object by a single id or by a path name. Every operation
 * declares the same typed fault, each contract also carries the operations it inherits from
 * IChannelPing, and many operations come in pairs: an obsolete form with int ids and a current
 * form with long ids, kept apart on the wire by explicit operation names.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System.Collections.Generic;

    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

    using AssociationId = Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId;


    // ------------------------------------------
    // IPrinterAvailableConfigurations Interface
    // ------------------------------------------
    [System.ServiceModel.ServiceContract(
    Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrinterAvailableConfigurations",
    SessionMode = System.ServiceModel.SessionMode.Required)]
    public interface IPrinterAvailableConfigurations : IChannelPing
    {

        /// <summary>
        /// The Name value is the wire operation that client proxies bind to, so renaming it breaks
        /// existing callers. The Obsolete attribute only raises a compile-time warning, and the
        /// operation stays callable over the wire.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "Reload")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterAvailableConfigurations Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Preferred form of Reload: it takes the same id triple as 64-bit values and returns the
        /// PrinterAvailableConfigurations data contract for that object.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "Reload_Long")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterAvailableConfigurations Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Takes the aliased AssociationId type from the Data.Types namespace, while the _Int
        /// variants take a plain int for aid. This Obsolete attribute has no message, so callers
        /// get the generic warning.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "AssociationChanged")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        /// <summary>
        /// No Name is given, so WCF uses the method name AssociationChanged_Int as the wire name.
        /// Renaming this method therefore changes the contract.
        /// </summary>
        [System.ServiceModel.OperationContract]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// This is the only association notification here that is not obsolete. Its ids are long
        /// but aid stays an int, and its wire name also comes from the method name.
        /// </summary>
        [System.ServiceModel.OperationContract]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <summary>
        /// Parameterless creation, as opposed to CreateWithInitialData, which takes a populated
        /// object of the same type.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "Create")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterAvailableConfigurations Create();

        /// <summary>
        /// The seed parameter and the result share the PrinterAvailableConfigurations type, so an
        /// object returned by Reload_Long or Create has the right shape to pass in.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "CreateWithInitialData")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterAvailableConfigurations CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterAvailableConfigurations dcInitializeData);

        /// <summary>
        /// Each property setter is a separate operation that repeats the full id triple to name its
        /// target, and only the long form is declared for this one.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "set_HawkEye_Long")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_HawkEye_Long(long nOid, long nParentId, long nServerId, bool value);
    }


    // -------------------------------------
    // IPrinterBarcodePlacement Interface
    // -------------------------------------
    [System.ServiceModel.ServiceContract(
    Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrinterBarcodePlacement",
    SessionMode = System.ServiceModel.SessionMode.Required)]
    public interface IPrinterBarcodePlacement : IChannelPing
    {

        /// <summary>
        /// The name Reload can be reused here even though the configuration contract uses it too,
        /// because WCF only requires operation names to be unique within a single contract.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "Reload")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBarcodePlacement Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Current reload. It returns the PrinterBarcodePlacement data contract for the long id
        /// triple.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "Reload_Long")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBarcodePlacement Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Takes the AssociationId type, and its Obsolete attribute has no message, unlike the int
        /// overloads next to it.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "AssociationChanged")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        /// <summary>
        /// The wire name is taken from the method name, as no Name is set.
        /// </summary>
        [System.ServiceModel.OperationContract]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// Non-obsolete association notification. It takes long ids but an int aid.
        /// </summary>
        [System.ServiceModel.OperationContract]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <summary>
        /// Creates a placement without input data.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "Create")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBarcodePlacement Create();

        /// <summary>
        /// The seed and the result are both PrinterBarcodePlacement.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "CreateWithInitialData")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBarcodePlacement CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBarcodePlacement dcInitializeData);

        /// <summary>
        /// Boolean setter. This contract declares no matching getter operation for it.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "set_CameraBarcodeReadingEnabled_Long")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CameraBarcodeReadingEnabled_Long(long nOid, long nParentId, long nServerId, bool value);

        /// <summary>
        /// The X coordinate is sent as a double, and the contract states no range or unit for it.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "set_PositionX_Long")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PositionX_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// Counterpart of set_PositionX_Long for Y, with the same id triple and the same double
        /// value.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "set_PositionY_Long")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PositionY_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// Same arguments and the same FiducialType result as get_Type_Long. Only the operation
        /// name tells the two apart in the contract.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "get_TypeNi_Long")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialType get_TypeNi_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Returns the FiducialType data contract for the placement named by the id triple.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "get_Type_Long")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialType get_Type_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// The value is a nullable long, not the FiducialType that the getters return, so a caller
        /// sets the type by number and may send null.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "set_Type_Long")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Type_Long(long nOid, long nParentId, long nServerId, long? value);

        /// <summary>
        /// Takes a nullable long, so null is accepted here, yet get_TypeRef_Long returns a
        /// non-nullable long and its result cannot carry null back.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "set_TypeRef_Long")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TypeRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);

        /// <summary>
        /// Returns a plain long, which is the reading counterpart of set_TypeRef_Long.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "get_TypeRef_Long")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_TypeRef_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Boolean flag setter that takes the same id triple.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "set_UsedForVerification_Long")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UsedForVerification_Long(long nOid, long nParentId, long nServerId, bool value);

        /// <summary>
        /// Separate boolean flag from UsedForVerification, and each is set by its own call.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "set_UsedForTraceability_Long")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UsedForTraceability_Long(long nOid, long nParentId, long nServerId, bool value);
    }


    // -------------------------------------
    // IPrinterBarcodeRule Interface
    // -------------------------------------
    [System.ServiceModel.ServiceContract(
    Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrinterBarcodeRule",
    SessionMode = System.ServiceModel.SessionMode.Required)]
    public interface IPrinterBarcodeRule : IChannelPing
    {

        /// <summary>
        /// Names the rule by a path name string instead of by numeric ids.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "Load")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBarcodeRule Load(string strPathName);

        /// <summary>
        /// Same signature as Load(string). Only the operation name separates the two on the wire.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "LoadNi")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBarcodeRule LoadNi(string strPathName);

        /// <summary>
        /// This is a C# overload of Load(string). The explicit Name LoadFromId gives it a distinct
        /// wire operation, since WCF rejects two operations named Load in one contract.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "LoadFromId")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBarcodeRule Load(int nOid);

        /// <summary>
        /// The method is named Load_Long but its wire name is LoadFromId_Long, and clients
        /// generated from metadata see the wire name.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "LoadFromId_Long")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBarcodeRule Load_Long(long nOid);

        /// <summary>
        /// Id-based counterpart of LoadNi(string), renamed on the wire to LoadFromIdNi.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "LoadFromIdNi")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBarcodeRule LoadNi(int nOid);

        /// <summary>
        /// Long-id form of LoadFromIdNi.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "LoadFromIdNi_Long")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBarcodeRule LoadNi_Long(long nOid);

        /// <summary>
        /// Batch load whose wire name is LoadMultiple. Because dictionary keys are unique, an id
        /// that appears twice in the list can map to at most one entry in the result.
        /// </summary>
        [System.ServiceModel.OperationContract]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBarcodeRule> LoadMultiple(List<long> idsOfObjects);

        /// <summary>
        /// Creates a rule from a folder id alone. The create family comes in three shapes: folder
        /// only, folder with name, and folder with name and user text. Each shape has an int form
        /// and a long form.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "CreateFromFolder")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBarcodeRule CreateFromFolder(int nFolderId);

        /// <summary>
        /// Long folder-id form of CreateFromFolder.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "CreateFromFolder_Long")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBarcodeRule CreateFromFolder_Long(long nFolderId);

        /// <summary>
        /// Adds a name and a user text to the folder-based create.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "CreateFromFolderWithNameUserText")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBarcodeRule CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

        /// <summary>
        /// Long form of CreateFromFolderWithNameUserText. Its parameters are the folder id, the
        /// name and the user text, in that order.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "CreateFromFolderWithNameUserText_Long")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBarcodeRule CreateFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);

        /// <summary>
        /// Folder-based create with a name but no user text.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "CreateFromFolderWithName")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBarcodeRule CreateFromFolderWithName(int nFolderId, string strName);

        /// <summary>
        /// Long form of CreateFromFolderWithName.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "CreateFromFolderWithName_Long")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBarcodeRule CreateFromFolderWithName_Long(long nFolderId, string strName);

        /// <summary>
        /// The CreateIdentity family matches the Create family's parameters but returns an Identity
        /// from the Architecture.Objects namespace rather than a PrinterBarcodeRule.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "CreateIdentityFromFolder")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder(int nFolderId);

        /// <summary>
        /// Long folder-id form of CreateIdentityFromFolder.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "CreateIdentityFromFolder_Long")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder_Long(long nFolderId);

        /// <summary>
        /// Returns an Identity and takes a name and a user text.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "CreateIdentityFromFolderWithNameUserText")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

        /// <summary>
        /// Long form of CreateIdentityFromFolderWithNameUserText.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "CreateIdentityFromFolderWithNameUserText_Long")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);

        /// <summary>
        /// Returns an Identity and takes a name only.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "CreateIdentityFromFolderWithName")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);

        /// <summary>
        /// Long form of CreateIdentityFromFolderWithName.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "CreateIdentityFromFolderWithName_Long")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName_Long(long nFolderId, string strName);

        /// <summary>
        /// The C# name Delete maps to the wire name DeleteFromIdentity, and the rule to delete is
        /// named by an Identity rather than an id. The attribute is obsolete with no message.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "DeleteFromIdentity")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete]
        void Delete(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identity);

        /// <summary>
        /// From here on, the setters and list operations name the rule by one long id, not by the
        /// id triple that the other two contracts use.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "set_LastUpdateInDoraVersion_Long")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LastUpdateInDoraVersion_Long(long nOid, string value);

        /// <summary>
        /// Integer setter. The contract states no range for the length.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "set_BarcodeLength_Long")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BarcodeLength_Long(long nOid, int value);

        /// <summary>
        /// Integer setter for the start value, which likewise has no range in the contract.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "set_BarcodeStart_Long")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BarcodeStart_Long(long nOid, int value);

        /// <summary>
        /// Boolean setter for case sensitivity.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "set_CaseSensitive_Long")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CaseSensitive_Long(long nOid, bool value);

        /// <summary>
        /// Boolean setter that takes only the rule id.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "set_RemoveUnprintableCharacter_Long")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_RemoveUnprintableCharacter_Long(long nOid, bool value);

        /// <summary>
        /// Takes the same int key and string value as CommentsAdd_Long but returns a long, where
        /// CommentsAdd_Long returns nothing.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "CommentsAdd2_Long")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        long CommentsAdd2_Long(long nOid, int key1, string value1);

        /// <summary>
        /// Adds a comment under an int key.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "CommentsAdd_Long")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsAdd_Long(long nOid, int key1, string value1);

        /// <summary>
        /// Removes the comment stored under the int key used by the add calls.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "CommentsRemove_Long")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsRemove_Long(long nOid, int key1);

        /// <summary>
        /// Clears the comments of the rule named by the id.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "CommentsClear_Long")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsClear_Long(long nOid);

        /// <summary>
        /// The link value is a nullable long, so null can be sent. Removal goes by int index rather
        /// than by value.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "ExternalLinksAdd_Long")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksAdd_Long(long nOid, long? value);

        /// <summary>
        /// Removes an external link by its int index.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "ExternalLinksRemove_Long")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksRemove_Long(long nOid, int nIndex);

        /// <summary>
        /// Clears every external link of the rule.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "ExternalLinksClear_Long")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksClear_Long(long nOid);

        /// <summary>
        /// Swaps the entries at nKey1 and nKey2, which are given as int keys.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "ExternalLinksSwap_Long")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksSwap_Long(long nOid, int nKey1, int nKey2);

        /// <summary>
        /// Moves the entry from nKeyFrom to nKeyTo, which are also int keys.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "ExternalLinksMove_Long")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksMove_Long(long nOid, int nKeyFrom, int nKeyTo);
    }
}
