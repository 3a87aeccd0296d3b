/*
 * Declares a session-bound WCF service contract for reading and editing a single rectangle-shaped
 * nozzle tip feature held on a server. Clients obtain the object as a data contract through Reload
 * or Create, then change one property at a time through setters. Each setter addresses the object
 * by an object id, a parent id and a server id rather than by sending the whole object back.
 * Nearly every operation exists as an obsolete Int32-keyed form plus a current Int64-keyed form,
 * each with a distinct operation name so both can live on one contract.
 */
using System;
using System.Drawing;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required means every endpoint exposing this contract must use a binding that
    /// supports sessions, or the host refuses to open. The interface also carries every operation
    /// inherited from IChannelPing.
    /// </summary>
    [ServiceContract(
         Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/INozzleTipFeatureRectangle",
         SessionMode = SessionMode.Required)]
    public interface INozzleTipFeatureRectangle : IChannelPing
    {
        /// <summary>
        /// Returns the object's current state as a data contract. Int32 keys stop at 2,147,483,647,
        /// so a server whose object ids go past that can only be reached through Reload_Long.
        /// </summary>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        NozzleTipFeatureRectangle Reload(
            Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// Every operation here declares SiplaceProInterfaceFault, so clients can catch
        /// FaultException&lt;SiplaceProInterfaceFault&gt; as a typed error rather than a generic
        /// fault.
        /// </summary>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        NozzleTipFeatureRectangle Reload_Long(
            Int64 nOid, Int64 nParentId, Int64 nServerId);
        /// <summary>
        /// Takes the association as an AssociationId, while both _Int forms below take a plain
        /// Int32. Its Obsolete attribute carries no message, so the compiler warning does not point
        /// callers to the replacement, AssociationChanged_Int_Long.
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof (SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(
            Int32 nOid, Int32 nParentId, Int32 nServerId, AssociationId aid);
        /// <summary>
        /// With no Name set, WCF uses the method name as the operation name, so renaming this
        /// method changes the wire contract seen by existing clients.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(
            Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 aid);
        /// <summary>
        /// Same as above: the operation name comes from the method name, and only the three id
        /// parameters are widened to Int64, while aid stays Int32.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(
            Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 aid);
        /// <summary>
        /// Takes no input and returns the data contract for the object the server creates; every
        /// later change goes through the per-property setters.
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        NozzleTipFeatureRectangle Create();
        /// <summary>
        /// Sends a whole data contract once, at creation, which saves one setter call per property
        /// compared with Create followed by individual set_ calls.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        NozzleTipFeatureRectangle CreateWithInitialData(
            NozzleTipFeatureRectangle dcInitializeData);
        /// <summary>
        /// Setters follow the property-accessor naming pattern with one operation per property.
        /// Each call is a separate round trip within the session, so changing several properties
        /// takes several calls.
        /// </summary>
        [OperationContract(Name = "set_Name")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Name(
            Int32 nOid, Int32 nParentId, Int32 nServerId,
            System.String value);
        [OperationContract(Name = "set_Name_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Name_Long(
            Int64 nOid, Int64 nParentId, Int64 nServerId,
            System.String value);
        [OperationContract(Name = "set_Usage")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Usage(
            Int32 nOid, Int32 nParentId, Int32 nServerId,
            System.String value);
        [OperationContract(Name = "set_Usage_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Usage_Long(
            Int64 nOid, Int64 nParentId, Int64 nServerId,
            System.String value);
        [OperationContract(Name = "set_FeatureIsBright")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_FeatureIsBright(
            Int32 nOid, Int32 nParentId, Int32 nServerId,
            System.Boolean value);
        [OperationContract(Name = "set_FeatureIsBright_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FeatureIsBright_Long(
            Int64 nOid, Int64 nParentId, Int64 nServerId,
            System.Boolean value);
        /// <summary>
        /// The size, tolerance and rounding setters below all take a Double and are keyed by the
        /// same id triple. This contract sets no unit and no range for these values.
        /// </summary>
        [OperationContract(Name = "set_SizeX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SizeX(
            Int32 nOid, Int32 nParentId, Int32 nServerId,
            System.Double value);
        [OperationContract(Name = "set_SizeX_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SizeX_Long(
            Int64 nOid, Int64 nParentId, Int64 nServerId,
            System.Double value);
        [OperationContract(Name = "set_SizeY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SizeY(
            Int32 nOid, Int32 nParentId, Int32 nServerId,
            System.Double value);
        [OperationContract(Name = "set_SizeY_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SizeY_Long(
            Int64 nOid, Int64 nParentId, Int64 nServerId,
            System.Double value);
        [OperationContract(Name = "set_SizeTolX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SizeTolX(
            Int32 nOid, Int32 nParentId, Int32 nServerId,
            System.Double value);
        [OperationContract(Name = "set_SizeTolX_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SizeTolX_Long(
            Int64 nOid, Int64 nParentId, Int64 nServerId,
            System.Double value);
        [OperationContract(Name = "set_SizeTolY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SizeTolY(
            Int32 nOid, Int32 nParentId, Int32 nServerId,
            System.Double value);
        [OperationContract(Name = "set_SizeTolY_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SizeTolY_Long(
            Int64 nOid, Int64 nParentId, Int64 nServerId,
            System.Double value);
        [OperationContract(Name = "set_Rounding")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Rounding(
            Int32 nOid, Int32 nParentId, Int32 nServerId,
            System.Double value);
        [OperationContract(Name = "set_Rounding_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Rounding_Long(
            Int64 nOid, Int64 nParentId, Int64 nServerId,
            System.Double value);
        /// <summary>
        /// Takes a System.Drawing.Color directly as the wire parameter, which is why the file
        /// imports System.Drawing.
        /// </summary>
        [OperationContract(Name = "set_Color")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Color(
            Int32 nOid, Int32 nParentId, Int32 nServerId,
            System.Drawing.Color value);
        [OperationContract(Name = "set_Color_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Color_Long(
            Int64 nOid, Int64 nParentId, Int64 nServerId,
            System.Drawing.Color value);
        /// <summary>
        /// This is the only getter in the contract, and it returns the feature type as an Int32
        /// code.
        /// </summary>
        [OperationContract(Name = "get_FeatureType_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Int32 get_FeatureType_Int(
            Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// Only the keys are widened to Int64; the returned feature type code remains an Int32.
        /// </summary>
        [OperationContract(Name = "get_FeatureType_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Int32 get_FeatureType_Int_Long(
            Int64 nOid, Int64 nParentId, Int64 nServerId);
    }
}
