namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using System;
    using System.Collections;
    using System.ServiceModel;

    /// <summary>
    /// A ServivceContract for class PlacementRangeLimit. 
    /// </summary>
    [ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPlacementRangeLimit")]
    public interface IPlacementRangeLimit
    {
        /// <summary>
        /// Service for method Reload
        /// </summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PlacementRangeLimit Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Service for method AssociationChanged
        /// </summary>
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        /// <summary>
        /// Service for method AssociationChanged_Int
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// Service for method Create
        /// </summary>
        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PlacementRangeLimit Create();

        /// <summary>
        /// Service for method CreateWithInitialData
        /// </summary>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PlacementRangeLimit CreateWithInitialData(PlacementRangeLimit dcInitializeData);


        /// <summary>
        /// Service for set_LeadingEdgeOffset
        /// </summary>
        [OperationContract(Name="set_LeadingEdgeOffset")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LeadingEdgeOffset(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Service for set_TrailingEdgeOffset
        /// </summary>
        [OperationContract(Name="set_TrailingEdgeOffset")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TrailingEdgeOffset(int nOid, int nParentId, int nServerId, double value);


        /// <summary>
        /// Service for get_LeadingEdgeOffsetPlacementOrigin
        /// </summary>
        [OperationContract(Name="get_LeadingEdgeOffsetPlacementOrigin")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_LeadingEdgeOffsetPlacementOrigin(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Service for set_LeadingEdgeOffsetPlacementOrigin
        /// </summary>
        [OperationContract(Name="set_LeadingEdgeOffsetPlacementOrigin")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LeadingEdgeOffsetPlacementOrigin(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Service for get_TrailingEdgeOffsetPlacementOrigin
        /// </summary>
        [OperationContract(Name="get_TrailingEdgeOffsetPlacementOrigin")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_TrailingEdgeOffsetPlacementOrigin(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Service for set_TrailingEdgeOffsetPlacementOrigin
        /// </summary>
        [OperationContract(Name="set_TrailingEdgeOffsetPlacementOrigin")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TrailingEdgeOffsetPlacementOrigin(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Service for get_LeadingEdgeSuggestions
        /// </summary>
        [OperationContract(Name="get_LeadingEdgeSuggestionsNi")]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ArrayList get_LeadingEdgeSuggestionsNi(int nOid, int nParentId, int nServerId);

        
        /// <summary>
        /// Service for get_LeadingEdgeSuggestions
        /// </summary>
        [OperationContract(Name="get_LeadingEdgeSuggestions")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ArrayList get_LeadingEdgeSuggestions(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// Service for get_TrailingEdgeSuggestions
        /// </summary>
        [OperationContract(Name="get_TrailingEdgeSuggestionsNi")]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ArrayList get_TrailingEdgeSuggestionsNi(int nOid, int nParentId, int nServerId);

        
        /// <summary>
        /// Service for get_TrailingEdgeSuggestions
        /// </summary>
        [OperationContract(Name="get_TrailingEdgeSuggestions")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ArrayList get_TrailingEdgeSuggestions(int nOid, int nParentId, int nServerId);
    }
}
