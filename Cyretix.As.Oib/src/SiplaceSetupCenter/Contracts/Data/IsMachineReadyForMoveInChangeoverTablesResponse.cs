/*
 * Reply to the move-in readiness check: an integer result state, messages and table locations,
 * exchanged as a data contract. ToString logs all three in that order.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
    public class IsMachineReadyForMoveInChangeoverTablesResponse
    {
        /// <summary>
        /// A bare int with no range checked here, so its values are defined by the code that fills
        /// it.
        /// </summary>
        [DataMember]
        public int ResultState { get; set; }

        /// <summary>
        /// Starts empty for replies built in code, so messages can be added without a null check.
        /// Deserialized replies get the list from the message, since constructors are not run then.
        /// </summary>
        [DataMember]
        public List<string> Messages { get; set; } = new List<string>();

        /// <summary>
        /// Starts empty for the same reason, and holds TableLocationMoveIn entries.
        /// </summary>
        [DataMember]
        public List<TableLocationMoveIn> TableLocationsMoveIn { get; set; } = new List<TableLocationMoveIn>();

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("ResultState: '{0}', ", ResultState);
                sb.AppendFormatSafe("Messages: '{0}', ", Messages.Log());
                sb.AppendFormatSafe("TableLocationsMoveIn: '{0}', ", TableLocationsMoveIn.Log());
            }
            catch
            {
            }

            return sb.ToString();
        }
    }
}
