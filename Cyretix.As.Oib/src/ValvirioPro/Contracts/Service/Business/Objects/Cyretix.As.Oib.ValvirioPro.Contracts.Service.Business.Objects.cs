/*
 * Declares two session-bound WCF service contracts, one for group-type objects and one for a head
 * position, both extending IChannelPing. Operations other than the creation calls address a
 * server-side object by a triple of object id, parent id and server id. Every int-triple operation
 * is marked obsolete and has a long-triple counterpart, while the creation calls take no triple.
 * Every operation declares ValvirioProInterfaceFault as its fault contract, so clients receive
 * failures as that typed fault.
 */
using System;
using System.Xml.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.ValvirioPro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.ValvirioPro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required makes WCF reject an endpoint whose binding cannot carry a session, so
    /// configuration changes must keep a session-capable binding.
    /// </summary>
    [ServiceContractAttribute(Namespace="http://www.valvirio.com/OIB/2008/05/ValvirioPro/Contracts/Service/Business/Objects/IGroupType", SessionMode=SessionMode.Required)]
    public interface IGroupType : IChannelPing
    {
        /// <summary>
        /// This takes a single int and has no long-typed counterpart in this contract, unlike the
        /// triple-addressed operations below.
        /// </summary>
        [OperationContractAttribute(Name="CreateInitialized"), FaultContractAttribute(typeof(Cyretix.As.Oib.ValvirioPro.Contracts.Faults.ValvirioProInterfaceFault))]
        Cyretix.As.Oib.ValvirioPro.Contracts.Data.Business.Objects.GroupType CreateInitialized(int objGroup);
        [OperationContractAttribute(Name="Reload"), FaultContractAttribute(typeof(Cyretix.As.Oib.ValvirioPro.Contracts.Faults.ValvirioProInterfaceFault))]
        [ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.ValvirioPro.Contracts.Data.Business.Objects.GroupType Reload(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// The explicit Name fixes the wire operation name, so renaming the C# method leaves
        /// existing clients working.
        /// </summary>
        [OperationContractAttribute(Name="Reload_Long"), FaultContractAttribute(typeof(Cyretix.As.Oib.ValvirioPro.Contracts.Faults.ValvirioProInterfaceFault))]
        Cyretix.As.Oib.ValvirioPro.Contracts.Data.Business.Objects.GroupType Reload_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// This variant takes an AssociationId, and its obsolete mark carries no message. Its long
        /// replacement at the next pair takes the association as a plain int instead.
        /// </summary>
        [OperationContractAttribute(Name="AssociationChanged"), FaultContractAttribute(typeof(Cyretix.As.Oib.ValvirioPro.Contracts.Faults.ValvirioProInterfaceFault))]
        [ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.ValvirioPro.Contracts.Data.Types.AssociationId aid);
        /// <summary>
        /// With no Name given, WCF uses the method name as the operation name, so renaming this
        /// method changes the wire contract.
        /// </summary>
        [OperationContractAttribute(), FaultContractAttribute(typeof(Cyretix.As.Oib.ValvirioPro.Contracts.Faults.ValvirioProInterfaceFault))]
        [ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        [OperationContractAttribute(), FaultContractAttribute(typeof(Cyretix.As.Oib.ValvirioPro.Contracts.Faults.ValvirioProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        /// <summary>
        /// Create takes no arguments, while CreateWithInitialData below takes a GroupType data
        /// contract to seed the new object.
        /// </summary>
        [OperationContractAttribute(Name="Create"), FaultContractAttribute(typeof(Cyretix.As.Oib.ValvirioPro.Contracts.Faults.ValvirioProInterfaceFault))]
        Cyretix.As.Oib.ValvirioPro.Contracts.Data.Business.Objects.GroupType Create();
        [OperationContractAttribute(Name="CreateWithInitialData"), FaultContractAttribute(typeof(Cyretix.As.Oib.ValvirioPro.Contracts.Faults.ValvirioProInterfaceFault))]
        Cyretix.As.Oib.ValvirioPro.Contracts.Data.Business.Objects.GroupType CreateWithInitialData(Cyretix.As.Oib.ValvirioPro.Contracts.Data.Business.Objects.GroupType dcInitializeData);
        /// <summary>
        /// The newVal parameter is the GroupType from the Business.Types namespace, a different
        /// type from the Business.Objects data contract returned by Reload. The result is typed as
        /// the ObjectBase base class.
        /// </summary>
        [OperationContractAttribute(), FaultContractAttribute(typeof(Cyretix.As.Oib.ValvirioPro.Contracts.Faults.ValvirioProInterfaceFault))]
        [ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.ValvirioPro.Contracts.Data.Architecture.BaseClasses.ObjectBase NewGroupType(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.ValvirioPro.Contracts.Data.Business.Types.GroupType newVal);
        /// <summary>
        /// This form passes the new value as a plain int rather than the typed GroupType.
        /// </summary>
        [OperationContractAttribute(), FaultContractAttribute(typeof(Cyretix.As.Oib.ValvirioPro.Contracts.Faults.ValvirioProInterfaceFault))]
        [ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.ValvirioPro.Contracts.Data.Architecture.BaseClasses.ObjectBase NewGroupType_Int(int nOid, int nParentId, int nServerId, int newVal);
        [OperationContractAttribute(), FaultContractAttribute(typeof(Cyretix.As.Oib.ValvirioPro.Contracts.Faults.ValvirioProInterfaceFault))]
        Cyretix.As.Oib.ValvirioPro.Contracts.Data.Architecture.BaseClasses.ObjectBase NewGroupType_Int_Long(long nOid, long nParentId, long nServerId, int newVal);
        [OperationContractAttribute(Name="get_Name"), FaultContractAttribute(typeof(Cyretix.As.Oib.ValvirioPro.Contracts.Faults.ValvirioProInterfaceFault))]
        [ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        string get_Name(int nOid, int nParentId, int nServerId);
        [OperationContractAttribute(Name="get_Name_Long"), FaultContractAttribute(typeof(Cyretix.As.Oib.ValvirioPro.Contracts.Faults.ValvirioProInterfaceFault))]
        string get_Name_Long(long nOid, long nParentId, long nServerId);
        [OperationContractAttribute(Name="set_Name"), FaultContractAttribute(typeof(Cyretix.As.Oib.ValvirioPro.Contracts.Faults.ValvirioProInterfaceFault))]
        [ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_Name(int nOid, int nParentId, int nServerId, string value);
        [OperationContractAttribute(Name="set_Name_Long"), FaultContractAttribute(typeof(Cyretix.As.Oib.ValvirioPro.Contracts.Faults.ValvirioProInterfaceFault))]
        void set_Name_Long(long nOid, long nParentId, long nServerId, string value);
        /// <summary>
        /// Nullable&lt;int&gt; lets a caller send null as a valid value, and the long form below
        /// mirrors this with Nullable&lt;long&gt;.
        /// </summary>
        [OperationContractAttribute(Name="set_Group"), FaultContractAttribute(typeof(Cyretix.As.Oib.ValvirioPro.Contracts.Faults.ValvirioProInterfaceFault))]
        [ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_Group(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        [OperationContractAttribute(Name="set_Group_Long"), FaultContractAttribute(typeof(Cyretix.As.Oib.ValvirioPro.Contracts.Faults.ValvirioProInterfaceFault))]
        void set_Group_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
    }

    [ServiceContractAttribute(Namespace="http://www.valvirio.com/OIB/2008/05/ValvirioPro/Contracts/Service/Business/Objects/IHeadPosition", SessionMode=SessionMode.Required)]
    public interface IHeadPosition : IChannelPing
    {
        /// <summary>
        /// WCF returns out parameters in the reply message, so the X and Y values reach the caller
        /// only after the call completes. The contract therefore cannot be made one-way.
        /// </summary>
        [OperationContractAttribute(), FaultContractAttribute(typeof(Cyretix.As.Oib.ValvirioPro.Contracts.Faults.ValvirioProInterfaceFault))]
        [ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void GetWaitPosition(int nOid, int nParentId, int nServerId, out double pdX, out double pdY);
        [OperationContractAttribute(), FaultContractAttribute(typeof(Cyretix.As.Oib.ValvirioPro.Contracts.Faults.ValvirioProInterfaceFault))]
        void GetWaitPosition_Long(long nOid, long nParentId, long nServerId, out double pdX, out double pdY);
    }
}
