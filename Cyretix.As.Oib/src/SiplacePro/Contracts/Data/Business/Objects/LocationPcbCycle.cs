using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	/// <summary>
	/// Information about where the device has a pcb cycle for this PCB
	/// </summary>
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name="LocationPcbCycle")]
	public class LocationPcbCycle 
	{	
		/// <summary>
		/// NozzleTypes used on each segment
		/// </summary>
		[DataMember]
		public List<NozzleOnSegment> NozzleOnSegments { get; set; }
		/// <summary>
		/// Name of the station is which device is found
		/// </summary>
		[DataMember]
		public string StationName { get; set; }
		/// <summary>
		/// Which location in device will be used
		/// </summary>
		[DataMember]
		public int LocationNumber { get; set; }
		/// <summary>
		/// Reference to the PCB cycle.
		/// </summary>
		[DataMember]
		public int PCBCycle { get; set; }
		/// <summary>
		/// It is the minimum PCB cylce time or the build time, depending on which one is higher.
		/// </summary>
		[DataMember]
		public int BuildTime { get; set; }
		/// <summary>
		/// Order in a processing  cycle. If there is no order, set to zero or null (not used by the old split modes eg: SM).
		/// </summary>
		[DataMember(Order=1)]
		public int SequenceOrder { get; set; }

		/// <summary>
		/// The pcb transport mode (step mode, flow mode)
		/// </summary>
		[DataMember(Order=2)]
		public int PcbTransportMode { get; set; }

		/// <summary>
		/// The Head Function Principle (parallel, sequential) for assembly on this location.
		/// </summary>
		[DataMember(Order=3)]
		public int HeadFunctionPrinciple { get; set; }
		/// <summary>
		/// The one complete (pick&place all together) cycle count for this location.
		/// </summary>
		[DataMember(Order=3)]
		public int HeadCycleCount { get; set; }

		/// <summary>
		/// This informs BoardBalancer or OperateSoV algorithms whether all parts from same device on the same board are grouped together or mixed with parts from other devices (to get number of feeders on modules).
		/// </summary>
		[DataMember(Order=3)]
		public int BoardElementAssignment { get; set; }

		/// <summary>
		/// HeadFunctionPrinciple, HeadCycleCount and BoardElementAssignment are not written to this
		/// dump, and NozzleOnSegments is placed last, without a trailing separator.
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			try
			{
				// LocationPcbCycle derives directly from object, so the first entry is just the
				// type name.
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("StationName: {0}, ", this.StationName);
				sb.AppendFormatSafe("LocationNumber: {0}, ", this.LocationNumber);
				sb.AppendFormatSafe("PCBCycle: {0}, ", this.PCBCycle);
				sb.AppendFormatSafe("BuildTime: {0}, ", this.BuildTime);
				// Zero in SequenceOrder means that no order is set.
				sb.AppendFormatSafe("SequenceOrder: {0}, ", this.SequenceOrder);
				sb.AppendFormatSafe("PcbTransportMode: {0}, ", this.PcbTransportMode);
				sb.AppendFormatSafe("NozzleOnSegments:{0}", this.NozzleOnSegments.Log());
			}
			catch {}
			return sb.ToString();
		}

	}

}
