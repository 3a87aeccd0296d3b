namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
  /// <summary>
  /// Service contract that exposes only the push-point offset of a receptacle, read through out
  /// parameters as X and Y in millimetres. The parent and server ids are optional hints that help
  /// performance, as on the other contracts. There is no Z value and no setter. Like the other two
  /// contracts, it requires a session and keeps the obsolete int-id operation beside its long-id
  /// replacement.
  /// </summary>
  [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IReceptacleNC")]
  public interface IReceptacleNC:
    Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
  {
    //En:Get the offset from the reference point of receptacle to button push point - extended object functionality @param OID of requested Object @param ParentID If known parentID to get max performance else do not set @param ServerID If known ServerID to get max performance else do not set @param pdX [0.., mm]PDX @param pdY [0.., mm]PDY @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void
    GetOffset(int nOid, int nParentId, int nServerId, out double pdX, out double pdY);
    
    //En:Get the offset from the reference point of receptacle to button push point - extended object functionality @param OID of requested Object @param ParentID If known parentID to get max performance else do not set @param ServerID If known ServerID to get max performance else do not set @param pdX [0.., mm]PDX @param pdY [0.., mm]PDY @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void
    GetOffset_Long(long nOid, long nParentId, long nServerId, out double pdX, out double pdY);
  }
}
