/*
 * Declares the session-bound service contract for a fixed processing feeder division, addressed by
 * object, parent and server ids. Besides create, reload and association change, each setter
 * changes one property per call: an integer ID, the X, Y and Z offsets, the X and Y sizes, the
 * shape and a color. The shape has two setters: a current one taking an int and an obsolete one
 * taking Shape2D. Every operation declares SiplaceProInterfaceFault.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using System.Drawing;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
  [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IFixedProcessingFeederDivision", SessionMode = SessionMode.Required)]
  public interface IFixedProcessingFeederDivision
  {
    [OperationContract(Name = "Reload")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    FixedProcessingFeederDivision Reload(int nOid, int nParentId, int nServerId);

    /// <summary>
    /// Obsolete only warns compiling callers. The enum-typed operation stays exposed beside
    /// AssociationChanged_Int.
    /// </summary>
    [OperationContract(Name = "AssociationChanged")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete]
    void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

    [OperationContract(Name = "Create")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    FixedProcessingFeederDivision Create();

    [OperationContract(Name = "CreateWithInitialData")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    FixedProcessingFeederDivision CreateWithInitialData(FixedProcessingFeederDivision dcInitializeData);

    [OperationContract(Name = "set_ID")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_ID(int nOid, int nParentId, int nServerId, int value);

    /// <summary>
    /// Offsets and sizes are sent as doubles, one axis per call, so moving or resizing a division
    /// takes several round trips on the same session.
    /// </summary>
    [OperationContract(Name = "set_OffsetX")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_OffsetX(int nOid, int nParentId, int nServerId, double value);

    [OperationContract(Name = "set_OffsetY")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_OffsetY(int nOid, int nParentId, int nServerId, double value);

    [OperationContract(Name = "set_OffsetZ")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_OffsetZ(int nOid, int nParentId, int nServerId, double value);

    [OperationContract(Name = "set_SizeX")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_SizeX(int nOid, int nParentId, int nServerId, double value);

    [OperationContract(Name = "set_SizeY")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_SizeY(int nOid, int nParentId, int nServerId, double value);

    /// <summary>
    /// The explicit name keeps this operation distinct from set_Shape, since WCF needs every
    /// operation name in a contract to be unique.
    /// </summary>
    [OperationContract(Name = "set_Shape_Int")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_Shape_Int(int nOid, int nParentId, int nServerId, int value);

    /// <summary>
    /// Still exposed to clients; the attribute affects only code compiled against the interface.
    /// </summary>
    [OperationContract(Name = "set_Shape")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete]
    void set_Shape(int nOid, int nParentId, int nServerId, Shape2D value);

    /// <summary>
    /// Takes the System.Drawing.Color struct directly rather than a type from the contracts' own
    /// data namespaces.
    /// </summary>
    [OperationContract(Name = "set_Color")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_Color(int nOid, int nParentId, int nServerId, Color value);
  }
}
