/*
 * Declares the WCF service contract for one Gerber layer display setting object on the server.
 * Through it a client creates or reloads the object, reports association changes, and sets its
 * visibility and z-order. The client also reads and writes the object's link to a Gerber layer
 * type display setting. Each object is addressed by object id, parent id and server id, and most
 * operations have an obsolete int-keyed form and a current _Long form. A session is required, so
 * all calls run over a sessionful binding.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
   using System;
   using System.ServiceModel;

   using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
   using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
   using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

   using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;




   /// <summary>
   /// The contract namespace and the explicit operation names form the wire identity. The
   /// operations inherited from IChannelPing share this channel and session.
   /// </summary>
   [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IGerberLayerDisplaySetting", SessionMode=SessionMode.Required)]
   public interface IGerberLayerDisplaySetting 
      : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
   {
      #region Methods
      /// <summary>
      /// This form is obsolete because an int key cannot address an id above 2,147,483,647;
      /// Reload_Long replaces it.
      /// </summary>
      [OperationContract(Name="Reload")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      
      Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerDisplaySetting Reload(int nOid, int nParentId, int nServerId);

      /// <summary>
      /// Returns the GerberLayerDisplaySetting data contract. A failure is declared to reach the
      /// client as a SiplaceProInterfaceFault.
      /// </summary>
      [OperationContract(Name="Reload_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerDisplaySetting Reload_Long(long nOid, long nParentId, long nServerId);

      /// <summary>
      /// The parameter is typed as AssociationId, and the Obsolete attribute has no message. The
      /// _Int forms below pass the association as a plain int.
      /// </summary>
      [OperationContract(Name="AssociationChanged")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete]
      void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

      /// <summary>
      /// OperationContract has no Name, so the method name is the wire name, and renaming the
      /// method changes the contract.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

      /// <summary>
      /// Only the key widens to long; the association id stays an int.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
      /// <summary>
      /// Create a new object without any initial data
      /// </summary>
      [OperationContract(Name="Create")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerDisplaySetting Create();
      
      /// <summary>
      /// Create a new object with the initial dcInitialized object
      /// </summary>
      [OperationContract(Name="CreateWithInitialData")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerDisplaySetting CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerDisplaySetting dcInitializeData);
      #endregion

      #region IPlugIn Member
      /// <summary>
      /// Writes a single bool and returns nothing, so the caller does not get the new state back.
      /// </summary>
      [OperationContract(Name="set_Visible")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]   
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_Visible(int nOid, int nParentId, int nServerId, System.Boolean value);

      /// <summary>
      /// This is the current form, taking long keys; the value type is unchanged.
      /// </summary>
      [OperationContract(Name="set_Visible_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_Visible_Long(long nOid, long nParentId, long nServerId, System.Boolean value);

      /// <summary>
      /// Both this Ni getter and the plain getter below return a GerberLayerTypeDisplaySetting data
      /// contract. Each has its own wire name, so merging them would break existing clients.
      /// </summary>
      [OperationContract(Name="get_GerberLayerTypeDisplaySettingNi")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerTypeDisplaySetting get_GerberLayerTypeDisplaySettingNi(int nOid, int nParentId, int nServerId);

      [OperationContract(Name="get_GerberLayerTypeDisplaySettingNi_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerTypeDisplaySetting get_GerberLayerTypeDisplaySettingNi_Long(long nOid, long nParentId, long nServerId);

      /// <summary>
      /// The int-keyed getter is obsolete for the same id-range reason as Reload.
      /// </summary>
      [OperationContract(Name="get_GerberLayerTypeDisplaySetting")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerTypeDisplaySetting get_GerberLayerTypeDisplaySetting(int nOid, int nParentId, int nServerId);

      [OperationContract(Name="get_GerberLayerTypeDisplaySetting_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerTypeDisplaySetting get_GerberLayerTypeDisplaySetting_Long(long nOid, long nParentId, long nServerId);

      /// <summary>
      /// The link can be written two ways: this setter takes a nullable value, and the Ref setter
      /// below takes a nullable nCouplerOid. Both widen to nullable long in their _Long forms.
      /// </summary>
      [OperationContract(Name="set_GerberLayerTypeDisplaySetting")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]   
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_GerberLayerTypeDisplaySetting(int nOid, int nParentId, int nServerId, System.Nullable<System.Int32> value);

      [OperationContract(Name="set_GerberLayerTypeDisplaySetting_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_GerberLayerTypeDisplaySetting_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);

      /// <summary>
      /// The Ref setter accepts null, so a caller can send an empty reference.
      /// </summary>
      [OperationContract(Name="set_GerberLayerTypeDisplaySettingRef")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]   
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_GerberLayerTypeDisplaySettingRef(int nOid, int nParentId, int nServerId, System.Nullable<System.Int32> nCouplerOid);

      [OperationContract(Name="set_GerberLayerTypeDisplaySettingRef_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_GerberLayerTypeDisplaySettingRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);

      /// <summary>
      /// The Ref getter returns a plain int, not a nullable, so an empty reference cannot come back
      /// as null. The value returned in that case is decided by the implementation.
      /// </summary>
      [OperationContract(Name="get_GerberLayerTypeDisplaySettingRef")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      int get_GerberLayerTypeDisplaySettingRef(int nOid, int nParentId, int nServerId);

      /// <summary>
      /// Returns a long, matching the widened key and the nullable long accepted by the _Long
      /// setter.
      /// </summary>
      [OperationContract(Name="get_GerberLayerTypeDisplaySettingRef_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      long get_GerberLayerTypeDisplaySettingRef_Long(long nOid, long nParentId, long nServerId);

      /// <summary>
      /// The z-order is an int in both forms, and the contract checks no range.
      /// </summary>
      [OperationContract(Name="set_ZOrder")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]   
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_ZOrder(int nOid, int nParentId, int nServerId, int value);

      /// <summary>
      /// Only the key widens to long; the z-order value stays an int.
      /// </summary>
      [OperationContract(Name="set_ZOrder_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_ZOrder_Long(long nOid, long nParentId, long nServerId, int value);
      #endregion
   }
}
