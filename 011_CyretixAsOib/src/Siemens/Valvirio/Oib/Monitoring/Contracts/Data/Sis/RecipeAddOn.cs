using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois;

namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis
{
	/// <summary>
	/// Members without Order go on the wire first, in alphabetical order. SteppingActive (Order 1)
	/// and PlacementModeInt (Order 2) follow, so an added member needs a higher Order to keep the
	/// earlier layout. PlacementModeInt and the obsolete PlacementMode are independent members, and
	/// nothing here keeps them in step.
	/// </summary>
	[Serializable]
	[DataContract(Name = "RecipeAddOn", Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
	public class RecipeAddOn
	{
		/// <summary>
		/// Gets or sets the type of the placement mode.
		/// </summary>
		/// <value>The type of the placement mode.</value>
		[DataMember]
		[Obsolete("Please use PlacementModeInt instead")]
		public ProcessingModeType PlacementMode = ProcessingModeType.Undefined;

		/// <summary>
		/// Gets or sets the build time of the recipe in seconds without optimal load cycle. 
		/// </summary>
		/// <value>The recipe build time.</value>
		[DataMember]
		public Int32 BuildTime;
		/// <summary>
		///  Gets or sets the tact time of the recipe in 1/100 seconds without optimal load. 
		/// </summary>
		[DataMember]
		public Int32 StationTactTime;
		/// <summary>
		/// Gets or sets the parallel processing factor of the recipe.
		/// </summary>
		[DataMember]
		public Int32 ParallelProcessingFactor;
		/// <summary>
		/// True, when stepping is activated, else false. 
		/// </summary>
		[DataMember(Order = 1)]
		public Boolean SteppingActive;
		/// <summary>
		/// If Topstream then 1 else 2 (ProSetUp)
		/// </summary>
		[DataMember]
		public Byte ProcessingArea;
		/// <summary>
		/// Gets or sets the int representation of <see cref="PlacementMode"/>.
		/// </summary>
		/// <value>The int representation of <see cref="PlacementMode"/></value>
		[DataMember(Order = 2)]
		public int PlacementModeInt { get; set; }

		/// <summary>
		/// Converts the <see cref="RecipeAddOn"/> to string representation.
		/// </summary>
		/// <returns>A formatted string representation of the <see cref="RecipeAddOn"/> containing properties names and values</returns>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			// ReSharper disable once EmptyGeneralCatchClause
			try
			{
				// Prints PlacementModeInt only and leaves out the obsolete enum. If a format call
				// throws, the partial text is returned.
				sb.AppendFormatSafeLine("[RecipeAddOn]:");
				sb.AppendFormatSafeLine("ProcessingArea: {0}", ProcessingArea);
				sb.AppendFormatSafeLine("PlacementModeInt: {0}", PlacementModeInt);
				sb.AppendFormatSafeLine("BuildTime: {0}", BuildTime);
				sb.AppendFormatSafeLine("StationTactTime: {0}", StationTactTime);
				sb.AppendFormatSafeLine("ParallelProcessingFactor: {0}", ParallelProcessingFactor);
				sb.AppendFormatSafeLine("SteppingActive: {0}", SteppingActive);
			}
			catch
			{
			}
			return sb.ToString();
		}

	}
}
