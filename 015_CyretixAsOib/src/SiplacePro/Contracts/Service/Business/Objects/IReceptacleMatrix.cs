namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
  [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IReceptacleMatrix")]
  public interface IReceptacleMatrix:
    Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
  {
    //En:Initialize ReceptacleMatrix @return New ReceptacleMatrix. @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ReceptacleMatrix
    CreateInitialized();
    
    //En:Reload ReceptacleMatrix @param OID of requested Object @param ParentID If known parentID to get max performance else do not set @param ServerID If known ServerID to get max performance else do not set @return ReceptacleMatrix. @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="Reload")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ReceptacleMatrix
    Reload(int nOid, int nParentId, int nServerId);
    
    //En:Reload ReceptacleMatrix @param OID of requested Object @param ParentID If known parentID to get max performance else do not set @param ServerID If known ServerID to get max performance else do not set @return ReceptacleMatrix. @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ReceptacleMatrix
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
    
    //En:Factory methode to initialize a ReceptacleMatrix Object Instance @return New ReceptacleMatrix. @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="Create")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ReceptacleMatrix
    Create();
    
    //En:Factory methode to create a fully-initialized ReceptacleMatrix instance @param DataContract representation of the ReceptacleMatrix to be used @return ReceptacleMatrix @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ReceptacleMatrix
    CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ReceptacleMatrix dcInitializeData);
    
    //En:Get The separation between the rows and columns @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param pdX Separation distance between columns @param pdY Separation distance between rows @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void
    GetSeparationDistance(int nOid, int nParentId, int nServerId, out double pdX, out double pdY);
    
    //En:Get The separation between the rows and columns @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param pdX Separation distance between columns @param pdY Separation distance between rows @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void
    GetSeparationDistance_Long(long nOid, long nParentId, long nServerId, out double pdX, out double pdY);
    
    //En:Set The separation between the rows and columns @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param dX Separation distance between columns @param dY Separation distance between rows @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void
    SetSeparationDistance(int nOid, int nParentId, int nServerId, double dX, double dY);
    
    //En:Set The separation between the rows and columns @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param dX Separation distance between columns @param dY Separation distance between rows @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void
    SetSeparationDistance_Long(long nOid, long nParentId, long nServerId, double dX, double dY);
    
    //En:Get The dimensions of the matrix @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param plRows Number of rows in the matrix @param plColumns Number of columns in the matrix @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void
    GetMatrixSize(int nOid, int nParentId, int nServerId, out int plRows, out int plColumns);
    
    //En:Get The dimensions of the matrix @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param plRows Number of rows in the matrix @param plColumns Number of columns in the matrix @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void
    GetMatrixSize_Long(long nOid, long nParentId, long nServerId, out int plRows, out int plColumns);
    
    //En:Set The dimensions of the matrix @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param lRows Number of rows in the matrix @param lColumns Number of columns in the matrix @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void
    SetMatrixSize(int nOid, int nParentId, int nServerId, int lRows, int lColumns);
    
    //En:Set The dimensions of the matrix @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param lRows Number of rows in the matrix @param lColumns Number of columns in the matrix @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void
    SetMatrixSize_Long(long nOid, long nParentId, long nServerId, int lRows, int lColumns);
    
    //En:value of X separation distance @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param value X separation distance @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="get_SeparationDistanceX")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    double
    get_SeparationDistanceX(int nOid, int nParentId, int nServerId);
    
    //En:value of X separation distance @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param value X separation distance @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="set_SeparationDistanceX")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void
    set_SeparationDistanceX(int nOid, int nParentId, int nServerId, double value);
    
    //En:value of X separation distance @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param value X separation distance @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="get_SeparationDistanceX_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    double
    get_SeparationDistanceX_Long(long nOid, long nParentId, long nServerId);
    
    //En:value of X separation distance @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param value X separation distance @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="set_SeparationDistanceX_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void
    set_SeparationDistanceX_Long(long nOid, long nParentId, long nServerId, double value);
    
    //En:value of Y separation distance @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param value Y separation distance @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="get_SeparationDistanceY")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    double
    get_SeparationDistanceY(int nOid, int nParentId, int nServerId);
    
    //En:value of Y separation distance @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param value Y separation distance @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="set_SeparationDistanceY")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void
    set_SeparationDistanceY(int nOid, int nParentId, int nServerId, double value);
    
    //En:value of Y separation distance @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param value Y separation distance @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="get_SeparationDistanceY_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    double
    get_SeparationDistanceY_Long(long nOid, long nParentId, long nServerId);
    
    //En:value of Y separation distance @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param value Y separation distance @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="set_SeparationDistanceY_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void
    set_SeparationDistanceY_Long(long nOid, long nParentId, long nServerId, double value);
    
    //En:Number of receptacles in the matrix @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param value Number of receptacles in the matrix @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="get_NumberOfReceptacles")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    int
    get_NumberOfReceptacles(int nOid, int nParentId, int nServerId);
    
    //En:Number of receptacles in the matrix @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param value Number of receptacles in the matrix @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="get_NumberOfReceptacles_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    int
    get_NumberOfReceptacles_Long(long nOid, long nParentId, long nServerId);
    
    //En:value of number of rows in matrix @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param value Number of rows in matrix @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="get_Rows")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    int
    get_Rows(int nOid, int nParentId, int nServerId);
    
    //En:value of number of rows in matrix @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param value Number of rows in matrix @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="set_Rows")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void
    set_Rows(int nOid, int nParentId, int nServerId, int value);
    
    //En:value of number of rows in matrix @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param value Number of rows in matrix @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="get_Rows_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    int
    get_Rows_Long(long nOid, long nParentId, long nServerId);
    
    //En:value of number of rows in matrix @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param value Number of rows in matrix @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="set_Rows_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void
    set_Rows_Long(long nOid, long nParentId, long nServerId, int value);
    
    //En:value of number of columns in matrix @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param value Number of columns in matrix @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="get_Columns")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    int
    get_Columns(int nOid, int nParentId, int nServerId);
    
    //En:value of number of columns in matrix @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param value Number of columns in matrix @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="set_Columns")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void
    set_Columns(int nOid, int nParentId, int nServerId, int value);
    
    //En:value of number of columns in matrix @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param value Number of columns in matrix @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="get_Columns_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    int
    get_Columns_Long(long nOid, long nParentId, long nServerId);
    
    //En:value of number of columns in matrix @param nOid The object instance id @param nParentId The object parent id @param nServerId The object server id @param value Number of columns in matrix @exception SiplaceProInterfaceFault, to take the fault contents without the fault exception define the UseNoException compiler switch

    [System.ServiceModel.OperationContractAttribute(Name="set_Columns_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void
    set_Columns_Long(long nOid, long nParentId, long nServerId, int value);
  }
}
