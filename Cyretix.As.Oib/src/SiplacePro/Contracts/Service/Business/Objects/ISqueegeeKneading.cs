/*
 * Declares the session-bound WCF service contract for squeegee kneading objects, which are
 * addressed not by one id but by the triple of object id, parent id and server id passed to every
 * operation except the two create calls. Clients reload an object, report association changes,
 * create new instances, and read or write one field per call. As in the squeegee contract,
 * deprecated Int32 operations sit beside Int64 twins with _Long wire names, and every operation
 * may answer with a typed SiplaceProInterfaceFault.
 */
using System;

using System.ServiceModel;

using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
   /// <summary>
   /// Requires a sessionful binding, so reload, create and setter calls made through one proxy
   /// share one server session.
   /// </summary>
   [ServiceContract(SessionMode = SessionMode.Required,
               Namespace = "http://www.smt-placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ISqueegeeKneading")]
   public interface ISqueegeeKneading : IChannelPing
   {
      [OperationContract(Name = "Reload")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      SqueegeeKneading Reload(Int32 nOid, Int32 nParentId, Int32 nServerId);

      [OperationContract(Name="Reload_Long")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      SqueegeeKneading Reload_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

      /// <summary>
      /// Three AssociationChanged variants exist: this one passes the association as
      /// Data.Types.AssociationId, the _Int ones pass it as a plain Int32, and only the last widens
      /// the three ids to Int64.
      /// </summary>
      [OperationContract(Name = "AssociationChanged")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      [Obsolete]
      void AssociationChanged(Int32 nOid, Int32 nParentId, Int32 nServerId, Data.Types.AssociationId aid);

      /// <summary>
      /// No Name is set, so the method name itself is the wire name; this works because the C#
      /// names are already distinct.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void AssociationChanged_Int(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 aid);

      [OperationContract]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      void AssociationChanged_Int_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 aid);

      /// <summary>
      /// Create takes no ids at all; CreateWithInitialData takes a SqueegeeKneading data contract
      /// as input, and both return a SqueegeeKneading.
      /// </summary>
      [OperationContract(Name = "Create")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      SqueegeeKneading Create();

      [OperationContract(Name = "CreateWithInitialData")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      SqueegeeKneading CreateWithInitialData(SqueegeeKneading dcInitializeData);

      /// <summary>
      /// The CleanAfterKnead accessors come as a Ni and a plain getter returning
      /// PrinterCleaningProfile, a setter taking Nullable&lt;Int64&gt;, and a Ref setter and getter
      /// pair; the Ref getter returns a non-nullable Int64 while its setter accepts null.
      /// </summary>
      [OperationContract(Name="get_CleanAfterKneadNi_Long")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      PrinterCleaningProfile get_CleanAfterKneadNi_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

      [OperationContract(Name="get_CleanAfterKnead_Long")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      PrinterCleaningProfile get_CleanAfterKnead_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

      [OperationContract(Name="set_CleanAfterKnead_Long")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      void set_CleanAfterKnead_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Nullable<Int64> value);

      [OperationContract(Name="set_CleanAfterKneadRef_Long")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      void set_CleanAfterKneadRef_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Nullable<Int64> nCouplerOid);

      [OperationContract(Name="get_CleanAfterKneadRef_Long")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      Int64 get_CleanAfterKneadRef_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

      /// <summary>
      /// Each remaining setter writes one field of the object named by the id triple; the percent,
      /// period and deposits values are Int32 and the contract enforces no range on them.
      /// </summary>
      [OperationContract(Name="set_AfterDispense_Long")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      void set_AfterDispense_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Boolean value);

      [OperationContract(Name="set_SpeedPercent_Long")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      void set_SpeedPercent_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 value);

      [OperationContract(Name="set_AfterDowntime_Long")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      void set_AfterDowntime_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Boolean value);

      [OperationContract(Name="set_Period_Long")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      void set_Period_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 value);

      [OperationContract(Name="set_Deposits_Long")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      void set_Deposits_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 value);

      [OperationContract(Name="set_PressurePercent_Long")]
      [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
      void set_PressurePercent_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 value);
   }
}
