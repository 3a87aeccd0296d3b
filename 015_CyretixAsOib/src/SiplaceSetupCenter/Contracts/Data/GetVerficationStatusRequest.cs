/*
 * Selects machines by id for a verification-status query and carries a flag for whether component
 * positions are wanted. ToString logs the flag and the ids after the type name.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class GetVerficationStatusRequest
    {
        [DataMember]
        public List<string> MachineIds { get; set; }

        /// <summary>
        /// A bool member, so it is false when no one sets it.
        /// </summary>
        [DataMember]
        public bool WithComponentPositions { get; set; }

        // **************************************************************************
        // ****************************** ToString **********************************
        // **************************************************************************

        /// <summary>
        /// <see cref="object.ToString()"/>
        /// </summary>
        /// <returns><see cref="object.ToString()"/></returns>
        public override string ToString()
        {
            StringBuilder ret = new StringBuilder();

            try
            {
                // This is object's ToString, giving the full type name. The next text starts with
                // a comma to separate itself from that name.
                ret.Append(base.ToString());
                ret.AppendFormatSafe(", WithComponentPositions: '{0}', ", WithComponentPositions);
                // MachineIds is logged last, after the flag. A throw from Log leaves the type name
                // and the flag in the output.
                ret.AppendFormatSafe(" MachineIds: '{0}', ", MachineIds.Log());
            }
            catch { /* dont throw in a ToString() */ }

            return ret.ToString();
        }
    }
}
