/*
 * Holds optimization results for one module: name, location, head, build and cycle times in
 * seconds, placement and head-cycle counts, components per second and reduced placements. It
 * prints them as a one-line summary, and OptimizationResultDataPerStation keeps a list of these.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	using Cyretix.As.Oib.Common.Utilities;
	using System.Runtime.Serialization;
	using System.Text;
	/// <summary>
	/// No Name is given, so the contract name defaults to the class name, and because no member has
	/// an Order, all serialize alphabetically.
	/// </summary>
	[DataContract(Namespace = "http://www.oibvendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class OptimizationResultDataPerModule
	{
		[DataMember]
		public string ModuleName
		{
			get;
			set;
		}
		
		[DataMember]
		public int Location
		{
			get;
			set;
		}
		
		/// <summary>
		/// This is a long, unlike the int-typed counts around it.
		/// </summary>
		[DataMember]
		public long Head
		{
			get;
			set;
		}
		
		[DataMember]
		public double BuildTimeSeconds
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
		
		/// <summary>
		/// This is an int, so the rate is carried as a whole number.
		/// </summary>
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
		/// This class derives from no base class here and prepends no base.ToString(), so the
		/// output begins directly with "ModuleName: ".
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			
			try
			{
				sb.AppendFormatSafe("ModuleName: {0}, ", ModuleName);
				sb.AppendFormatSafe("Location: {0}, ", this.Location);
				sb.AppendFormatSafe("Head: {0}, ", Head);
				sb.AppendFormatSafe("CycleTimeSeconds: {0}, ", CycleTimeSeconds);
				sb.AppendFormatSafe("BuildTimeSeconds: {0}, ", BuildTimeSeconds);
				sb.AppendFormatSafe("Placements: {0}, ", Placements);
				sb.AppendFormatSafe("HeadCycles: {0}, ", HeadCycles);
				sb.AppendFormatSafe("ComponentsPerSecond: {0}, ", ComponentsPerSecond);
				sb.AppendFormatSafe("ReducedPlacements: {0}, ", ReducedPlacements);
			}
			catch
			{
			}
			
			return sb.ToString();
		}
	}
}
