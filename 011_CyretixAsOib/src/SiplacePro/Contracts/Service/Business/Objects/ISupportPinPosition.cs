namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
  using System;
  using System.ServiceModel;
  using System.ServiceModel.Channels;
  using Cyretix.As.Oib.Common.ServiceModel.Attributes;
  using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
  using COT = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

  /// <remarks>
  /// The interface is designed for instances of none-NI objects
  /// </remarks>
  /// <seealso cref="Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ISupportPinType"/>
  [ServiceContractAttribute(Namespace = "http://www.smt-contracts.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ISupportPinPosition", SessionMode = SessionMode.Required)]
  public interface ISupportPinPosition
  {
    #region NI-Access-Methods

    /// <summary>
    /// Reloads the object from an new snap shot from the database.
    /// </summary>
    /// <param name="nOid"> Unique object id of the instance. </param>
    /// <param name="nParentId"> Unique object id of the parent. </param>
    /// <param name="nServerId"> Server instance id. </param>
    [OperationContract(Name="Reload")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    SupportPinPosition Reload(int nOid, int nParentId, int nServerId);
    /// <param name="nOid"> Unique object id of the instance. </param>
    /// <param name="nParentId"> Unique object id of the parent. </param>
    /// <param name="nServerId"> Server instance id. </param>
    /// <param name="aid"> Parameter(s) </param>
    [OperationContract(Name="AssociationChanged")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete]
    void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
    /// <param name="nOid"> Unique object id of the instance. </param>
    /// <param name="nParentId"> Unique object id of the parent. </param>
    /// <param name="nServerId"> Server instance id. </param>
    /// <param name="aid"> Parameter(s) </param>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
    /// <summary>
    /// Creation takes no instance id, but every property operation below names the pin position by
    /// nOid, nParentId and nServerId on each call. The contract requires a session, so it can only
    /// be hosted on a binding that supports sessions; otherwise opening the service fails.
    /// </summary>
    [OperationContract(Name="Create")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    SupportPinPosition Create();
    /// <param name="dcInitializeData"> Parameter(s) </param>
    [OperationContract(Name="CreateWithInitialData")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    SupportPinPosition CreateWithInitialData(SupportPinPosition dcInitializeData);
    #endregion

    #region properties

    #region OffsetX

    /// <summary>
    /// OffsetX, OffsetY and Required have no getter in this contract, so clients can write them but
    /// not read them back through a dedicated operation.
    /// </summary>
    [OperationContract(Name="set_OffsetX")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_OffsetX(int nOid, int nParentId, int nServerId, double value);
    #endregion

    #region OffsetY

    [OperationContract(Name="set_OffsetY")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_OffsetY(int nOid, int nParentId, int nServerId, double value);
    #endregion

    #region RadiusTolerance

    /// <summary>
    /// Set radius tolerance of the pin.
    /// </summary>
    /// <param name="value">specifies the radius tolerance of the single pin</param>
    [OperationContract(Name="set_RadiusTolerance")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_RadiusTolerance(int nOid, int nParentId, int nServerId, double value);
    #endregion

    #region Required

    [OperationContract(Name="set_Required")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_Required(int nOid, int nParentId, int nServerId, bool value);
    #endregion

    #region CalculatedTotalDiameterTolerance

    /// <summary>
    /// The two calculated tolerances are read-only here, since no setter is declared for either.
    /// </summary>
    [OperationContract(Name="get_CalculatedTotalDiameterTolerance")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    double get_CalculatedTotalDiameterTolerance(int nOid, int nParentId, int nServerId);
    #endregion

    #region CalculatedTotalRadiusTolerance

    [OperationContract(Name="get_CalculatedTotalRadiusTolerance")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    double get_CalculatedTotalRadiusTolerance(int nOid, int nParentId, int nServerId);
    #endregion

    #region RefDesignator

    [OperationContract(Name="get_RefDesignator")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    string get_RefDesignator(int nOid, int nParentId, int nServerId);

    [OperationContract(Name="set_RefDesignator")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_RefDesignator(int nOid, int nParentId, int nServerId, string value);
    #endregion

    #region Priority

    /// <summary>
    /// Priority can be read but not written through this contract.
    /// </summary>
    [OperationContract(Name="get_Priority")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    int get_Priority(int nOid, int nParentId, int nServerId);
    #endregion

    #region PinType

    /// <summary>
    /// get_PinTypeNi and get_PinType take the same arguments and return the same type. They differ
    /// only in ReferencePreservingDataContractFormat, so the serialized form of the returned
    /// SupportPinType differs between the two.
    /// </summary>
    [OperationContract(Name="get_PinTypeNi")]
    [ReferencePreservingDataContractFormat]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    SupportPinType get_PinTypeNi(int nOid, int nParentId, int nServerId);

    [OperationContract(Name="get_PinType")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    SupportPinType get_PinType(int nOid, int nParentId, int nServerId);

    /// <summary>
    /// Both pin type setters accept int?, so a client may send null. get_PinTypeRef returns a plain
    /// int and so cannot hand null back.
    /// </summary>
    [OperationContract(Name="set_PinType")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_PinType(int nOid, int nParentId, int nServerId, int? value);

    [OperationContract(Name="set_PinTypeRef")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_PinTypeRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

    [OperationContract(Name="get_PinTypeRef")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    int get_PinTypeRef(int nOid, int nParentId, int nServerId);
    #endregion

    #region StatusExt

    /// <summary>
    /// StatusExt travels as a raw int in both directions, and this contract checks no range on it.
    /// </summary>
    [OperationContract(Name="get_StatusExt")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    int get_StatusExt(int nOid, int nParentId, int nServerId);

    [OperationContract(Name="set_StatusExt")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_StatusExt(int nOid, int nParentId, int nServerId, int value);
    #endregion
    #endregion
  }
}
