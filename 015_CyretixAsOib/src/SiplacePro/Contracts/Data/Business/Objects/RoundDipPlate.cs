namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using System;
    using System.Runtime.Serialization;
    using System.Text;

    /// <summary>Defines a round dip plate.</summary>
    /// <remarks><para>This class is based on definitions made for SiplacePro project.</para></remarks>
    [DataContract(Name = "RoundDipPlate", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class RoundDipPlate : NonServerObjectBase
    {
        /// <summary>Defines the surface to be covered with glue on a per component basis.</summary>
        [DataMember]
        public DipAreaRound RoundDipArea { get; set; }

        /// <summary>Returns a <see cref="System.String"/> that represents the current <see cref="System.Object"/>.</summary>
        /// <returns>A <see cref="System.String"/> that represents the current <see cref="System.Object"/>.</returns>
        public override string ToString()
        {
            // Any exception while the summary is built is swallowed, and the partial text is
            // returned.
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("{0}, ", base.ToString());
                // Formats the nested DipAreaRound through its own string conversion, so the glue
                // area's detail comes from that type's summary.
                builder.AppendFormatSafe("RoundDipArea: {0}, ", RoundDipArea);
            }
            catch
            {
            }

            return builder.ToString();
        }
    }
}
