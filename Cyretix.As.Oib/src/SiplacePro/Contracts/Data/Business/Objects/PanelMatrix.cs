/*
 * Describes a panel repeated in a grid of Rows by Columns, with per-cell data held in dictionaries
 * keyed by a pair of ints. Each per-cell map exists in three forms: plain, obsolete _CR with an
 * int in its value pair, and _CR_Long with a long in its value pair. These forms are independent
 * auto-properties, not wrappers, so nothing here copies data between them. ToString logs a subset
 * of the members and returns partial text if formatting throws.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Name = "PanelMatrix", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class PanelMatrix : NonServerObjectBase
	{
		/// <summary>
		/// The panel this matrix repeats. Panel.ChildPanels holds further matrices, so matrices and
		/// panels can form a tree.
		/// </summary>
		[DataMember]
		public Panel Panel { get; set; }

		[DataMember]
		public int Rows { get; set; }

		[DataMember]
		public int Columns { get; set; }

		[DataMember]
		public double OffsetX { get; set; }

		[DataMember]
		public double OffsetY { get; set; }

		[DataMember]
		public int OriginalPanelPosX { get; set; }

		[DataMember]
		public int OriginalPanelPosY { get; set; }

		/// <summary>
		/// A KeyValuePair key compares by value through ValueType equality, so two separately
		/// created pairs with the same two ints address the same entry.
		/// </summary>
		[DataMember]
		public Dictionary<KeyValuePair<int, int>, string> PanelInkSpotReferences { get; set; }

		[DataMember]
		public Dictionary<KeyValuePair<int, int>, bool> OmittedPanels { get; set; }

		[DataMember]
		public Dictionary<KeyValuePair<int, int>, string> PanelNames { get; set; }

		[DataMember]
		public int DuplicateId { get; set; }

		[DataMember(Order = 5)]
		public Dictionary<KeyValuePair<int, int>, string> PanelBarcodeFiducialReferences { get; set; }

		/// <summary>
		/// Obsolete but still serialized at Order 8. Writing here leaves
		/// PanelBarcodeFiducialReferences_CR_Long untouched, and the reverse holds too.
		/// </summary>
		[DataMember(Order = 8)]
		[Obsolete("Please use the new PanelBarcodeFiducialReferences_CR_Long property instead.")]
		public Dictionary<KeyValuePair<int, int>, KeyValuePair<int, string>> PanelBarcodeFiducialReferences_CR { get; set; }

		[DataMember(Order = 8)]
		[Obsolete("Please use the new PanelInkSpotReferences_CR_Long property instead.")]
		public Dictionary<KeyValuePair<int, int>, KeyValuePair<int, string>> PanelInkSpotReferences_CR { get; set; }

		[DataMember(Order = 8)]
		[Obsolete("Please use the new OmittedPanels_CR_Long property instead.")]
		public Dictionary<KeyValuePair<int, int>, KeyValuePair<int, bool>> OmittedPanels_CR { get; set; }

		[DataMember(Order = 8)]
		[Obsolete("Please use the new PanelNames_CR_Long property instead.")]
		public Dictionary<KeyValuePair<int, int>, KeyValuePair<int, string>> PanelNames_CR { get; set; }

		/// <summary>
		/// The long-keyed counterparts serialize last, at Order 26. Callers that migrate must fill
		/// these themselves, because nothing converts the _CR maps.
		/// </summary>
		[DataMember(Order = 26)]
		public Dictionary<KeyValuePair<int, int>, KeyValuePair<long, string>> PanelBarcodeFiducialReferences_CR_Long { get; set; }

		[DataMember(Order = 26)]
		public Dictionary<KeyValuePair<int, int>, KeyValuePair<long, string>> PanelInkSpotReferences_CR_Long { get; set; }

		[DataMember(Order = 26)]
		public Dictionary<KeyValuePair<int, int>, KeyValuePair<long, bool>> OmittedPanels_CR_Long { get; set; }

		[DataMember(Order = 26)]
		public Dictionary<KeyValuePair<int, int>, KeyValuePair<long, string>> PanelNames_CR_Long { get; set; }

		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			try
			{
				builder.AppendFormatSafe("{0}, ", base.ToString());
				builder.AppendFormatSafe("Panel: {0}, ", this.Panel);
				builder.AppendFormatSafe("Rows: {0}, ", this.Rows);
				builder.AppendFormatSafe("Columns: {0}, ", this.Columns);
				builder.AppendFormatSafe("OriginalPanelPosX: {0}, ", this.OriginalPanelPosX);
				builder.AppendFormatSafe("OriginalPanelPosY: {0}, ", this.OriginalPanelPosY);
				// Log is called on dictionaries that may be null. If it throws, the try block
				// stops, and the members after it are missing from the returned text.
				builder.AppendFormatSafe("PanelInkSpotReferences_CR: {0}, ", this.PanelInkSpotReferences_CR.Log());
				builder.AppendFormatSafe("PanelBarcodeFiducialReferences_CR: {0}, ", PanelBarcodeFiducialReferences_CR.Log());
				builder.AppendFormatSafe("PanelNames_CR: {0}, ", PanelNames_CR.Log());
				builder.AppendFormatSafe("PanelInkSpotReferences_CR_Long: {0}, ", this.PanelInkSpotReferences_CR_Long.Log());
				builder.AppendFormatSafe("PanelBarcodeFiducialReferences_CR_Long: {0}, ", PanelBarcodeFiducialReferences_CR_Long.Log());
				builder.AppendFormatSafe("OmittedPanels_CR: {0}, ", OmittedPanels_CR_Long.Log());
				builder.AppendFormatSafe("PanelNames_CR_Long: {0}, ", PanelNames_CR_Long.Log());
				builder.AppendFormatSafe("DuplicateId: {0}, ", this.DuplicateId);
				builder.AppendFormatSafe("OffsetX: {0}, ", this.OffsetX);
				builder.AppendFormatSafe("OffsetY: {0}, ", this.OffsetY);
			}
			catch { /* Nothing can be done */  }
			return builder.ToString();
		}
	}
}
