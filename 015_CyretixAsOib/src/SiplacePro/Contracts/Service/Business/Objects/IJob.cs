/*
 * Declares the sessionful WCF service contract through which a client loads, creates and edits job
 * objects held by a server. Almost every operation names its target by an object id passed as the
 * first argument, so the contract keeps no per-object state between calls, and calls on one proxy
 * share one session channel. Most operations come as a pair: an int-keyed form marked Obsolete and
 * a long-keyed form with a _Long suffix on its operation name. Every operation declares
 * SiplaceProInterfaceFault, so server-side failures reach the client as a typed fault rather than
 * an untyped one.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using System.Collections;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// The contract namespace and each operation's Name together form the action string a client
    /// binds to, so changing either string changes the wire contract even when the C# signatures
    /// stay the same. SessionMode.Required means the service cannot be hosted on a binding that
    /// lacks session support. The members inherited from IChannelPing travel on the same session
    /// channel as the operations below.
    /// </summary>
    [ServiceContractAttribute(Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IJob", SessionMode=SessionMode.Required)]
    public interface IJob : IChannelPing
    {        
        /// <summary>
        /// Unlike most operations here, this pair has only an int-keyed form, and its Obsolete
        /// attribute has no message, so callers get a bare compiler warning. The Ni and plain forms
        /// share one signature and are told apart on the wire only by their operation names.
        /// </summary>
        [OperationContractAttribute(Name="get_AsNamedObjectBase")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        NamedObjectBase get_AsNamedObjectBase(int nOid);
        
        [OperationContractAttribute(Name="get_AsNamedObjectBaseNi")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        NamedObjectBase get_AsNamedObjectBaseNi(int nOid);
        
        /// <summary>
        /// The explicit names are required because the C# name Load is reused below by the id-based
        /// overloads. WCF rejects a contract in which two operations end up with the same name, and
        /// the Name values Load, LoadNi, LoadFromId and LoadFromIdNi keep them apart.
        /// </summary>
        [OperationContractAttribute(Name="Load")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Job Load(string strPathName);
        
        [OperationContractAttribute(Name="LoadNi")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Job LoadNi(string strPathName);
        
        /// <summary>
        /// An int OID limits the id to 2,147,483,647. An id of 3,000,000,000, for example, fits
        /// only into Load_Long. Obsolete only raises a compile-time warning, so the operation stays
        /// in the contract and clients built against it can still call it.
        /// </summary>
        [OperationContractAttribute(Name="LoadFromId")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Job Load(int nOid);
        
        /// <summary>
        /// The wire name LoadFromId_Long differs from the C# name Load_Long. A client proxy
        /// generated from metadata therefore sees LoadFromId_Long, not Load_Long.
        /// </summary>
        [OperationContractAttribute(Name="LoadFromId_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Job Load_Long(long nOid);
        
        [OperationContractAttribute(Name="LoadFromIdNi")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Job LoadNi(int nOid);
        
        [OperationContractAttribute(Name="LoadFromIdNi_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Job LoadNi_Long(long nOid);
        
        /// <summary>
        /// No Name is given, so the operation name defaults to the method name, LoadMultiple. This
        /// operation has no int-keyed form. A Dictionary holds each key at most once, so if the
        /// request lists the same id twice, the result can carry only one entry for it. The
        /// contract does not say what an id with no matching object yields, so callers should not
        /// assume one entry per requested id.
        /// </summary>
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Dictionary<long, Job> LoadMultiple(List<long> idsOfObjects);

        /// <summary>
        /// Job creation comes in three argument shapes: folder only, folder with name, and folder
        /// with name and user text. Each shape has an int and a long folder-id form, giving six
        /// operations that all return a Job.
        /// </summary>
        [OperationContractAttribute(Name="CreateFromFolder")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Job CreateFromFolder(int nFolderId);
        
        [OperationContractAttribute(Name="CreateFromFolder_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Job CreateFromFolder_Long(long nFolderId);
        
        [OperationContractAttribute(Name="CreateFromFolderWithNameUserText")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Job CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        
        [OperationContractAttribute(Name="CreateFromFolderWithNameUserText_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Job CreateFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);
        
        [OperationContractAttribute(Name="CreateFromFolderWithName")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Job CreateFromFolderWithName(int nFolderId, string strName);
        
        [OperationContractAttribute(Name="CreateFromFolderWithName_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Job CreateFromFolderWithName_Long(long nFolderId, string strName);
        
        /// <summary>
        /// These mirror the CreateFromFolder operations with identical arguments but return an
        /// Identity instead of a Job. They follow the same int/long pairing and use the same _Long
        /// naming.
        /// </summary>
        [OperationContractAttribute(Name="CreateIdentityFromFolder")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolder(int nFolderId);
        
        [OperationContractAttribute(Name="CreateIdentityFromFolder_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolder_Long(long nFolderId);
        
        [OperationContractAttribute(Name="CreateIdentityFromFolderWithNameUserText")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        
        [OperationContractAttribute(Name="CreateIdentityFromFolderWithNameUserText_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);
        
        [OperationContractAttribute(Name="CreateIdentityFromFolderWithName")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);
        
        [OperationContractAttribute(Name="CreateIdentityFromFolderWithName_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithName_Long(long nFolderId, string strName);
        
        /// <summary>
        /// The C# name Delete maps to the wire name DeleteFromIdentity. This is the only operation
        /// that takes an Identity rather than an OID. It has no long-keyed counterpart and is
        /// marked Obsolete without a message.
        /// </summary>
        [OperationContractAttribute(Name="DeleteFromIdentity")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void Delete(Identity identity);
        
        /// <summary>
        /// Setup, inventory and restriction each get the same five shapes: a Ni getter, a plain
        /// getter, a setter taking a nullable id, a Ref setter taking a nullable id named
        /// nCouplerOid, and a Ref getter that returns the id as a plain number.
        /// </summary>
        [OperationContractAttribute(Name="get_SetupNi")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Setup get_SetupNi(int nOid);
        
        [OperationContractAttribute(Name="get_Setup")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Setup get_Setup(int nOid);
        
        /// <summary>
        /// Because the parameter is Nullable&lt;int&gt;, a client may send null as well as an id.
        /// This contract does not define what null does on the server.
        /// </summary>
        [OperationContractAttribute(Name="set_Setup")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Setup(int nOid, Nullable<int> value);
        
        /// <summary>
        /// set_SetupRef has the same parameter types as set_Setup and differs only in operation
        /// name and parameter name. A caller therefore cannot tell the two apart from the signature
        /// alone.
        /// </summary>
        [OperationContractAttribute(Name="set_SetupRef")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SetupRef(int nOid, Nullable<int> nCouplerOid);
        
        /// <summary>
        /// The return type is a non-nullable int, so this getter has no null value to return. A
        /// referenced id above 2,147,483,647 cannot come back through it, and only
        /// get_SetupRef_Long can carry such an id.
        /// </summary>
        [OperationContractAttribute(Name="get_SetupRef")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_SetupRef(int nOid);
        
        /// <summary>
        /// In the long-keyed set, both the owning OID and the referenced id widen to long, and the
        /// setters take Nullable&lt;long&gt;. An id such as 3,000,000,000 can pass through both
        /// parameter positions.
        /// </summary>
        [OperationContractAttribute(Name="get_SetupNi_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Setup get_SetupNi_Long(long nOid);
        
        [OperationContractAttribute(Name="get_Setup_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Setup get_Setup_Long(long nOid);
        
        [OperationContractAttribute(Name="set_Setup_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_Setup_Long(long nOid, Nullable<long> value);
        
        [OperationContractAttribute(Name="set_SetupRef_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_SetupRef_Long(long nOid, Nullable<long> nCouplerOid);
        
        [OperationContractAttribute(Name="get_SetupRef_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        long get_SetupRef_Long(long nOid);
        
        /// <summary>
        /// The optimizer id can only be written through this contract. It has setters but no
        /// getter.
        /// </summary>
        [OperationContractAttribute(Name="set_OptimizerID")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OptimizerID(int nOid, string value);
        
        [OperationContractAttribute(Name="set_OptimizerID_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_OptimizerID_Long(long nOid, string value);
        
        /// <summary>
        /// The optimization date can also only be written through this contract. It has no getter,
        /// and the long form widens only the OID while the value stays a DateTime.
        /// </summary>
        [OperationContractAttribute(Name="set_OptDate")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OptDate(int nOid, DateTime value);
        
        [OperationContractAttribute(Name="set_OptDate_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_OptDate_Long(long nOid, DateTime value);
        
        /// <summary>
        /// Inventory follows the same five shapes as setup, in int and long forms. Only the
        /// returned type differs: Inventory instead of Setup.
        /// </summary>
        [OperationContractAttribute(Name="get_InventoryNi")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Inventory get_InventoryNi(int nOid);
        
        [OperationContractAttribute(Name="get_Inventory")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Inventory get_Inventory(int nOid);
        
        [OperationContractAttribute(Name="set_Inventory")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Inventory(int nOid, Nullable<int> value);
        
        [OperationContractAttribute(Name="set_InventoryRef")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InventoryRef(int nOid, Nullable<int> nCouplerOid);
        
        [OperationContractAttribute(Name="get_InventoryRef")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_InventoryRef(int nOid);
        
        [OperationContractAttribute(Name="get_InventoryNi_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Inventory get_InventoryNi_Long(long nOid);
        
        [OperationContractAttribute(Name="get_Inventory_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Inventory get_Inventory_Long(long nOid);
        
        [OperationContractAttribute(Name="set_Inventory_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_Inventory_Long(long nOid, Nullable<long> value);
        
        [OperationContractAttribute(Name="set_InventoryRef_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_InventoryRef_Long(long nOid, Nullable<long> nCouplerOid);
        
        [OperationContractAttribute(Name="get_InventoryRef_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        long get_InventoryRef_Long(long nOid);
        
        /// <summary>
        /// Restriction follows the same five shapes and returns OptRestrictions. As with setup and
        /// inventory, the nullable setter and the Ref setter share one signature and differ only by
        /// name.
        /// </summary>
        [OperationContractAttribute(Name="get_RestrictionNi")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        OptRestrictions get_RestrictionNi(int nOid);
        
        [OperationContractAttribute(Name="get_Restriction")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        OptRestrictions get_Restriction(int nOid);
        
        [OperationContractAttribute(Name="set_Restriction")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Restriction(int nOid, Nullable<int> value);
        
        [OperationContractAttribute(Name="set_RestrictionRef")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_RestrictionRef(int nOid, Nullable<int> nCouplerOid);
        
        [OperationContractAttribute(Name="get_RestrictionRef")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_RestrictionRef(int nOid);
        
        [OperationContractAttribute(Name="get_RestrictionNi_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        OptRestrictions get_RestrictionNi_Long(long nOid);
        
        [OperationContractAttribute(Name="get_Restriction_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        OptRestrictions get_Restriction_Long(long nOid);
        
        [OperationContractAttribute(Name="set_Restriction_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_Restriction_Long(long nOid, Nullable<long> value);
        
        [OperationContractAttribute(Name="set_RestrictionRef_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_RestrictionRef_Long(long nOid, Nullable<long> nCouplerOid);
        
        [OperationContractAttribute(Name="get_RestrictionRef_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        long get_RestrictionRef_Long(long nOid);
        
        /// <summary>
        /// The setting value stays an int in both forms, and only the OID widens in the _Long
        /// variant. There is no getter for this setting in the contract.
        /// </summary>
        [OperationContractAttribute(Name="set_LineControlDownloadSettings")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_LineControlDownloadSettings(int nOid, int value);
        
        [OperationContractAttribute(Name="set_LineControlDownloadSettings_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_LineControlDownloadSettings_Long(long nOid, int value);
        
        /// <summary>
        /// Initial line is read-only here. It offers Ni, plain and Ref getters, each in int and
        /// long form, but no setter.
        /// </summary>
        [OperationContractAttribute(Name="get_InitialLineNi")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Line get_InitialLineNi(int nOid);
        
        [OperationContractAttribute(Name="get_InitialLine")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Line get_InitialLine(int nOid);
        
        /// <summary>
        /// The int Ref getter cannot return an id above 2,147,483,647. get_InitialLineRef_Long
        /// returns the same reference as a long.
        /// </summary>
        [OperationContractAttribute(Name="get_InitialLineRef")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_InitialLineRef(int nOid);
        
        [OperationContractAttribute(Name="get_InitialLineNi_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Line get_InitialLineNi_Long(long nOid);
        
        [OperationContractAttribute(Name="get_InitialLine_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Line get_InitialLine_Long(long nOid);
        
        [OperationContractAttribute(Name="get_InitialLineRef_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        long get_InitialLineRef_Long(long nOid);
        
        /// <summary>
        /// Optimized setup is also read-only. It returns the same Setup type as get_Setup, but
        /// under separate operation names.
        /// </summary>
        [OperationContractAttribute(Name="get_OptimizedSetupNi")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Setup get_OptimizedSetupNi(int nOid);
        
        [OperationContractAttribute(Name="get_OptimizedSetup")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Setup get_OptimizedSetup(int nOid);
        
        [OperationContractAttribute(Name="get_OptimizedSetupRef")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_OptimizedSetupRef(int nOid);
        
        [OperationContractAttribute(Name="get_OptimizedSetupNi_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Setup get_OptimizedSetupNi_Long(long nOid);
        
        [OperationContractAttribute(Name="get_OptimizedSetup_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Setup get_OptimizedSetup_Long(long nOid);
        
        [OperationContractAttribute(Name="get_OptimizedSetupRef_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        long get_OptimizedSetupRef_Long(long nOid);
        
        /// <summary>
        /// ArrayList is untyped, so each element arrives as object and callers must cast it. The
        /// contract does not fix the element type.
        /// </summary>
        [OperationContractAttribute(Name="get_OptimizerNameListNi")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ArrayList get_OptimizerNameListNi(int nOid);
        
        [OperationContractAttribute(Name="get_OptimizerNameList")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ArrayList get_OptimizerNameList(int nOid);
        
        [OperationContractAttribute(Name="get_OptimizerNameListNi_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        ArrayList get_OptimizerNameListNi_Long(long nOid);
        
        [OperationContractAttribute(Name="get_OptimizerNameList_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        ArrayList get_OptimizerNameList_Long(long nOid);
        
        /// <summary>
        /// The _Int pair exchanges the split table mode as a plain int rather than as the
        /// SplitTableMode enum. Both enum-typed pairs, including the long-keyed one, are marked
        /// Obsolete, which leaves the _Int_Long pair as the only unmarked way to read or write this
        /// setting.
        /// </summary>
        [OperationContractAttribute(Name="get_SplitTableModeSetting_Int")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_SplitTableModeSetting_Int(int nOid);
        
        [OperationContractAttribute(Name="set_SplitTableModeSetting_Int")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SplitTableModeSetting_Int(int nOid, int value);
        
        [OperationContractAttribute(Name="get_SplitTableModeSetting_Int_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        int get_SplitTableModeSetting_Int_Long(long nOid);
        
        [OperationContractAttribute(Name="set_SplitTableModeSetting_Int_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_SplitTableModeSetting_Int_Long(long nOid, int value);
        
        /// <summary>
        /// This enum-typed pair has the same OID and value positions as the _Int pair above, but
        /// its value is limited to the SplitTableMode type.
        /// </summary>
        [OperationContractAttribute(Name="get_SplitTableModeSetting")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        SplitTableMode get_SplitTableModeSetting(int nOid);
        
        [OperationContractAttribute(Name="set_SplitTableModeSetting")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SplitTableModeSetting(int nOid, SplitTableMode value);
        
        /// <summary>
        /// Although this pair is long-keyed, it still carries the Obsolete attribute, with no
        /// message. Callers get only a bare compiler warning.
        /// </summary>
        [OperationContractAttribute(Name="get_SplitTableModeSetting_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        SplitTableMode get_SplitTableModeSetting_Long(long nOid);
        
        [OperationContractAttribute(Name="set_SplitTableModeSetting_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void set_SplitTableModeSetting_Long(long nOid, SplitTableMode value);
        
        /// <summary>
        /// Recipes are edited by position. Add takes only a nullable id with no position. Remove
        /// takes an index. Swap and Move each take two int keys.
        /// </summary>
        [OperationContractAttribute(Name="RecipesAdd")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void RecipesAdd(int nOid, Nullable<int> value);
        
        [OperationContractAttribute(Name="RecipesRemove")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void RecipesRemove(int nOid, int nIndex);
        
        [OperationContractAttribute(Name="RecipesClear")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void RecipesClear(int nOid);
        
        /// <summary>
        /// Swap names its keys symmetrically, while Move names them from and to. Argument order is
        /// therefore part of the Move call and should not be swapped by a caller.
        /// </summary>
        [OperationContractAttribute(Name="RecipesSwap")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void RecipesSwap(int nOid, int nKey1, int nKey2);
        
        [OperationContractAttribute(Name="RecipesMove")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void RecipesMove(int nOid, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// In the _Long forms, the OID and the added value widen to long, but indexes and keys stay
        /// int. For example, RecipesMove_Long(5000000000, 0, 2) passes a long owner id with int
        /// positions.
        /// </summary>
        [OperationContractAttribute(Name="RecipesAdd_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void RecipesAdd_Long(long nOid, Nullable<long> value);
        
        [OperationContractAttribute(Name="RecipesRemove_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void RecipesRemove_Long(long nOid, int nIndex);
        
        [OperationContractAttribute(Name="RecipesClear_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void RecipesClear_Long(long nOid);
        
        [OperationContractAttribute(Name="RecipesSwap_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void RecipesSwap_Long(long nOid, int nKey1, int nKey2);
        
        [OperationContractAttribute(Name="RecipesMove_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void RecipesMove_Long(long nOid, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// Component maximum setup counts are keyed rather than positional. Add takes a nullable
        /// key and a nullable value, Remove takes only the key, and there is no Swap or Move.
        /// </summary>
        [OperationContractAttribute(Name="CompMaxSetupCountsAdd")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CompMaxSetupCountsAdd(int nOid, Nullable<int> key1, Nullable<int> value1);
        
        [OperationContractAttribute(Name="CompMaxSetupCountsRemove")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CompMaxSetupCountsRemove(int nOid, Nullable<int> key1);
        
        [OperationContractAttribute(Name="CompMaxSetupCountsClear")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CompMaxSetupCountsClear(int nOid);
        
        /// <summary>
        /// In the long form, both the key and the value widen to Nullable&lt;long&gt; along with
        /// the OID. Remove_Long likewise takes a nullable long key.
        /// </summary>
        [OperationContractAttribute(Name="CompMaxSetupCountsAdd_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void CompMaxSetupCountsAdd_Long(long nOid, Nullable<long> key1, Nullable<long> value1);
        
        [OperationContractAttribute(Name="CompMaxSetupCountsRemove_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void CompMaxSetupCountsRemove_Long(long nOid, Nullable<long> key1);
        
        [OperationContractAttribute(Name="CompMaxSetupCountsClear_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void CompMaxSetupCountsClear_Long(long nOid);
        
        /// <summary>
        /// CommentsAdd2 returns a number (int, or long in the _Long form), while CommentsAdd with
        /// the same arguments returns nothing. The contract does not state what the returned number
        /// identifies.
        /// </summary>
        [OperationContractAttribute(Name="CommentsAdd2")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int CommentsAdd2(int nOid, int key1, string value1);
        
        [OperationContractAttribute(Name="CommentsAdd2_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        long CommentsAdd2_Long(long nOid, int key1, string value1);
        
        /// <summary>
        /// Comments are keyed by an int key1 and hold a string value. Remove takes only the key.
        /// The key stays an int in the _Long forms, where only the OID widens.
        /// </summary>
        [OperationContractAttribute(Name="CommentsAdd")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsAdd(int nOid, int key1, string value1);
        
        [OperationContractAttribute(Name="CommentsRemove")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsRemove(int nOid, int key1);
        
        [OperationContractAttribute(Name="CommentsClear")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsClear(int nOid);
        
        [OperationContractAttribute(Name="CommentsAdd_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void CommentsAdd_Long(long nOid, int key1, string value1);
        
        [OperationContractAttribute(Name="CommentsRemove_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void CommentsRemove_Long(long nOid, int key1);
        
        [OperationContractAttribute(Name="CommentsClear_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void CommentsClear_Long(long nOid);
        
        /// <summary>
        /// External links use the same positional shape as recipes: Add with a nullable value,
        /// Remove by index, Swap and Move by two int keys, and Clear with only the OID.
        /// </summary>
        [OperationContractAttribute(Name="ExternalLinksAdd")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksAdd(int nOid, Nullable<int> value);
        
        [OperationContractAttribute(Name="ExternalLinksRemove")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksRemove(int nOid, int nIndex);
        
        [OperationContractAttribute(Name="ExternalLinksClear")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksClear(int nOid);
        
        [OperationContractAttribute(Name="ExternalLinksSwap")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksSwap(int nOid, int nKey1, int nKey2);
        
        [OperationContractAttribute(Name="ExternalLinksMove")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// As with recipes, the _Long forms widen the OID and the added value to long, while
        /// indexes and keys remain int.
        /// </summary>
        [OperationContractAttribute(Name="ExternalLinksAdd_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksAdd_Long(long nOid, Nullable<long> value);
        
        [OperationContractAttribute(Name="ExternalLinksRemove_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksRemove_Long(long nOid, int nIndex);
        
        [OperationContractAttribute(Name="ExternalLinksClear_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksClear_Long(long nOid);
        
        [OperationContractAttribute(Name="ExternalLinksSwap_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksSwap_Long(long nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// Move_Long keeps the from/to order of its int keys. Only the owning OID is a long.
        /// </summary>
        [OperationContractAttribute(Name="ExternalLinksMove_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksMove_Long(long nOid, int nKeyFrom, int nKeyTo);
    }
}
