using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// A machine can have one or two divisions.
    /// Each division can have 0, 1 or 2 levels.
    /// Therefore, a machine can have 0 up to 4 levels.
    /// The table placement is based on this division structure
    /// </summary>
	[DataContract(Name = "Division", Namespace = "http://www.placement.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class Division
    {
        /// <summary>
        /// Number of the division this entry describes; the summary above allows a machine one or
        /// two divisions.
        /// </summary>
        [DataMember]
        public int DivisionNumber { get; set; }

        /// <summary>
        /// Serialized as a plain int, so a zero arrives whenever the sender leaves it unset.
        /// </summary>
        [DataMember]
        public int CycleCount { get; set; }

        // **************************************************************************
        // ****************************** ToString **********************************
        // **************************************************************************

        /// <summary>
        ///     <see cref="object.ToString()"/>
        /// </summary>
        /// <returns><see cref="object.ToString()"/></returns>
        public override string ToString()
        {
            StringBuilder ret = new StringBuilder();

            // Each field is appended in its own call, so a failure keeps whatever text was built
            // before it rather than throwing out of ToString.
            try
            {
                ret.AppendFormatSafe("DivisionNumber: '{0}', ", DivisionNumber);
                ret.AppendFormatSafe(" CycleCount: '{0}', ", CycleCount);
            }
            catch { /* dont throw in a ToString() */ }

            return ret.ToString();
        }
    }
}
