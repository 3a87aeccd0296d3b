/*
 * Returns a numeric result code, messages and a list of TableLocationMoveIn entries for a move-in
 * readiness query. ToString logs them in that order.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class IsMachineReadyForMoveInChangeoverTablesResponse 
    {

        /// <summary>
        /// Numeric result code; this class defines no named values for it.
        /// </summary>
        [DataMember]
        public int ResultState { get; set; }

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
                // A throw in a later call keeps the parts already appended, such as the result
                // code.
                ret.AppendFormatSafe("ResultState: '{0}', ", ResultState);
                ret.AppendFormatSafe("Messages: '{0}', ", Messages.Log());
                ret.AppendFormatSafe("TableLocationsMoveIn: '{0}', ", TableLocationsMoveIn.Log());
            }
            catch { /* dont throw in a ToString() */ }

            return ret.ToString();
        }

        /// <summary>
        /// Messages and TableLocationsMoveIn start as empty lists, so a response can be filled
        /// without null checks. They are declared after ToString but serialized all the same.
        /// </summary>
        [DataMember] public List<string> Messages { get; set; } = new List<string>();

        [DataMember] public List<TableLocationMoveIn> TableLocationsMoveIn { get; set; } = new List<TableLocationMoveIn>();
    }
}
