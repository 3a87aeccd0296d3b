/*
 * Defines the PanelMatrix data contract, which holds one Panel together with Rows, Columns,
 * offsets and per-position data in dictionaries keyed by a pair of Int32 values. Each of the four
 * kinds of per-position data comes in three shapes: a plain dictionary, an obsolete _CR dictionary
 * whose value pairs an Int32 with the data, and a _CR_Long dictionary that pairs an Int64 instead.
 * None of these shapes is derived from another here, since each is an independent auto-property.
 * ToString logs the scalars and most _CR and _CR_Long dictionaries, but none of the plain ones.
 */
using System;
using System.Text;
using System.ServiceModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;


namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContractAttribute(Name = "PanelMatrix", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class PanelMatrix : NonServerObjectBase
    {
        /// <summary>
        /// Panel.ChildPanels holds PanelMatrix values and this member holds a Panel, so the two
        /// types are mutually recursive and the serialized depth follows the data.
        /// </summary>
        [DataMember]
        public Panel Panel { get; set; }

        [DataMember]
        public Int32 Rows { get; set; }

        [DataMember]
        public Int32 Columns { get; set; }

        [DataMember]
        public Double OffsetX { get; set; }

        [DataMember]
        public Double OffsetY { get; set; }

        [DataMember]
        public Int32 OriginalPanelPosX { get; set; }

        [DataMember]
        public Int32 OriginalPanelPosY { get; set; }

        /// <summary>
        /// Keys are KeyValuePair&lt;Int32, Int32&gt;, and each key pair can occur only once. Each
        /// serialized entry carries both key numbers along with its value.
        /// </summary>
        [DataMember]
        public System.Collections.Generic.Dictionary<System.Collections.Generic.KeyValuePair<Int32, Int32>, string> PanelInkSpotReferences { get; set; }

        [DataMember]
        public System.Collections.Generic.Dictionary<System.Collections.Generic.KeyValuePair<Int32, Int32>, bool> OmittedPanels { get; set; }

        [DataMember]
        public System.Collections.Generic.Dictionary<System.Collections.Generic.KeyValuePair<Int32, Int32>, string> PanelNames { get; set; }

        [DataMember]
        public Int32 DuplicateId { get; set; }

		/// <summary>
		/// Order 5 places this after all unordered members and before the Order 8 _CR dictionaries.
		/// </summary>
		[DataMember(Order = 5)]
		public System.Collections.Generic.Dictionary<System.Collections.Generic.KeyValuePair<Int32, Int32>, String> PanelBarcodeFiducialReferences { get; set; }

        /// <summary>
        /// The value pairs here use Int32, while the Order 26 _CR_Long counterpart uses Int64. No
        /// property copies between them, so a peer that reads one shape sees nothing that was
        /// written only to another.
        /// </summary>
        [DataMember(Order = 8)]
		[Obsolete("Please use the new PanelBarcodeFiducialReferences_CR_Long property instead.")]
		public System.Collections.Generic.Dictionary<System.Collections.Generic.KeyValuePair<Int32, Int32>, System.Collections.Generic.KeyValuePair<Int32, string>> PanelBarcodeFiducialReferences_CR { get; set; }

        [DataMember(Order = 8)]
		[Obsolete("Please use the new PanelInkSpotReferences_CR_Long property instead.")]
		public System.Collections.Generic.Dictionary<System.Collections.Generic.KeyValuePair<Int32, Int32>, System.Collections.Generic.KeyValuePair<Int32, String>> PanelInkSpotReferences_CR { get; set; }

        [DataMember(Order = 8)]
        [Obsolete("Please use the new OmittedPanels_CR_Long property instead.")]
        public System.Collections.Generic.Dictionary<System.Collections.Generic.KeyValuePair<Int32, Int32>, System.Collections.Generic.KeyValuePair<Int32, bool>> OmittedPanels_CR { get; set; }

        [DataMember(Order = 8)] 
        [Obsolete("Please use the new PanelNames_CR_Long property instead.")]
        public System.Collections.Generic.Dictionary<System.Collections.Generic.KeyValuePair<Int32, Int32>, System.Collections.Generic.KeyValuePair<Int32, string>> PanelNames_CR { get; set; }

        /// <summary>
        /// The four _CR_Long dictionaries share Order 26 and are written after all lower Orders,
        /// alphabetically among themselves.
        /// </summary>
        [DataMember(Order = 26)]
        public System.Collections.Generic.Dictionary<System.Collections.Generic.KeyValuePair<Int32, Int32>, System.Collections.Generic.KeyValuePair<Int64, String>> PanelBarcodeFiducialReferences_CR_Long { get; set; }

		[DataMember(Order = 26)]
		public System.Collections.Generic.Dictionary<System.Collections.Generic.KeyValuePair<Int32, Int32>, System.Collections.Generic.KeyValuePair<Int64, String>> PanelInkSpotReferences_CR_Long { get; set; }

        [DataMember(Order = 26)]
		public System.Collections.Generic.Dictionary<System.Collections.Generic.KeyValuePair<Int32, Int32>, System.Collections.Generic.KeyValuePair<Int64, bool>> OmittedPanels_CR_Long { get; set; }

        [DataMember(Order = 26)]
		public System.Collections.Generic.Dictionary<System.Collections.Generic.KeyValuePair<Int32, Int32>, System.Collections.Generic.KeyValuePair<Int64, string>> PanelNames_CR_Long { get; set; }


        public override string ToString()
        {
			StringBuilder sb = new StringBuilder();

			// Any exception ends the appending, and the catch lets the partial text be returned.
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				// This passes the whole Panel object, and Panel.ToString itself includes
				// ChildPanels, which hold further PanelMatrix objects.
				sb.AppendFormatSafe("Panel: {0}, ", this.Panel);	
				sb.AppendFormatSafe("Rows: {0}, ", this.Rows);
				sb.AppendFormatSafe("Columns: {0}, ", this.Columns);
				sb.AppendFormatSafe("OriginalPanelPosX: {0}, ", this.OriginalPanelPosX);
				sb.AppendFormatSafe("OriginalPanelPosY: {0}, ", this.OriginalPanelPosY);
				sb.AppendFormatSafe("PanelInkSpotReferences_CR: {0}, ", this.PanelInkSpotReferences_CR.Log());
				sb.AppendFormatSafe("PanelBarcodeFiducialReferences_CR: {0}, ", this.PanelBarcodeFiducialReferences_CR.Log());
				sb.AppendFormatSafe("PanelNames_CR: {0}, ", this.PanelNames_CR.Log());
				sb.AppendFormatSafe("PanelInkSpotReferences_CR_Long: {0}, ", this.PanelInkSpotReferences_CR_Long.Log());
				sb.AppendFormatSafe("PanelBarcodeFiducialReferences_CR_Long: {0}, ", this.PanelBarcodeFiducialReferences_CR_Long.Log());	
				sb.AppendFormatSafe("OmittedPanels_CR: {0}, ", this.OmittedPanels_CR_Long.Log());
				sb.AppendFormatSafe("PanelNames_CR_Long: {0}, ", this.PanelNames_CR_Long.Log());
				sb.AppendFormatSafe("DuplicateId: {0}, ", this.DuplicateId);
				sb.AppendFormatSafe("OffsetX: {0}, ", this.OffsetX);
				sb.AppendFormatSafe("OffsetY: {0}, ", this.OffsetY);
				
			}
			catch
			{ /* Eat all exceptions inside Log() methods */ }

			return sb.ToString();
        }
    }
}
