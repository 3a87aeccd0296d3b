/*
 * Declares a session-based WCF service contract for remote work on BillOfMaterialsFormat objects:
 * loading them by path or numeric id, creating them or just their Identity inside a folder,
 * deleting them, and reading or writing their settings and their comment and external-link lists.
 * The getters, setters and list operations all name their target object by an id, so the object's
 * state lives in the service and each call is a request-reply round trip that can return a
 * SiplaceProInterfaceFault. Most operations come in pairs: an obsolete form taking an Int32 id and
 * a _Long form taking Int64. Each form gets its own wire name through Name, because overloads
 * cannot share one operation name within a WCF contract. The contract requires a session, every
 * operation may open it, and none closes it, so the session lasts until the client closes the
 * channel.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    [ServiceContract(Namespace = "http://www.oib.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IBillOfMaterialsFormat", SessionMode = SessionMode.Required)]
    public partial interface IBillOfMaterialsFormat : IChannelPing
    {
       /// <summary>
       /// Loads by a path string and returns the object as a data contract. Because IsOneWay is
       /// false, the client waits for either the reply or a SiplaceProInterfaceFault. IsInitiating
       /// true lets this call start the required session, and IsTerminating false keeps the session
       /// open after it.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "Load")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       BillOfMaterialsFormat Load(string strPathName);

       /// <summary>
       /// Has the same signature and operation settings as Load but its own wire name, so the
       /// contract tells the two apart only by which method the client calls.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "LoadNi")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       BillOfMaterialsFormat LoadNi(string strPathName);

       /// <summary>
       /// Int32 id overload of Load, published as LoadFromId so it does not clash with the path
       /// overload. Obsolete makes every caller get a compiler warning that points to Load_Long.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "LoadFromId")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       BillOfMaterialsFormat Load(Int32 nOid);

       /// <summary>
       /// Int64 form of the id lookup. An id above Int32.MaxValue (2,147,483,647), such as
       /// 3,000,000,000, can reach the service only through this and the other _Long operations.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "LoadFromId_Long")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       BillOfMaterialsFormat Load_Long(Int64 nOid);

       /// <summary>
       /// Int32 id form of LoadNi, sent as LoadFromIdNi and marked obsolete in favour of
       /// LoadNi_Long.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "LoadFromIdNi")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       BillOfMaterialsFormat LoadNi(Int32 nOid);

       /// <summary>
       /// Int64 id form of LoadNi, following the same naming scheme as Load_Long.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "LoadFromIdNi_Long")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       BillOfMaterialsFormat LoadNi_Long(Int64 nOid);

       /// <summary>
       /// Batch load keyed by the requested ids. With no Name set, its wire name is the method name
       /// itself. A Dictionary holds each key once, so a list such as [5, 5] can yield at most one
       /// entry for id 5.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false)]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       Dictionary<Int64, BillOfMaterialsFormat> LoadMultiple(List<Int64> idsOfObjects);

       /// <summary>
       /// Creates an object in the folder given by an Int32 folder id and returns it. It is
       /// obsolete in favour of CreateFromFolder_Long.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "CreateFromFolder")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       BillOfMaterialsFormat CreateFromFolder(Int32 nFolderId);

       /// <summary>
       /// Int64 folder id form. Its separate wire name lets it sit in the same contract as the
       /// Int32 form.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "CreateFromFolder_Long")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       BillOfMaterialsFormat CreateFromFolder_Long(Int64 nFolderId);

       /// <summary>
       /// Obsolete creation variant that sends a name and a user text in the same request as an
       /// Int32 folder id.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "CreateFromFolderWithNameUserText")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       BillOfMaterialsFormat CreateFromFolderWithNameUserText(Int32 nFolderId, String strName, String strUserText);

       /// <summary>
       /// Int64 folder id form that also carries the name and user text, so all three values travel
       /// in one round trip.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "CreateFromFolderWithNameUserText_Long")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       BillOfMaterialsFormat CreateFromFolderWithNameUserText_Long(Int64 nFolderId, String strName, String strUserText);

       /// <summary>
       /// Name-only creation with an Int32 folder id; it takes no user text.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "CreateFromFolderWithName")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       BillOfMaterialsFormat CreateFromFolderWithName(Int32 nFolderId, String strName);

       /// <summary>
       /// Name-only creation with an Int64 folder id.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "CreateFromFolderWithName_Long")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       BillOfMaterialsFormat CreateFromFolderWithName_Long(Int64 nFolderId, String strName);

       /// <summary>
       /// Returns only an Identity instead of the full BillOfMaterialsFormat, here for an Int32
       /// folder id. The Identity type is fully qualified because this file imports the business
       /// objects data namespace, not the architecture one.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "CreateIdentityFromFolder")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder(Int32 nFolderId);

       /// <summary>
       /// Int64 folder id form that returns an Identity. That Identity is the same type that Delete
       /// accepts.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "CreateIdentityFromFolder_Long")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder_Long(Int64 nFolderId);

       /// <summary>
       /// Identity-returning creation with name and user text and an Int32 folder id; it is
       /// obsolete.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "CreateIdentityFromFolderWithNameUserText")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText(Int32 nFolderId, String strName, String strUserText);

       /// <summary>
       /// Int64 folder id counterpart of the Identity creation with name and user text.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "CreateIdentityFromFolderWithNameUserText_Long")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText_Long(Int64 nFolderId, String strName, String strUserText);

       /// <summary>
       /// Identity-returning, name-only creation with an Int32 folder id; it is obsolete.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "CreateIdentityFromFolderWithName")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName(Int32 nFolderId, String strName);

       /// <summary>
       /// Int64 folder id counterpart of the name-only Identity creation.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "CreateIdentityFromFolderWithName_Long")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName_Long(Int64 nFolderId, String strName);

       /// <summary>
       /// Deletes by an Identity rather than by a numeric id, so it has no _Long twin. Its Obsolete
       /// attribute carries no message, so the compiler warning names no replacement.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "DeleteFromIdentity")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       [Obsolete]
       void Delete(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identity);


       /// <summary>
       /// Setter on the remote object addressed by nOid. It returns nothing, so a failure shows up
       /// only as a fault. The set_ prefix is part of the method and wire name, not a C# property
       /// accessor.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_TreatConsecutiveDelimitersAsOne")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       void set_TreatConsecutiveDelimitersAsOne(Int32 nOid, Boolean value);

       /// <summary>
       /// Int64 id form of the consecutive-delimiter flag setter.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_TreatConsecutiveDelimitersAsOne_Long")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       void set_TreatConsecutiveDelimitersAsOne_Long(Int64 nOid, Boolean value);

       /// <summary>
       /// Sends a column index as Int32 for an object with an Int32 id. The contract itself fixes
       /// no range or starting value for the index.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_RefDesignatorColumnIndex")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       void set_RefDesignatorColumnIndex(Int32 nOid, Int32 value);

       /// <summary>
       /// Across these _Long pairs only the object id widens to Int64; the column index value stays
       /// Int32.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_RefDesignatorColumnIndex_Long")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       void set_RefDesignatorColumnIndex_Long(Int64 nOid, Int32 value);

       /// <summary>
       /// Component column index setter, Int32 id form, obsolete.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_ComponentColumnIndex")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       void set_ComponentColumnIndex(Int32 nOid, Int32 value);

       /// <summary>
       /// Int64 id form; the index value remains Int32.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_ComponentColumnIndex_Long")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       void set_ComponentColumnIndex_Long(Int64 nOid, Int32 value);

       /// <summary>
       /// Component shape column index setter, Int32 id form, obsolete.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_ComponentShapeColumnIndex")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       void set_ComponentShapeColumnIndex(Int32 nOid, Int32 value);

       /// <summary>
       /// Int64 id form of the component shape column index setter.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_ComponentShapeColumnIndex_Long")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       void set_ComponentShapeColumnIndex_Long(Int64 nOid, Int32 value);

       /// <summary>
       /// Mapping column index setter, Int32 id form, obsolete.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_MappingColumnIndex")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       void set_MappingColumnIndex(Int32 nOid, Int32 value);

       /// <summary>
       /// Int64 id form of the mapping column index setter.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_MappingColumnIndex_Long")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       void set_MappingColumnIndex_Long(Int64 nOid, Int32 value);

       /// <summary>
       /// Sends a string value for an object with an Int32 id. Being a string, the value is not
       /// limited to one character.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_RefDesignatorRangeIndicator")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       void set_RefDesignatorRangeIndicator(Int32 nOid, String value);

       /// <summary>
       /// Int64 id form; the string value is unchanged.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_RefDesignatorRangeIndicator_Long")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       void set_RefDesignatorRangeIndicator_Long(Int64 nOid, String value);

       /// <summary>
       /// String setter for an object with an Int32 id; it is obsolete.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_ComponentNameRangeIndicator")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       void set_ComponentNameRangeIndicator(Int32 nOid, String value);

       /// <summary>
       /// Int64 id form of the component name range indicator setter.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_ComponentNameRangeIndicator_Long")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       void set_ComponentNameRangeIndicator_Long(Int64 nOid, String value);

       /// <summary>
       /// Sends a folder as a string rather than as a numeric folder id, unlike the
       /// CreateFromFolder operations, which take ids. This is the Int32 id form.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_ComponentSourceFolder")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       void set_ComponentSourceFolder(Int32 nOid, String value);

       /// <summary>
       /// Int64 id form of the component source folder setter.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_ComponentSourceFolder_Long")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       void set_ComponentSourceFolder_Long(Int64 nOid, String value);

       /// <summary>
       /// Sets the component target folder as a string, Int32 id form.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_ComponentTargetFolder")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       void set_ComponentTargetFolder(Int32 nOid, String value);

       /// <summary>
       /// Int64 id form of the component target folder setter.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_ComponentTargetFolder_Long")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       void set_ComponentTargetFolder_Long(Int64 nOid, String value);

       /// <summary>
       /// Sets the component shape source folder as a string, Int32 id form.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_ComponentShapeSourceFolder")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       void set_ComponentShapeSourceFolder(Int32 nOid, String value);

       /// <summary>
       /// Int64 id form of the component shape source folder setter.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_ComponentShapeSourceFolder_Long")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       void set_ComponentShapeSourceFolder_Long(Int64 nOid, String value);

       /// <summary>
       /// Sets the component shape target folder as a string, Int32 id form.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_ComponentShapeTargetFolder")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       void set_ComponentShapeTargetFolder(Int32 nOid, String value);

       /// <summary>
       /// Int64 id form of the component shape target folder setter.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_ComponentShapeTargetFolder_Long")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       void set_ComponentShapeTargetFolder_Long(Int64 nOid, String value);

       /// <summary>
       /// Returns a CadImportMappingRule data contract for an object with an Int32 id. Its
       /// signature matches get_MappingRules, so the two differ in this contract only by name.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "get_MappingRulesNi")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       CadImportMappingRule get_MappingRulesNi(Int32 nOid);

       /// <summary>
       /// Int64 id form that returns the mapping rule.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "get_MappingRulesNi_Long")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       CadImportMappingRule get_MappingRulesNi_Long(Int64 nOid);

       /// <summary>
       /// Returns the mapping rule for an object with an Int32 id; it is obsolete.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "get_MappingRules")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       CadImportMappingRule get_MappingRules(Int32 nOid);

       /// <summary>
       /// Int64 id form of get_MappingRules.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "get_MappingRules_Long")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       CadImportMappingRule get_MappingRules_Long(Int64 nOid);

       /// <summary>
       /// Takes Nullable&lt;Int32&gt; rather than a CadImportMappingRule, so a call can send null
       /// instead of a number.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_MappingRules")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       void set_MappingRules(Int32 nOid, Nullable<Int32> value);

       /// <summary>
       /// Unlike the column setters, this _Long form widens both the object id and the nullable
       /// value to Int64.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_MappingRules_Long")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       void set_MappingRules_Long(Int64 nOid, Nullable<Int64> value);

       /// <summary>
       /// Sets a nullable coupler id for an object with an Int32 id; it is obsolete.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_MappingRulesRef")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       void set_MappingRulesRef(Int32 nOid, Nullable<Int32> nCouplerOid);

       /// <summary>
       /// Int64 form in which both the object id and the coupler id are Int64.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_MappingRulesRef_Long")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       void set_MappingRulesRef_Long(Int64 nOid, Nullable<Int64> nCouplerOid);

       /// <summary>
       /// Reads the reference as a plain Int32 for an Int32 id.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "get_MappingRulesRef")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       Int32 get_MappingRulesRef(Int32 nOid);

       /// <summary>
       /// The _Long getter returns Int64, matching the widened coupler id taken by
       /// set_MappingRulesRef_Long.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "get_MappingRulesRef_Long")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       Int64 get_MappingRulesRef_Long(Int64 nOid);

       /// <summary>
       /// Field delimiter sent as a string for an Int32 id; it is obsolete.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_FieldDelimiter")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       void set_FieldDelimiter(Int32 nOid, String value);

       /// <summary>
       /// Int64 id form of the field delimiter setter.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_FieldDelimiter_Long")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       void set_FieldDelimiter_Long(Int64 nOid, String value);

       /// <summary>
       /// List delimiter sent as a string for an Int32 id; it is obsolete.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_ListDelimiter")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       void set_ListDelimiter(Int32 nOid, String value);

       /// <summary>
       /// Int64 id form of the list delimiter setter.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_ListDelimiter_Long")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       void set_ListDelimiter_Long(Int64 nOid, String value);

       /// <summary>
       /// Reads a boolean option for an Int32 id. Getter and setter are separate operations, so
       /// reading a flag and then changing it takes two round trips.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "get_UseDashAsComponentNameRangeDesignator")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       Boolean get_UseDashAsComponentNameRangeDesignator(Int32 nOid);

       /// <summary>
       /// Int64 id form of the dash option getter.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "get_UseDashAsComponentNameRangeDesignator_Long")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       Boolean get_UseDashAsComponentNameRangeDesignator_Long(Int64 nOid);

       /// <summary>
       /// Writes the dash option for an Int32 id; it is obsolete.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_UseDashAsComponentNameRangeDesignator")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       void set_UseDashAsComponentNameRangeDesignator(Int32 nOid, Boolean value);

       /// <summary>
       /// Int64 id form of the dash option setter.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_UseDashAsComponentNameRangeDesignator_Long")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       void set_UseDashAsComponentNameRangeDesignator_Long(Int64 nOid, Boolean value);

       /// <summary>
       /// Reads the two-dots option for an Int32 id; it is obsolete.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "get_UseTwoDotsAsComponentNameRangeDesignator")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       Boolean get_UseTwoDotsAsComponentNameRangeDesignator(Int32 nOid);

       /// <summary>
       /// Int64 id form of the two-dots option getter.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "get_UseTwoDotsAsComponentNameRangeDesignator_Long")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       Boolean get_UseTwoDotsAsComponentNameRangeDesignator_Long(Int64 nOid);

       /// <summary>
       /// Writes the two-dots option for an Int32 id; it is obsolete.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_UseTwoDotsAsComponentNameRangeDesignator")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       void set_UseTwoDotsAsComponentNameRangeDesignator(Int32 nOid, Boolean value);

       /// <summary>
       /// Int64 id form of the two-dots option setter.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_UseTwoDotsAsComponentNameRangeDesignator_Long")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       void set_UseTwoDotsAsComponentNameRangeDesignator_Long(Int64 nOid, Boolean value);

       /// <summary>
       /// Reads the dash option for reference designators, Int32 id form.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "get_UseDashAsRefDesignatorRangeDesignator")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       Boolean get_UseDashAsRefDesignatorRangeDesignator(Int32 nOid);

       /// <summary>
       /// Int64 id form of the reference designator dash getter.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "get_UseDashAsRefDesignatorRangeDesignator_Long")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       Boolean get_UseDashAsRefDesignatorRangeDesignator_Long(Int64 nOid);

       /// <summary>
       /// Writes the reference designator dash option, Int32 id form.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_UseDashAsRefDesignatorRangeDesignator")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       void set_UseDashAsRefDesignatorRangeDesignator(Int32 nOid, Boolean value);

       /// <summary>
       /// Int64 id form of the reference designator dash setter.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_UseDashAsRefDesignatorRangeDesignator_Long")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       void set_UseDashAsRefDesignatorRangeDesignator_Long(Int64 nOid, Boolean value);

       /// <summary>
       /// Reads the reference designator two-dots option, Int32 id form.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "get_UseTwoDotsAsRefDesignatorRangeDesignator")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       Boolean get_UseTwoDotsAsRefDesignatorRangeDesignator(Int32 nOid);

       /// <summary>
       /// Int64 id form of the reference designator two-dots getter.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "get_UseTwoDotsAsRefDesignatorRangeDesignator_Long")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       Boolean get_UseTwoDotsAsRefDesignatorRangeDesignator_Long(Int64 nOid);

       /// <summary>
       /// Writes the reference designator two-dots option, Int32 id form.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_UseTwoDotsAsRefDesignatorRangeDesignator")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       void set_UseTwoDotsAsRefDesignatorRangeDesignator(Int32 nOid, Boolean value);

       /// <summary>
       /// Int64 id form of the reference designator two-dots setter.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_UseTwoDotsAsRefDesignatorRangeDesignator_Long")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       void set_UseTwoDotsAsRefDesignatorRangeDesignator_Long(Int64 nOid, Boolean value);

       /// <summary>
       /// Adds a comment under an Int32 key and returns an Int32. CommentsAdd takes the same
       /// arguments but returns nothing.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "CommentsAdd2")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       Int32 CommentsAdd2(Int32 nOid, Int32 key1, String value1);

       /// <summary>
       /// Only the object id and the return value widen to Int64 here; the comment key key1 stays
       /// Int32.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "CommentsAdd2_Long")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       Int64 CommentsAdd2_Long(Int64 nOid, Int32 key1, String value1);

       /// <summary>
       /// Void counterpart of CommentsAdd2, Int32 id form.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "CommentsAdd")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       void CommentsAdd(Int32 nOid, Int32 key1, String value1);

       /// <summary>
       /// Int64 id form; key1 remains Int32.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "CommentsAdd_Long")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       void CommentsAdd_Long(Int64 nOid, Int32 key1, String value1);

       /// <summary>
       /// Removes the comment with key key1 from the object with an Int32 id.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "CommentsRemove")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       void CommentsRemove(Int32 nOid, Int32 key1);

       /// <summary>
       /// Int64 id form; the key is still Int32.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "CommentsRemove_Long")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       void CommentsRemove_Long(Int64 nOid, Int32 key1);

       /// <summary>
       /// Takes only the object id; nothing about the comments is passed in.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "CommentsClear")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       void CommentsClear(Int32 nOid);

       /// <summary>
       /// Int64 id form of CommentsClear.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "CommentsClear_Long")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       void CommentsClear_Long(Int64 nOid);

       /// <summary>
       /// Adds a nullable Int32 value to the object's external links.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "ExternalLinksAdd")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       void ExternalLinksAdd(Int32 nOid, Nullable<Int32> value);

       /// <summary>
       /// Widens both the object id and the link value to Int64.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "ExternalLinksAdd_Long")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       void ExternalLinksAdd_Long(Int64 nOid, Nullable<Int64> value);

       /// <summary>
       /// Removes an external link at the position nIndex, which stays Int32 in both forms.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "ExternalLinksRemove")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       void ExternalLinksRemove(Int32 nOid, Int32 nIndex);

       /// <summary>
       /// Int64 id form; nIndex is still Int32.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "ExternalLinksRemove_Long")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       void ExternalLinksRemove_Long(Int64 nOid, Int32 nIndex);

       /// <summary>
       /// Takes only the object id, for an Int32 id.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "ExternalLinksClear")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       void ExternalLinksClear(Int32 nOid);

       /// <summary>
       /// Int64 id form of ExternalLinksClear.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "ExternalLinksClear_Long")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       void ExternalLinksClear_Long(Int64 nOid);

       /// <summary>
       /// Swaps the two entries at the Int32 keys nKey1 and nKey2.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "ExternalLinksSwap")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       void ExternalLinksSwap(Int32 nOid, Int32 nKey1, Int32 nKey2);

       /// <summary>
       /// Int64 id form; both keys remain Int32.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "ExternalLinksSwap_Long")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       void ExternalLinksSwap_Long(Int64 nOid, Int32 nKey1, Int32 nKey2);

       /// <summary>
       /// Moves the entry at key nKeyFrom to key nKeyTo, Int32 id form.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "ExternalLinksMove")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       void ExternalLinksMove(Int32 nOid, Int32 nKeyFrom, Int32 nKeyTo);

       /// <summary>
       /// Final Int64 form. Like every operation in this contract, it is request-reply, may start
       /// the session without ending it, and declares SiplaceProInterfaceFault.
       /// </summary>
       [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "ExternalLinksMove_Long")]
       [FaultContract(typeof(SiplaceProInterfaceFault))]
       void ExternalLinksMove_Long(Int64 nOid, Int32 nKeyFrom, Int32 nKeyTo);
    }
}
