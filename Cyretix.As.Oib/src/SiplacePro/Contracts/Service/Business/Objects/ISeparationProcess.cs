/*
 * Declares the WCF service contract that clients use to load, create, delete and edit separation
 * process objects over a session-bound channel. Each operation declared here names its target by a
 * path, an object id, a folder id or an Identity, and each can report failure as a typed
 * SiplaceProInterfaceFault. Many operations come in pairs taking an int or a long id. The int
 * forms are marked obsolete, the long forms carry a _Long suffix, and explicit wire names keep
 * each pair distinct. Setters and collection edits act on an existing object named by its long id
 * rather than on a returned object.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

    /// <summary>
    /// SessionMode.Required makes WCF refuse this contract on a binding that cannot carry a
    /// session, so calls from one proxy share a session. The namespace string becomes the XML
    /// namespace of the messages and must match on client and service.
    /// </summary>
    [ServiceContract(Namespace = "http://www.component-vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ISeparationProcess",
    SessionMode = SessionMode.Required)]
    public interface ISeparationProcess : IChannelPing
    {
        #region PERSISTENCE

        /// <summary>
        /// Every Load overload gets its own Name because WCF requires operation names within a
        /// contract to be unique and rejects overloaded methods that share one.
        /// </summary>
        [OperationContract(Name = "Load")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        
        SeparationProcess Load(string strPathName);

        [OperationContract(Name = "LoadNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        SeparationProcess LoadNi(string strPathName);

        /// <summary>
        /// Obsolete only raises compiler warnings for callers. The operation stays on the wire as
        /// "LoadFromId", so existing clients keep working, but ids beyond the int range need
        /// Load_Long.
        /// </summary>
        [OperationContract(Name = "LoadFromId")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        SeparationProcess Load(int nOid);

        /// <summary>
        /// Client and service match operations by the wire name, not the method name. Renaming the
        /// method is harmless, while changing Name breaks existing clients.
        /// </summary>
        [OperationContract(Name = "LoadFromId_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        SeparationProcess Load_Long(long nOid);

        [OperationContract(Name = "LoadFromIdNi")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        SeparationProcess LoadNi(int nOid);

        [OperationContract(Name = "LoadFromIdNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        SeparationProcess LoadNi_Long(long nOid);

        /// <summary>
        /// With no Name given, the wire name is the method name itself. The result is keyed by
        /// long, the same type as the requested ids.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Dictionary<long, SeparationProcess> LoadMultiple(List<long> idsOfObjects);

        #endregion

        #region CREATION

        /// <summary>
        /// Creation operations take a folder id and return the full SeparationProcess. The WithName
        /// and WithNameUserText variants add the name and user text as plain strings.
        /// </summary>
        [OperationContract(Name = "CreateFromFolder")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        SeparationProcess CreateFromFolder(int nFolderId);

        [OperationContract(Name = "CreateFromFolder_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        SeparationProcess CreateFromFolder_Long(long nFolderId);

        [OperationContract(Name = "CreateFromFolderWithNameUserText")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        SeparationProcess CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

        [OperationContract(Name = "CreateFromFolderWithNameUserText_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        SeparationProcess CreateFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);

        [OperationContract(Name = "CreateFromFolderWithName")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        SeparationProcess CreateFromFolderWithName(int nFolderId, string strName);

        [OperationContract(Name = "CreateFromFolderWithName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        SeparationProcess CreateFromFolderWithName_Long(long nFolderId, string strName);

        #region identity from folder

        /// <summary>
        /// Returns only an Identity instead of the whole object, with the same folder, name and
        /// user-text parameter patterns as the creation operations above.
        /// </summary>
        [OperationContract(Name = "CreateIdentityFromFolder")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolder(int nFolderId);

        [OperationContract(Name = "CreateIdentityFromFolder_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolder_Long(long nFolderId);

        [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

        [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);

        [OperationContract(Name = "CreateIdentityFromFolderWithName")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);

        [OperationContract(Name = "CreateIdentityFromFolderWithName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithName_Long(long nFolderId, string strName);

        #endregion identity from folder

        #endregion CREATION

        #region MANAGE

        /// <summary>
        /// This is the only operation that takes an Identity rather than a numeric id. Obsolete is
        /// given without a message, so callers see the generic warning text.
        /// </summary>
        [OperationContract(Name = "DeleteFromIdentity")]
        [Obsolete]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void Delete(Identity identity);

        #endregion MANAGE

        #region GETTER/SETTER WITH VERIFICATION

        #region preprocessed

        /// <summary>
        /// Each setter sends the target object's long id together with the new value and returns
        /// nothing. A failed call comes back as SiplaceProInterfaceFault rather than as a return
        /// value.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LastUpdateInDoraVersion_Long(long nOid, String value);

        #endregion

        #region TYPICAL PROPERTIES

        #region Speed
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Speed_Long(long nOid, double value);

        #endregion

        #region Distance
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Distance_Long(long nOid, double value);

        #endregion

        #region Delay
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Delay_Long(long nOid, double value);

        #endregion

        #region StepCount
        /// <summary>
        /// StepCount is the one setting in this group sent as int; speed, distance, delay and step
        /// delay go as double.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_StepCount_Long(long nOid, int value);

        #endregion

        #region StepDelay
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_StepDelay_Long(long nOid, double value);

        #endregion

        #region SeparationType
        /// <summary>
        /// The separation type crosses the wire as a plain int, which the _Int_Long suffix records.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SeparationType_Int_Long(long nOid, int value);

        #endregion

        #endregion TYPICAL PROPERTIES

        #region COLLECTIONS

        #region Comments

        /// <summary>
        /// Takes the same parameters as CommentsAdd_Long but returns an Int64, and with no explicit
        /// Name its wire name is the method name.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Int64 CommentsAdd2_Long(long nOid, int key1, String value1);

        /// <summary>
        /// Adds a comment under the int key1 and returns nothing.
        /// </summary>
        [OperationContract(Name = "CommentsAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsAdd_Long(long nOid, int key1, String value1);

        /// <summary>
        /// Comments are removed by their key, whereas external links are removed by position index.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsRemove_Long(long nOid, int key1);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsClear_Long(long nOid);

        #endregion COMMENTS

        #region ExternalLinks

        /// <summary>
        /// The value is a nullable Int64, so a null entry can be sent over the wire.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksAdd_Long(long nOid, Int64? value);

        /// <summary>
        /// Removes the external link at position nIndex.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksRemove_Long(long nOid, int nIndex);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksClear_Long(long nOid);

        /// <summary>
        /// Both arguments are positions in the external link list even though they are named as
        /// keys. Swap exchanges the two entries in place.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksSwap_Long(long nOid, int nKey1, int nKey2);

        /// <summary>
        /// Moves the entry at nKeyFrom to nKeyTo.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksMove_Long(long nOid, int nKeyFrom, int nKeyTo);

        #endregion ExternalLinks

        #endregion COLLECTIONS

        #endregion GETTER/SETTER WITH VERIFICATION
    }
}
