using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using dc = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// Definition of the WCF interface for class "LeadColumn".
    /// See comments inside the interface definition for further documentation of contained operations.
    /// </summary>
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILeadColumn", SessionMode = SessionMode.Required)]
    public partial interface ILeadColumn : IChannelPing
    {

        /// <summary>
        /// Create a <see cref="LeadColumn"/> object on server, which is initialized with the passed data
        /// </summary>
        /// <param name="bFeatureIsBright">Initialization value of the <see cref="FeatureIsBright"/> field</param>
        /// <param name="dDiameter">Initialization value of the <see cref="Diameter"/> field</param>
        /// <param name="dDiameterTol">Initialization value of the <see cref="DiameterTol"/> field</param>
        /// <param name="objColor">Initialization value of the <see cref="Color"/> field</param>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        dc.LeadColumn CreateInitialized(System.Nullable<bool> bFeatureIsBright, System.Nullable<double> dDiameter, System.Nullable<double> dDiameterTol, System.Nullable<System.Drawing.Color> objColor);

        /// <summary>
        /// Reload a <see cref="LeadColumn"/> from the server and return it to the client
        /// </summary>
        /// <param name="nOid">The OID of the object</param>
        /// <param name="nParentId">The Object id of the parent object</param>
        /// <param name="nServerId">Server where the object is located</param>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        dc.LeadColumn Reload(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId);

        /// <summary>
        /// Reload a <see cref="LeadColumn"/> from the server and return it to the client
        /// </summary>
        /// <param name="nOid">The OID of the object</param>
        /// <param name="nParentId">The Object id of the parent object</param>
        /// <param name="nServerId">Server where the object is located</param>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        dc.LeadColumn Reload_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId);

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
        /// Create a new <see cref="LeadColumn"/>
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        dc.LeadColumn Create();

        /// <summary>
        /// Creates a LeadColumn on the server from a whole data contract instead of the four
        /// nullable values taken by CreateInitialized. The Name sets a fixed wire action that must
        /// stay distinct from "Create" and "CreateInitialized", because WCF does not allow
        /// duplicate operation names. The passed data is serialized, so only the returned
        /// LeadColumn reflects what the server stored. A session is required, and errors arrive as
        /// a FaultException of SiplaceProInterfaceFault.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        dc.LeadColumn CreateWithInitialData(dc.LeadColumn dcInitializeData);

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

        /// <summary>
        /// Diameter of the ball.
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
        /// Diameter of the ball.
        /// </summary>
        /// <param name="nOid">The OID of the object</param>
        /// <param name="nParentId">The Object id of the parent object</param>
        /// <param name="nServerId">Server where the object is located</param>
        /// <param name="value">Value to set</param>
        [OperationContract(Name = "set_Diameter_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Diameter_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Double value);

        /// <summary>
        /// Diameter scaling tolerance, also over running.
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
        /// Diameter scaling tolerance, also over running.
        /// </summary>
        /// <param name="nOid">The OID of the object</param>
        /// <param name="nParentId">The Object id of the parent object</param>
        /// <param name="nServerId">Server where the object is located</param>
        /// <param name="value">Value to set</param>
        [OperationContract(Name = "set_DiameterTol_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DiameterTol_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Double value);

        /// <summary>
        /// One feature color class.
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
        /// One feature color class.
        /// </summary>
        /// <param name="nOid">The OID of the object</param>
        /// <param name="nParentId">The Object id of the parent object</param>
        /// <param name="nServerId">Server where the object is located</param>
        /// <param name="value">Value to set</param>
        [OperationContract(Name = "set_Color_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Color_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Drawing.Color value);
    }
}
