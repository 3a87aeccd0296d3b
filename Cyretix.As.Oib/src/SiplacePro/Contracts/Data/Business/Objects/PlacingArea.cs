//==========================================================================================
//
//		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacingArea
//
//		Description: Area within which placements can take place
//
//==========================================================================================

using System;
using System.Data.SqlClient;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Text;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.Common.Utilities;

using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	/// <summary>
	/// Area within which placements can take place
	/// </summary>
	
	[DataContractAttribute(Name="PlacingArea", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class PlacingArea : Architecture.BaseClasses.NonServerObjectBase
	{
		#region Members




		#endregion
		
		#region Properties


		#region Int

		/// <summary>
		/// Gets or sets the stop edges.
		/// </summary>
		/// <value>
		/// The stop edges.
		/// </value>
		[DataMemberAttribute()]
		public List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopEdge> StopEdges { get; set; }
		/// <summary>
		/// Gets or sets the gantrys.
		/// </summary>
		/// <value>
		/// The gantrys.
		/// </value>
		[DataMemberAttribute()]
		public List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Gantry> Gantrys { get; set; }
		/// <summary>
		/// Gets or sets the PCB position recognition gantry.
		/// </summary>
		/// <value>
		/// The PCB position recognition gantry.
		/// </value>
		[DataMemberAttribute()]
		public int PCBPositionRecognitionGantry { get; set; }
		/// <summary>
		/// Gets or sets the PCB changing time.
		/// </summary>
		/// <value>
		/// The PCB changing time.
		/// </value>
		[DataMemberAttribute()]
		public int PCBChangingTime { get; set; }
		/// <summary>
		/// Gets or sets the sub identifier.
		/// </summary>
		/// <value>
		/// The sub identifier.
		/// </value>
		[DataMemberAttribute()]
		public int SubID { get; set; }
		/// <summary>
		/// Gets or sets a value indicating whether [fixed stop edges].
		/// </summary>
		/// <value>
		/// <c>true</c> if [fixed stop edges]; otherwise, <c>false</c>.
		/// </value>
		[DataMemberAttribute()]
		public bool FixedStopEdges { get; set; }
		/// <summary>
		/// Gets or sets the maximum stop edge count.
		/// </summary>
		/// <value>
		/// The maximum stop edge count.
		/// </value>
		[DataMemberAttribute()]
		public int MaxStopEdgeCount { get; set; }
		/// <summary>
		/// Gets or sets the static interfering edge z.
		/// </summary>
		/// <value>
		/// The static interfering edge z.
		/// </value>
		[DataMemberAttribute()]
		public double StaticInterferingEdgeZ { get; set; }


		/// <summary>
		/// Gets or sets the placement range limits.
		/// </summary>
		/// <value>
		/// The placement range limits.
		/// </value>
		[DataMember(Order = 9)]
		public Dictionary<StaticStationConveyorSystem, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticPlacementRangeLimit> PlacementRangeLimits { get; set; }


		/// <summary>
		/// Gets or sets the coveyor type specific default stopper position offsets.
		/// </summary>
		/// <value>
		/// The coveyor type specific default stopper position offsets.
		/// </value>
		[DataMember(Order = 12)]
		public Dictionary<StaticStationConveyorSystem, Double> CoveyorTypeSpecificDefaultStopperPositionOffsets { get; set; }




		#endregion


		#region Long




		#endregion


		#region Enum




		#endregion


		#endregion
		#region Methods

		/// <summary>
		/// Returns a <see cref="System.String"/> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String"/> that represents this instance.
		/// </returns>
		public override string ToString()
		{
			// The lists and dictionaries are dumped through Log extensions. A swallowed exception
			// from one of them drops that field and every field after it.
			StringBuilder stringBuilder = new StringBuilder();
			try
			{
				// The base dump comes first, then the stop edges and gantries, then the scalar
				// settings, then the dictionaries keyed by conveyor system.
				stringBuilder.AppendFormatSafe("{0}, ", base.ToString());
				// The stop edges are logged as the list holds them. Nothing here checks that the
				// list is no longer than MaxStopEdgeCount.
				stringBuilder.AppendFormatSafe("StopEdges: {0}, ", StopEdges.Log());
				stringBuilder.AppendFormatSafe("Gantrys: {0}, ", Gantrys.Log());
				// This logs the integer that selects the gantry used for PCB position recognition.
				// It is not checked against the Gantrys list.
				stringBuilder.AppendFormatSafe("PCBPositionRecognitionGantry: {0}, ", PCBPositionRecognitionGantry);
				stringBuilder.AppendFormatSafe("PCBChangingTime: {0}, ", PCBChangingTime);
				stringBuilder.AppendFormatSafe("SubID: {0}, ", SubID);
				stringBuilder.AppendFormatSafe("FixedStopEdges: {0}, ", FixedStopEdges);
				stringBuilder.AppendFormatSafe("MaxStopEdgeCount: {0}, ", MaxStopEdgeCount);
				stringBuilder.AppendFormatSafe("StaticInterferingEdgeZ: {0}, ", StaticInterferingEdgeZ);
				// The placement range limits are keyed by conveyor system, so each system has at
				// most one limit. This member carries Order 9 on the wire.
				stringBuilder.AppendFormatSafe("PlacementRangeLimits: {0}, ", PlacementRangeLimits.Log());
				// This member keeps its misspelled name because the member name is also its
				// serialized name, so correcting it would change the wire contract.
				stringBuilder.AppendFormatSafe("CoveyorTypeSpecificDefaultStopperPositionOffsets: {0}, ", CoveyorTypeSpecificDefaultStopperPositionOffsets.Log());
			}
			catch
			{
			}

			// This returns whatever was built, possibly cut short before the dictionary entries.
			return stringBuilder.ToString();
		}

		#endregion
		#region Constructors

		#endregion
	}
}
