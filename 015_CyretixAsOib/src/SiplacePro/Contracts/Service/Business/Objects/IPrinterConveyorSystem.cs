/*
 * Declares the WCF service contract that a client uses to read, create and update a
 * PrinterConveyorSystem object on a remote server. Every operation declared here, except Create
 * and CreateWithInitialData, addresses the object by the triple nOid, nParentId and nServerId.
 * Each of those operations comes in an obsolete int form and a current _Long form that differ only
 * in identifier width. The static printer conveyor system can be reached as a whole object or as a
 * bare reference id, and each of these views has its own setter. SessionMode.Required means a
 * binding without session support is rejected when the channel or host is built, and any operation
 * may answer with a typed SiplaceProInterfaceFault instead of a result.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
#region SiplacePro.ContractsFramework namespaces
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
#endregion

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// Interface definition for PrinterConveyorSystem methods.
    /// </summary>
    [ServiceContract(
        Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrinterConveyorSystem",
        SessionMode = SessionMode.Required)]
public interface IPrinterConveyorSystem : IChannelPing
{
    #region Member get/set and action method declarations

    [OperationContract(Name = ("Reload"))]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    #pragma warning disable 612, 618
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    PrinterConveyorSystem Reload(int nOid, int nParentId, int nServerId);
    #pragma warning restore 612, 618

    /// <summary>
    /// This is the current form of Reload: it takes 64-bit identifiers and returns the full
    /// PrinterConveyorSystem data object.
    /// </summary>
    [OperationContract(Name = ("Reload_Long"))]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    PrinterConveyorSystem Reload_Long(long nOid, long nParentId, long nServerId);

    #pragma warning disable 612, 618
    [OperationContract(Name = "AssociationChanged")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete()]
    void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid); 
    #pragma warning restore 612, 618
    
    /// <summary>
    /// No Name is set, so the wire name is the method name itself, AssociationChanged_Int, which
    /// keeps it apart from the AssociationId-based AssociationChanged operation.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    #pragma warning disable 612, 618
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
    #pragma warning restore 612, 618

    /// <summary>
    /// Only the three identifiers are widened to long; the association id aid stays an int, as in
    /// AssociationChanged_Int.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

    /// <summary>
    /// Unlike the other operations here, it takes no identifiers; it returns the created
    /// PrinterConveyorSystem data object.
    /// </summary>
    [OperationContract(Name = "Create")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    PrinterConveyorSystem Create();

    /// <summary>
    /// Works like Create, except that the new object is seeded from the dcInitializeData data
    /// contract supplied by the caller.
    /// </summary>
    [OperationContract(Name = "CreateWithInitialData")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    PrinterConveyorSystem CreateWithInitialData(PrinterConveyorSystem dcInitializeData);

    /// <summary>
    /// This operation and get_StaticPrinterConveyorSystem both return a StaticPrinterConveyorSystem
    /// under different wire names, and the contract draws no further distinction between them.
    /// </summary>
    [OperationContract(Name = ("get_StaticPrinterConveyorSystemNi"))]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    #pragma warning disable 612, 618
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    StaticPrinterConveyorSystem get_StaticPrinterConveyorSystemNi(int nOid, int nParentId, int nServerId);
    #pragma warning restore 612, 618

    [OperationContract(Name = ("get_StaticPrinterConveyorSystem"))]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    #pragma warning disable 612, 618
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    StaticPrinterConveyorSystem get_StaticPrinterConveyorSystem(int nOid, int nParentId, int nServerId);
    #pragma warning restore 612, 618

    /// <summary>
    /// Nullable&lt;int&gt; lets a caller send null as well as an id; the Ref setter below has the
    /// same shape.
    /// </summary>
    [OperationContract(Name = ("set_StaticPrinterConveyorSystem"))]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    #pragma warning disable 612, 618
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_StaticPrinterConveyorSystem(int nOid, int nParentId, int nServerId, Nullable<int> value);
    #pragma warning restore 612, 618

    [OperationContract(Name = ("set_StaticPrinterConveyorSystemRef"))]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    #pragma warning disable 612, 618
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_StaticPrinterConveyorSystemRef(int nOid, int nParentId, int nServerId, Nullable<int> nCouplerOid);
    #pragma warning restore 612, 618

    /// <summary>
    /// The return is a plain int, so, unlike the two setters, it cannot carry null.
    /// </summary>
    [OperationContract(Name = ("get_StaticPrinterConveyorSystemRef"))]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    #pragma warning disable 612, 618
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    int get_StaticPrinterConveyorSystemRef(int nOid, int nParentId, int nServerId);
    #pragma warning restore 612, 618


    /// <summary>
    /// From here on, the _Long forms repeat the five static-member operations above one for one,
    /// using long identifiers and Nullable&lt;long&gt; values.
    /// </summary>
    [OperationContract(Name = ("get_StaticPrinterConveyorSystemNi_Long"))]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    StaticPrinterConveyorSystem get_StaticPrinterConveyorSystemNi_Long(long nOid, long nParentId, long nServerId);

    [OperationContract(Name = ("get_StaticPrinterConveyorSystem_Long"))]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    StaticPrinterConveyorSystem get_StaticPrinterConveyorSystem_Long(long nOid, long nParentId, long nServerId);

    [OperationContract(Name = ("set_StaticPrinterConveyorSystem_Long"))]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_StaticPrinterConveyorSystem_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);

    [OperationContract(Name = ("set_StaticPrinterConveyorSystemRef_Long"))]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_StaticPrinterConveyorSystemRef_Long(long nOid, long nParentId, long nServerId, Nullable<long> nCouplerOid);

    /// <summary>
    /// The return is a plain long, so it cannot report null, even though
    /// set_StaticPrinterConveyorSystemRef_Long accepts one.
    /// </summary>
    [OperationContract(Name = ("get_StaticPrinterConveyorSystemRef_Long"))]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    long get_StaticPrinterConveyorSystemRef_Long(long nOid, long nParentId, long nServerId);
    
    #endregion
    }
}
