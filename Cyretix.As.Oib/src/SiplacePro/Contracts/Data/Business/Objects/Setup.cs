/*
 * Holds a line setup as a WCF data contract derived from NamedObjectBase. It covers per-station
 * setups keyed by StationInLine, comment maps, flags, external links, and several modes that each
 * have an obsolete enum property alongside an _Int property. The line id and the comment map exist
 * in int and long forms. Only Line is wired to its long form, through its accessors. Comments,
 * Comments_CR and Comments_CR_Long are three independent dictionaries. ToString logs the long and
 * _Int forms, the flags, and the collections through Log.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Name = "Setup", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class Setup : NamedObjectBase
	{
		#region Properties
		/// <summary>
		/// Line reads and writes Line_Long. The getter's int cast truncates ids outside the int
		/// range.
		/// </summary>
		[Obsolete("Please use the new Line_Long property instead.")]
		[DataMember]
		public int Line { get { return (int)Line_Long; } set { Line_Long = value; } }
		[DataMember]
		public Dictionary<StationInLine, StationSetup> StationSetups { get; set; }
		[Obsolete]
		[DataMember]
		public WhisperDownTheLineMode WhisperDownTheLineMode { get; set; }
		[DataMember]
		public bool FixAllNozzles { get; set; }
		/// <summary>
		/// Comments is a separate dictionary and is not logged. Entries in Comments_CR_Long do not
		/// appear here.
		/// </summary>
		[DataMember]
		public Dictionary<int, string> Comments { get; set; }
		[DataMember(Order = 5)]
		public bool AllowRandomSetupForAllTables { get; set; }
		[DataMember(Order = 7)]
		public bool WhisperPCBBarcodes { get; set; }
		/// <summary>
		/// This is an auto-property of its own. Nothing copies its entries into Comments_CR_Long,
		/// which has long inner keys.
		/// </summary>
		[Obsolete("Please use the new Comments_CR_Long property instead.")]
		[DataMember(Order = 8)]
		public Dictionary<int, KeyValuePair<int, string>> Comments_CR { get; set; }
		[Obsolete]
		[DataMember(Order = 14)]
		public WhisperDownTheLineModeBarcodes WhisperDownTheLineModeBarcodes { get; set; }
		/// <summary>
		/// Three members share Order 14, and the serializer orders ties by member name. Reordering
		/// or renaming them changes the element order on the wire.
		/// </summary>
		[DataMember(Order = 14)]
		public bool ExternalVirtualInkspotHandling { get; set; }
		[DataMember(Order = 14)]
		public List<ExternalLink> ExternalLinks { get; set; }
		[Obsolete]
		[DataMember(Order = 15)]
		public SetupReuseConcept ReuseConcept { get; set; }
		/// <summary>
		/// These _Int members sit beside obsolete enum properties of the same base name. The pairs
		/// are not synchronized in this class, so whichever form a caller sets is the only one that
		/// changes.
		/// </summary>
		[DataMember(Order = 16)]
		public int WhisperDownTheLineModeBarcodes_Int { get; set; }
		[DataMember(Order = 16)]
		public int WhisperDownTheLineMode_Int { get; set; }
		[DataMember(Order = 16)]
		public int ReuseConcept_Int { get; set; }
		[DataMember(Order = 26)]
		public Dictionary<int, KeyValuePair<long, string>> Comments_CR_Long { get; set; }
		[DataMember(Order = 26)]
		public long Line_Long { get; set; }
		[DataMember(Order = 29)]
		public int NozzleInspectionSensitivity_Int { get; set; }
		#endregion Properties

		#region Miscellaneous methods
		public override string ToString()
		{
            StringBuilder sb = new StringBuilder();
			try
			{
		        sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("Line_Long: {0}, ", Line_Long);
				// The collections are logged through Log, so a throw from any of them ends the
				// line early and drops every later field.
				sb.AppendFormatSafe("StationSetups: {0}, ", StationSetups.Log());
				sb.AppendFormatSafe("FixAllNozzles: {0}, ", FixAllNozzles);
				sb.AppendFormatSafe("Comments_CR_Long: {0}, ", Comments_CR_Long.Log());
				sb.AppendFormatSafe("WhisperPCBBarcodes: {0}, ", WhisperPCBBarcodes);
				sb.AppendFormatSafe("WhisperDownTheLineModeBarcodes_Int: {0}, ", WhisperDownTheLineModeBarcodes_Int);
				sb.AppendFormatSafe("ExternalVirtualInkspotHandling: {0}, ", ExternalVirtualInkspotHandling);
				sb.AppendFormatSafe("ExternalLinks: {0}, ", ExternalLinks.Log());
				sb.AppendFormatSafe("ReuseConcept_Int: {0}, ", ReuseConcept_Int);
				sb.AppendFormatSafe("WhisperDownTheLineMode_Int: {0}, ", WhisperDownTheLineMode_Int);
				sb.AppendFormatSafe("NozzleInspectionSensitivity_Int: {0}, ", NozzleInspectionSensitivity_Int);
			}
			catch
			{
			}
			return sb.ToString();
		}
		#endregion Miscellaneous methods

	}
}
