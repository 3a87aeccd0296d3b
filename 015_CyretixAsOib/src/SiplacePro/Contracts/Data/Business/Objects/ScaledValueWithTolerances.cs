namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using System;
    using System.Collections.Concurrent;
    using System.Runtime.Serialization;
    using System.Text;

    /// <summary>Defines a representation of a generic quantity, New_with_tolerance_for The ATopSc.</summary>
    /// <remarks><para>This class is based on definitions made for SiplacePro project.</para></remarks>
    [DataContract(Name = "ScaledValueWithTolerances", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ScaledValueWithTolerances : NonServerObjectBase
    {
        /// <summary>Gets or sets the value.</summary>
        /// <value>The value.</value>
        [DataMember]
        public ScaledValue Value { get; set; }

        /// <summary>Gets or sets the tolerance.</summary>
        /// <value>The tolerance.</value>
        [DataMember]
        public ToleranceLimit Tolerance { get; set; }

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
                // Value and Tolerance are nested records, and each renders through its own
                // summary. Either may be null after deserialization.
                builder.AppendFormatSafe("Value: {0}, ", Value);
                // The tolerance limit is printed next to the value so both read together in one
                // line.
                builder.AppendFormatSafe("Tolerance: {0}, ", Tolerance);
            }
            catch
            {
            }

            return builder.ToString();
        }
    }
}
