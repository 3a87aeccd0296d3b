/*
 * Exposes a sessionful WCF service contract for one rectangular body object. Clients can create
 * it, reload it, report an association change, and set its angle, color, reflectivity, width,
 * height and length. Every operation except the create ones addresses the object by the triple
 * nOid, nParentId, nServerId. Each id-based operation comes as an obsolete int-id form paired with
 * a long-id form under its own wire name. Only the create operations and Reload return the
 * BodyRect data contract; the setters return nothing, so reading state back after a setter takes a
 * separate Reload call.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    
    
    /// <summary>
    /// SessionMode.Required makes WCF reject any binding that cannot carry a session, so all calls
    /// on this contract run over one sessionful channel. The Namespace value qualifies the
    /// contract's XML names, and changing it would stop existing clients from matching these
    /// operations.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IBodyRect")]
    public interface IBodyRect : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        /// <summary>
        /// The explicit Name fixes the wire action apart from the C# name. The int and long
        /// overloads need distinct names because WCF cannot expose two operations under one name.
        /// Obsolete only warns C# callers at compile time; the operation stays in the contract, so
        /// older clients can still reach it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyRect Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Ids above the int range, for example 3,000,000,000, which exceeds 2,147,483,647, can
        /// only be sent through this long form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyRect Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Takes the AssociationId data type instead of an int, is marked obsolete without a
        /// message, and has no long-id counterpart taking that type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// With no Name given, the wire name is the method name itself; here the association
        /// travels as a plain int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Only the three ids widen to long; aid stays an int, so association values are limited to
        /// the int range in both forms.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Takes no arguments and hands back the new object as a BodyRect data contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyRect Create();
        
        /// <summary>
        /// Takes a whole BodyRect as the starting values, where CreateInitialized instead takes
        /// each property as its own argument.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyRect CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyRect dcInitializeData);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_Angle")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Angle(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Void but not one-way: the caller still waits for the reply and receives a failure as a
        /// FaultException of SiplaceProInterfaceFault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Angle_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Angle_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Because the value is a System.Drawing.Color, any client compiled against this contract
        /// needs that type available.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Color")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Color(int nOid, int nParentId, int nServerId, System.Drawing.Color value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_Color_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Color_Long(long nOid, long nParentId, long nServerId, System.Drawing.Color value);
        
        /// <summary>
        /// Reflectivity is set as an int, while angle, width, height and length are doubles.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Reflectivity")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Reflectivity(int nOid, int nParentId, int nServerId, int value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_Reflectivity_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Reflectivity_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Width, height and length follow the same pattern as the setters above: an obsolete
        /// int-id form next to a _Long form with its own wire name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Width")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Width(int nOid, int nParentId, int nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_Width_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Width_Long(long nOid, long nParentId, long nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_Height")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Height(int nOid, int nParentId, int nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_Height_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Height_Long(long nOid, long nParentId, long nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_Length")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Length(int nOid, int nParentId, int nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_Length_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Length_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// Every property is a separate nullable argument, so a caller can supply any subset and
        /// leave the rest null. The argument order matches the order of the setters above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyRect CreateInitialized(System.Nullable<double> dAngle, System.Nullable<System.Drawing.Color> objColor, System.Nullable<int> nReflectivity, System.Nullable<double> dWidth, System.Nullable<double> dHeight, System.Nullable<double> dLength);
    }
}
