/*
 * Declares a WCF service contract for GerberLayerTypeDisplaySetting objects, each addressed by a
 * single object id. SessionMode.Required means the binding must support sessions, so the calls
 * made through one channel share a session. Every operation can report failure as a
 * SiplaceProInterfaceFault. Each operation that takes an int id is marked obsolete and paired with
 * a _Long twin that takes a long id. WCF needs unique operation names, so the OperationContract
 * Name values, not the C# method names, tell the overloads apart on the wire.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.ServiceModel;

    /// <summary>
    /// Service contract to support the DataContract <see cref="GerberLayerTypeDisplaySetting"/>
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IGerberLayerTypeDisplaySetting")]
    public interface IGerberLayerTypeDisplaySetting : IChannelPing
    {
        /// <summary>
        /// Looks up by path name instead of id. Together with LoadNi(string), this is the only
        /// lookup that needs no id. Its wire name is Load, which the int overload below therefore
        /// cannot reuse.
        /// </summary>
        [OperationContract(Name = "Load")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        GerberLayerTypeDisplaySetting Load(
            string strPathName);
 
        /// <summary>
        /// Has the same parameter and return type as Load(string) but is a separate operation,
        /// LoadNi, on the wire. The int and long id overloads below repeat this Load/LoadNi
        /// pairing.
        /// </summary>
        [OperationContract(Name = "LoadNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        GerberLayerTypeDisplaySetting LoadNi(
            string strPathName);
 
        /// <summary>
        /// Although the C# name is Load, this int-id overload is sent as LoadFromId, because WCF
        /// would reject two operations both named Load. Being obsolete, any call to it raises a
        /// compiler warning that points to the long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "LoadFromId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        GerberLayerTypeDisplaySetting Load(
            
            int nOid);
        
        /// <summary>
        /// Long-id replacement for LoadFromId. An id above int.MaxValue (2147483647), for example
        /// 3000000000, can only be passed through this form.
        /// </summary>
        [OperationContract(Name = "LoadFromId_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        GerberLayerTypeDisplaySetting Load_Long(
            
            long nOid);
        /// <summary>
        /// Obsolete int-id form of LoadNi, kept apart from LoadNi(string) by the wire name
        /// LoadFromIdNi.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "LoadFromIdNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        GerberLayerTypeDisplaySetting LoadNi(
            
            int nOid);
        
        [OperationContract(Name = "LoadFromIdNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        GerberLayerTypeDisplaySetting LoadNi_Long(
            
            long nOid);

        /// <summary>
        /// Loads several objects by long id in a single call. The returned dictionary is keyed by
        /// long, the same type as the requested ids. No int variant of this operation exists.
        /// </summary>
        [OperationContract(Name="LoadMultiple")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Dictionary<long, GerberLayerTypeDisplaySetting> LoadMultiple(
            List<long> idsOfObjects);
 
        /// <summary>
        /// Creates an object in the folder given by its id and returns the full data contract. The
        /// CreateFromFolder variants differ only in whether a name and a user text are passed in
        /// with the call.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "CreateFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        GerberLayerTypeDisplaySetting CreateFromFolder(
            int nFolderId);
        
        [OperationContract(Name = "CreateFromFolder_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        GerberLayerTypeDisplaySetting CreateFromFolder_Long(
            long nFolderId);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "CreateFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        GerberLayerTypeDisplaySetting CreateFromFolderWithNameUserText(
            int nFolderId,
            string strName,
            string strUserText);
        
        [OperationContract(Name = "CreateFromFolderWithNameUserText_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        GerberLayerTypeDisplaySetting CreateFromFolderWithNameUserText_Long(
            long nFolderId,
            string strName,
            string strUserText);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "CreateFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        GerberLayerTypeDisplaySetting CreateFromFolderWithName(
            int nFolderId,
            string strName);
        
        [OperationContract(Name = "CreateFromFolderWithName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        GerberLayerTypeDisplaySetting CreateFromFolderWithName_Long(
            long nFolderId,
            string strName);

        /// <summary>
        /// Counterpart of CreateFromFolder that returns only an Identity instead of the full
        /// GerberLayerTypeDisplaySetting. It has the same name and user-text variants below.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "CreateIdentityFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolder(
            int nFolderId);
        
        [OperationContract(Name = "CreateIdentityFromFolder_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolder_Long(
            long nFolderId);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithNameUserText(
            int nFolderId,
            string strName,
            string strUserText);
        
        [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithNameUserText_Long(
            long nFolderId,
            string strName,
            string strUserText);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "CreateIdentityFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithName(
            int nFolderId,
            string strName);
        
        [OperationContract(Name = "CreateIdentityFromFolderWithName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithName_Long(
            long nFolderId,
            string strName);

        /// <summary>
        /// Deletes by Identity instead of by id. It is marked obsolete without a message and has no
        /// long-id replacement in this contract. Its wire name is DeleteFromIdentity, not Delete.
        /// </summary>
        [OperationContract(Name = "DeleteFromIdentity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void Delete(
            Identity identity);

        /// <summary>
        /// Sets the Color of the object with the given id. The value is a System.Drawing.Color, so
        /// it must pass through WCF serialization.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_Color")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Color(
            int nOid,
            Color value);
        
        [OperationContract(Name = "set_Color_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Color_Long(
            long nOid,
            Color value);

        /// <summary>
        /// Adds a comment under key1 and, unlike CommentsAdd, returns a value. The _Long form
        /// widens that return value from int to long, along with the id.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "CommentsAdd2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int CommentsAdd2(
            int nOid,
            int key1,
            string value1);
        
        [OperationContract(Name = "CommentsAdd2_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long CommentsAdd2_Long(
            long nOid,
            int key1,
            string value1);

        /// <summary>
        /// For comments, CommentsAdd, CommentsRemove and CommentsClear all keep key1 as int even in
        /// their _Long forms. Only the object id is widened there.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "CommentsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsAdd(
            int nOid,
            int key1,
            string value1);
        
        [OperationContract(Name = "CommentsAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsAdd_Long(
            long nOid,
            int key1,
            string value1);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "CommentsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsRemove(
            int nOid,
            int key1);
        
        [OperationContract(Name = "CommentsRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsRemove_Long(
            long nOid,
            int key1);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "CommentsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsClear(
            int nOid);
        
        [OperationContract(Name = "CommentsClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsClear_Long(
            long nOid);

        /// <summary>
        /// External links are addressed by position for removal, swap and move. Those positions
        /// (nIndex, nKey1, nKey2, nKeyFrom, nKeyTo) stay int in every _Long form.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "ExternalLinksAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksAdd(
            int nOid,
            int? value);
        
        /// <summary>
        /// Here the added link value is itself widened to long?, along with the object id, unlike
        /// the positional arguments. Because it is nullable, the signature lets a caller send null.
        /// </summary>
        [OperationContract(Name = "ExternalLinksAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksAdd_Long(
            long nOid,
            long? value);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "ExternalLinksRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksRemove(
            int nOid,
            int nIndex);
        
        [OperationContract(Name = "ExternalLinksRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksRemove_Long(
            long nOid,
            int nIndex);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "ExternalLinksClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksClear(
            int nOid);
        
        [OperationContract(Name = "ExternalLinksClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksClear_Long(
            long nOid);

        /// <summary>
        /// Takes two positions as the pair nKey1 and nKey2, whereas ExternalLinksMove names a from
        /// position and a to position. Both keep those positions as int.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "ExternalLinksSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksSwap(
            int nOid,
            int nKey1,
            int nKey2);
        
        [OperationContract(Name = "ExternalLinksSwap_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksSwap_Long(
            long nOid,
            int nKey1,
            int nKey2);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "ExternalLinksMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksMove(
            int nOid,
            int nKeyFrom,
            int nKeyTo);
        
        [OperationContract(Name = "ExternalLinksMove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksMove_Long(
            long nOid,
            int nKeyFrom,
            int nKeyTo);

        /// <summary>
        /// The map here is keyed by an int key1 with nullable values. The _Long form keeps key1 as
        /// int but widens both the object id and the value to long, so a value above int.MaxValue
        /// fits only there.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "GlobalContextSpecificVisibilitySettings_IntAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GlobalContextSpecificVisibilitySettings_IntAdd(
            int nOid,
            int key1,
            int? value1);
        
        [OperationContract(Name = "GlobalContextSpecificVisibilitySettings_IntAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GlobalContextSpecificVisibilitySettings_IntAdd_Long(
            long nOid,
            int key1,
            long? value1);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "GlobalContextSpecificVisibilitySettings_IntRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GlobalContextSpecificVisibilitySettings_IntRemove(
            int nOid,
            int key1);
        
        [OperationContract(Name = "GlobalContextSpecificVisibilitySettings_IntRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GlobalContextSpecificVisibilitySettings_IntRemove_Long(
            long nOid,
            int key1);

        /// <summary>
        /// Clears the whole map for the object, whereas the Remove form drops only the entry for
        /// key1.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "GlobalContextSpecificVisibilitySettings_IntClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GlobalContextSpecificVisibilitySettings_IntClear(
            int nOid);
        
        [OperationContract(Name = "GlobalContextSpecificVisibilitySettings_IntClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GlobalContextSpecificVisibilitySettings_IntClear_Long(
            long nOid);
    }
}
