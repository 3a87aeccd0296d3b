/*
 * Holds optimization results for one station, keyed by its full path: cycle time, placement and
 * head-cycle counts, components per second, reduced placements and a list of per-module results.
 * OptimizationLinks carries a list of these.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	using Cyretix.As.Oib.Common.Utilities;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using System.Text;
	[DataContract(Namespace = "http://www.oibvendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class OptimizationResultDataPerStation
	{
		[DataMember]
		public string StationFullPath
		{
			get;
			set;
		}
		
		[DataMember]
		public double CycleTimeSeconds
		{
			get;
			set;
		}
		
		[DataMember]
		public int Placements
		{
			get;
			set;
		}
		
		[DataMember]
		public int HeadCycles
		{
			get;
			set;
		}
		
		[DataMember]
		public int ComponentsPerSecond
		{
			get;
			set;
		}
		
		[DataMember]
		public int ReducedPlacements
		{
			get;
			set;
		}
		
		/// <summary>
		/// This starts empty for new instances, but after deserialization it is null if the element
		/// was absent, since the serializer runs no initializers.
		/// </summary>
		[DataMember]
		public List<OptimizationResultDataPerModule> OptimizationResultDataPerModule
		{
			get;
			set;
		} = new List<OptimizationResultDataPerModule>();
		
		/// <summary>
		/// Prints the station's fields, then the module list through Log, with no type-name prefix.
		/// An exception leaves the partial text as the result.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			
			try
			{
				sb.AppendFormatSafe("StationFullPath: {0}, ", StationFullPath);
				sb.AppendFormatSafe("CycleTimeSeconds: {0}, ", CycleTimeSeconds);
				sb.AppendFormatSafe("Placements: {0}, ", Placements);
				sb.AppendFormatSafe("HeadCycles: {0}, ", HeadCycles);
				sb.AppendFormatSafe("ComponentsPerSecond: {0}, ", ComponentsPerSecond);
				sb.AppendFormatSafe("ReducedPlacements: {0}, ", ReducedPlacements);
				sb.AppendFormatSafe("OptimizationResultDataPerModule: {0}, ", this.OptimizationResultDataPerModule.Log());
			}
			catch
			{
			}
			
			return sb.ToString();
		}
	}
}
