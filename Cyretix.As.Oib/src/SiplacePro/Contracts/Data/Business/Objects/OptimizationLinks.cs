/*
 * Bundles a recipe's fiducial, panel, pickup and placement links and its location PCB cycles with
 * the recipe path. It also carries flags for whether re-optimization is needed and whether results
 * are current, plus per-station result data that nests per-module data. ToString prints list sizes
 * rather than contents, except for the per-station results.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	using Cyretix.As.Oib.Common.Utilities;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using System.Text;
	/// <summary>
	/// Wire order is base-class members first, then FiducialLinks, PanelLinks, PickupLinks and
	/// PlacementLinks (no Order, alphabetical), then LocationPcbCycles (Order 1) and
	/// NeedsReoptimization (Order 2). Last come HasUpToDateOptimizationResults,
	/// OptimizationResultDataPerStations and RecipeFullPath (Order 3, alphabetical).
	/// </summary>
	[DataContract(Namespace = "http://www.oibvendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name = "OptimizationLinks")]
	public class OptimizationLinks : NonServerObjectBase
	{
		[DataMember(Order = 2)]
		public bool NeedsReoptimization
		{
			get;
			set;
		}
		
		[DataMember(Order = 3)]
		public string RecipeFullPath
		{
			get;
			set;
		}
		
		/// <summary>
		/// The empty-list initializers run only when the object is constructed. The
		/// DataContractSerializer skips constructors and initializers, so a deserialized instance
		/// whose message lacks a list has null here.
		/// </summary>
		[DataMember]
		public List<FiducialLink> FiducialLinks
		{
			get;
			set;
		} = new List<FiducialLink>();
		
		[DataMember]
		public List<PanelLink> PanelLinks
		{
			get;
			set;
		} = new List<PanelLink>();
		
		[DataMember]
		public List<PickupLink> PickupLinks
		{
			get;
			set;
		} = new List<PickupLink>();
		
		[DataMember]
		public List<PlacementLink> PlacementLinks
		{
			get;
			set;
		} = new List<PlacementLink>();
		
		[DataMember(Order = 1)]
		public List<LocationPcbCycle> LocationPcbCycles
		{
			get;
			set;
		} = new List<LocationPcbCycle>();
		
		[DataMember(Order = 3)]
		public bool HasUpToDateOptimizationResults
		{
			get;
			set;
		}
		
		[DataMember(Order = 3)]
		public List<OptimizationResultDataPerStation> OptimizationResultDataPerStations
		{
			get;
			set;
		} = new List<OptimizationResultDataPerStation>();
		
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("RecipeFullPath: {0}, ", RecipeFullPath);
				sb.AppendFormatSafe("NeedsReoptimization: {0}, ", NeedsReoptimization);
				// The ?. guards each count, so a null list, for example after deserialization,
				// does not raise a NullReferenceException here.
				sb.AppendFormatSafe("# of LocationPcbCycles: {0}, ", LocationPcbCycles?.Count);
				sb.AppendFormatSafe("# of FiducialLinks: {0}, ", FiducialLinks?.Count);
				sb.AppendFormatSafe("# of PanelLinks: {0}, ", PanelLinks?.Count);
				sb.AppendFormatSafe("# of PickupLinks: {0}, ", PickupLinks?.Count);
				sb.AppendFormatSafe("# of PlacementLinks: {0}, ", PlacementLinks?.Count);
				sb.AppendFormatSafe("HasUpToDateOptimizationResults: {0}, ", HasUpToDateOptimizationResults);
				// Only this list is expanded in full through Log, so each station's fields and
				// nested module data appear in the text.
				sb.AppendFormatSafe("OptimizationResultDataPerStations: {0}, ", OptimizationResultDataPerStations.Log());
			}
			catch
			{
			}
			
			return sb.ToString();
		}
	}
}
