namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using System;
    using System.Runtime.Serialization;
    using System.Text;

    /// <summary>Defines a representation of a generic quantity.</summary>
    /// <remarks><para>This class is based on definitions made for SiplacePro project.</para></remarks>
    [DataContract(Name = "ScaledValue", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ScaledValue : NonServerObjectBase
    {
        /// <summary>Returns the generic physical quantity indicated by the current <see cref="Unit"/> and <see cref="ScalingFactorType"/>.</summary>
        [DataMember]
        public double DisplayValue { get; set; }

        /// <summary>Returns the pysical quantity being represented as enumerated by <see cref="Unit"/>.</summary>
        [DataMember]
        public int Unit_Int { get; set; }

        /// <summary>Returns the scaling factor being used to scale the pysical quantity as enumerated by <see cref="ScalingFactorType"/>.</summary>
        [DataMember]
        public int ScalingFactorType_Int { get; set; }

        /// <summary>Returns a <see cref="System.String"/> that represents the current <see cref="System.Object"/>.</summary>
        /// <returns>A <see cref="System.String"/> that represents the current <see cref="System.Object"/>.</returns>
        public override string ToString()
        {
            // Any failure while the summary is built is swallowed, so the result may be cut short
            // but is never an exception.
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("{0}, ", base.ToString());
                // DisplayValue is already scaled. Reading it as a physical quantity needs both
                // Unit_Int and ScalingFactorType_Int, which is why all three are logged together.
                builder.AppendFormatSafe("DisplayValue: {0}, ", DisplayValue);
                // The unit and the scaling factor are kept as raw integers on the wire, so an
                // integer no enum member matches still round-trips and prints.
                builder.AppendFormatSafe("Unit_Int: {0}, ", Unit_Int);
                builder.AppendFormatSafe("ScalingFactorType_Int: {0}, ", ScalingFactorType_Int);
            }
            catch
            {
            }

            return builder.ToString();
        }
    }
}
