/*
 * Declares the WCF service contract through which a client creates a Receptacle, reloads it,
 * reports association changes, and reads or writes its offset zero point, size and color. Apart
 * from the three creation calls, every operation names its target with three identifiers: nOid,
 * nParentId and nServerId. Each such operation has one or more int forms marked Obsolete and a
 * _Long form that widens only those three identifiers to long; values and out parameters keep
 * their types. The contract requires a sessionful channel, so calls made through one proxy belong
 * to one session. Each operation declared here may report failure as a SiplaceProInterfaceFault.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Windows.Forms;
using Cyretix.As.Oib.SiplacePro.Contracts;
using Cyretix.As.Oib.SiplacePro.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required makes WCF throw when a host or channel factory is opened on a binding
    /// that cannot carry a session. The Namespace string qualifies the action and message names of
    /// every operation, so changing it breaks clients generated against the current value.
    /// Operations of IChannelPing are exposed on the same endpoint because the interface inherits
    /// them.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IReceptacle")]
    public interface IReceptacle : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        /// <summary>
        /// Takes no identifiers and returns the new Receptacle data object. Every argument is
        /// Nullable, so a caller may send null for any coordinate, dimension or color. What the
        /// service does with a null is up to the implementation, not this declaration.
        /// </summary>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Receptacle CreateInitialized(System.Nullable<double> dOffsetZeroPointX, System.Nullable<double> dOffsetZeroPointY, System.Nullable<double> dOffsetZeroPointZ, System.Nullable<double> dSizeX, System.Nullable<double> dSizeY, System.Nullable<double> dSizeZ, System.Nullable<global::System.Drawing.Color> objColor);
        /// <summary>
        /// The explicit Name pins the wire operation name, so renaming the C# method leaves clients
        /// unaffected. The int identifiers stop at int.MaxValue (2,147,483,647), so an object whose
        /// identifier is 3,000,000,000 can only be addressed through Reload_Long.
        /// </summary>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Receptacle Reload(
                    int nOid, 
                    int nParentId, 
                    int nServerId);
        /// <summary>
        /// Published under its own name because WCF needs operation names in one contract to be
        /// unique. The int and long forms therefore cannot both be called Reload on the wire.
        /// </summary>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Receptacle Reload_Long(
                    long nOid, 
                    long nParentId, 
                    long nServerId);
        /// <summary>
        /// Obsolete carries no message here, so callers get the compiler's default warning. aid
        /// uses the AssociationId type, while the _Int forms below take it as a plain int. The
        /// return type is void, so a caller learns of failure only through a fault.
        /// </summary>
        [OperationContract(Name= "AssociationChanged")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        /// <summary>
        /// With no Name in the attribute, WCF uses the method name as the operation name. Renaming
        /// this method therefore changes the wire contract.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    int aid);
        /// <summary>
        /// Only the three identifiers become long; aid stays int in this form.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(
                    long nOid, 
                    long nParentId, 
                    long nServerId, 
                    int aid);
        /// <summary>
        /// Takes no arguments and returns the Receptacle data object the service created.
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Receptacle Create();
        /// <summary>
        /// The caller supplies a Receptacle data object as initial data and receives a Receptacle
        /// back. The contract does not say whether the returned object is the argument or a new
        /// one.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Receptacle CreateWithInitialData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Receptacle dcInitializeData);
        /// <summary>
        /// The method returns void, so the three out parameters are the whole result. WCF carries
        /// them back in the reply message.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetOffsetZeroPoint(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    out double pdX, 
                    out double pdY, 
                    out double pdZ);
        /// <summary>
        /// Same three out coordinates as GetOffsetZeroPoint, with identifiers wide enough for
        /// values above int.MaxValue.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetOffsetZeroPoint_Long(
                    long nOid, 
                    long nParentId, 
                    long nServerId, 
                    out double pdX, 
                    out double pdY, 
                    out double pdZ);
        /// <summary>
        /// Writes all three coordinates in one round trip. The set_OffsetZeroPointX/Y/Z operations
        /// write one axis per call, so changing all three that way costs three messages.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetOffsetZeroPoint(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    double dX, 
                    double dY, 
                    double dZ);
        /// <summary>
        /// Long-identifier form of SetOffsetZeroPoint; dX, dY and dZ stay double.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SetOffsetZeroPoint_Long(
                    long nOid, 
                    long nParentId, 
                    long nServerId, 
                    double dX, 
                    double dY, 
                    double dZ);
        /// <summary>
        /// Returns all three dimensions in one call through out parameters. The get_SizeX/Y/Z
        /// operations each return a single axis as the method result.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetSize(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    out double pdX, 
                    out double pdY, 
                    out double pdZ);
        /// <summary>
        /// Long-identifier form of GetSize; the dimensions are still returned as doubles.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetSize_Long(
                    long nOid, 
                    long nParentId, 
                    long nServerId, 
                    out double pdX, 
                    out double pdY, 
                    out double pdZ);
        /// <summary>
        /// Writes the three dimensions together, replacing three calls to set_SizeX, set_SizeY and
        /// set_SizeZ.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetSize(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    double dX, 
                    double dY, 
                    double dZ);
        /// <summary>
        /// Long-identifier form of SetSize.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SetSize_Long(
                    long nOid, 
                    long nParentId, 
                    long nServerId, 
                    double dX, 
                    double dY, 
                    double dZ);
        /// <summary>
        /// Named like a property setter but is a plain operation. It takes the three identifiers
        /// plus the new X value and returns nothing.
        /// </summary>
        [OperationContract(Name = "set_OffsetZeroPointX")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetZeroPointX(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    double value);
        /// <summary>
        /// The explicit Name adds the _Long suffix, keeping this operation distinct on the wire
        /// from set_OffsetZeroPointX.
        /// </summary>
        [OperationContract(Name = "set_OffsetZeroPointX_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetZeroPointX_Long(
                    long nOid, 
                    long nParentId, 
                    long nServerId, 
                    double value);
        /// <summary>
        /// Writes only the Y coordinate of the offset zero point.
        /// </summary>
        [OperationContract(Name = "set_OffsetZeroPointY")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetZeroPointY(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    double value);
        [OperationContract(Name = "set_OffsetZeroPointY_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetZeroPointY_Long(
                    long nOid, 
                    long nParentId, 
                    long nServerId, 
                    double value);
        /// <summary>
        /// Writes only the Z coordinate of the offset zero point.
        /// </summary>
        [OperationContract(Name = "set_OffsetZeroPointZ")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetZeroPointZ(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    double value);
        [OperationContract(Name = "set_OffsetZeroPointZ_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetZeroPointZ_Long(
                    long nOid, 
                    long nParentId, 
                    long nServerId, 
                    double value);
        /// <summary>
        /// Returns one dimension as the method result, which fits callers that need a single axis
        /// without the out parameters of GetSize.
        /// </summary>
        [OperationContract(Name = "get_SizeX")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_SizeX(
                    int nOid, 
                    int nParentId, 
                    int nServerId);
        /// <summary>
        /// Long-identifier form of get_SizeX; the result type is unchanged.
        /// </summary>
        [OperationContract(Name = "get_SizeX_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_SizeX_Long(
                    long nOid, 
                    long nParentId, 
                    long nServerId);
        /// <summary>
        /// Writes only the X dimension; Y and Z are left to their own operations.
        /// </summary>
        [OperationContract(Name = "set_SizeX")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SizeX(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    double value);
        [OperationContract(Name = "set_SizeX_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SizeX_Long(
                    long nOid, 
                    long nParentId, 
                    long nServerId, 
                    double value);
        /// <summary>
        /// Reads only the Y dimension.
        /// </summary>
        [OperationContract(Name = "get_SizeY")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_SizeY(
                    int nOid, 
                    int nParentId, 
                    int nServerId);
        [OperationContract(Name = "get_SizeY_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_SizeY_Long(
                    long nOid, 
                    long nParentId, 
                    long nServerId);
        [OperationContract(Name = "set_SizeY")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SizeY(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    double value);
        [OperationContract(Name = "set_SizeY_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SizeY_Long(
                    long nOid, 
                    long nParentId, 
                    long nServerId, 
                    double value);
        /// <summary>
        /// Reads only the Z dimension.
        /// </summary>
        [OperationContract(Name = "get_SizeZ")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_SizeZ(
                    int nOid, 
                    int nParentId, 
                    int nServerId);
        [OperationContract(Name = "get_SizeZ_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_SizeZ_Long(
                    long nOid, 
                    long nParentId, 
                    long nServerId);
        [OperationContract(Name = "set_SizeZ")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SizeZ(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    double value);
        /// <summary>
        /// Long-identifier form of set_SizeZ, and the last size operation in the contract.
        /// </summary>
        [OperationContract(Name = "set_SizeZ_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SizeZ_Long(
                    long nOid, 
                    long nParentId, 
                    long nServerId, 
                    double value);
        /// <summary>
        /// The color travels as a System.Drawing.Color value. Unlike the Nullable color argument of
        /// CreateInitialized, this parameter cannot be null.
        /// </summary>
        [OperationContract(Name = "set_Color")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Color(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    global::System.Drawing.Color value);
        /// <summary>
        /// Long-identifier form of set_Color; the explicit Name keeps it separate from set_Color on
        /// the wire.
        /// </summary>
        [OperationContract(Name = "set_Color_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Color_Long(
                    long nOid, 
                    long nParentId, 
                    long nServerId, 
                    global::System.Drawing.Color value);
    }
}
