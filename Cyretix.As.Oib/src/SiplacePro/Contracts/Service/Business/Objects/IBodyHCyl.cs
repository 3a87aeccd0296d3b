/*
 * Declares the WCF service contract through which a client reloads, creates and edits BodyHCyl
 * objects on a remote service, including their angle, colour, reflectivity, length and diameter.
 * Operations on an existing object name it by object id, parent id and server id. Each comes in a
 * current long-id form and one or more obsolete int-id forms under separate wire names.
 * CreateInitialized offers a one-call alternative to Create followed by the setters. The binding
 * must carry a session, and every operation declares SiplaceProInterfaceFault.
 */
#pragma warning disable 1591

using System;
using System.ServiceModel;
using System.Drawing;
 
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// The Namespace ends in the interface name, giving this contract a wire identity of its own
    /// apart from the other interfaces in this namespace.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IBodyHCyl")]
    public interface IBodyHCyl : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyHCyl Reload(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// Returns a BodyHCyl data object as a serialized copy, so editing it locally does not
        /// change the service's object; the setters below do that.
        /// </summary>
        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyHCyl Reload_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// Obsolete without a message. It takes an AssociationId, where the two forms below take a
        /// plain int.
        /// </summary>
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        [OperationContract(Name="Create")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyHCyl Create();
        /// <summary>
        /// Takes a whole BodyHCyl as starting data, which the service receives as a serialized
        /// copy.
        /// </summary>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyHCyl CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyHCyl dcInitializeData);
        /// <summary>
        /// Setters return void but are not one-way, so the caller blocks until the service has
        /// applied the value or raised a fault.
        /// </summary>
        [OperationContract(Name = "set_Angle")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Angle(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name = "set_Angle_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Angle_Long(long nOid, long nParentId, long nServerId, double value);
        /// <summary>
        /// Colour travels as a System.Drawing.Color struct, which is why System.Drawing is imported
        /// here.
        /// </summary>
        [OperationContract(Name = "set_Color")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Color(int nOid, int nParentId, int nServerId, System.Drawing.Color value);
        [OperationContract(Name = "set_Color_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Color_Long(long nOid, long nParentId, long nServerId, System.Drawing.Color value);
        [OperationContract(Name = "set_Reflectivity")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Reflectivity(int nOid, int nParentId, int nServerId, int value);
        /// <summary>
        /// Reflectivity is an int rather than a double, and it stays int in the long-id form, where
        /// only the ids widen.
        /// </summary>
        [OperationContract(Name = "set_Reflectivity_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Reflectivity_Long(long nOid, long nParentId, long nServerId, int value);
        [OperationContract(Name = "set_Length")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Length(int nOid, int nParentId, int nServerId, double value);
        /// <summary>
        /// The contract fixes no unit or range for length or diameter, so any check on them is done
        /// by the service.
        /// </summary>
        [OperationContract(Name = "set_Length_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Length_Long(long nOid, long nParentId, long nServerId, double value);
        [OperationContract(Name = "set_Diameter")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Diameter(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name = "set_Diameter_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Diameter_Long(long nOid, long nParentId, long nServerId, double value);
        /// <summary>
        /// One call replaces Create plus five setters, so six round trips become one. Each argument
        /// is nullable, and what the service stores for a null is not fixed by this contract.
        /// </summary>
        [OperationContract(Name="CreateInitialized")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyHCyl CreateInitialized(System.Nullable<double> dAngle, System.Nullable<System.Drawing.Color> objColor, System.Nullable<int> nReflectivity, System.Nullable<double> dLength, System.Nullable<double> dDiameter);
        #pragma warning restore 1591
    }
}
#pragma warning restore 1591
