namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using System;
    using System.Runtime.Serialization;
    using System.Text;

    /// <summary>Defines how the shuttle lane is implemented within a station.</summary>
    /// <remarks><para>This class is based on definitions made for SiplacePro project.</para></remarks>
    [DataContract(Name = "ShuttleLaneSetting", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ShuttleLaneSetting : NonServerObjectBase
    {
        /// <summary>Defines the fixed position of the rail.</summary>
        [DataMember]
        public double FixedRailPosition { get; set; }

        /// <summary>Defines whether the shuttle lane should be always closed, open to the left or open to the right side as enumerated by <see cref="ShuttleLaneFixedRailOrientation"/>.</summary>
        [DataMember]
        public int FixedRailOrientation_Int { get; set; }

        /// <summary>Returns a <see cref="System.String"/> that represents the current <see cref="System.Object"/>.</summary>
        /// <returns>A <see cref="System.String"/> that represents the current <see cref="System.Object"/>.</returns>
        public override string ToString()
        {
            // Any failure while the summary is built is swallowed, and the partial text is
            // returned.
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("{0}, ", base.ToString());
                // The rail position is logged as a double without a unit, because no unit is
                // defined on this record.
                builder.AppendFormatSafe("FixedRailPosition: {0}, ", FixedRailPosition);
                // The orientation is a raw integer, so a value no ShuttleLaneFixedRailOrientation
                // member matches still prints.
                builder.AppendFormatSafe("FixedRailOrientation_Int: {0}, ", FixedRailOrientation_Int);
            }
            catch
            {
            }

            return builder.ToString();
        }
    }
}
