namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using System;
    using System.Runtime.Serialization;
    using System.Text;

    /// <summary>Defines a REJECT (Off tape) feeder division.</summary>
    /// <remarks><para>This class is based on definitions made for SiplacePro project.</para></remarks>
    [DataContract(Name = "RejectFeederDivision", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class RejectFeederDivision : NonServerObjectBase
    {
        /// <summary>Defines the maximum number of components deposited on board.</summary>
        [DataMember]
        public int ComponentCapacity { get; set; }

        /// <summary>Defines the time THEORETICAL time (in milliseconds) required to empty the REJECT feeder.</summary>
        /// <remarks>If the component are not removed within this time. They will fall off the board and sits under the SIPLACE.</remarks>
        [DataMember]
        public int WaitingTime { get; set; }

        /// <summary>Returns a <see cref="System.String"/> that represents the current <see cref="System.Object"/>.</summary>
        /// <returns>A <see cref="System.String"/> that represents the current <see cref="System.Object"/>.</returns>
        public override string ToString()
        {
            // The same swallow-all pattern as the other records: a failing append leaves the
            // summary cut short instead of throwing.
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("{0}, ", base.ToString());
                // The capacity is logged as received, with no check for zero or negative values.
                builder.AppendFormatSafe("ComponentCapacity: {0}, ", ComponentCapacity);
                // WaitingTime is logged as a bare integer. Its milliseconds unit appears only in
                // the property comment, not in the output.
                builder.AppendFormatSafe("WaitingTime: {0}, ", WaitingTime);
            }
            catch
            {
            }

            return builder.ToString();
        }
    }
}
