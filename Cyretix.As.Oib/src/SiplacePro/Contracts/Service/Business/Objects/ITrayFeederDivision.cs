/*
 * Declares session-bound operations on a tray feeder division: editing its carrier list and
 * reading its component, component shape and tray. Every call names the division by the triple of
 * object, parent and server ids. Each operation exists as an int-id form marked Obsolete and a
 * _Long form. The getters come in plain and Ni-suffixed pairs that return the same data type.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using System;
    using System.ServiceModel;

    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ITrayFeederDivision", SessionMode=SessionMode.Required)]
    public interface ITrayFeederDivision
    {
        [OperationContract(Name="CarriersAdd"), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CarriersAdd(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier value);
        /// <summary>
        /// Add, Clear and Remove change the division's carrier list on the service side; each call
        /// is a separate round trip within the session, so several edits are not grouped into a
        /// single step.
        /// </summary>
        [OperationContract(Name="CarriersAdd_Long")]
        void CarriersAdd_Long(long nOid, long nParentId, long nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier value);
        [OperationContract(Name="CarriersClear"), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CarriersClear(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="CarriersClear_Long")]
        void CarriersClear_Long(long nOid, long nParentId, long nServerId);
        [Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract(Name="CarriersRemove")]
        void CarriersRemove(int nOid, int nParentId, int nServerId, int nIndex);
        /// <summary>
        /// nIndex stays an int in the _Long form because it is a position in the carrier list, not
        /// an object id; only the three identity arguments are widened to long.
        /// </summary>
        [OperationContract(Name="CarriersRemove_Long")]
        void CarriersRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);
        [OperationContract(Name="get_Component"), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component get_Component(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="get_Component_Long")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component get_Component_Long(long nOid, long nParentId, long nServerId);
        [Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract(Name="get_ComponentNi")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component get_ComponentNi(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="get_ComponentNi_Long")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component get_ComponentNi_Long(long nOid, long nParentId, long nServerId);
        [OperationContract(Name="get_ComponentShape"), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape get_ComponentShape(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="get_ComponentShape_Long")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape get_ComponentShape_Long(long nOid, long nParentId, long nServerId);
        [Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract(Name="get_ComponentShapeNi")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape get_ComponentShapeNi(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="get_ComponentShapeNi_Long")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape get_ComponentShapeNi_Long(long nOid, long nParentId, long nServerId);
        [OperationContract(Name="get_Tray"), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType get_Tray(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="get_Tray_Long")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType get_Tray_Long(long nOid, long nParentId, long nServerId);
        [OperationContract(Name="get_TrayNi"), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType get_TrayNi(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="get_TrayNi_Long")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType get_TrayNi_Long(long nOid, long nParentId, long nServerId);
    }
}
