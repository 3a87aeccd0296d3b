using System;
using System.ServiceModel;
using Cyretix.As.Oib.Common.ServiceModel.Attributes;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// Serves to handle operations on fiducial placement instances.
    /// </summary>
    [ServiceContract(
        Namespace = "http://contracts.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IFiducialPlacement",
        SessionMode = SessionMode.Required)]
    public interface IFiducialPlacement
    {
        #region Public Members

        #region Functions

        /// <summary>
        /// Creates an initialized instance under the current component
        /// </summary>
        /// <param name="strFiducialDesignator">Initial value of the <see cref="FiducialPlacement.FiducialDesignator"/> property.</param>
        /// <param name="bPanelFid">Initial value of the <see cref="FiducialPlacement.PanelFid"/> property.</param>
        /// <param name="bOmit">Initial value of the <see cref="FiducialPlacement.Omit"/> property.</param>
        /// <param name="bLocalFid">Initial value of the <see cref="FiducialPlacement.LocalFid"/> property.</param>
        /// <param name="dAngle">Initial value of the <see cref="FiducialPlacement.Angle"/> property.</param>
        /// <param name="bPrintOnly">Initial value of the <see cref="FiducialPlacement.PrintOnly"/> property.</param>
        /// <param name="dPositionTolerance">Initial value of the <see cref="FiducialPlacement.PositionTolerance"/> property.</param>
        /// <param name="bPreselectForInitialPositionRecognition">Initial value of the <see cref="FiducialPlacement.PreselectForInitialPositionRecognition"/> property.</param>
        /// <param name="objFiducialType">Initial value of the <see cref="FiducialPlacement.FiducialTypeRef"/> property.</param>
        /// <param name="strRefDesignator">Initial value of the <see cref="FiducialPlacement.RefDesignator"/> property.</param>
        /// <param name="bUseMaxFieldOfView">Initial value of the <see cref="FiducialPlacement.UseMaxFieldOfView"/> property.</param>
        /// <returns>The newly created instance</returns>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialPlacement CreateInitialized(
            String strFiducialDesignator,
            Nullable<Boolean> bPanelFid,
            Nullable<Boolean> bOmit,
            Nullable<Boolean> bLocalFid,
            Nullable<Double> dAngle,
            Nullable<Boolean> bPrintOnly,
            Nullable<Double> dPositionTolerance,
            Nullable<Boolean> bPreselectForInitialPositionRecognition,
            int objFiducialType,
            String strRefDesignator,
            Nullable<Boolean> bUseMaxFieldOfView);

        /// <summary>
        /// Get the fiducial designator.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nParentId">
        /// The parents object id
        /// </param>
        /// <param name="nServerId">
        /// The server id
        /// </param>
        /// <returns>The fiducial designator, which is a freely selectable ID.</returns>
        [OperationContract(Name = "get_RefDesignator")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        String get_RefDesignator(
            int nOid,
            int nParentId,
            int nServerId);

        /// <summary>
        /// Sets the flag, whether or not to use the maximum field of view.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nParentId">
        /// The parents object id
        /// </param>
        /// <param name="nServerId">
        /// The server id
        /// </param>
        /// <remarks>
        /// obsolete since build 11.1.0.20: This type is not supported in 
        /// this SIPLACE Pro Version. It has been removed in the 
        /// associated SIPLACE Pro build 11.1.0.20.
        /// </remarks>
        /// <param name="value">
        ///  the new value
        ///</param>
        [OperationContract(Name = "set_TravelProfilePlaceRaise")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
        void set_UseMaxFieldOfView(
            int nOid,
            int nParentId,
            int nServerId,
            Boolean value);

        /// <summary>
        /// Reloads the properties of a FiducialPlacement instance.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nParentId">
        /// The parents object id
        /// </param>
        /// <param name="nServerId">
        /// The server id
        /// </param>
        /// <returns>
        /// The reloaded placement instance
        /// </returns>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialPlacement Reload(
            int nOid,
            int nParentId,
            int nServerId);

        /// <summary>
        /// The AssociationChanged method is used to update this object, if
        /// the association to another object is changed anywhere.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nParentId">
        /// The parents object id
        /// </param>
        /// <param name="nServerId">
        /// The server id
        /// </param>
        /// <param name="aid">The association ID of the changed association.</param>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(
            int nOid,
            int nParentId,
            int nServerId,
            AssociationId aid);
            
        /// <summary>
        /// The AssociationChanged method is used to update this object, if
        /// the association to another object is changed anywhere.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nParentId">
        /// The parents object id
        /// </param>
        /// <param name="nServerId">
        /// The server id
        /// </param>
        /// <param name="aid">The association ID of the changed association.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(
            int nOid,
            int nParentId,
            int nServerId,
            int aid);
            
        /// <summary>
        ///   The method creates a FiducialPlacement.
        /// </summary>
        /// <returns>
        ///   The new FiducialPlacement. Or Null if an error occurs.
        /// </returns>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialPlacement Create();

        /// <summary>
        ///   The method creates a FiducialPlacement with initial data.
        /// </summary>
        /// <param name="dcInitializeData">
        ///   The initialize object.
        /// </param>
        /// <returns>
        ///   The FiducialPlacement with initial values. Null if not exists.
        /// </returns>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialPlacement CreateWithInitialData(
            FiducialPlacement dcInitializeData);

        /// <summary>
        /// Sets the fiducial designator.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nParentId">
        /// The parents object id
        /// </param>
        /// <param name="nServerId">
        /// The server id
        /// </param>
        /// <param name="value">the new Fiducial Designator.</param>
        [OperationContract(Name = "set_FiducialDesignator")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FiducialDesignator(
            int nOid,
            int nParentId,
            int nServerId,
            String value);

        /// <summary>
        /// Sets flag, indicating whether the associated fiducial refers to 
        /// a fiducial mark, which is located on the panel or on any of its
        /// boards.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nParentId">
        /// The parents object id
        /// </param>
        /// <param name="nServerId">
        /// The server id
        /// </param>
        /// <param name="value">new local fiducial value</param>
        [OperationContract(Name = "set_PanelFid")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PanelFid(
            int nOid,
            int nParentId,
            int nServerId,
            bool value);

        /// <summary>
        /// Sets flag, indicating, that the machine should omit this fiducial.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nParentId">
        /// The parents object id
        /// </param>
        /// <param name="nServerId">
        /// The server id
        /// </param>
        /// <param name="value">
        /// true = machine should omit this fiducial
        /// </param>
        [OperationContract(Name = "set_Omit")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Omit(
            int nOid,
            int nParentId,
            int nServerId,
            bool value);

        /// <summary>
        /// Sets flag, indicating whether the associated fiducial refers to 
        /// a fiducial mark, which is located on the current board itself, rather 
        /// than on the entire panel. 
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nParentId">
        /// The parents object id
        /// </param>
        /// <param name="nServerId">
        /// The server id
        /// </param>
        /// <param name="value">new local fiducial value</param>
        [OperationContract(Name = "set_LocalFid")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LocalFid(
            int nOid,
            int nParentId,
            int nServerId,
            bool value);

        /// <summary>
        /// Sets the angle by which the fiducial mark deviates from the X axis on
        /// the panel/board.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nParentId">
        /// The parents object id
        /// </param>
        /// <param name="nServerId">
        /// The server id
        /// </param>
        /// <param name="value">the new angle</param>
        [OperationContract(Name = "set_Angle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Angle(
            int nOid,
            int nParentId,
            int nServerId,
            double value);

        /// <summary>
        /// Sets flag, indicating whether the associated fiducial is only printed 
        /// in case of board inverted and printf fiducials on invers board option is bit 4 activ 
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nParentId">
        /// The parents object id
        /// </param>
        /// <param name="nServerId">
        /// The server id
        /// </param>
        /// <param name="value">the new print only value</param>
        [OperationContract(Name = "set_PrintOnly")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PrintOnly(
            int nOid,
            int nParentId,
            int nServerId,
            bool value);

        /// <summary>
        /// Sets the amount of deviation of the machine camera in relation to the
        /// teached coordinates of the fiducials. The movement tolerance is
        /// determined for each placement individually. The tolerance can be either
        /// a relative or absolute value
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nParentId">
        /// The parents object id
        /// </param>
        /// <param name="nServerId">
        /// The server id
        /// </param>
        /// <param name="value">The new value of the tolerance</param>
        [OperationContract(Name = "set_PositionTolerance")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PositionTolerance(
            int nOid,
            int nParentId,
            int nServerId,
            double value);

        /// <summary>
        /// Determines, whether a fiducial for initial camera recognition is
        /// to be selected automatically or by hand. If the operator of the
        /// machine selects the fiducial marks suited best for initial position
        /// recognition manually, the program ensures this way that the machine
        /// searches for a fiducial mark in the camera's field of view, which
        /// can facilitate subsequent programming.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nParentId">
        /// The parents object id
        /// </param>
        /// <param name="nServerId">
        /// The server id
        /// </param>
        /// <param name="value">The new preselect value.</param>
        [OperationContract(Name = "set_PreselectForInitialPositionRecognition")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PreselectForInitialPositionRecognition(
            int nOid,
            int nParentId,
            int nServerId,
            bool value);

        /// <summary>
        /// This Get method is used to access the value of the PlacementPositionReference property.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nParentId">
        /// The parents object id
        /// </param>
        /// <param name="nServerId">
        /// The server id
        /// </param>
        /// <returns>
        /// A value that is a reference to a type of object.
        /// An example for a reference is a feeder slot reference: F10.
        /// </returns>
        [OperationContract(Name = "get_PlacementPositionReference")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        String get_PlacementPositionReference(
            int nOid,
            int nParentId,
            int nServerId);

        /// <summary>
        /// The Set method of the PlacementPositionReference property.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nParentId">
        /// The parents object id
        /// </param>
        /// <param name="nServerId">
        /// The server id
        /// </param>
        /// <param name="value">The new reference string.</param>
        [OperationContract(Name = "set_PlacementPositionReference")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PlacementPositionReference(
            int nOid,
            int nParentId,
            int nServerId,
            String value);

        /// <summary>
        /// This Get method is used to access the PlacementPositionList property.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nParentId">
        /// The parents object id
        /// </param>
        /// <param name="nServerId">
        /// The server id
        /// </param>
        /// <returns>
        /// The Placementpositionlist.
        /// </returns>
        [OperationContract(Name = "get_PlacementPositionList")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        String[] get_PlacementPositionList(
            int nOid,
            int nParentId,
            int nServerId);

        /// <summary>
        /// Gets the Initial Assignment property
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nParentId">
        /// The parents object id
        /// </param>
        /// <param name="nServerId">
        /// The server id
        /// </param>
        /// <returns>
        /// The Initial Assignment
        /// </returns>
        [OperationContract(Name = "get_Assignment")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        String get_Assignment(
            int nOid,
            int nParentId,
            int nServerId);

        #endregion

        #region Properties

        /// <summary>
        /// Gets and sets the value of the property <see cref="FiducialPlacement.PanelOffsetY" />
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nParentId">
        /// The parents object id
        /// </param>
        /// <param name="nServerId">
        /// The server id
        /// </param>
        /// <returns>The value of the property. </returns>
        [OperationContract(Name = "get_PanelOffsetY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_PanelOffsetY(
            int nOid,
            int nParentId,
            int nServerId);

        /// <summary>
        /// Gets and sets the value of the property <see cref="FiducialPlacement.PanelOffsetY" />
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nParentId">
        /// The parents object id
        /// </param>
        /// <param name="nServerId">
        /// The server id
        /// </param>
        /// <param name="value">A new value for the property</param>
        [OperationContract(Name = "set_PanelOffsetY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PanelOffsetY(
            int nOid,
            int nParentId,
            int nServerId,
            double value);

        /// <summary>
        /// Gets and sets the value of the property <see cref="FiducialPlacement.PanelOffsetX" />
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nParentId">
        /// The parents object id
        /// </param>
        /// <param name="nServerId">
        /// The server id
        /// </param>
        /// <returns>The value of the property. </returns>
        [OperationContract(Name = "get_PanelOffsetX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_PanelOffsetX(
            int nOid,
            int nParentId,
            int nServerId);

        /// <summary>
        /// Gets and sets the value of the property <see cref="FiducialPlacement.PanelOffsetX" />
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nParentId">
        /// The parents object id
        /// </param>
        /// <param name="nServerId">
        /// The server id
        /// </param>
        /// <param name="value">A new value for the property</param>
        [OperationContract(Name = "set_PanelOffsetX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PanelOffsetX(
            int nOid,
            int nParentId,
            int nServerId,
            double value);

        /// <summary>
        /// Gets the value of the IsBoardOrPanelInkspotproperty.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nParentId">
        /// The parents object id
        /// </param>
        /// <param name="nServerId">
        /// The server id
        /// </param>
        /// <returns>
        /// The IsBoardOrPanelInkspotproperty value.
        /// </returns>
        [OperationContract(Name = "get_IsBoardOrPanelInkspot")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsBoardOrPanelInkspot(
            int nOid,
            int nParentId,
            int nServerId);

        /// <summary>
        /// Gets the value of the IsInkspot property.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nParentId">
        /// The parents object id
        /// </param>
        /// <param name="nServerId">
        /// The server id
        /// </param>
        /// <returns>
        /// The IsInkspot value.
        /// </returns>
        [OperationContract(Name = "get_IsInkspot")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsInkspot(
            int nOid,
            int nParentId,
            int nServerId);

        /// <summary>
        /// Gets and sets the value of the X offset.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nParentId">
        /// The parents object id
        /// </param>
        /// <param name="nServerId">
        /// The server id
        /// </param>
        /// <returns>The X offset value. </returns>
        [OperationContract(Name = "get_OffsetX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_OffsetX(
            int nOid,
            int nParentId,
            int nServerId);

        /// <summary>
        /// Gets and sets the value of the X offset.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nParentId">
        /// The parents object id
        /// </param>
        /// <param name="nServerId">
        /// The server id
        /// </param>
        /// <param name="value">The new X offset value.</param>
        [OperationContract(Name = "set_OffsetX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetX(
            int nOid,
            int nParentId,
            int nServerId,
            double value);

        /// <summary>
        /// Gets and sets the value of the Y offset.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nParentId">
        /// The parents object id
        /// </param>
        /// <param name="nServerId">
        /// The server id
        /// </param>
        /// <returns>
        /// The Y offset value.
        /// </returns>
        [OperationContract(Name = "get_OffsetY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_OffsetY(
            int nOid,
            int nParentId,
            int nServerId);

        /// <summary>
        /// Sets the Y offset.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nParentId">
        /// The parents object id
        /// </param>
        /// <param name="nServerId">
        /// The server id
        /// </param>
        /// <param name="value">The new Y offset value.</param>
        [OperationContract(Name = "set_OffsetY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetY(
            int nOid,
            int nParentId,
            int nServerId,
            double value);

        /// <summary>
        ///   Gets and sets the property to access a single fiducial type.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nParentId">
        /// The parents object id
        /// </param>
        /// <param name="nServerId">
        /// The server id
        /// </param>
        /// <returns>The fiducialtype which this <see cref="FiducialPlacement"/> is using. </returns>
        [OperationContract(Name = "get_FiducialTypeNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialType get_FiducialTypeNi(
            int nOid,
            int nParentId,
            int nServerId);

        /// <summary>
        ///   Gets and sets the property to access a single fiducial type.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nParentId">
        /// The parents object id
        /// </param>
        /// <param name="nServerId">
        /// The server id
        /// </param>
        /// <returns>The fiducialtype which this <see cref="FiducialPlacement"/> is using. </returns>
        [OperationContract(Name = "get_FiducialType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialType get_FiducialType(
            int nOid,
            int nParentId,
            int nServerId);

        /// <summary>
        /// Gets and sets the property to access a single fiducial type.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nParentId">
        /// The parents object id
        /// </param>
        /// <param name="nServerId">
        /// The server id
        /// </param>
        /// <param name="value">A new fiducial type.</param>
        [OperationContract(Name = "set_FiducialType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FiducialType(
            int nOid,
            int nParentId,
            int nServerId,
            int? value);

        /// <summary>
        /// Gets and sets the property to access a fiducial type coupler
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nParentId">
        /// The parents object id
        /// </param>
        /// <param name="nServerId">
        /// The server id
        /// </param>
        /// <param name="nCouplerOid">The id of the new fiducialtype for a reference or a 
        /// null reference for removing the reference.</param>
        [OperationContract(Name = "set_FiducialTypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FiducialTypeRef(
            int nOid,
            int nParentId,
            int nServerId,
            int? nCouplerOid);

        /// <summary>
        /// Gets and sets the property to access a fiducial type coupler
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nParentId">
        /// The parents object id
        /// </param>
        /// <param name="nServerId">
        /// The server id
        /// </param>
        /// <returns>
        /// The id of the senior object, or null, in case of no reference to any senior
        /// object.
        /// </returns>
        [OperationContract(Name = "get_FiducialTypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_FiducialTypeRef(
            int nOid,
            int nParentId,
            int nServerId);

        /// <summary>
        /// Sets the flag, whether or not to teach a position.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nParentId">
        /// The parents object id
        /// </param>
        /// <param name="nServerId">
        /// The server id
        /// </param>
        /// <param name="value">
        /// The new value of the TeachPosition property.
        /// </param>
        [OperationContract(Name = "set_TeachPosition")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TeachPosition(
            int nOid,
            int nParentId,
            int nServerId,
            bool value);

        /// <summary>
        /// Sets the fiducial designator.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nParentId">
        /// The parents object id
        /// </param>
        /// <param name="nServerId">
        /// The server id
        /// </param>
        /// <param name="value">A new fiducial designator.</param>
        [OperationContract(Name = "set_RefDesignator")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_RefDesignator(
            int nOid,
            int nParentId,
            int nServerId,
            String value);

        /// <summary>
        /// Gets and sets the value of the calculatedY offset.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nParentId">
        /// The parents object id
        /// </param>
        /// <param name="nServerId">
        /// The server id
        /// </param>
        /// <returns>The calculatedY offset value. </returns>
        [OperationContract(Name = "get_CalculatedOffsetY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_CalculatedOffsetY(
            int nOid,
            int nParentId,
            int nServerId);

        /// <summary>
        /// Gets and sets the value of the calculatedY offset.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nParentId">
        /// The parents object id
        /// </param>
        /// <param name="nServerId">
        /// The server id
        /// </param>
        /// <param name="value">The new calculatedY offset value.</param>
        [OperationContract(Name = "set_CalculatedOffsetY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CalculatedOffsetY(
            int nOid,
            int nParentId,
            int nServerId,
            double value);

        /// <summary>
        /// Gets and sets the value of the calculatedX offset.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nParentId">
        /// The parents object id
        /// </param>
        /// <param name="nServerId">
        /// The server id
        /// </param>
        /// <returns>The calculatedX offset value. </returns>
        [OperationContract(Name = "get_CalculatedOffsetX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_CalculatedOffsetX(
            int nOid,
            int nParentId,
            int nServerId);

        /// <summary>
        /// Gets and sets the value of the calculatedX offset.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nParentId">
        /// The parents object id
        /// </param>
        /// <param name="nServerId">
        /// The server id
        /// </param>
        /// <param name="value">The new calculatedX offset value.</param>
        [OperationContract(Name = "set_CalculatedOffsetX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CalculatedOffsetX(
            int nOid,
            int nParentId,
            int nServerId,
            double value);

        /// <summary>
        /// This property gets and sets the PositionToleranceMode when used in IPP/ASC files. The value is returned
        /// and set as an integer value.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nParentId">
        /// The parents object id
        /// </param>
        /// <param name="nServerId">
        /// The server id
        /// </param>
        /// <returns>The ToleranceMode. </returns>
        [OperationContract(Name = "get_ToleranceMode_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_ToleranceMode_Int(
            int nOid,
            int nParentId,
            int nServerId);

        /// <summary>
        /// Sets the tolerance mode.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nParentId">
        /// The parents object id
        /// </param>
        /// <param name="nServerId">
        /// The server id
        /// </param>
        /// <param name="value">
        /// The ToleranceMode value, represented as an integer value.
        /// </param>
        [OperationContract(Name = "set_ToleranceMode_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ToleranceMode_Int(
            int nOid,
            int nParentId,
            int nServerId,
            int value);

        /// <summary>
        /// This property gets and sets the PositionToleranceMode when used in IPP/ASC files. The value is returned
        /// and set as an integer value.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nParentId">
        /// The parents object id
        /// </param>
        /// <param name="nServerId">
        /// The server id
        /// </param>
        /// <returns>The ToleranceMode. </returns>
        [OperationContract(Name = "get_ToleranceMode")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        FiducialPositionToleranceMode get_ToleranceMode(
            int nOid,
            int nParentId,
            int nServerId);

        /// <summary>
        /// Sets the tolerance mode.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nParentId">
        /// The parents object id
        /// </param>
        /// <param name="nServerId">
        /// The server id
        /// </param>
        /// <param name="value">The tolerance mode.</param>
        [OperationContract(Name = "set_ToleranceMode")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void set_ToleranceMode(
            int nOid,
            int nParentId,
            int nServerId,
            FiducialPositionToleranceMode value);

        /// <summary>
        /// This property gets and sets the PositionTolerance when used in IPP/ASC files. The value is returned
        /// and set as a string.
        /// The value is represented in the following format:
        /// The first value contains the tolerance in mm or % ( depending on the selected unit). The second
        /// value is an Int or Integer value, which represents the selected unit
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nParentId">
        /// The parents object id
        /// </param>
        /// <param name="nServerId">
        /// The server id
        /// </param>
        /// <returns>
        /// The position tolerance
        /// </returns>
        [OperationContract(Name = "get_PositionToleranceExt")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        String get_PositionToleranceExt(
            int nOid,
            int nParentId,
            int nServerId);

        /// <summary>
        /// Sets the theposition tolerance.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nParentId">
        /// The parents object id
        /// </param>
        /// <param name="nServerId">
        /// The server id
        /// </param>
        /// <param name="value">
        /// The position tolerance.
        /// </param>
        [OperationContract(Name = "set_PositionToleranceExt")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PositionToleranceExt(
            int nOid,
            int nParentId,
            int nServerId,
            String value);

        /// <summary>
        /// This property gets and sets the PositionTolerance when used in IPP/ASC files. The value is returned
        /// and set as a double value.
        /// The value is represented in the following format:
        /// The first value contains the tolerance in mm or % ( depending on the selected unit). The second
        /// value is an Int or Integer value, which represents the selected unit
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nParentId">
        /// The parents object id
        /// </param>
        /// <param name="nServerId">
        /// The server id
        /// </param>
        /// <returns>
        /// The position tolerance
        /// </returns>
        [OperationContract(Name = "get_PositionToleranceExtDouble")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Double get_PositionToleranceExtDouble(
            int nOid,
            int nParentId,
            int nServerId);

        /// <summary>
        /// Sets the position tolerance.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nParentId">
        /// The parents object id
        /// </param>
        /// <param name="nServerId">
        /// The server id
        /// </param>
        /// <param name="value">
        /// The position tolerance.
        /// </param>
        [OperationContract(Name = "set_PositionToleranceExtDouble")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PositionToleranceExtDouble(
            int nOid,
            int nParentId,
            int nServerId,
            Double value);

        #endregion

        #endregion Public Members
    }
}
