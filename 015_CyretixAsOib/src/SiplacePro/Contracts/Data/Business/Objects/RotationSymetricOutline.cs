namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Text;

    /// <summary>
    /// Defines a  symmetric component outline for rotation.
    /// </summary>
    [DataContract(Name = "RotationSymetricOutline", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class RotationSymetricOutline : NonServerObjectBase
    {
        /// <summary>Gets or sets the interpolation points.</summary>
        /// <value>The interpolation points.</value>
        [DataMember]
        public List<RotationSymetricInterpolationPoint> InterpolationPoints { get; set; }

        /// <summary>Returns a <see cref="System.String"/> that represents the current <see cref="System.Object"/>.</summary>
        /// <returns>A <see cref="System.String"/> that represents the current <see cref="System.Object"/>.</returns>
        public override string ToString()
        {
            // Any failure in the calls below is caught, and the text built so far is returned.
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("{0}, ", base.ToString());
                // InterpolationPoints can arrive as null or as an empty list after
                // deserialization. How each one renders depends on Log(), and any exception it
                // throws is absorbed by the catch.
                builder.AppendFormatSafe("InterpolationPoints: {0}, ", InterpolationPoints.Log());
            }
            catch
            {
            }

            return builder.ToString();
        }
    }
}
