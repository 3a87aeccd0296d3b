/*
 * Declares a session-bound WCF service contract through which clients load, create, delete, query
 * and edit PlacementList objects held by the service. Most operations come as a pair: an int-oid
 * overload marked Obsolete and a _Long overload taking a 64-bit oid. Each member of a pair has its
 * own operation Name, so C# overloads can share one contract. Collection members are edited
 * element by element through Add, Remove and Clear, and for precedences, external links and
 * component placement pairs also through Swap and Move. Every operation declares
 * SiplaceProInterfaceFault as its typed fault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required makes WCF refuse to open a host or channel for this contract unless the
    /// binding supports sessions, so a basicHttpBinding endpoint fails when it is opened. Because
    /// the interface inherits IChannelPing, a proxy typed as IPlacementList also carries the
    /// IChannelPing members.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPlacementList", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IPlacementList : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        
        /// <summary>
        /// Loads a list by a path string. The explicit Name "Load" keeps this operation apart on
        /// the wire from the int and long overloads below, because WCF rejects a contract in which
        /// two operations share a name. A declared SiplaceProInterfaceFault reaches the client as
        /// FaultException&lt;SiplaceProInterfaceFault&gt;, while undeclared service exceptions
        /// arrive as a general FaultException.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Load")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList Load(string strPathName);
        
        /// <summary>
        /// Takes the same path and returns the same type as Load but is a separate operation named
        /// LoadNi. The contract alone shows no difference in behaviour, so check the service before
        /// substituting one for the other.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList LoadNi(string strPathName);
        
        /// <summary>
        /// This shares the C# name Load with the string overload, and only the Name "LoadFromId"
        /// separates the two on the wire. The Obsolete attribute makes every call site compile with
        /// a warning that points to Load_Long. An int oid limits callers to values up to
        /// 2,147,483,647.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList Load(int nOid);
        
        /// <summary>
        /// Clients generated from metadata see the wire name "LoadFromId_Long", not the C# name, so
        /// renaming the attribute value breaks existing proxies. An oid above int.MaxValue can only
        /// be loaded here. For example, 3000000000 cast to int in unchecked code wraps to
        /// -1294967296 and would address a different id through the obsolete overload.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList Load_Long(long nOid);
        
        /// <summary>
        /// This is the int-oid form of LoadNi, published as "LoadFromIdNi" so that it does not
        /// clash with the path-based LoadNi.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList LoadNi(int nOid);
        
        /// <summary>
        /// Use this 64-bit counterpart of LoadFromIdNi for any oid, including ones beyond the int
        /// range.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList LoadNi_Long(long nOid);
        
        /// <summary>
        /// No Name is set, so the wire name is the method name, and renaming the C# method changes
        /// the contract. The result maps ids to lists. Duplicate ids in the request cannot produce
        /// duplicate dictionary keys. The whole dictionary travels in one response, so a large id
        /// list is bounded by the binding's maxReceivedMessageSize, whose default on the standard
        /// bindings is 65536 bytes.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList> LoadMultiple(System.Collections.Generic.List<long> idsOfObjects);
        
        /// <summary>
        /// Creates a list in the folder given by an int folder id and returns the full
        /// PlacementList. Its Obsolete warning steers callers to CreateFromFolder_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList CreateFromFolder(int nFolderId);
        
        /// <summary>
        /// The folder id is widened to long here. The returned PlacementList is the same type the
        /// Load operations return.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolder_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList CreateFromFolder_Long(long nFolderId);
        
        /// <summary>
        /// strName and strUserText are passed through unchanged. The contract sets no length or
        /// null rule, so a null string travels as null and the service decides whether to accept
        /// it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithNameUserText")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        
        /// <summary>
        /// This is the 64-bit folder-id form of the name-and-user-text create. The parameter order,
        /// folder id first and then name and user text, must match what the service expects,
        /// because both strings have the same type and a swap would still compile.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithNameUserText_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList CreateFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);
        
        /// <summary>
        /// This int form of the create supplies a name but no user text.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList CreateFromFolderWithName(int nFolderId, string strName);
        
        /// <summary>
        /// Use this long-folder-id variant of the name-only create for folder ids outside the int
        /// range.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithName_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList CreateFromFolderWithName_Long(long nFolderId, string strName);
        
        /// <summary>
        /// This mirrors CreateFromFolder but returns an Identity instead of a PlacementList, so the
        /// caller receives that type and not the list's data.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder(int nFolderId);
        
        /// <summary>
        /// This is the 64-bit folder-id form of the Identity-returning create.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolder_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder_Long(long nFolderId);
        
        /// <summary>
        /// This creates from an int folder id with both name and user text and answers with an
        /// Identity.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithNameUserText")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        
        /// <summary>
        /// The long-folder-id Identity create takes a name and user text, in that order after the
        /// folder id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithNameUserText_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);
        
        /// <summary>
        /// This int form of the Identity create supplies only a name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);
        
        /// <summary>
        /// Use this 64-bit counterpart of CreateIdentityFromFolderWithName for large folder ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithName_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName_Long(long nFolderId, string strName);
        
        /// <summary>
        /// Delete takes an Identity rather than an oid and has no _Long counterpart. Its
        /// ObsoleteAttribute carries no message, so the compiler warning names no replacement. On
        /// the wire the operation is called "DeleteFromIdentity".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="DeleteFromIdentity")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void Delete(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identity);
        
        /// <summary>
        /// This answers with a single bool for the object given by nOid. With no Name set, the wire
        /// name equals the method name, which is why the long form below needs its own distinct C#
        /// name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool IsAnyPlacementExclusive(int nOid);
        
        /// <summary>
        /// This is the 64-bit oid form of the exclusivity check. It returns one bool per round
        /// trip, so checking many objects costs one call each.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool IsAnyPlacementExclusive_Long(long nOid);
        
        /// <summary>
        /// Because nCount is a ref parameter, WCF sends the caller's current value in the request
        /// and copies the service's value back into the variable when the call returns. Initialise
        /// the variable before the call, since the contract does not say whether the service adds
        /// to the incoming value or replaces it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void FillExclusivePlacementCountFromPlacementList(int nOid, int nPanelCount, ref int nCount);
        
        /// <summary>
        /// Only the oid widens to long in this form; nPanelCount and the ref nCount stay int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void FillExclusivePlacementCountFromPlacementList_Long(long nOid, int nPanelCount, ref int nCount);
        
        /// <summary>
        /// Names with get_ and set_ prefixes look like property accessors but are plain operations,
        /// each a separate round trip carrying the target's nOid. This one returns a Blob.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_VariantInformationNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Blob get_VariantInformationNi(int nOid);
        
        /// <summary>
        /// This is the long-oid form of get_VariantInformationNi and has the same Blob result.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_VariantInformationNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Blob get_VariantInformationNi_Long(long nOid);
        
        /// <summary>
        /// This getter has no Ni suffix and is its own operation. It returns a Blob like the Ni
        /// getter above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_VariantInformation")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Blob get_VariantInformation(int nOid);
        
        /// <summary>
        /// Use this 64-bit oid getter for VariantInformation when the oid may exceed int.MaxValue.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_VariantInformation_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Blob get_VariantInformation_Long(long nOid);
        
        /// <summary>
        /// value is Nullable&lt;int&gt;, so null travels as an explicit nil and the service can
        /// tell it apart from 0. The contract does not give null a meaning, and the service decides
        /// how to treat it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_VariantInformation")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_VariantInformation(int nOid, System.Nullable<int> value);
        
        /// <summary>
        /// Both the oid and the value widen to long here, so a value above 2,147,483,647 can only
        /// be set through this form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_VariantInformation_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_VariantInformation_Long(long nOid, System.Nullable<long> value);
        
        /// <summary>
        /// This sets a reference through nCouplerOid, a nullable int. It is a different operation
        /// from set_VariantInformation even though the parameter types match.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_VariantInformationRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_VariantInformationRef(int nOid, System.Nullable<int> nCouplerOid);
        
        /// <summary>
        /// This is the long form of the Ref setter. Both nOid and nCouplerOid are 64-bit.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_VariantInformationRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_VariantInformationRef_Long(long nOid, System.Nullable<long> nCouplerOid);
        
        /// <summary>
        /// The Ref getter returns a plain int, not a Nullable, so the contract has no way to report
        /// an absent reference except a value the service picks or the declared fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_VariantInformationRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_VariantInformationRef(int nOid);
        
        /// <summary>
        /// This 64-bit Ref getter returns long, matching the widened nCouplerOid of
        /// set_VariantInformationRef_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_VariantInformationRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_VariantInformationRef_Long(long nOid);
        
        /// <summary>
        /// This returns the count as an int for an int oid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_NumberOfPlacements")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_NumberOfPlacements(int nOid);
        
        /// <summary>
        /// Even in the _Long form the count stays int, so only the oid is widened. A count above
        /// int.MaxValue cannot be expressed by either overload.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_NumberOfPlacements_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_NumberOfPlacements_Long(long nOid);
        
        /// <summary>
        /// The board-side group follows the same five-operation shape as VariantInformation: an Ni
        /// getter, a plain getter, a setter, a Ref setter and a Ref getter. Here the getters return
        /// BoardSide instead of Blob.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_CurrentBoardSideTempNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardSide get_CurrentBoardSideTempNi(int nOid);
        
        /// <summary>
        /// This is the long-oid form of the Ni BoardSide getter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_CurrentBoardSideTempNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardSide get_CurrentBoardSideTempNi_Long(long nOid);
        
        /// <summary>
        /// This is the plain BoardSide getter for an int oid, separate from the Ni variant.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_CurrentBoardSideTemp")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardSide get_CurrentBoardSideTemp(int nOid);
        
        /// <summary>
        /// Use this 64-bit oid form of get_CurrentBoardSideTemp for oids beyond the int range.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_CurrentBoardSideTemp_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardSide get_CurrentBoardSideTemp_Long(long nOid);
        
        /// <summary>
        /// This setter takes a Nullable&lt;int&gt;, so null is sent as nil, which is not the same
        /// value as 0.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_CurrentBoardSideTemp")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CurrentBoardSideTemp(int nOid, System.Nullable<int> value);
        
        /// <summary>
        /// Both arguments widen to long, as in set_VariantInformation_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_CurrentBoardSideTemp_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_CurrentBoardSideTemp_Long(long nOid, System.Nullable<long> value);
        
        /// <summary>
        /// This sets the board-side reference through nCouplerOid for an int oid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_CurrentBoardSideTempRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CurrentBoardSideTempRef(int nOid, System.Nullable<int> nCouplerOid);
        
        /// <summary>
        /// This is the 64-bit Ref setter for the board side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_CurrentBoardSideTempRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_CurrentBoardSideTempRef_Long(long nOid, System.Nullable<long> nCouplerOid);
        
        /// <summary>
        /// This returns a non-nullable int, so an unset reference cannot be returned as null.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_CurrentBoardSideTempRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_CurrentBoardSideTempRef(int nOid);
        
        /// <summary>
        /// The long form of the board-side Ref getter returns long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_CurrentBoardSideTempRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_CurrentBoardSideTempRef_Long(long nOid);
        
        /// <summary>
        /// ComponentPlacements is keyed by a string key1 with a nullable int value. Unlike the
        /// index-ordered collections below it has no Swap or Move, and removal uses the same string
        /// key. What happens on a duplicate or null key1 is left to the service.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ComponentPlacementsAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ComponentPlacementsAdd(int nOid, string key1, System.Nullable<int> value1);
        
        /// <summary>
        /// value1 widens to long here, while key1 stays a string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ComponentPlacementsAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ComponentPlacementsAdd_Long(long nOid, string key1, System.Nullable<long> value1);
        
        /// <summary>
        /// This removes the entry whose string key matches key1. A key that is not present leads to
        /// whatever the service does, which may be the declared fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ComponentPlacementsRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ComponentPlacementsRemove(int nOid, string key1);
        
        /// <summary>
        /// This is the long-oid form of the keyed remove.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ComponentPlacementsRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ComponentPlacementsRemove_Long(long nOid, string key1);
        
        /// <summary>
        /// This clears every component placement entry of the object in one call instead of
        /// removing them key by key.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ComponentPlacementsClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ComponentPlacementsClear(int nOid);
        
        /// <summary>
        /// Use this 64-bit oid form of ComponentPlacementsClear for large oids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ComponentPlacementsClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ComponentPlacementsClear_Long(long nOid);
        
        /// <summary>
        /// CommentsAdd2 returns an int, while CommentsAdd returns nothing. Use the 2 form when the
        /// caller needs the value the service sends back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd2")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int CommentsAdd2(int nOid, int key1, string value1);
        
        /// <summary>
        /// The return type widens to long along with the oid, but key1 stays int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd2_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long CommentsAdd2_Long(long nOid, int key1, string value1);
        
        /// <summary>
        /// This adds a comment under an int key1 with a string value1 and returns no result.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsAdd(int nOid, int key1, string value1);
        
        /// <summary>
        /// This is the long-oid form of CommentsAdd. Only nOid changes type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsAdd_Long(long nOid, int key1, string value1);
        
        /// <summary>
        /// This removes the comment stored under the int key1 used when it was added.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsRemove(int nOid, int key1);
        
        /// <summary>
        /// This is the 64-bit oid form of the comment remove.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsRemove_Long(long nOid, int key1);
        
        /// <summary>
        /// This empties the comment collection of the object in one call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsClear(int nOid);
        
        /// <summary>
        /// Use this long-oid form of CommentsClear for large oids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsClear_Long(long nOid);
        
        /// <summary>
        /// PrecedencesAdd takes only a nullable value and no position, so the service chooses where
        /// the entry lands. Later Remove, Swap and Move calls address entries by int position.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PrecedencesAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PrecedencesAdd(int nOid, System.Nullable<int> value);
        
        /// <summary>
        /// The added value widens to long, matching the 64-bit oid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PrecedencesAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PrecedencesAdd_Long(long nOid, System.Nullable<long> value);
        
        /// <summary>
        /// This removes by int position nIndex, not by value. Read the current order before
        /// removing, since the contract gives no lookup by value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PrecedencesRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PrecedencesRemove(int nOid, int nIndex);
        
        /// <summary>
        /// nIndex stays int in the long form, so positions are limited to the int range even though
        /// oids are not.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PrecedencesRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PrecedencesRemove_Long(long nOid, int nIndex);
        
        /// <summary>
        /// This clears all precedences of the object.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PrecedencesClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PrecedencesClear(int nOid);
        
        /// <summary>
        /// This is the 64-bit oid form of PrecedencesClear.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PrecedencesClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PrecedencesClear_Long(long nOid);
        
        /// <summary>
        /// This exchanges the two entries at int keys nKey1 and nKey2. Calling it with equal keys
        /// is left to the service.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PrecedencesSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PrecedencesSwap(int nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// The keys stay int here, and only the oid widens.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PrecedencesSwap_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PrecedencesSwap_Long(long nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// This moves an entry from nKeyFrom to nKeyTo. It is a separate operation from Swap, so
        /// the two need not give the same resulting order.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PrecedencesMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PrecedencesMove(int nOid, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// This is the long-oid form of PrecedencesMove, with int positions.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PrecedencesMove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PrecedencesMove_Long(long nOid, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// ExternalLinks has the same Add, Remove, Clear, Swap and Move shape as Precedences. Add
        /// takes a nullable value and no position.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksAdd(int nOid, System.Nullable<int> value);
        
        /// <summary>
        /// The value widens to long along with the oid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksAdd_Long(long nOid, System.Nullable<long> value);
        
        /// <summary>
        /// This removes the external link at int position nIndex.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksRemove(int nOid, int nIndex);
        
        /// <summary>
        /// This is the 64-bit oid form of the positional remove. nIndex stays int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksRemove_Long(long nOid, int nIndex);
        
        /// <summary>
        /// This removes every external link of the object.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksClear(int nOid);
        
        /// <summary>
        /// Use this long-oid form of ExternalLinksClear for large oids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksClear_Long(long nOid);
        
        /// <summary>
        /// This swaps the external links at int positions nKey1 and nKey2.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksSwap(int nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// In this long form, positions remain int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksSwap_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksSwap_Long(long nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// This moves the external link at nKeyFrom to nKeyTo.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// This is the 64-bit oid form of ExternalLinksMove.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksMove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksMove_Long(long nOid, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// ComponentPlacementPairs repeats the positional collection shape used for Precedences and
        /// ExternalLinks. Each Add appends a nullable value whose placement is decided by the
        /// service.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ComponentPlacementPairsAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ComponentPlacementPairsAdd(int nOid, System.Nullable<int> value);
        
        /// <summary>
        /// value widens to long here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ComponentPlacementPairsAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ComponentPlacementPairsAdd_Long(long nOid, System.Nullable<long> value);
        
        /// <summary>
        /// This removes the pair at int position nIndex.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ComponentPlacementPairsRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ComponentPlacementPairsRemove(int nOid, int nIndex);
        
        /// <summary>
        /// This is the long-oid form of the pair remove. Only the oid is 64-bit.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ComponentPlacementPairsRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ComponentPlacementPairsRemove_Long(long nOid, int nIndex);
        
        /// <summary>
        /// This clears all component placement pairs of the object.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ComponentPlacementPairsClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ComponentPlacementPairsClear(int nOid);
        
        /// <summary>
        /// Use this 64-bit oid form of ComponentPlacementPairsClear for large oids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ComponentPlacementPairsClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ComponentPlacementPairsClear_Long(long nOid);
        
        /// <summary>
        /// This swaps the pairs at int positions nKey1 and nKey2.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ComponentPlacementPairsSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ComponentPlacementPairsSwap(int nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// This is the long-oid swap for pairs. The keys remain int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ComponentPlacementPairsSwap_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ComponentPlacementPairsSwap_Long(long nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// This moves the pair at nKeyFrom to nKeyTo for an int oid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ComponentPlacementPairsMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ComponentPlacementPairsMove(int nOid, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// This is the 64-bit oid form of the pair move, the last of the paired int and _Long
        /// operations.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ComponentPlacementPairsMove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ComponentPlacementPairsMove_Long(long nOid, int nKeyFrom, int nKeyTo);
    }
}
