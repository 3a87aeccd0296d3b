using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.ServiceModel;

using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    /// <summary>
    /// Column layout and delimiters for importing a text bill of materials; column indices are
    /// zero-based.
    /// </summary>
    [DataContract(Name = "BillOfMaterialsFormat", Namespace = "http://www.placement-data.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class BillOfMaterialsFormat : NamedObjectBase
    {
        /// <summary>
        /// Stores whether multiple consecutive field separators shall be
        /// treated as a single one (true) or as multiple empty fields.
        /// </summary>
        [DataMember]
        public bool TreatConsecutiveDelimitersAsOne { get; set; }

        /// <summary>
        /// Gets or sets the index of the ref designator column.
        /// </summary>
        /// <value>
        /// The index of the ref designator column.
        /// </value>
        [DataMember]
        public int RefDesignatorColumnIndex { get; set; }

        /// <summary>
        /// Zero-based index of data column containing the component.
        /// </summary>
        [DataMember]
        public int ComponentColumnIndex { get; set; }

        /// <summary>
        /// Zero-based index of data column containing the component shape.
        /// </summary>
        [DataMember]
        public int ComponentShapeColumnIndex { get; set; }

        /// <summary>
        /// Zero-based index of data column containing the mapping value.
        /// </summary>
        [DataMember]
        public int MappingColumnIndex { get; set; }

        /// <summary>
        /// Indicator of a list candidate within a field to flag composition of multiple reference designators in one field.
        /// </summary>
        [DataMember]
        public string RefDesignatorRangeIndicator { get; set; }

        /// <summary>
        /// Indicator of a list candidate within a field to flag composition of multiple names in one field.
        /// </summary>
        [DataMember]
        public string ComponentNameRangeIndicator { get; set; }

        /// <summary>
        /// The four folder paths are plain strings and are not validated here.
        /// </summary>
        [DataMember]
        public string ComponentSourceFolder { get; set; }

        [DataMember]
        public string ComponentTargetFolder { get; set; }

        [DataMember]
        public string ComponentShapeSourceFolder { get; set; }

        [DataMember]
        public string ComponentShapeTargetFolder { get; set; }

        /// <summary>
        /// Gets or sets the mapping rules bit field.
        /// </summary>
        /// <value>
        /// The mapping rules.
        /// </value>
        [DataMember(Order = 26)]
        public Int64 MappingRules_Long { get; set; }

        /// <summary>
        /// Gets or sets the mapping rules bit field.
        /// </summary>
        /// <value>
        /// The mapping rules.
        /// </value>
        [DataMember]
        [Obsolete("Please use the new MappingRules_Long property instead.")]
        public int MappingRules { get { return (int)MappingRules_Long; } set { MappingRules_Long = value; } }

        /// <summary>
        /// Stores format character used as a field delimiter.
        /// </summary>
        /// <value>
        /// Single character field delimiter
        /// </value>
        [DataMember(Order = 22)]
        public string FieldDelimiter { get; set; }

        /// <summary>
        /// Stores format character as a list delimiter.
        /// </summary>
        /// <value>
        /// Single character list delimiter
        /// </value>
        [DataMember(Order = 22)]
        public string ListDelimiter { get; set; }

        /// <summary>
        /// Additional description information.
        /// </summary>
        /// <value>
        /// The additional description information.
        /// </value>
        [DataMember(Order = 29)]
        public Dictionary<int, KeyValuePair<Int64, string>> Comments_CR_Long { get; set; }

        /// <summary>
        /// External informationrelevant to say more about external sources stored apart from OIB
        /// </summary>
        [DataMember(Order = 29)]
        public List<ExternalLink> ExternalLinks { get; set; }

        /// <summary>
        /// Obsolete MappingRules is not logged because MappingRules_Long holds the same value; a
        /// null dictionary or link list can cut the output short.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("TreatConsecutiveDelimitersAsOne: {0}, ", TreatConsecutiveDelimitersAsOne);
                sb.AppendFormatSafe("RefDesignatorColumnIndex: {0}, ", RefDesignatorColumnIndex);
                sb.AppendFormatSafe("ComponentColumnIndex: {0}, ", ComponentColumnIndex);
                sb.AppendFormatSafe("ComponentShapeColumnIndex: {0}, ", ComponentShapeColumnIndex);
                sb.AppendFormatSafe("MappingColumnIndex: {0}, ", MappingColumnIndex);
                sb.AppendFormatSafe("RefDesignatorRangeIndicator: {0}, ", RefDesignatorRangeIndicator);
                sb.AppendFormatSafe("ComponentNameRangeIndicator: {0}, ", ComponentNameRangeIndicator);
                sb.AppendFormatSafe("ComponentSourceFolder: {0}, ", ComponentSourceFolder);
                sb.AppendFormatSafe("ComponentTargetFolder: {0}, ", ComponentTargetFolder);
                sb.AppendFormatSafe("ComponentShapeSourceFolder: {0}, ", ComponentShapeSourceFolder);
                sb.AppendFormatSafe("ComponentShapeTargetFolder: {0}, ", ComponentShapeTargetFolder);
                sb.AppendFormatSafe("MappingRules_Long: {0}, ", MappingRules_Long);
                sb.AppendFormatSafe("Comments_CR_Long: {0}, ", Comments_CR_Long.Log());
                sb.AppendFormatSafe("ExternalLinks: {0}, ", ExternalLinks.Log());
            }
            catch { }
            return sb.ToString();
        }
    }
}
