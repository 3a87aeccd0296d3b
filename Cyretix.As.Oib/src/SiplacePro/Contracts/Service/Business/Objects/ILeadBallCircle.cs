using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using dc = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// Definition of the WCF interface for class "LeadBallCircle".
    /// See comments inside the interface definition for further documentation of contained operations.
    /// </summary>
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILeadBallCircle", SessionMode = SessionMode.Required)]
    public partial interface ILeadBallCircle : IChannelPing
    {

        /// <summary>
        /// Create a <see cref="LeadBallCircle"/> object on server, which is initialized with the passed data
        /// </summary>
        /// <param name="objColor">Initialization value of the <see cref="Color"/> field</param>
        /// <param name="nReflectivity">Initialization value of the <see cref="Reflectivity"/> field</param>
        /// <param name="dDiameter">Initialization value of the <see cref="Diameter"/> field</param>
        /// <param name="dDiameterTol">Initialization value of the <see cref="DiameterTol"/> field</param>
        /// <param name="dOffsetX">Initialization value of the <see cref="OffsetX"/> field</param>
        /// <param name="dOffsetY">Initialization value of the <see cref="OffsetY"/> field</param>
        /// <param name="bFeatureIsBright">Initialization value of the <see cref="FeatureIsBright"/> field</param>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        dc.LeadBallCircle CreateInitialized(System.Nullable<System.Drawing.Color> objColor, System.Nullable<int> nReflectivity, System.Nullable<double> dDiameter, System.Nullable<double> dDiameterTol, System.Nullable<double> dOffsetX, System.Nullable<double> dOffsetY, System.Nullable<bool> bFeatureIsBright);

        /// <summary>
        /// Reload a <see cref="LeadBallCircle"/> from the server and return it to the client
        /// </summary>
        /// <param name="nOid">The OID of the object</param>
        /// <param name="nParentId">The Object id of the parent object</param>
        /// <param name="nServerId">Server where the object is located</param>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        dc.LeadBallCircle Reload(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId);

        /// <summary>
        /// Reload a <see cref="LeadBallCircle"/> from the server and return it to the client
        /// </summary>
        /// <param name="nOid">The OID of the object</param>
        /// <param name="nParentId">The Object id of the parent object</param>
        /// <param name="nServerId">Server where the object is located</param>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        dc.LeadBallCircle Reload_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId);

        /// <summary>
        /// A <see cref="Association"/> of this object has changed, so update the association at the client
        /// </summary>
        /// <param name="nOid">The OID of the object</param>
        /// <param name="nParentId">The Object id of the parent object</param>
        /// <param name="nServerId">Server where the object is located</param>
        /// <param name="aid">Id of the association to update</param>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, AssociationId aid);

        /// <remarks>Please use the overloaded method which uses long as data type.</remarks>
        /// <param name="nOid">The OID of the object</param>
        /// <param name="nParentId">The Object id of the parent object</param>
        /// <param name="nServerId">Server where the object is located</param>
        /// <param name="aid">Id of the association to update</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 aid);

        /// <param name="nOid">The OID of the object</param>
        /// <param name="nParentId">The Object id of the parent object</param>
        /// <param name="nServerId">Server where the object is located</param>
        /// <param name="aid">Id of the association to update</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 aid);

        /// <summary>
        /// Create a new <see cref="LeadBallCircle"/>
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        dc.LeadBallCircle Create();

        /// <summary>
        /// Creates a LeadBallCircle on the server from a whole data contract instead of the seven
        /// separate nullable values taken by CreateInitialized. The Name "CreateWithInitialData" is
        /// the action name clients are bound to on the wire. WCF does not allow two operations with
        /// the same name in one contract, so this name must stay distinct from "Create" and
        /// "CreateInitialized", and renaming it breaks existing clients. The argument is serialized
        /// into the message, so the server works on a copy: use the returned LeadBallCircle rather
        /// than the instance you passed in. Because the contract requires a session, the call has
        /// to go over a session-capable binding. Server-side failures reach the client as a
        /// FaultException carrying a SiplaceProInterfaceFault.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        dc.LeadBallCircle CreateWithInitialData(dc.LeadBallCircle dcInitializeData);

        /// <summary>
        /// The BA is located with both feet inside a circle with color "Color" and
        /// reflectivity "Reflectivity" and diameter "Diameter".
        /// The BA will be located with the ball.
        /// </summary>
        /// <param name="nOid">The OID of the object</param>
        /// <param name="nParentId">The Object id of the parent object</param>
        /// <param name="nServerId">Server where the object is located</param>
        /// <param name="value">Value to set</param>
        [OperationContract(Name = "set_Color")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Color(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Drawing.Color value);

        /// <summary>
        /// The BA is located with both feet inside a circle with color "Color" and
        /// reflectivity "Reflectivity" and diameter "Diameter".
        /// The BA will be located with the ball.
        /// </summary>
        /// <param name="nOid">The OID of the object</param>
        /// <param name="nParentId">The Object id of the parent object</param>
        /// <param name="nServerId">Server where the object is located</param>
        /// <param name="value">Value to set</param>
        [OperationContract(Name = "set_Color_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Color_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Drawing.Color value);

        /// <summary>
        /// The BA is located with both feet inside a circle with color "Color" and
        /// reflectivity "Reflectivity" and diameter "Diameter".
        /// The BA will be located with the ball.
        /// </summary>
        /// <param name="nOid">The OID of the object</param>
        /// <param name="nParentId">The Object id of the parent object</param>
        /// <param name="nServerId">Server where the object is located</param>
        /// <param name="value">Value to set</param>
        [OperationContract(Name = "set_Reflectivity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Reflectivity(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Int32 value);

        /// <summary>
        /// The BA is located with both feet inside a circle with color "Color" and
        /// reflectivity "Reflectivity" and diameter "Diameter".
        /// The BA will be located with the ball.
        /// </summary>
        /// <param name="nOid">The OID of the object</param>
        /// <param name="nParentId">The Object id of the parent object</param>
        /// <param name="nServerId">Server where the object is located</param>
        /// <param name="value">Value to set</param>
        [OperationContract(Name = "set_Reflectivity_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Reflectivity_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Int32 value);

        /// <summary>
        /// The BA is located with both feet inside a circle with color "Color" and
        /// reflectivity "Reflectivity" and diameter "Diameter".
        /// The BA will be located with the ball.
        /// </summary>
        /// <param name="nOid">The OID of the object</param>
        /// <param name="nParentId">The Object id of the parent object</param>
        /// <param name="nServerId">Server where the object is located</param>
        /// <param name="value">Value to set</param>
        [OperationContract(Name = "set_Diameter")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Diameter(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Double value);

        /// <summary>
        /// The BA is located with both feet inside a circle with color "Color" and
        /// reflectivity "Reflectivity" and diameter "Diameter".
        /// The BA will be located with the ball.
        /// </summary>
        /// <param name="nOid">The OID of the object</param>
        /// <param name="nParentId">The Object id of the parent object</param>
        /// <param name="nServerId">Server where the object is located</param>
        /// <param name="value">Value to set</param>
        [OperationContract(Name = "set_Diameter_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Diameter_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Double value);

        /// <summary>
        /// The BA is located with both feet inside a circle with color "Color" and
        /// reflectivity "Reflectivity" and diameter "Diameter".
        /// The BA will be located with the ball.
        /// </summary>
        /// <param name="nOid">The OID of the object</param>
        /// <param name="nParentId">The Object id of the parent object</param>
        /// <param name="nServerId">Server where the object is located</param>
        /// <param name="value">Value to set</param>
        [OperationContract(Name = "set_DiameterTol")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DiameterTol(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Double value);

        /// <summary>
        /// The BA is located with both feet inside a circle with color "Color" and
        /// reflectivity "Reflectivity" and diameter "Diameter".
        /// The BA will be located with the ball.
        /// </summary>
        /// <param name="nOid">The OID of the object</param>
        /// <param name="nParentId">The Object id of the parent object</param>
        /// <param name="nServerId">Server where the object is located</param>
        /// <param name="value">Value to set</param>
        [OperationContract(Name = "set_DiameterTol_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DiameterTol_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Double value);

        /// <summary>
        /// The BA is located with both feet inside a circle with color "Color" and
        /// reflectivity "Reflectivity" and diameter "Diameter".
        /// The BA will be located with the ball.
        /// </summary>
        /// <param name="nOid">The OID of the object</param>
        /// <param name="nParentId">The Object id of the parent object</param>
        /// <param name="nServerId">Server where the object is located</param>
        /// <param name="value">Value to set</param>
        [OperationContract(Name = "set_OffsetX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetX(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Double value);

        /// <summary>
        /// The BA is located with both feet inside a circle with color "Color" and
        /// reflectivity "Reflectivity" and diameter "Diameter".
        /// The BA will be located with the ball.
        /// </summary>
        /// <param name="nOid">The OID of the object</param>
        /// <param name="nParentId">The Object id of the parent object</param>
        /// <param name="nServerId">Server where the object is located</param>
        /// <param name="value">Value to set</param>
        [OperationContract(Name = "set_OffsetX_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetX_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Double value);

        /// <summary>
        /// The BA is located with both feet inside a circle with color "Color" and
        /// reflectivity "Reflectivity" and diameter "Diameter".
        /// The BA will be located with the ball.
        /// </summary>
        /// <param name="nOid">The OID of the object</param>
        /// <param name="nParentId">The Object id of the parent object</param>
        /// <param name="nServerId">Server where the object is located</param>
        /// <param name="value">Value to set</param>
        [OperationContract(Name = "set_OffsetY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetY(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Double value);

        /// <summary>
        /// The BA is located with both feet inside a circle with color "Color" and
        /// reflectivity "Reflectivity" and diameter "Diameter".
        /// The BA will be located with the ball.
        /// </summary>
        /// <param name="nOid">The OID of the object</param>
        /// <param name="nParentId">The Object id of the parent object</param>
        /// <param name="nServerId">Server where the object is located</param>
        /// <param name="value">Value to set</param>
        [OperationContract(Name = "set_OffsetY_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetY_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Double value);

        /// <summary>
        /// TRUE for a bright ball on a dark PCB.
        /// </summary>
        /// <param name="nOid">The OID of the object</param>
        /// <param name="nParentId">The Object id of the parent object</param>
        /// <param name="nServerId">Server where the object is located</param>
        /// <param name="value">Value to set</param>
        [OperationContract(Name = "set_FeatureIsBright")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_FeatureIsBright(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Boolean value);

        /// <summary>
        /// TRUE for a bright ball on a dark PCB.
        /// </summary>
        /// <param name="nOid">The OID of the object</param>
        /// <param name="nParentId">The Object id of the parent object</param>
        /// <param name="nServerId">Server where the object is located</param>
        /// <param name="value">Value to set</param>
        [OperationContract(Name = "set_FeatureIsBright_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FeatureIsBright_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Boolean value);
    }
}
