using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using dc = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// Definition of the WCF interface for class "LeadBlob".
    /// See comments inside the interface definition for further documentation of contained operations.
    /// </summary>
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILeadBlob", SessionMode = SessionMode.Required)]
    public partial interface ILeadBlob : IChannelPing
    {

        /// <summary>
        /// Create a <see cref="LeadBlob"/> object on server, which is initialized with the passed data
        /// </summary>
        /// <param name="dWidth">Initialization value of the <see cref="Width"/> field</param>
        /// <param name="dLength">Initialization value of the <see cref="Length"/> field</param>
        /// <param name="dSizeTolX">Initialization value of the <see cref="SizeTolX"/> field</param>
        /// <param name="dSizeTolY">Initialization value of the <see cref="SizeTolY"/> field</param>
        /// <param name="objColor">Initialization value of the <see cref="Color"/> field</param>
        /// <param name="bFeatureIsBright">Initialization value of the <see cref="FeatureIsBright"/> field</param>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        dc.LeadBlob CreateInitialized(System.Nullable<double> dWidth, System.Nullable<double> dLength, System.Nullable<double> dSizeTolX, System.Nullable<double> dSizeTolY, System.Nullable<System.Drawing.Color> objColor, System.Nullable<bool> bFeatureIsBright);

        /// <summary>
        /// <para>
        /// BI is reference designator
        /// </para>
        /// <para>
        /// The BA is located with the midpoint of its outer end inside the rectangle with width "Width", length
        /// "Length", and angle "Angle".
        /// </para>
        /// <para>
        /// "Angle" is measured like the BA's rotation, from the lower edge of the rectangle.
        /// </para>
        /// <para>
        /// This rectangle should not correspond with the PiP's real lead.
        /// </para>
        /// <para>PLEASE DO NOT USE THIS PROPERTY ANYMORE</para>
        /// <para>This property was removed in SIPLACE Pro V6.0 and will be removed in future versions of OIB</para>
        /// <para>PLEASE USE INSTEAD</para>
        /// <para>property "Orientation" in the Corpping class CPS_MD_PIECEPART_ELEMENTS</para>
        /// </summary>
        /// <param name="nOid">The OID of the object</param>
        /// <param name="nParentId">The Object id of the parent object</param>
        /// <param name="nServerId">Server where the object is located</param>
        /// <param name="value">Value to set</param>
        [OperationContract(Name = "set_Angle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("This property was removed in SIPLACE Pro V6.0 and will be removed in future versions of OIB")]
        void set_Angle(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Double value);

        /// <summary>
        /// Reload a <see cref="LeadBlob"/> from the server and return it to the client
        /// </summary>
        /// <param name="nOid">The OID of the object</param>
        /// <param name="nParentId">The Object id of the parent object</param>
        /// <param name="nServerId">Server where the object is located</param>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        dc.LeadBlob Reload(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId);

        /// <summary>
        /// Reload a <see cref="LeadBlob"/> from the server and return it to the client
        /// </summary>
        /// <param name="nOid">The OID of the object</param>
        /// <param name="nParentId">The Object id of the parent object</param>
        /// <param name="nServerId">Server where the object is located</param>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        dc.LeadBlob Reload_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId);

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
        /// Create a new <see cref="LeadBlob"/>
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        dc.LeadBlob Create();

        /// <summary>
        /// Creates a LeadBlob on the server from a whole data contract rather than the six nullable
        /// values taken by CreateInitialized. The wire name "CreateWithInitialData" is fixed by the
        /// Name setting, and WCF rejects duplicate operation names within a contract, so it must
        /// not clash with "Create" or "CreateInitialized"; changing it breaks bound clients. The
        /// passed object is serialized, so changes the server makes only show up in the returned
        /// LeadBlob. Angle has only an obsolete setter and no long-id form, so it is not a property
        /// to carry forward. The contract requires a session, and failures arrive as a
        /// FaultException of SiplaceProInterfaceFault.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        dc.LeadBlob CreateWithInitialData(dc.LeadBlob dcInitializeData);

        /// <summary>
        /// <para>BI is reference designator.</para>
        /// <para>
        /// Width in arbitrary measure across the lead;
        /// </para>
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
        /// <para>BI is reference designator.</para>
        /// <para>
        /// Width in arbitrary measure across the lead;
        /// </para>
        /// </summary>
        /// <param name="nOid">The OID of the object</param>
        /// <param name="nParentId">The Object id of the parent object</param>
        /// <param name="nServerId">Server where the object is located</param>
        /// <param name="value">Value to set</param>
        [OperationContract(Name = "set_Width_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Width_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Double value);

        /// <summary>
        /// <para>BI is reference designator.</para>
        /// <para>
        /// Length in arbitrary measure along the lead;
        /// </para>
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
        /// <para>BI is reference designator.</para>
        /// <para>
        /// Length in arbitrary measure along the lead;
        /// </para>
        /// </summary>
        /// <param name="nOid">The OID of the object</param>
        /// <param name="nParentId">The Object id of the parent object</param>
        /// <param name="nServerId">Server where the object is located</param>
        /// <param name="value">Value to set</param>
        [OperationContract(Name = "set_Length_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Length_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Double value);

        /// <summary>
        /// <para>BI is reference designator.</para>
        /// <para>
        /// Scaling of x-size within "Width".
        /// </para>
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
        /// <para>BI is reference designator.</para>
        /// <para>
        /// Scaling of x-size within "Width".
        /// </para>
        /// </summary>
        /// <param name="nOid">The OID of the object</param>
        /// <param name="nParentId">The Object id of the parent object</param>
        /// <param name="nServerId">Server where the object is located</param>
        /// <param name="value">Value to set</param>
        [OperationContract(Name = "set_SizeTolX_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SizeTolX_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Double value);

        /// <summary>
        /// <para>BI is reference designator.</para>
        /// <para>
        /// Scaling of y-size within "Length".
        /// </para>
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
        /// <para>BI is reference designator.</para>
        /// <para>
        /// Scaling of y-size within "Length".
        /// </para>
        /// </summary>
        /// <param name="nOid">The OID of the object</param>
        /// <param name="nParentId">The Object id of the parent object</param>
        /// <param name="nServerId">Server where the object is located</param>
        /// <param name="value">Value to set</param>
        [OperationContract(Name = "set_SizeTolY_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SizeTolY_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Double value);

        /// <summary>
        /// <para>BI is reference designator.</para>
        /// <para>
        /// One feature color class.
        /// </para>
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
        /// <para>BI is reference designator.</para>
        /// <para>
        /// One feature color class.
        /// </para>
        /// </summary>
        /// <param name="nOid">The OID of the object</param>
        /// <param name="nParentId">The Object id of the parent object</param>
        /// <param name="nServerId">Server where the object is located</param>
        /// <param name="value">Value to set</param>
        [OperationContract(Name = "set_Color_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Color_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, System.Drawing.Color value);

        /// <summary>
        /// <para>BI is reference designator.</para>
        /// <para>
        /// TRUE for a bright blob on a dark PCB.
        /// This property has no meaning in placement demonstration mode.
        /// </para>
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
        /// <para>BI is reference designator.</para>
        /// <para>
        /// TRUE for a bright blob on a dark PCB.
        /// This property has no meaning in placement demonstration mode.
        /// </para>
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
