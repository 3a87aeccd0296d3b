using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// The Component has been picked more than once by a nozzle, so acceleration has been reduced to meet nozzle capability (<see cref="ComponentPickingListEventMessage"/>).
    /// </summary>
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForCompShapesWithReducedAccelerationResultRow
    {
        /// <summary>
        /// Identification to a <see cref="ComponentShapeData"/>.
        /// </summary>
        [DataMember]
        public Identity ComponentShapeIdentity { get; set; }

        /// <summary>
        /// Identification to a <see cref="NozzleTypeData"/> of the nozzle, which has picked the component.
        /// </summary>
        [DataMember]
        public Identity NozzleTypeIdentity {get; set;}

        /// <summary>
        /// Reduced acceleration in X axis, in percent.
        /// Value will be 0..100 and == 0 if no acceleration set.
        /// </summary>
        [DataMember]
        public double AccelerationX { get; set; }

        /// <summary>
        /// Reduced acceleration in Y axis, in percent.
        /// Value will be 0..100 and == 0 if no acceleration set.
        /// </summary>
        [DataMember]
        public double AccelerationY { get; set; }

        /// <summary>
        /// Reduced acceleration in Z Up axis, in percent.
        /// Value will be 0..100 and == 0 if no acceleration set.
        /// </summary>
        [DataMember]
        public double AccelerationZUp { get; set; }

        /// <summary>
        /// Reduced acceleration in Z Down axis, in percent.
        /// Value will be 0..100 and == 0 if no acceleration set.
        /// </summary>
        [DataMember]
        public double AccelerationZDown { get; set; }

        /// <summary>
        /// Reduced acceleration when used in P&amp;P module, in percent.
        /// Value will be 0..100 and == 0 if no acceleration set.
        /// </summary>
        [DataMember]
        public double AccelerationDP { get; set; }

        /// <summary>
        /// Reduced acceleration in Star axis, in percent.
        /// Value will be 0..100 and == 0 if no acceleration set.
        /// </summary>
        [DataMember]
        public double AccelerationStar { get; set; }

        /// <summary>
        /// Creates a delimited string containing table name and each Parameter name and value.
        /// </summary>
        /// <returns>A string containing the values in the data container.</returns>
        /// <remarks>Please add to this method, if you add new properties.</remarks>
        public override string ToString()
        {
            // Builds one line for logging, entries separated by commas; every entry, the last one
            // too, ends in a comma.
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            // The empty catch keeps ToString from ever throwing, so a formatting failure only cuts
            // the text short at that point.
            try
            {
                // A null identity is passed to AppendFormatSafe as it is; a row built with the
                // default constructor has both identities null.
                builder.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
                builder.AppendFormatSafe("NozzleTypeIdentity: '{0}',", NozzleTypeIdentity);
                // The percentages print in the current culture's number format, so the decimal
                // separator can vary between machines.
                builder.AppendFormatSafe("AccelerationX: '{0}',", AccelerationX);
                builder.AppendFormatSafe("AccelerationY: '{0}',", AccelerationY);
                builder.AppendFormatSafe("AccelerationZUp: '{0}',", AccelerationZUp);
                builder.AppendFormatSafe("AccelerationZDown: '{0}',", AccelerationZDown);
                // Every new DataMember needs a line here as well, or it will be serialized but
                // left out of the log text.
                builder.AppendFormatSafe("AccelerationDP: '{0}',", AccelerationDP);
                builder.AppendFormatSafe("AccelerationStar: '{0}',", AccelerationStar);
            }
            catch
            {
            }

            // Whatever was appended before a failure is still returned, so the result is never
            // null.
            return builder.ToString();
        }
    }

    /// <summary>
    /// This query returns Rows of those ComponentShapes for which is known, that these will be picked by the itemized nozzle with less acceleration, than set with NozzleTypes.
    /// </summary>
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForCompShapesWithReducedAccelerationResult
    {
        /// <summary>
        /// A row is a tuple of a ComponentShape, a NozzleType and a ValueList that represents the reduced (if any) acceleration values in X, Y, Z Up, Z Down and Star axes.
        /// </summary>
        [DataMember]
        public List<QueryForCompShapesWithReducedAccelerationResultRow> Rows { get; set; } 

        /// <summary>
        /// Class constructor
        /// </summary>
        public QueryForCompShapesWithReducedAccelerationResult()
        {
            // Rows is set here so a result created in code starts with an empty list. The data
            // contract serializer does not run this constructor when deserializing, so a message
            // without Rows yields null.
            Rows = new List<QueryForCompShapesWithReducedAccelerationResultRow>();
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
                // If Rows is null, calling Log on it may throw, and the catch then returns an
                // empty string.
                builder.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch
            {
            }

            return builder.ToString();
        }
    }
}
