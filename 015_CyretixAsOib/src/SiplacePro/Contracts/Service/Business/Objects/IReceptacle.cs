namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
  [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IReceptacle")]
  public interface IReceptacle:
    Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
  {
    //En:Initialize Receptacle which Store at passed position in Nozzle and set it as Extended object @param OffsetZeroPointY [0.., mm]dOffsetZeroPointX X-position of the local origin in respect of the mechanics of the Component @param OffsetZeroPointY [0.., mm]dOffsetZeroPointY Y-position of the local origin in respect of the mechanics of the Component @param OffsetZeroPointZ [0.., mm]dOffsetZeroPointZ Z-position of the local origin in respect of the mechanics of the Component @param SizeX Dimenions of the Receptacle in X direction @param SizeY Dimenions of the Receptacle in Y direction @param SizeZ Dimenions of the Receptacle in Z direction @param Color The color in which the Receptacle should be depicted @return New Receptacle. @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Receptacle
    CreateInitialized(System.Nullable<double> dOffsetZeroPointX, System.Nullable<double> dOffsetZeroPointY,
      System.Nullable<double> dOffsetZeroPointZ, System.Nullable<double> dSizeX, System.Nullable<double> dSizeY,
      System.Nullable<double> dSizeZ, System.Nullable<System.Drawing.Color> objColor);
    
    //En:Reload Receptacle @param OID of requested Object @param ParentID If known parentID to get max performance else do not set @param ServerID If known ServerID to get max performance else do not set @return Receptacle. @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="Reload")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Receptacle
    Reload(int nOid, int nParentId, int nServerId);
    
    //En:Reload Receptacle @param OID of requested Object @param ParentID If known parentID to get max performance else do not set @param ServerID If known ServerID to get max performance else do not set @return Receptacle. @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Receptacle
    Reload_Long(long nOid, long nParentId, long nServerId);
    
    //En:This method is called by the Observersource to refresh the Association changed object in any client @param OID of requested Object @param ParentID of Mountparent object @param ServerID of Mountchild object @param Association Id of the Association which was changed @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete]
    void
    AssociationChanged(int nOid, int nParentId, int nServerId,
      Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
    
    //En:This method is called by the Observersource to refresh the Association changed object in any client @param OID of requested Object @param ParentID of Mountparent object @param ServerID of Mountchild object @param Association Id of the Association which was changed @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void
    AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
    
    //En:This method is called by the Observersource to refresh the Association changed object in any client @param OID of requested Object @param ParentID of Mountparent object @param ServerID of Mountchild object @param Association Id of the Association which was changed @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void
    AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
    
    //En:Factory methode to initialize a Receptacle Object Instance @return New Receptacle. @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="Create")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Receptacle
    Create();
    
    //En:Factory methode to create a fully-initialized Receptacle instance @param DataContract representation of the Receptacle to be used @return Receptacle @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Receptacle
    CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Receptacle dcInitializeData);
    
    //En:Get The component refrence point relative to receptacle origin @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param pdX [0.., mm]The X offset @param pdY [0.., mm]The Y offset @param pdZ [0.., mm]The Z offset @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void
    GetOffsetZeroPoint(int nOid, int nParentId, int nServerId, out double pdX, out double pdY, out double pdZ);
    
    //En:Get The component refrence point relative to receptacle origin @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param pdX [0.., mm]The X offset @param pdY [0.., mm]The Y offset @param pdZ [0.., mm]The Z offset @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void
    GetOffsetZeroPoint_Long(long nOid, long nParentId, long nServerId, out double pdX, out double pdY,
      out double pdZ);
    
    //En:Set The component refrence point relative to receptacle origin @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param dX [0.., mm]The X offset @param dY [0.., mm]The Y offset @param dZ [0.., mm]The Z offset @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void
    SetOffsetZeroPoint(int nOid, int nParentId, int nServerId, double dX, double dY, double dZ);
    
    //En:Set The component refrence point relative to receptacle origin @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param dX [0.., mm]The X offset @param dY [0.., mm]The Y offset @param dZ [0.., mm]The Z offset @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void
    SetOffsetZeroPoint_Long(long nOid, long nParentId, long nServerId, double dX, double dY, double dZ);
    
    //En:Get The size of the receptacle @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param pdX [0.., mm]The x dimension @param pdY [0.., mm]The y dimension @param pdZ [0.., mm]The z dimension @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void
    GetSize(int nOid, int nParentId, int nServerId, out double pdX, out double pdY, out double pdZ);
    
    //En:Get The size of the receptacle @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param pdX [0.., mm]The x dimension @param pdY [0.., mm]The y dimension @param pdZ [0.., mm]The z dimension @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void
    GetSize_Long(long nOid, long nParentId, long nServerId, out double pdX, out double pdY, out double pdZ);
    
    //En:Set The size of the receptacle @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param dX [0.., mm]The x dimension @param dY [0.., mm]The y dimension @param dZ [0.., mm]The z dimension @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void
    SetSize(int nOid, int nParentId, int nServerId, double dX, double dY, double dZ);
    
    //En:Set The size of the receptacle @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param dX [0.., mm]The x dimension @param dY [0.., mm]The y dimension @param dZ [0.., mm]The z dimension @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void
    SetSize_Long(long nOid, long nParentId, long nServerId, double dX, double dY, double dZ);
    
    //En:value of X offset position @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param value [0.., mm]X offset position @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="set_OffsetZeroPointX")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void
    set_OffsetZeroPointX(int nOid, int nParentId, int nServerId, double value);
    
    //En:value of X offset position @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param value [0.., mm]X offset position @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="set_OffsetZeroPointX_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void
    set_OffsetZeroPointX_Long(long nOid, long nParentId, long nServerId, double value);
    
    //En:value of Y offset position @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param value [0.., mm]Y offset position @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="set_OffsetZeroPointY")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void
    set_OffsetZeroPointY(int nOid, int nParentId, int nServerId, double value);
    
    //En:value of Y offset position @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param value [0.., mm]Y offset position @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="set_OffsetZeroPointY_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void
    set_OffsetZeroPointY_Long(long nOid, long nParentId, long nServerId, double value);
    
    //En:value of Z offset position @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param value [0.., mm]Z offset position @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="set_OffsetZeroPointZ")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void
    set_OffsetZeroPointZ(int nOid, int nParentId, int nServerId, double value);
    
    //En:value of Z offset position @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param value [0.., mm]Z offset position @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="set_OffsetZeroPointZ_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void
    set_OffsetZeroPointZ_Long(long nOid, long nParentId, long nServerId, double value);
    
    //En:value of x dimension @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param value [0.., mm]X dimension @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="get_SizeX")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    double
    get_SizeX(int nOid, int nParentId, int nServerId);
    
    //En:value of x dimension @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param value [0.., mm]X dimension @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="set_SizeX")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void
    set_SizeX(int nOid, int nParentId, int nServerId, double value);
    
    //En:value of x dimension @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param value [0.., mm]X dimension @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="get_SizeX_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    double
    get_SizeX_Long(long nOid, long nParentId, long nServerId);
    
    //En:value of x dimension @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param value [0.., mm]X dimension @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="set_SizeX_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void
    set_SizeX_Long(long nOid, long nParentId, long nServerId, double value);
    
    //En:value of y dimension @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param value [0.., mm]Y dimension @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="get_SizeY")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    double
    get_SizeY(int nOid, int nParentId, int nServerId);
    
    //En:value of y dimension @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param value [0.., mm]Y dimension @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="set_SizeY")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void
    set_SizeY(int nOid, int nParentId, int nServerId, double value);
    
    //En:value of y dimension @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param value [0.., mm]Y dimension @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="get_SizeY_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    double
    get_SizeY_Long(long nOid, long nParentId, long nServerId);
    
    //En:value of y dimension @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param value [0.., mm]Y dimension @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="set_SizeY_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void
    set_SizeY_Long(long nOid, long nParentId, long nServerId, double value);
    
    //En:value of z dimension @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param value [0.., mm]Z dimension @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="get_SizeZ")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    double
    get_SizeZ(int nOid, int nParentId, int nServerId);
    
    //En:value of z dimension @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param value [0.., mm]Z dimension @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="set_SizeZ")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void
    set_SizeZ(int nOid, int nParentId, int nServerId, double value);
    
    //En:value of z dimension @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param value [0.., mm]Z dimension @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="get_SizeZ_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    double
    get_SizeZ_Long(long nOid, long nParentId, long nServerId);
    
    //En:value of z dimension @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param value [0.., mm]Z dimension @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="set_SizeZ_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void
    set_SizeZ_Long(long nOid, long nParentId, long nServerId, double value);
    
    //En:value of Receptacle color @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param value Receptacle color @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="set_Color")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void
    set_Color(int nOid, int nParentId, int nServerId, System.Drawing.Color value);
    
    //En:value of Receptacle color @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param value Receptacle color @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="set_Color_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void
    set_Color_Long(long nOid, long nParentId, long nServerId, System.Drawing.Color value);
  }
}
