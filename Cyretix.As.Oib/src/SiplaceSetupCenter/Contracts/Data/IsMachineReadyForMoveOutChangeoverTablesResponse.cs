/*
 * Reply to the move-out readiness check: an integer result state, messages and table locations,
 * exchanged as a data contract. ToString logs all three in that order.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
    public class IsMachineReadyForMoveOutChangeoverTablesResponse
    {
        /// <summary>
        /// A bare int with no range checked here, so any value is carried through as set.
        /// </summary>
        [DataMember]
        public int ResultState { get; set; }

        /// <summary>
        /// Initialized empty so code building the reply can add messages directly. On
        /// deserialization the list instead comes from the message.
        /// </summary>
        [DataMember]
        public List<string> Messages { get; set; } = new List<string>();

        /// <summary>
        /// Starts empty like Messages, and holds TableLocationMoveOut entries.
        /// </summary>
        [DataMember]
        public List<TableLocationMoveOut> TableLocationsMoveOut { get; set; } = new List<TableLocationMoveOut>();

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("ResultState: '{0}', ", ResultState);
                sb.AppendFormatSafe("Messages: '{0}', ", Messages.Log());
                sb.AppendFormatSafe("TableLocationsMoveOut: '{0}', ", TableLocationsMoveOut.Log());
            }
            catch
            {
            }

            return sb.ToString();
        }
    }
}
