/*
 * Extends the MachineLocator contract with the station's locations and a verification status, so a
 * Station can be used wherever a locator is expected.
 */
using Cyretix.As.Oib.Common.Utilities;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class Station : MachineLocator
    {
        /// <summary>
        /// As with any field initializer, this empty list applies only to objects built in code,
        /// not to deserialized ones.
        /// </summary>
        [DataMember()]
        public List<StationLocation> StationLocations { get; set; } = new List<StationLocation>();

        [DataMember()]
        public int VerificationStatus { get; set; }

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder();
            try
            {
                // Starts with the text produced by MachineLocator's ToString, then appends this
                // class's two members.
                buffer.Append(base.ToString());
                buffer.AppendFormatSafe(", VerificationStatus: '{0}', ", this.VerificationStatus);
                buffer.AppendFormatSafe(" StationLocations: '{0}', ", this.StationLocations.Log());
            }
            catch { }
            return buffer.ToString();
        }
    }
}
