/*
 * Holds column indexes, delimiter strings, range indicators, folder paths and mapping rules as a
 * named data contract, along with comment and external-link collections. The mapping rules are
 * stored only in MappingRules_Long. The obsolete int MappingRules is a view onto that value that
 * is still serialized. ToString reports only the long form and logs both collections.
 */
using System;
using System.Runtime.Serialization;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name="BillOfMaterialsFormat")]
	public class BillOfMaterialsFormat
		: NamedObjectBase
	{
		
		[DataMember()]
		public bool TreatConsecutiveDelimitersAsOne { get; set; }
		
		[DataMember()]
		public int RefDesignatorColumnIndex { get; set; }
		
		[DataMember()]
		public int ComponentColumnIndex { get; set; }
		
		[DataMember()]
		public int ComponentShapeColumnIndex { get; set; }
		
		[DataMember()]
		public int MappingColumnIndex { get; set; }
		
		[DataMember()]
		public string RefDesignatorRangeIndicator { get; set; }
		
		[DataMember()]
		public string ComponentNameRangeIndicator { get; set; }
		
		[DataMember()]
		public string ComponentSourceFolder { get; set; }
		
		[DataMember()]
		public string ComponentTargetFolder { get; set; }
		
		[DataMember()]
		public string ComponentShapeSourceFolder { get; set; }
		
		[DataMember()]
		public string ComponentShapeTargetFolder { get; set; }

		/// <summary>
		/// The getter narrows with a plain cast, so in an unchecked context a stored 4294967301
		/// (2^32 + 5) reads back as 5. The setter widens, so -1 becomes -1L. Both members are
		/// serialized. Members without an Order are written first, so MappingRules_Long is read
		/// after MappingRules, and its value wins when a message carries both.
		/// </summary>
		[DataMember()]
		[Obsolete("Please use the new MappingRules_Long property instead.")]
		public int MappingRules { get { return (int)MappingRules_Long; } set { MappingRules_Long = value; } }

		/// <summary>
		/// Both delimiters share Order 22, so within that group they are written alphabetically,
		/// FieldDelimiter before ListDelimiter.
		/// </summary>
		[DataMember(Order = 22)]
		public string FieldDelimiter { get; set; }
		
		[DataMember(Order = 22)]
		public string ListDelimiter { get; set; }

		[DataMember(Order = 26)]
		public long MappingRules_Long { get; set; }

		[DataMember(Order = 29)]
		public System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<long, string>> Comments_CR_Long { get; set; }

		[DataMember(Order = 29)]
		public System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink> ExternalLinks { get; set; }

		/// <summary>
		/// ToString of BillOfMaterialsFormat
		/// </summary>
		public override string ToString()
		{
			var sbout = new System.Text.StringBuilder();

			try
			{
				sbout.AppendFormatSafe("{0}, ", base.ToString());
				sbout.AppendFormatSafe("TreatConsecutiveDelimitersAsOne: {0}, ", TreatConsecutiveDelimitersAsOne);
				sbout.AppendFormatSafe("RefDesignatorColumnIndex: {0}, ", RefDesignatorColumnIndex);
				sbout.AppendFormatSafe("ComponentColumnIndex: {0}, ", ComponentColumnIndex);
				sbout.AppendFormatSafe("ComponentShapeColumnIndex: {0}, ", ComponentShapeColumnIndex);
				sbout.AppendFormatSafe("MappingColumnIndex: {0}, ", MappingColumnIndex);
				sbout.AppendFormatSafe("RefDesignatorRangeIndicator: {0}, ", RefDesignatorRangeIndicator);
				sbout.AppendFormatSafe("ComponentNameRangeIndicator: {0}, ", ComponentNameRangeIndicator);
				sbout.AppendFormatSafe("ComponentSourceFolder: {0}, ", ComponentSourceFolder);
				sbout.AppendFormatSafe("ComponentTargetFolder: {0}, ", ComponentTargetFolder);
				sbout.AppendFormatSafe("ComponentShapeSourceFolder: {0}, ", ComponentShapeSourceFolder);
				sbout.AppendFormatSafe("ComponentShapeTargetFolder: {0}, ", ComponentShapeTargetFolder);
				sbout.AppendFormatSafe("MappingRules_Long: {0}, ", MappingRules_Long);
				// The two collections go through Log() rather than direct formatting. If the
				// Comments_CR_Long call throws, the catch drops everything after it, so
				// ExternalLinks is missing from the output.
				sbout.AppendFormatSafe("Comments_CR_Long: {0}, ", Comments_CR_Long.Log());
				sbout.AppendFormatSafe("ExternalLinks: {0}, ", ExternalLinks.Log());
			}
			catch { }
			
			return sbout.ToString();
		}
	}
}
