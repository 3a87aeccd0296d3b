using System;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using dc = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using System.ServiceModel;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// Definition of the WCF interface for class "LeadCenteringPin".
    /// See comments inside the interface definition for further documentation of contained operations.
    /// </summary>
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILeadCenteringPin", SessionMode = SessionMode.Required)]
    public partial interface ILeadCenteringPin : IChannelPing
    {

        /// <summary>
        /// Create a <see cref="LeadCenteringPin"/> object on server, which is initialized with the passed data
        /// </summary>
        /// <param name="dLength">Initialization value of the <see cref="Length"/> field</param>
        /// <param name="dWidth">Initialization value of the <see cref="Width"/> field</param>
        /// <param name="dSizeTolX">Initialization value of the <see cref="SizeTolX"/> field</param>
        /// <param name="dSizeTolY">Initialization value of the <see cref="SizeTolY"/> field</param>
        /// <param name="objColor">Initialization value of the <see cref="Color"/> field</param>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        dc.LeadCenteringPin CreateInitialized(System.Nullable<double> dLength, System.Nullable<double> dWidth, System.Nullable<double> dSizeTolX, System.Nullable<double> dSizeTolY, System.Nullable<System.Drawing.Color> objColor);

        /// <summary>
        /// Reload a <see cref="LeadCenteringPin"/> from the server and return it to the client
        /// </summary>
        /// <param name="nOid">The OID of the object</param>
        /// <param name="nParentId">The Object id of the parent object</param>
        /// <param name="nServerId">Server where the object is located</param>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        dc.LeadCenteringPin Reload(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId);

        /// <summary>
        /// Reload a <see cref="LeadCenteringPin"/> from the server and return it to the client
        /// </summary>
        /// <param name="nOid">The OID of the object</param>
        /// <param name="nParentId">The Object id of the parent object</param>
        /// <param name="nServerId">Server where the object is located</param>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        dc.LeadCenteringPin Reload_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId);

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
        /// Create a new <see cref="LeadCenteringPin"/>
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        dc.LeadCenteringPin Create();

        /// <summary>
        /// Creates a LeadCenteringPin on the server from a whole data contract instead of the five
        /// nullable values taken by CreateInitialized. The Name sets the wire action, and WCF
        /// forbids duplicate operation names in one contract, so this name must stay distinct from
        /// "Create" and "CreateInitialized"; renaming it breaks existing clients. The argument
        /// travels as a serialized copy, so read results from the returned object. Length is
        /// documented as no longer in use. Calls require a session, and faults are typed as
        /// SiplaceProInterfaceFault.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        dc.LeadCenteringPin CreateWithInitialData(dc.LeadCenteringPin dcInitializeData);

        /// <summary>
        /// This property is not in use anymore.
        /// </summary>
        /// <param name="nOid">The OID of the object</param>
        /// <param name="nParentId">The Object id of the parent object</param>
        /// <param name="nServerId">Server where the object is located</param>
        /// <param name="value">Value to set</param>
        [OperationContract(Name = "set_Length")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Length(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Double value);

        /// <summary>
        /// This property is not in use anymore.
        /// </summary>
        /// <param name="nOid">The OID of the object</param>
        /// <param name="nParentId">The Object id of the parent object</param>
        /// <param name="nServerId">Server where the object is located</param>
        /// <param name="value">Value to set</param>
        [OperationContract(Name = "set_Length_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Length_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Double value);

        /// <summary>
        /// The x dimension of the CP area. Note that lengths in the VDs specify the length of
        /// these areas, with the long axis aligned with the machine's y axis.
        /// </summary>
        /// <param name="nOid">The OID of the object</param>
        /// <param name="nParentId">The Object id of the parent object</param>
        /// <param name="nServerId">Server where the object is located</param>
        /// <param name="value">Value to set</param>
        [OperationContract(Name = "set_Width")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Width(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Double value);

        /// <summary>
        /// The x dimension of the CP area. Note that lengths in the VDs specify the length of
        /// these areas, with the long axis aligned with the machine's y axis.
        /// </summary>
        /// <param name="nOid">The OID of the object</param>
        /// <param name="nParentId">The Object id of the parent object</param>
        /// <param name="nServerId">Server where the object is located</param>
        /// <param name="value">Value to set</param>
        [OperationContract(Name = "set_Width_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Width_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Double value);

        /// <summary>
        /// The scaling of the x-dimension of this CP area.
        /// </summary>
        /// <param name="nOid">The OID of the object</param>
        /// <param name="nParentId">The Object id of the parent object</param>
        /// <param name="nServerId">Server where the object is located</param>
        /// <param name="value">Value to set</param>
        [OperationContract(Name = "set_SizeTolX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SizeTolX(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Double value);

        /// <summary>
        /// The scaling of the x-dimension of this CP area.
        /// </summary>
        /// <param name="nOid">The OID of the object</param>
        /// <param name="nParentId">The Object id of the parent object</param>
        /// <param name="nServerId">Server where the object is located</param>
        /// <param name="value">Value to set</param>
        [OperationContract(Name = "set_SizeTolX_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SizeTolX_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Double value);

        /// <summary>
        /// The scaling of the y-dimension of this CP area.
        /// </summary>
        /// <param name="nOid">The OID of the object</param>
        /// <param name="nParentId">The Object id of the parent object</param>
        /// <param name="nServerId">Server where the object is located</param>
        /// <param name="value">Value to set</param>
        [OperationContract(Name = "set_SizeTolY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SizeTolY(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Double value);

        /// <summary>
        /// The scaling of the y-dimension of this CP area.
        /// </summary>
        /// <param name="nOid">The OID of the object</param>
        /// <param name="nParentId">The Object id of the parent object</param>
        /// <param name="nServerId">Server where the object is located</param>
        /// <param name="value">Value to set</param>
        [OperationContract(Name = "set_SizeTolY_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SizeTolY_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Double value);

        /// <summary>
        /// The CP-Feature's color class.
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
        /// The CP-Feature's color class.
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
