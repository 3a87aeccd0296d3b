using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// This query returns rows in which each component shape, that has once been picked by a <see cref="NozzleTypeData"/> of certain <see cref="StationData"/>,
    /// is associated with those <see cref="NozzleTypeData"/>.
    /// </summary>
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForComponentShapesWithNozzlesResultRow : IEquatable<QueryForComponentShapesWithNozzlesResultRow>
    {
        /// <summary>
        /// The ComponentShapeIdentity uniquely identifies the ComponentShape.
        /// </summary>
        [DataMember]
        public Identity ComponentShapeIdentity { get; set; }

        /// <summary>
        /// List of NozzleTypeIdentities for which certain <see cref="ComponentShapeData"/> has been recognized in this row.
        /// </summary>
        [DataMember]
        public List<Identity> NozzleTypeIdentities { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="QueryForComponentShapesWithNozzlesResultRow"/> class.
        /// </summary>
        public QueryForComponentShapesWithNozzlesResultRow()
        {
            // The list is created so nozzles can be added to a new row right away; a deserialized
            // row may still hold null.
            this.NozzleTypeIdentities = new List<Identity>();
        }

        /// <summary>
        /// Determines whether the specified rows is equal to current object.
        /// </summary>
        /// <param name="other">The row to compare with current object.</param>
        /// <returns>
        /// 	<c>true</c> if the specified rows is equal; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(QueryForComponentShapesWithNozzlesResultRow other)
        {
            // Only the shape identity is compared, so rows with different nozzle lists count as
            // equal. Throws if other or ComponentShapeIdentity is null. GetHashCode is not
            // overridden to match.
            return this.ComponentShapeIdentity.Equals(other.ComponentShapeIdentity);
        }

        /// <summary>
        /// Creates a delimited string containing table name and each Parameter name and value.
        /// </summary>
        /// <returns>A string containing the values in the data container.</returns>
        public override string ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            try
            {
                builder.AppendFormatSafe("ComponentShapeIdentity: '{0}',", this.ComponentShapeIdentity);
                // The nozzle list is logged through Log; if it is null, the catch cuts the output
                // after the shape.
                builder.AppendFormatSafe("NozzleTypeIdentities: '{0}',", this.NozzleTypeIdentities.Log());
            }
            catch
            {
            }

            return builder.ToString();
        }
    }

    /// <summary>
    /// This query returns rows in which each component shape, that has once been picked by a <see cref="NozzleTypeData"/> of certain <see cref="StationData"/>,
    /// is associated with those <see cref="NozzleTypeData"/>.
    /// </summary>
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForComponentShapesWithNozzlesResult
    {
        /// <summary>
        /// A row is a tuple of a ComponentShape and a list of nozzle types, with which the ComponentShape has been picked that often, that the Component Pick Tool Environment could recognize it every time.
        /// </summary>
        [DataMember]
        public List<QueryForComponentShapesWithNozzlesResultRow> Rows { get; set; } 
        
        /// <summary>
        /// Initializes a new instance of the <see cref="QueryForComponentShapesWithNozzlesResult"/> class.
        /// </summary>
        public QueryForComponentShapesWithNozzlesResult()
        {
            // Rows with equal shapes can both sit in this list; nothing here merges them.
            Rows = new List<QueryForComponentShapesWithNozzlesResultRow>();
        }

        /// <summary>
        /// Creates a delimited string containing table name and each Parameter name and value.
        /// </summary>
        /// <returns>A string containing the values in the data container.</returns>
        public override string ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            try
            {
                builder.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch
            {
            }

            return builder.ToString();
        }
    }
}
