/*
 * Serializable response holding an integer result state, message strings and a list of per-table
 * move-out entries. ToString writes the three fields in that order, the two lists through Log().
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = Namespaces.SETUP_CENTER_DATA)]
    public class IsMachineReadyForMoveOutChangeoverTablesResponse
    {
        [DataMember]
        public int ResultState { get; set; }
        [DataMember]
        public List<string> Messages { get; set; } = new List<string>();

        /// <summary>
        /// Each entry is a TableLocationMoveOut that pairs a table location with its own readiness
        /// flag and error code. The list starts empty when the response is built with new.
        /// </summary>
        [DataMember]
        public List<TableLocationMoveOut> TableLocationsMoveOut { get; set; } = new List<TableLocationMoveOut>();

        #region Overrides of Object

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("ResultState: '{0}', ", ResultState);
                sb.AppendFormatSafe("Messages: '{0}', ", Messages.Log());
                sb.AppendFormatSafe("TableLocationsMoveOut: '{0}', ", TableLocationsMoveOut.Log());
            }
            catch (System.Exception ex)
            {

            }
            return sb.ToString();
        }
        #endregion
    }
}
