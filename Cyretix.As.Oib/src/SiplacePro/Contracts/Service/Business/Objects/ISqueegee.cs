/*
 * Declares the session-bound WCF service contract through which a client loads, creates and edits
 * squeegee objects on the server, addressing them either by path name or by numeric object id.
 * Each operation is a request/reply call that can answer with a typed SiplaceProInterfaceFault
 * instead of a result. Deprecated operations taking an Int32 id sit beside Int64 twins whose wire
 * names end in _Long, so clients built against either name keep binding. Property writes and
 * collection edits are separate calls keyed by the object id, so a client changes one field per
 * round trip.
 */
using System;
using System.Collections.Generic;

using System.ServiceModel;

using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
   /// <summary>
   /// SessionMode.Required makes the channel refuse to open on a binding without session support,
   /// so all calls from one proxy, including the operations inherited from IChannelPing, run in a
   /// single server session. The Namespace value is part of the contract identity and must match on
   /// client and service.
   /// </summary>
   [ServiceContract(SessionMode = SessionMode.Required,
               Namespace = "http://www.smt-placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ISqueegee")]
   public interface ISqueegee : IChannelPing
   {
      /// <summary>
      /// Explicit Name values are needed because C# overloads such as Load(string) and Load(Int32)
      /// would otherwise map to the same wire operation, which WCF rejects when it builds the
      /// contract description. Changing a Name breaks clients built against the old one.
      /// </summary>
      [OperationContract(Name = "Load")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      Squeegee Load(string strPathName);

      /// <summary>
      /// Takes the same path name as Load but is exposed under its own wire name LoadNi; both
      /// return a Squeegee.
      /// </summary>
      [OperationContract(Name = "LoadNi")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      Squeegee LoadNi(string strPathName);

      /// <summary>
      /// Obsolete only raises a compiler warning for callers compiled against this interface; the
      /// operation stays callable over the wire.
      /// </summary>
      [OperationContract(Name = "LoadFromId")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      Squeegee Load(Int32 nOid);

      /// <summary>
      /// IsOneWay = false is the WCF default, so this is an ordinary request/reply call that
      /// returns the Squeegee or a fault.
      /// </summary>
      [OperationContract(Name = "LoadFromId_Long", IsOneWay = false)]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      Squeegee Load_Long(Int64 nOid);

      [OperationContract(Name = "LoadFromIdNi")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      Squeegee LoadNi(Int32 nOid);

      [OperationContract(Name = "LoadFromIdNi_Long", IsOneWay = false)]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      Squeegee LoadNi_Long(Int64 nOid);

      /// <summary>
      /// With no Name given, the wire name is the method name itself; the Int64-keyed Dictionary
      /// travels as a list of key/value pairs, letting one call request several ids.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      Dictionary<Int64, Squeegee> LoadMultiple(List<Int64> idsOfObjects);

      /// <summary>
      /// The CreateFromFolder family differs only in whether the caller also supplies a name and
      /// user text; each returns a full Squeegee.
      /// </summary>
      [OperationContract(Name = "CreateFromFolder")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      Squeegee CreateFromFolder(Int32 nFolderId);

      [OperationContract(Name = "CreateFromFolder_Long")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      Squeegee CreateFromFolder_Long(Int64 nFolderId);

      [OperationContract(Name = "CreateFromFolderWithNameUserText")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      Squeegee CreateFromFolderWithNameUserText(Int32 nFolderId, String strName, String strUserText);

      [OperationContract(Name = "CreateFromFolderWithNameUserText_Long")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      Squeegee CreateFromFolderWithNameUserText_Long(Int64 nFolderId, String strName, String strUserText);

      [OperationContract(Name = "CreateFromFolderWithName")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      Squeegee CreateFromFolderWithName(Int32 nFolderId, String strName);

      [OperationContract(Name = "CreateFromFolderWithName_Long")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      Squeegee CreateFromFolderWithName_Long(Int64 nFolderId, String strName);

      /// <summary>
      /// These mirror the create calls above but return an Identity instead of the whole Squeegee.
      /// </summary>
      [OperationContract(Name = "CreateIdentityFromFolder")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      Identity CreateIdentityFromFolder(Int32 nFolderId);

      [OperationContract(Name = "CreateIdentityFromFolder_Long")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      Identity CreateIdentityFromFolder_Long(Int64 nFolderId);

      [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      Identity CreateIdentityFromFolderWithNameUserText(Int32 nFolderId, String strName, String strUserText);

      [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText_Long")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      Identity CreateIdentityFromFolderWithNameUserText_Long(Int64 nFolderId, String strName, String strUserText);

      [OperationContract(Name = "CreateIdentityFromFolderWithName")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      Identity CreateIdentityFromFolderWithName(Int32 nFolderId, String strName);

      [OperationContract(Name = "CreateIdentityFromFolderWithName_Long")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      Identity CreateIdentityFromFolderWithName_Long(Int64 nFolderId, String strName);

      /// <summary>
      /// Takes an Identity, the type the CreateIdentity calls return, rather than a numeric id.
      /// </summary>
      [OperationContract(Name = "DeleteFromIdentity")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      [Obsolete]
      void Delete(Identity identity);

      /// <summary>
      /// Setters follow the pattern set_&lt;Property&gt;_Long(oid, value): the Int64 oid selects
      /// the object and each call writes one field; no Int32 setter variants exist here.
      /// </summary>
      [OperationContract(Name = "set_LastUpdateInDoraVersion_Long")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      void set_LastUpdateInDoraVersion_Long(Int64 nOid, String value);

      [OperationContract(Name = "set_PartNumber_Long")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      void set_PartNumber_Long(Int64 nOid, String value);

      /// <summary>
      /// Length and the pressure, angle, offset, pitch and overhang values travel as Double, and
      /// the contract itself enforces no range.
      /// </summary>
      [OperationContract(Name = "set_Length_Long")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      void set_Length_Long(Int64 nOid, Double value);

      [OperationContract(Name = "set_NominalMinPressure_Long")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      void set_NominalMinPressure_Long(Int64 nOid, Double value);

      [OperationContract(Name = "set_NominalMaxPressure_Long")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      void set_NominalMaxPressure_Long(Int64 nOid, Double value);

      [OperationContract(Name = "set_NominalPressure_Long")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      void set_NominalPressure_Long(Int64 nOid, Double value);

      [OperationContract(Name = "set_Angle_Long")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      void set_Angle_Long(Int64 nOid, Double value);

      [OperationContract(Name = "set_DispenseOffset_Long")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      void set_DispenseOffset_Long(Int64 nOid, Double value);

      [OperationContract(Name = "set_Pitch_Long")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      void set_Pitch_Long(Int64 nOid, Double value);

      [OperationContract(Name = "set_Overhang_Long")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      void set_Overhang_Long(Int64 nOid, Double value);

      [OperationContract(Name = "set_Material_Long")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      void set_Material_Long(Int64 nOid, String value);

      /// <summary>
      /// Takes the same arguments as CommentsAdd_Long but returns an Int64, whereas
      /// CommentsAdd_Long returns nothing.
      /// </summary>
      [OperationContract(Name = "CommentsAdd2_Long")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      Int64 CommentsAdd2_Long(Int64 nOid, Int32 key1, String value1);

      [OperationContract(Name = "CommentsAdd_Long")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      void CommentsAdd_Long(Int64 nOid, Int32 key1, String value1);

      /// <summary>
      /// Uses the same Int32 key1 parameter as the add calls.
      /// </summary>
      [OperationContract(Name = "CommentsRemove_Long")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      void CommentsRemove_Long(Int64 nOid, Int32 key1);

      [OperationContract(Name = "CommentsClear_Long")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      void CommentsClear_Long(Int64 nOid);

      /// <summary>
      /// The value is Nullable&lt;Int64&gt;, so null is a legal value on the wire; remove, swap and
      /// move address entries by Int32 instead.
      /// </summary>
      [OperationContract(Name = "ExternalLinksAdd_Long")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      void ExternalLinksAdd_Long(Int64 nOid, Nullable<Int64> value);

      [OperationContract(Name = "ExternalLinksRemove_Long")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      void ExternalLinksRemove_Long(Int64 nOid, Int32 nIndex);

      [OperationContract(Name = "ExternalLinksClear_Long")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      void ExternalLinksClear_Long(Int64 nOid);

      /// <summary>
      /// Swap and Move each take two Int32 keys besides the object id; for Move the order matters
      /// because one names the source and the other the destination.
      /// </summary>
      [OperationContract(Name = "ExternalLinksSwap_Long")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      void ExternalLinksSwap_Long(Int64 nOid, Int32 nKey1, Int32 nKey2);

      [OperationContract(Name = "ExternalLinksMove_Long")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      void ExternalLinksMove_Long(Int64 nOid, Int32 nKeyFrom, Int32 nKeyTo);
   }
}
