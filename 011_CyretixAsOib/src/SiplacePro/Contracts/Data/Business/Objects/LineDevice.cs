/*
 * Describes one device entry of a line slot: a list of conveyor lane assignments, an integer
 * species value, and integer references to a station, printer, generic device and inspection
 * system, each paired with a _ServerOID value. Instances sit in LineSlot.LineDevices. ToString
 * prints each reference next to its _ServerOID partner rather than in serialization order.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Friendships;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Support;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    

    [DataContract(Name = "LineDevice", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class LineDevice : NonServerObjectBase
    {
        [DataMember]
        public List<ConveyorLaneAssignment> ConveyorLaneAssignments { get; set; }
        /// <summary>
        /// Stored as a raw int; nothing here limits it to a set of values, and an absent member
        /// deserializes as 0.
        /// </summary>
        [DataMember]
        public int DeviceInLineSpecies_Int { get; set; }
        [DataMember]
        public int StationInLineRef { get; set; }
        [DataMember]
        public int PrinterInLineRef { get; set; }
        [DataMember]
        public int GenericDeviceInLineRef { get; set; }
        /// <summary>
        /// On the wire the unordered members come first alphabetically, then Order 22, then Order
        /// 24. Within Order 22 the names sort as GenericDeviceInLineRef_ServerOID,
        /// PrinterInLineRef_ServerOID, StationInLineRef_ServerOID.
        /// </summary>
        [DataMember(Order=22)]
        public int StationInLineRef_ServerOID { get; set; }
        [DataMember(Order=22)]
        public int PrinterInLineRef_ServerOID { get; set; }
        [DataMember(Order=22)]
        public int GenericDeviceInLineRef_ServerOID { get; set; }
        /// <summary>
        /// InspectionSystemInLineRef and its _ServerOID partner are written last, at Order 24.
        /// </summary>
        [DataMember(Order=24)]
        public int InspectionSystemInLineRef { get; set; }
        [DataMember(Order=24)]
        public int InspectionSystemInLineRef_ServerOID { get; set; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // A throw from ConveyorLaneAssignments.Log() is swallowed by the empty catch, leaving
            // only the base summary in the result.
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("ConveyorLaneAssignments: {0}, ", ConveyorLaneAssignments.Log());
                sb.AppendFormatSafe("DeviceInLineSpecies_Int: {0}, ", DeviceInLineSpecies_Int);
                sb.AppendFormatSafe("StationInLineRef: {0}, ", StationInLineRef);
                sb.AppendFormatSafe("StationInLineRef_ServerOID: {0}, ", StationInLineRef_ServerOID);
                sb.AppendFormatSafe("PrinterInLineRef: {0}, ", PrinterInLineRef);
                sb.AppendFormatSafe("PrinterInLineRef_ServerOID: {0}, ", PrinterInLineRef_ServerOID);
                sb.AppendFormatSafe("GenericDeviceInLineRef: {0}, ", GenericDeviceInLineRef);
                sb.AppendFormatSafe("GenericDeviceInLineRef_ServerOID: {0}, ", GenericDeviceInLineRef_ServerOID);
                sb.AppendFormatSafe("InspectionSystemInLineRef: {0}, ", InspectionSystemInLineRef);
                sb.AppendFormatSafe("InspectionSystemInLineRef_ServerOID: {0}, ", InspectionSystemInLineRef_ServerOID);
            }
            catch { }
            return sb.ToString();
        }
    }
}
