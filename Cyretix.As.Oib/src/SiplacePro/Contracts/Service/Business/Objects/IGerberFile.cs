/*
 * Declares the WCF service contract a client uses to work on one Gerber file object held by the
 * server. Through it the client reloads or creates the object, reports association changes, and
 * writes single properties and the layer display settings list one call at a time. Each per-object
 * operation names its target by object id, parent id and server id, so the caller must keep that
 * triple. Most operations come as a pair: an obsolete one keyed by int and a current one with a
 * _Long suffix keyed by long. Sessions are required, so calls need a sessionful binding, and calls
 * from one proxy share one server session.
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
   /// The contract namespace and the explicit operation names below form the wire identity, so
   /// changing either breaks clients built against this contract. The operations inherited from
   /// IChannelPing are exposed on the same channel and session.
   /// </summary>
   [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IGerberFile", SessionMode=SessionMode.Required)]
   public interface IGerberFile 
      : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
   {
      #region Methods
      /// <summary>
      /// An int key cannot address an object id above 2,147,483,647. The Obsolete warning steers
      /// callers to Reload_Long, which takes the same triple as longs.
      /// </summary>
      [OperationContract(Name="Reload")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      
      Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberFile Reload(int nOid, int nParentId, int nServerId);

      /// <summary>
      /// Returns the object as a GerberFile data contract. The FaultContract attribute declares
      /// SiplaceProInterfaceFault, so WCF can send that typed fault to the client instead of a
      /// generic one.
      /// </summary>
      [OperationContract(Name="Reload_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberFile Reload_Long(long nOid, long nParentId, long nServerId);

      /// <summary>
      /// This is the only variant typed with AssociationId. Its Obsolete attribute carries no
      /// message, so callers get a bare warning, while the _Int forms pass the association as a
      /// plain int.
      /// </summary>
      [OperationContract(Name="AssociationChanged")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete]
      void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

      /// <summary>
      /// OperationContract has no Name here, so the wire operation name is the method name itself,
      /// and renaming the method changes the contract.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

      /// <summary>
      /// Only the object key widens to long in this current form; the association id stays an int.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
      /// <summary>
      /// Create a new object without any initial data
      /// </summary>
      [OperationContract(Name="Create")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberFile Create();
      
      /// <summary>
      /// Create a new object with the initial dcInitialized object
      /// </summary>
      [OperationContract(Name="CreateWithInitialData")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberFile CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberFile dcInitializeData);
      #endregion

      #region IPlugIn Member
      /// <summary>
      /// Each setter takes the object key and one new value and returns nothing; the updated object
      /// can be read back through Reload_Long. The value is nullable, so null can be sent, and what
      /// null means is up to the server.
      /// </summary>
      [OperationContract(Name="set_RawGerberData")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]   
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_RawGerberData(int nOid, int nParentId, int nServerId, System.Nullable<System.Int32> value);

      /// <summary>
      /// In the long form, the nullable value widens to long together with the key.
      /// </summary>
      [OperationContract(Name="set_RawGerberData_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_RawGerberData_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);

      /// <summary>
      /// A string can travel as null on the wire, and nothing in the contract rejects it.
      /// </summary>
      [OperationContract(Name="set_OriginalFileName")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]   
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_OriginalFileName(int nOid, int nParentId, int nServerId, System.String value);

      [OperationContract(Name="set_OriginalFileName_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_OriginalFileName_Long(long nOid, long nParentId, long nServerId, System.String value);

      /// <summary>
      /// OffsetX, OffsetY, Scale and Angle are plain doubles, so the contract lets any double
      /// through, NaN and infinity included. Any range rule must be enforced by the server.
      /// </summary>
      [OperationContract(Name="set_OffsetX")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]   
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_OffsetX(int nOid, int nParentId, int nServerId, System.Double value);

      [OperationContract(Name="set_OffsetX_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_OffsetX_Long(long nOid, long nParentId, long nServerId, System.Double value);

      [OperationContract(Name="set_OffsetY")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]   
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_OffsetY(int nOid, int nParentId, int nServerId, System.Double value);

      [OperationContract(Name="set_OffsetY_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_OffsetY_Long(long nOid, long nParentId, long nServerId, System.Double value);

      /// <summary>
      /// Scale has no lower bound at the contract level, so zero or a negative value reaches the
      /// server unchanged.
      /// </summary>
      [OperationContract(Name="set_Scale")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]   
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_Scale(int nOid, int nParentId, int nServerId, System.Double value);

      [OperationContract(Name="set_Scale_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_Scale_Long(long nOid, long nParentId, long nServerId, System.Double value);

      [OperationContract(Name="set_Angle")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]   
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_Angle(int nOid, int nParentId, int nServerId, System.Double value);

      [OperationContract(Name="set_Angle_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_Angle_Long(long nOid, long nParentId, long nServerId, System.Double value);

      /// <summary>
      /// The coordinate system travels as a raw int in both forms, and the contract does no
      /// conversion or validation of it.
      /// </summary>
      [OperationContract(Name="set_CoordSys_Int")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]   
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_CoordSys_Int(int nOid, int nParentId, int nServerId, int value);

      [OperationContract(Name="set_CoordSys_Int_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_CoordSys_Int_Long(long nOid, long nParentId, long nServerId, int value);

      /// <summary>
      /// This is a single bool flag written to the addressed object. Like the other setters, it
      /// only writes the flag and does not return the new state.
      /// </summary>
      [OperationContract(Name="set_ConsiderBoardSideCoordSysUponRendering")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]   
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void set_ConsiderBoardSideCoordSysUponRendering(int nOid, int nParentId, int nServerId, System.Boolean value);

      [OperationContract(Name="set_ConsiderBoardSideCoordSysUponRendering_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void set_ConsiderBoardSideCoordSysUponRendering_Long(long nOid, long nParentId, long nServerId, System.Boolean value);

      /// <summary>
      /// These operations edit the layer display settings list of the addressed object. Add takes a
      /// nullable value, which widens to long in its _Long form. Remove, Swap and Move keep int
      /// positions or keys even in their _Long forms.
      /// </summary>
      [OperationContract(Name="GerberLayerDisplaySettingsAdd")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void GerberLayerDisplaySettingsAdd(int nOid, int nParentId, int nServerId, System.Nullable<System.Int32> value);

      [OperationContract(Name="GerberLayerDisplaySettingsAdd_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void GerberLayerDisplaySettingsAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);

      /// <summary>
      /// The entry is chosen by an int index. How an index outside the list is handled is up to the
      /// server.
      /// </summary>
      [OperationContract(Name="GerberLayerDisplaySettingsRemove")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void GerberLayerDisplaySettingsRemove(int nOid, int nParentId, int nServerId, int nIndex);

      [OperationContract(Name="GerberLayerDisplaySettingsRemove_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void GerberLayerDisplaySettingsRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);

      /// <summary>
      /// Clear takes only the object key and no argument about which entries to drop.
      /// </summary>
      [OperationContract(Name="GerberLayerDisplaySettingsClear")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void GerberLayerDisplaySettingsClear(int nOid, int nParentId, int nServerId);

      [OperationContract(Name="GerberLayerDisplaySettingsClear_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void GerberLayerDisplaySettingsClear_Long(long nOid, long nParentId, long nServerId);

      /// <summary>
      /// Swap names two entries by int key. The contract does not stop a caller from passing the
      /// same key twice.
      /// </summary>
      [OperationContract(Name="GerberLayerDisplaySettingsSwap")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void GerberLayerDisplaySettingsSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);

      [OperationContract(Name="GerberLayerDisplaySettingsSwap_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void GerberLayerDisplaySettingsSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);

      [OperationContract(Name="GerberLayerDisplaySettingsMove")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      void GerberLayerDisplaySettingsMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);

      /// <summary>
      /// Move names the source and target by int key, so the order of nKeyFrom and nKeyTo matters,
      /// unlike in Swap.
      /// </summary>
      [OperationContract(Name="GerberLayerDisplaySettingsMove_Long")]
      [FaultContract(typeof(SiplaceProInterfaceFault))]
      void GerberLayerDisplaySettingsMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);
      #endregion
   }
}
