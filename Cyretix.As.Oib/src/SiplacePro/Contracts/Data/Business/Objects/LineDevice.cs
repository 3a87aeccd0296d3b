using System;
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	/// <summary>
	/// The capability of a device in a line.
	/// </summary>
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name="LineDevice")]
	public class LineDevice : NonServerObjectBase
	{	
		/// <summary>
		/// Assigned conveyor lanes. In case of a head sitting in between multiple lanes, the same station is referenced multiple times.
		/// </summary>
		[DataMember]
		public List<ConveyorLaneAssignment> ConveyorLaneAssignments { get; set; }

		/// <summary>
		/// Denotes the type of device in the line.
		/// </summary>
		[DataMember]
		public int DeviceInLineSpecies_Int { get; set; }

		/// <summary>
		/// The station that holds this device or null if the device is not hold by a station (i.e. standalone device).
		/// </summary>
		[DataMember]
		[Obsolete("Please use the new StationInLineRef_Long property instead.")]
		public int StationInLineRef
		{
			// The obsolete int property is only a view over the long property; the cast drops the
			// high bits, so a reference above int.MaxValue reads back wrong here while the long
			// property keeps it. For example, 4294967297 reads back as 1.
			get { return (int)this.StationInLineRef_Long; }
			// Setting the int widens it into the long property, so both members always carry the
			// same reference and a client using either sees the other's value.
			set { this.StationInLineRef_Long = value; }
		}
		/// <summary>
		/// The printer that holds this device or null if the device is not hold by a printer (i.e. standalone device).
		/// </summary>
		[DataMember]
		[Obsolete("Please use the new PrinterInLineRef_Long property instead.")]
		public int PrinterInLineRef
		{
			get { return (int)this.PrinterInLineRef_Long; }
			set { this.PrinterInLineRef_Long = value; }
		}
		/// <summary>
		/// The generic device that holds this device or null if the device is not hold by a generic device (i.e. standalone device).
		/// </summary>
		[DataMember]
		[Obsolete("Please use the new GenericDeviceInLineRef_Long property instead.")]
		public int GenericDeviceInLineRef
		{
			get { return (int)this.GenericDeviceInLineRef_Long; }
			set { this.GenericDeviceInLineRef_Long = value; }
		}

		/// <summary>
		/// The station that belongs to this device or 0 if not existing.
		/// </summary>
		[DataMember(Order=22)]
		[Obsolete("Please use the new StationInLineRef_ServerOID_Long property instead.")]
		public int StationInLineRef_ServerOID
		{
			// Same narrowing view as the other obsolete members: only the long property holds the
			// full server object id.
			get { return (int)this.StationInLineRef_ServerOID_Long; }
			set { this.StationInLineRef_ServerOID_Long = value; }
		}
		/// <summary>
		/// The printer that belongs to this device or 0 if not existing.
		/// </summary>
		[DataMember(Order=22)]
		[Obsolete("Please use the new PrinterInLineRef_ServerOID_Long property instead.")]
		public int PrinterInLineRef_ServerOID
		{
			get { return (int)this.PrinterInLineRef_ServerOID_Long; }
			set { this.PrinterInLineRef_ServerOID_Long = value; }
		}
		/// <summary>
		/// The generic device that belongs to this device or 0 if not existing.
		/// </summary>
		[DataMember(Order=22)]
		[Obsolete("Please use the new GenericDeviceInLineRef_ServerOID_Long property instead.")]
		public int GenericDeviceInLineRef_ServerOID
		{
			get { return (int)this.GenericDeviceInLineRef_ServerOID_Long; }
			set { this.GenericDeviceInLineRef_ServerOID_Long = value; }
		}

		/// <summary>
		/// The inspection system that holds this device or null if the device is not hold by a inspection system (i.e. standalone device).
		/// </summary>
		[DataMember(Order=24)]
		[Obsolete("Please use the new InspectionSystemInLineRef_Long property instead.")]
		public int InspectionSystemInLineRef
		{
			// The inspection system pair was added at Order 24, after the station, printer and
			// generic device pairs; like them it forwards to a long property.
			get { return (int)this.InspectionSystemInLineRef_Long; }
			set { this.InspectionSystemInLineRef_Long = value; }
		}
		/// <summary>
		/// The inspection system that belongs to this device or 0 if not existing.
		/// </summary>
		[DataMember(Order=24)]
		[Obsolete("Please use the new InspectionSystemInLineRef_ServerOID_Long property instead.")]
		public int InspectionSystemInLineRef_ServerOID
		{
			get { return (int)this.InspectionSystemInLineRef_ServerOID_Long; }
			set { this.InspectionSystemInLineRef_ServerOID_Long = value; }
		}

		/// <summary>
		/// The station that holds this device or null if the device is not hold by a station (i.e. standalone device).
		/// </summary>
		[DataMember(Order=26)]
		public long StationInLineRef_Long { get; set; }

		/// <summary>
		/// The printer that holds this device or null if the device is not hold by a printer (i.e. standalone device).
		/// </summary>
		[DataMember(Order=26)]
		public long PrinterInLineRef_Long { get; set; }

		/// <summary>
		/// The generic device that holds this device or null if the device is not hold by a generic device (i.e. standalone device).
		/// </summary>
		[DataMember(Order=26)]
		public long GenericDeviceInLineRef_Long { get; set; }

		/// <summary>
		/// The station that belongs to this device or 0 if not existing.
		/// </summary>
		[DataMember(Order=26)]
		public long StationInLineRef_ServerOID_Long { get; set; }

		/// <summary>
		/// The printer that belongs to this device or 0 if not existing.
		/// </summary>
		[DataMember(Order=26)]
		public long PrinterInLineRef_ServerOID_Long { get; set; }

		/// <summary>
		/// The generic device that belongs to this device or 0 if not existing.
		/// </summary>
		[DataMember(Order=26)]
		public long GenericDeviceInLineRef_ServerOID_Long { get; set; }

		/// <summary>
		/// The inspection system that holds this device or null if the device is not hold by a inspection system (i.e. standalone device).
		/// </summary>
		[DataMember(Order=26)]
		public long InspectionSystemInLineRef_Long { get; set; }

		/// <summary>
		/// The inspection system that belongs to this device or 0 if not existing.
		/// </summary>
		[DataMember(Order=26)]
		public long InspectionSystemInLineRef_ServerOID_Long { get; set; }

		/// <summary>
		/// Dumps only the long properties; the obsolete int views are left out because they would
		/// repeat the same values.
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			// Any exception while formatting is swallowed, so the caller gets whatever text was
			// built before the failure instead of an exception from logging.
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				// If ConveyorLaneAssignments is null and Log throws on it, the dump stops here and
				// the remaining reference fields are missing from the output.
				sb.AppendFormatSafe("ConveyorLaneAssignments: {0}, ", this.ConveyorLaneAssignments.Log());
				sb.AppendFormatSafe("DeviceInLineSpecies_Int: {0}, ", this.DeviceInLineSpecies_Int);
				sb.AppendFormatSafe("StationInLineRef_Long: {0}, ", this.StationInLineRef_Long);
				sb.AppendFormatSafe("StationInLineRef_ServerOID_Long: {0}, ", this.StationInLineRef_ServerOID_Long);
				sb.AppendFormatSafe("PrinterInLineRef_Long: {0}, ", this.PrinterInLineRef_Long);
				sb.AppendFormatSafe("PrinterInLineRef_ServerOID_Long: {0}, ", this.PrinterInLineRef_ServerOID_Long);
				sb.AppendFormatSafe("GenericDeviceInLineRef_Long: {0}, ", this.GenericDeviceInLineRef_Long);
				sb.AppendFormatSafe("GenericDeviceInLineRef_ServerOID_Long: {0}, ", this.GenericDeviceInLineRef_ServerOID_Long);
				sb.AppendFormatSafe("InspectionSystemInLineRef_Long: {0}, ", this.InspectionSystemInLineRef_Long);
				sb.AppendFormatSafe("InspectionSystemInLineRef_ServerOID_Long: {0}, ", this.InspectionSystemInLineRef_ServerOID_Long);
			}
			catch {}
			return sb.ToString();
		}

	}

}
