/*
 * Declares the fields of a client-side proxy for a line device: a list of conveyor lane
 * assignments, a species value, and four optional references to station, printer, generic device
 * and inspection system objects. Each reference is held twice, as a resolved object that may be
 * null until it is first read and as a Coupler that holds its OID.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{


	/// <summary>
	/// <p>Represents a device in Line. It defines an order of specific devices in a SMD line.</p>
	/// </summary>
	[global::System.Serializable]
	public  sealed partial class LineDevice : global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, global::System.Runtime.Serialization.IDeserializationCallback, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{

		#region private member variables
		/// <summary>
		/// Null until LoadData or one of the internal constructors creates it, which is why the
		/// find and collect methods test it for null before use.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorLaneAssignment> _fieldConveyorLaneAssignments;

		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceInLineSpecies _fieldDeviceInLineSpecies;

		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationInLine _fieldStationInLineRef;

		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterInLine _fieldPrinterInLineRef;

		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GenericDeviceInLine _fieldGenericDeviceInLineRef;

		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.InspectionSystemInLine _fieldInspectionSystemInLineRef;
		/// <summary>
		/// The Coupler fields are readonly and built with the object, so LoadData and the reference
		/// setters can call SetOID on them without a null check, while the matching object fields
		/// above are cleared and refilled lazily.
		/// </summary>
		private readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldStationInLineRefId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();

		private readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldPrinterInLineRefId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();

		private readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldGenericDeviceInLineRefId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();

		private readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldInspectionSystemInLineRefId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();
		#endregion

	} // end class LineDevice
} // end namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
