/*
 * Declares the session-bound WCF service contract for stencil objects. It loads them by path,
 * Int32 id, Int64 id or id list, creates a Stencil or an Identity in a folder with an optional
 * name and user text, deletes by Identity, and offers per-id getters and setters for frame type,
 * flags, comments and external links. Loading and creation come in obsolete Int32-id forms and
 * Int64-id forms ending in _Long; the property and list operations exist only in the _Long form.
 * Every operation declares SiplaceProInterfaceFault as its fault type.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

    /// <summary>
    /// Requires a session-capable binding, as IStationType does. The Namespace string and each
    /// explicit operation Name together fix the SOAP actions, so both must stay unchanged for
    /// existing clients.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IStencil" +
        "")]
    public interface IStencil : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        
        /// <summary>
        /// Every operation in this contract sets Name explicitly, even where the method is not
        /// overloaded, so renaming a C# method leaves the wire contract unchanged.
        /// </summary>
        [OperationContract(Name="Load")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Stencil Load(string strPathName);
        
        [OperationContract(Name="LoadNi")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Stencil LoadNi(string strPathName);
        
        /// <summary>
        /// Int32-id overload of Load, published as LoadFromId. Ids above 2,147,483,647 need
        /// Load_Long instead.
        /// </summary>
        [OperationContract(Name="LoadFromId")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Stencil Load(int nOid);
        
        [OperationContract(Name="LoadFromId_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Stencil Load_Long(long nOid);
        
        /// <summary>
        /// Int32-id overload of LoadNi, published as LoadFromIdNi. LoadNi_Long below takes the
        /// Int64 id.
        /// </summary>
        [OperationContract(Name="LoadFromIdNi")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Stencil LoadNi(int nOid);
        
        [OperationContract(Name="LoadFromIdNi_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Stencil LoadNi_Long(long nOid);
        
        /// <summary>
        /// Returns the loaded Stencil objects keyed by their Int64 id, so the caller looks each one
        /// up by id rather than by list position.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Dictionary<System.Int64,Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Stencil> LoadMultiple(List<System.Int64> idsOfObjects);
        
        /// <summary>
        /// Returns a new Stencil for a folder id. The WithNameUserText and WithName variants below
        /// also pass a name and, for the first, a user text, and each variant exists in an Int32-id
        /// and an Int64-id form.
        /// </summary>
        [OperationContract(Name="CreateFromFolder")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Stencil CreateFromFolder(int nFolderId);
        
        [OperationContract(Name="CreateFromFolder_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Stencil CreateFromFolder_Long(long nFolderId);
        
        /// <summary>
        /// The folder id comes first, then the name, then the user text; the _Long form keeps this
        /// order.
        /// </summary>
        [OperationContract(Name="CreateFromFolderWithNameUserText")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Stencil CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        
        [OperationContract(Name="CreateFromFolderWithNameUserText_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Stencil CreateFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);
        
        [OperationContract(Name="CreateFromFolderWithName")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Stencil CreateFromFolderWithName(int nFolderId, string strName);
        
        [OperationContract(Name="CreateFromFolderWithName_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Stencil CreateFromFolderWithName_Long(long nFolderId, string strName);
        
        /// <summary>
        /// Returns an Identity instead of a full Stencil. It has the same folder, name and
        /// user-text variants as the CreateFromFolder group.
        /// </summary>
        [OperationContract(Name="CreateIdentityFromFolder")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder(int nFolderId);
        
        [OperationContract(Name="CreateIdentityFromFolder_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder_Long(long nFolderId);
        
        [OperationContract(Name="CreateIdentityFromFolderWithNameUserText")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        
        [OperationContract(Name="CreateIdentityFromFolderWithNameUserText_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);
        
        [OperationContract(Name="CreateIdentityFromFolderWithName")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);
        
        [OperationContract(Name="CreateIdentityFromFolderWithName_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName_Long(long nFolderId, string strName);
        
        /// <summary>
        /// Takes an Identity, the type that the CreateIdentityFromFolder operations return, and is
        /// published as DeleteFromIdentity. Obsolete() without a message raises compiler warning
        /// CS0612.
        /// </summary>
        [OperationContract(Name="DeleteFromIdentity")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void Delete(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identity);
        
        /// <summary>
        /// Each operation from here on takes the Int64 object id first. The setters pass the value
        /// second and return nothing.
        /// </summary>
        [OperationContract(Name="set_LastUpdateInDoraVersion_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LastUpdateInDoraVersion_Long(long nOid, string value);
        
        /// <summary>
        /// get_FrameTypeNi_Long and get_FrameType_Long both return a PrinterStencilFrameType for
        /// the id, under different operation names.
        /// </summary>
        [OperationContract(Name="get_FrameTypeNi_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterStencilFrameType get_FrameTypeNi_Long(long nOid);
        
        [OperationContract(Name="get_FrameType_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterStencilFrameType get_FrameType_Long(long nOid);
        
        /// <summary>
        /// set_FrameType_Long and set_FrameTypeRef_Long take a Nullable&lt;long&gt;, so a caller
        /// can send null, while get_FrameTypeRef_Long returns a plain long that cannot be null.
        /// </summary>
        [OperationContract(Name="set_FrameType_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_FrameType_Long(long nOid, Nullable<long> value);
        
        [OperationContract(Name="set_FrameTypeRef_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_FrameTypeRef_Long(long nOid, Nullable<long> nCouplerOid);
        
        [OperationContract(Name="get_FrameTypeRef_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_FrameTypeRef_Long(long nOid);
        
        [OperationContract(Name="set_DefaultStencil_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DefaultStencil_Long(long nOid, bool value);
        
        /// <summary>
        /// Orientations 0 and 180 each have their own boolean setter, so each flag is sent in a
        /// separate call.
        /// </summary>
        [OperationContract(Name="set_PossibleImageOrientation0_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PossibleImageOrientation0_Long(long nOid, bool value);
        
        [OperationContract(Name="set_PossibleImageOrientation180_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PossibleImageOrientation180_Long(long nOid, bool value);
        
        /// <summary>
        /// CommentsAdd2_Long takes the same int key and string value as CommentsAdd_Long but
        /// returns a long. It is the only comment operation that returns a result.
        /// </summary>
        [OperationContract(Name="CommentsAdd2_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long CommentsAdd2_Long(long nOid, int key1, string value1);
        
        [OperationContract(Name="CommentsAdd_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsAdd_Long(long nOid, int key1, string value1);
        
        /// <summary>
        /// Removes a comment by the same int key that the add operations take. CommentsClear_Long
        /// drops all comments of the object in one call.
        /// </summary>
        [OperationContract(Name="CommentsRemove_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsRemove_Long(long nOid, int key1);
        
        [OperationContract(Name="CommentsClear_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsClear_Long(long nOid);
        
        /// <summary>
        /// ExternalLinksAdd_Long takes a Nullable&lt;long&gt; value, while removing, swapping and
        /// moving address entries by int index or key, so after adding, the caller refers to links
        /// by position, not by value.
        /// </summary>
        [OperationContract(Name="ExternalLinksAdd_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksAdd_Long(long nOid, Nullable<long> value);
        
        [OperationContract(Name="ExternalLinksRemove_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksRemove_Long(long nOid, int nIndex);
        
        [OperationContract(Name="ExternalLinksClear_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksClear_Long(long nOid);
        
        /// <summary>
        /// ExternalLinksSwap_Long takes two int keys and ExternalLinksMove_Long takes a from-key
        /// and a to-key. Both address entries by int position, like the nIndex of
        /// ExternalLinksRemove_Long.
        /// </summary>
        [OperationContract(Name="ExternalLinksSwap_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksSwap_Long(long nOid, int nKey1, int nKey2);
        
        [OperationContract(Name="ExternalLinksMove_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksMove_Long(long nOid, int nKeyFrom, int nKeyTo);
    }
}
