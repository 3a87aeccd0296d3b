namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Base;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Enums;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Classes;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Metadata;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Enums;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Comments;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Classes;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Base;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Manufacturing.Classes;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Machine.Enums;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Machine.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Machine.Helper;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Ui.Enums;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Ui.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Repair.Enums;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Ici.Enums;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Numbering.Enums;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Database.Enums;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.UserManagement.Enums;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.UserManagement.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.UserManagement.Helper;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Scrap.Enums;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.GlobalPpm.Enums;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.GlobalPpm.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.GlobalPpm.Helper;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

    [ServiceContractAttribute(SessionMode = SessionMode.Required, Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrinterBoard")]
    public interface IPrinterBoard : IChannelPing
    {
        
        /// <summary>
        /// Loads the board with the given name or creates a new if it doesn't exist
        /// </summary>
        /// <param name="strPathName">Board name with path in the Boardcenter notation. Path components are see to be absolute. "\level1\level2\name". Already created folders must be existing</param>
        /// <returns>The loaded board</returns>
        [OperationContractAttribute(Name="Load")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        PrinterBoard Load(string strPathName);
        
        /// <summary>
        /// Loads the board with the given name or creates a new if it doesn't exist without notification
        /// </summary>
        /// <param name="strPathName">Board name with path in the Boardcenter notation. Path components are see to be absolute. "\level1\level2\name". Already created folders must be existing</param>
        /// <returns>The loaded board</returns>
        [OperationContractAttribute(Name="LoadNi")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        PrinterBoard LoadNi(string strPathName);
        
        /// <summary>
        /// Some services e.g. IIdentifiableObject::GetIdentity() or IPrinterBoard::GetIdentities()
        /// can use the ID of an object to identify this object. This method creates/loads an object proxy with the given object ID
        /// </summary>
        /// <param name="nOid">Object ID of the object for which an object proxy should be created/loaded (try casting to service side PrinterBoard if server and client share assembly)</param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContractAttribute(Name="LoadFromId")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        PrinterBoard Load(int nOid);

        /// <summary>
        /// Some services e.g. IIdentifiableObject::GetIdentity() or IPrinterBoard::GetIdentities()
        /// can use the ID of an object to identify this object. This method creates/loads an object proxy with the given object ID
        /// </summary>
        /// <param name="nOid">Object ID of the object for which an object proxy should be created/loaded (try casting to service side PrinterBoard if server and client share assembly)</param>
        /// <returns></returns>
        [OperationContractAttribute(Name = "LoadFromId_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        PrinterBoard Load_Long(long nOid);
        
        /// <summary>
        /// Some services e.g. IIdentifiableObject::GetIdentity() or IPrinterBoard::GetIdentities()
        /// can use the ID of an object to identify this object. This method creates/loads an object proxy with the given object ID without notification
        /// </summary>
        /// <param name="nOid">Object ID of the object for which an object proxy should be created/loaded</param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContractAttribute(Name="LoadFromIdNi")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        PrinterBoard LoadNi(int nOid);

        /// <summary>
        /// Some services e.g. IIdentifiableObject::GetIdentity() or IPrinterBoard::GetIdentities()
        /// can use the ID of an object to identify this object. This method creates/loads an object proxy with the given object ID without notification
        /// </summary>
        /// <param name="nOid">Object ID of the object for which an object proxy should be created/loaded</param>
        /// <returns></returns>
        [OperationContractAttribute(Name = "LoadFromIdNi_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        PrinterBoard LoadNi_Long(long nOid);
        
        /// <summary>
        /// Provides multi load functionality (comparable to key filter) to simply create a bunch of object proxies from a list of ids.
        /// !!! Object proxies only and no initial nor service notification !!!
        /// Cast to service side objects if server and client share the same application context
        /// </summary>
        /// <param name="idsOfObjects">Ids to be loaded.</param>
        /// <returns>A dictionary with ids as keys and object proxies as values.</returns>
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Dictionary<long, PrinterBoard> LoadMultiple(List<long> idsOfObjects);
        
        /// <summary>
        /// Create a new PrinterBoard with specific initial data in the given folder. Registers it for service notification as well. The ID could not be
        /// predicted. The new object is created by default data
        /// </summary>
        /// <param name="nFolderId">Existing Board Folder in which the new board is to be created</param>
        /// <returns>The new created board</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContractAttribute(Name="CreateFromFolder")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        PrinterBoard CreateFromFolder(int nFolderId);

        /// <summary>
        /// Create a new PrinterBoard with specific initial data in the given folder. Registers it for service notification as well. The ID could not be
        /// predicted. The new object is created by default data
        /// </summary>
        /// <param name="nFolderId">Existing Board Folder in which the new board is to be created</param>
        /// <returns>The new created board</returns>
        [OperationContractAttribute(Name = "CreateFromFolder_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        PrinterBoard CreateFromFolder_Long(long nFolderId);
        
        /// <summary>
        /// Create a new PrinterBoard with specific initial data in the given folder. Registers it for service notification as well. The ID could not be
        /// predicted. The new object is created by given name or by default if empty or by error if already existing
        /// </summary>
        /// <param name="nFolderId">Existing Board Folder in which the new board is to be created</param>
        /// <param name="strName">Board name of the new board. If empty a default name is created or an error if already existing</param>
        /// <param name="strUserText">User Text name of the new board.</param>
        /// <returns>The new created board</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContractAttribute(Name="CreateFromFolderWithNameUserText")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        PrinterBoard CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

        /// <summary>
        /// Create a new PrinterBoard with specific initial data in the given folder. Registers it for service notification as well. The ID could not be
        /// predicted. The new object is created by given name or by default if empty or by error if already existing
        /// </summary>
        /// <param name="nFolderId">Existing Board Folder in which the new board is to be created</param>
        /// <param name="strName">Board name of the new board. If empty a default name is created or an error if already existing</param>
        /// <param name="strUserText">User Text name of the new board.</param>
        /// <returns>The new created board</returns>
        [OperationContractAttribute(Name = "CreateFromFolderWithNameUserText_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        PrinterBoard CreateFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);
        
        /// <summary>
        /// Create a new PrinterBoard with specific initial data in the given folder. Registers it for service notification as well. The ID could not be
        /// predicted. The new object is created by given name or by default if empty or by error if already existing
        /// </summary>
        /// <param name="nFolderId">Existing Board Folder in which the new board is to be created</param>
        /// <param name="strName">Board name of the new board. If empty a default name is created or an error if already existing</param>
        /// <returns>The new created board</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContractAttribute(Name="CreateFromFolderWithName")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        PrinterBoard CreateFromFolderWithName(int nFolderId, string strName);

        /// <summary>
        /// Create a new PrinterBoard with specific initial data in the given folder. Registers it for service notification as well. The ID could not be
        /// predicted. The new object is created by given name or by default if empty or by error if already existing
        /// </summary>
        /// <param name="nFolderId">Existing Board Folder in which the new board is to be created</param>
        /// <param name="strName">Board name of the new board. If empty a default name is created or an error if already existing</param>
        /// <returns>The new created board</returns>
        [OperationContractAttribute(Name = "CreateFromFolderWithName_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        PrinterBoard CreateFromFolderWithName_Long(long nFolderId, string strName);
        
        /// <summary>
        /// Create a new PrinterBoard Identity with specific initial data in the given folder. So no service notification as well. The ID could not be
        /// predicted. The new object is created by default data
        /// </summary>
        /// <param name="nFolderId">Existing Board Folder in which the new board is to be created</param>
        /// <returns>The new created board identity</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContractAttribute(Name="CreateIdentityFromFolder")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolder(int nFolderId);

        /// <summary>
        /// Create a new PrinterBoard Identity with specific initial data in the given folder. So no service notification as well. The ID could not be
        /// predicted. The new object is created by default data
        /// </summary>
        /// <param name="nFolderId">Existing Board Folder in which the new board is to be created</param>
        /// <returns>The new created board identity</returns>
        [OperationContractAttribute(Name = "CreateIdentityFromFolder_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolder_Long(long nFolderId);

        /// <summary>
        /// Create a new PrinterBoard Identity with specific initial data in the given folder. So no service notification as well. The ID could not be
        /// predicted. The new object is created by given name or by default if empty or by error if already existing
        /// </summary>
        /// <param name="nFolderId">Existing Board Folder in which the new board is to be created</param>
        /// <param name="strName">Board name of the new board. If empty a default name is created or an error if already existing</param>
        /// <param name="strUserText">User Text name of the new board.</param>
        /// <returns>The new created board identity</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContractAttribute(Name="CreateIdentityFromFolderWithNameUserText")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

        /// <summary>
        /// Create a new PrinterBoard Identity with specific initial data in the given folder. So no service notification as well. The ID could not be
        /// predicted. The new object is created by given name or by default if empty or by error if already existing
        /// </summary>
        /// <param name="nFolderId">Existing Board Folder in which the new board is to be created</param>
        /// <param name="strName">Board name of the new board. If empty a default name is created or an error if already existing</param>
        /// <param name="strUserText">User Text name of the new board.</param>
        /// <returns>The new created board identity</returns>
        [OperationContractAttribute(Name = "CreateIdentityFromFolderWithNameUserText_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);

        /// <summary>
        /// Create a new PrinterBoard Identity with specific initial data in the given folder. So no service notification as well. The ID could not be
        /// predicted. The new object is created by given name or by default if empty or by error if already existing
        /// </summary>
        /// <param name="nFolderId">Existing Board Folder in which the new board is to be created</param>
        /// <param name="strName">Board name of the new board. If empty a default name is created or an error if already existing</param>
        /// <returns>The new created board identity</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContractAttribute(Name="CreateIdentityFromFolderWithName")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);

        /// <summary>
        /// Create a new PrinterBoard Identity with specific initial data in the given folder. So no service notification as well. The ID could not be
        /// predicted. The new object is created by given name or by default if empty or by error if already existing
        /// </summary>
        /// <param name="nFolderId">Existing Board Folder in which the new board is to be created</param>
        /// <param name="strName">Board name of the new board. If empty a default name is created or an error if already existing</param>
        /// <returns>The new created board identity</returns>
        [OperationContractAttribute(Name = "CreateIdentityFromFolderWithName_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithName_Long(long nFolderId, string strName);
        
        /// <summary>
        /// This function is obsolete and no longer implemented, the board has to be deleted by the various GUI programs.
        /// </summary>
        /// <param name="identity">Board Identity of that board which is to be deleted</param>
        [Obsolete]
        [OperationContractAttribute(Name="DeleteFromIdentity")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void Delete(Identity identity);
        
        /// <summary>
        /// Adds a comment to the CommentCollection with the given id
        /// </summary>
        /// <param name="nOid">The id of the comment collection the comment should be added to (try casting to service side PrinterBoard if server and client share assembly)</param>
        /// <param name="key1">Comment ID</param>
        /// <param name="value1">Comment text</param>
        /// <returns>The actual count of comments the board has</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContractAttribute(Name="CommentsAdd2")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        int CommentsAdd2(int nOid, int key1, string value1);

        /// <summary>
        /// Adds a comment to the CommentCollection with the given id
        /// </summary>
        /// <param name="nOid">The id of the comment collection the comment should be added to (try casting to service side PrinterBoard if server and client share assembly)</param>
        /// <param name="key1">Comment ID</param>
        /// <param name="value1">Comment text</param>
        /// <returns>The actual count of comments the board has</returns>
        [OperationContractAttribute(Name = "CommentsAdd2_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        long CommentsAdd2_Long(long nOid, int key1, string value1);
        
        /// <summary>
        /// Replaces a comment in the CommentCollection with the given id
        /// </summary>
        /// <param name="nOid">The id of the comment collection the comment should be replaced in (try casting to service side PrinterBoard if server and client share assembly)</param>
        /// <param name="key1">Comment ID</param>
        /// <param name="value1">Comment text</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContractAttribute(Name="CommentsAdd")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void CommentsAdd(int nOid, int key1, string value1);

        /// <summary>
        /// Replaces a comment in the CommentCollection with the given id
        /// </summary>
        /// <param name="nOid">The id of the comment collection the comment should be replaced in (try casting to service side PrinterBoard if server and client share assembly)</param>
        /// <param name="key1">Comment ID</param>
        /// <param name="value1">Comment text</param>
        [OperationContractAttribute(Name = "CommentsAdd_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void CommentsAdd_Long(long nOid, int key1, string value1);
        
        /// <summary>
        /// Removes a comment from the CommentCollection with the given id
        /// </summary>
        /// <param name="nOid">The id of the comment collection the comment should be removed from (try casting to service side PrinterBoard if server and client share assembly)</param>
        /// <param name="key1">Comment key</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContractAttribute(Name="CommentsRemove")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void CommentsRemove(int nOid, int key1);

        /// <summary>
        /// Removes a comment from the CommentCollection with the given id
        /// </summary>
        /// <param name="nOid">The id of the comment collection the comment should be removed from (try casting to service side PrinterBoard if server and client share assembly)</param>
        /// <param name="key1">Comment key</param>
        [OperationContractAttribute(Name = "CommentsRemove_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void CommentsRemove_Long(long nOid, int key1);
        
        /// <summary>
        /// Removes all comments from the CommentCollection with the given id
        /// </summary>
        /// <param name="nOid">The id of the comment collection the comments should be removed from (try casting to service side PrinterBoard if server and client share assembly)</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContractAttribute(Name="CommentsClear")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void CommentsClear(int nOid);

        /// <summary>
        /// Removes all comments from the CommentCollection with the given id
        /// </summary>
        /// <param name="nOid">The id of the comment collection the comments should be removed from (try casting to service side PrinterBoard if server and client share assembly)</param>
        [OperationContractAttribute(Name = "CommentsClear_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void CommentsClear_Long(long nOid);
        
        /// <summary>
        /// Adds an external link to the collection with the given id
        /// </summary>
        /// <param name="nOid">The id of the external link collection the external link should be added to (try casting to service side PrinterBoard if server and client share assembly)</param>
        /// <param name="value">External link</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContractAttribute(Name="ExternalLinksAdd")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksAdd(int nOid, Nullable<int> value);

        /// <summary>
        /// Adds an external link to the collection with the given id
        /// </summary>
        /// <param name="nOid">The id of the external link collection the external link should be added to (try casting to service side PrinterBoard if server and client share assembly)</param>
        /// <param name="value">External link</param>
        [OperationContractAttribute(Name = "ExternalLinksAdd_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksAdd_Long(long nOid, Nullable<long> value);
        
        /// <summary>
        /// Removes an external link from the collection with the given id
        /// </summary>
        /// <param name="nOid">The id of the external link collection the external link should be removed from (try casting to service side PrinterBoard if server and client share assembly)</param>
        /// <param name="nIndex">Index of the external link to remove</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContractAttribute(Name="ExternalLinksRemove")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksRemove(int nOid, int nIndex);

        /// <summary>
        /// Removes an external link from the collection with the given id
        /// </summary>
        /// <param name="nOid">The id of the external link collection the external link should be removed from (try casting to service side PrinterBoard if server and client share assembly)</param>
        /// <param name="nIndex">Index of the external link to remove</param>
        [OperationContractAttribute(Name = "ExternalLinksRemove_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksRemove_Long(long nOid, int nIndex);
        
        /// <summary>
        /// Clears the external links collection from the collection with the given id
        /// </summary>
        /// <param name="nOid">The id of the external link collection the external links should be cleared from (try casting to service side PrinterBoard if server and client share assembly)</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContractAttribute(Name="ExternalLinksClear")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksClear(int nOid);

        /// <summary>
        /// Clears the external links collection from the collection with the given id
        /// </summary>
        /// <param name="nOid">The id of the external link collection the external links should be cleared from (try casting to service side PrinterBoard if server and client share assembly)</param>
        [OperationContractAttribute(Name = "ExternalLinksClear_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksClear_Long(long nOid);
        
        /// <summary>
        /// Swaps the placement of two external links with the given id
        /// </summary>
        /// <param name="nOid">The id of the external link collection residing in object</param>
        /// <param name="nKey1">Key of first object to move.</param>
        /// <param name="nKey2">Key of second object to move.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContractAttribute(Name="ExternalLinksSwap")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksSwap(int nOid, int nKey1, int nKey2);

        /// <summary>
        /// Swaps the placement of two external links with the given id
        /// </summary>
        /// <param name="nOid">The id of the external link collection residing in object</param>
        /// <param name="nKey1">Key of first object to move.</param>
        /// <param name="nKey2">Key of second object to move.</param>
        [OperationContractAttribute(Name = "ExternalLinksSwap_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksSwap_Long(long nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// Moves an external link to a given index.
        /// </summary>
        /// <param name="nOid">The id of the external links collection the external link should be moved into.</param>
        /// <param name="nKeyFrom">The index the external link should be moved from.</param>
        /// <param name="nKeyTo">The index the external link should be moved to.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContractAttribute(Name="ExternalLinksMove")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);

        /// <summary>
        /// Moves an external link to a given index.
        /// </summary>
        /// <param name="nOid">The id of the external links collection the external link should be moved into.</param>
        /// <param name="nKeyFrom">The index the external link should be moved from.</param>
        /// <param name="nKeyTo">The index the external link should be moved to.</param>
        [OperationContractAttribute(Name = "ExternalLinksMove_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksMove_Long(long nOid, int nKeyFrom, int nKeyTo);
    }
}
