using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// This query returns rows in which each component shape, that has once been recognized by a camera type of certain <see cref="StationData"/>,
    /// is associated with those camera types.
    /// </summary>
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForComponentShapesWithCamerasResultRow : IEquatable<QueryForComponentShapesWithCamerasResultRow>
    {
        /// <summary>
        /// Identification to a <see cref="ComponentShapeData"/>.
        /// </summary>
        [DataMember]
        public Identity ComponentShapeIdentity { get; set; }

        /// <summary>
        /// List of CameraTypeIdentities for which certain <see cref="ComponentShapeData"/> has been recognized in this row.
        /// </summary>
        [DataMember]
        public List<Identity> CameraTypeIdentities { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="QueryForComponentShapesWithCamerasResultRow"/> class.
        /// </summary>
        public QueryForComponentShapesWithCamerasResultRow()
        {
            // Created empty so camera types can be added at once; deserialization bypasses this
            // constructor.
            this.CameraTypeIdentities = new List<Identity>();
        }

        /// <summary>
        /// Determines whether the specified rows is equal to current object.
        /// </summary>
        /// <param name="other">The row to compare with current object.</param>
        /// <returns>
        /// 	<c>true</c> if the specified rows is equal; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(QueryForComponentShapesWithCamerasResultRow other)
        {
            // Equality looks only at the shape identity and ignores the camera types; a null other
            // throws NullReferenceException.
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
                // If CameraTypeIdentities is null, the log text stops after the shape identity.
                builder.AppendFormatSafe("CameraTypeIdentities: '{0}',", this.CameraTypeIdentities.Log());
            }
            catch
            {
            }

            return builder.ToString();
        }
    }

    /// <summary>
    /// This query returns rows in which each component shape, that has once been recognized by a camera type of certain <see cref="StationData"/>,
    /// is associated with those camera types.
    /// </summary>
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForComponentShapesWithCamerasResult
    {
        /// <summary>
        /// A row is a tuple of a ComponentShape and a list of camera types, with which the ComponentShape has been picked that often, that the Component Pick Tool Environment could recognize it every time.
        /// </summary>
        [DataMember]
        public List<QueryForComponentShapesWithCamerasResultRow> Rows { get; set; } 
        
        /// <summary>
        /// Initializes a new instance of the <see cref="QueryForComponentShapesWithCamerasResult"/> class.
        /// </summary>
        public QueryForComponentShapesWithCamerasResult()
        {
            // The list starts empty; its order is the order in which rows are added.
            Rows = new List<QueryForComponentShapesWithCamerasResultRow>();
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
