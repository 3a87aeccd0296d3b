using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// This is not actually a SiplaceObject, yet there is an instance of this class for every real Feeder.
	/// </summary>
	public class TapeFeeder : ObjectBase, IFeeder
	{
		#region Properties

		/// <summary>
		/// Feeder type that holds the fixed reserves for this feeder.
		/// </summary>
		public TapeFeederType Type { get; set; }

		/// <summary>
		/// Get-only, so it cannot be assigned from outside the class.
		/// </summary>
		public FeederSpecies Species { get; }

		/// <summary>
		/// ConveyorTrackCount of the first Track of this Feeder. This is valid only for Tape and Linear Feeders.
		/// </summary>
		/// <value>The start track.</value>
		public int StartTrack { get; set; }

		/// <summary>
		/// Gets the TapeReserveCollection for the component.
		/// </summary>
		public Dictionary<TapeFixedReserve, TapeReserve> TapeReserves { get; } = new Dictionary<TapeFixedReserve, TapeReserve>();

		#endregion
	}

	/// <summary>
	/// Reserve on a linear feeder. The component may be null.
	/// </summary>
	public class LinearReserve : ObjectBase
	{
		#region Properties

		public Component Component { get; }
		#endregion
	}

	/// <summary>
	/// Has no members. It is used as the key of LinearFeeder.LinearReserves.
	/// </summary>
	public class LinearFixedReserve : ObjectBase
	{
	}

	/// <summary>
	/// This is not actually a SiplaceObject, yet there is an instance of this class for every real Feeder.
	/// </summary>
	public class Feeder : ObjectBase
	{
		#region Properties
		/// <summary>
		/// Unlike TapeFeeder.Species, this one can be set.
		/// </summary>
		public FeederSpecies Species { get; set; }

		public int StartTrack { get; set; }
		#endregion
	}
}
