/*
 * Returns a numeric result code, free-text messages and a map from string keys to lists of table
 * locations. ToString flattens all three into one log line in that order.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class GetChangeOverTablesOfActiveSetupResponse 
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
        ///     <see cref="object.ToString()"/>
        /// </summary>
        /// <returns><see cref="object.ToString()"/></returns>
        public override string ToString()
        {
            StringBuilder ret = new StringBuilder();

            try
            {
                // Parts are appended in a fixed order: result code, then messages, then table
                // locations. If a later part throws, the catch keeps the parts already appended.
                ret.AppendFormatSafe("ResultState: '{0}', ", ResultState);
                ret.AppendFormatSafe("Messages: '{0}', ", Messages.Log());
                ret.AppendFormatSafe("MachineTableLocations: '{0}', ", MachineTableLocations.Log());
            }
            catch { /* dont throw in a ToString() */ }

            return ret.ToString();
        }

        /// <summary>
        /// Starts as an empty list, so code building a response can add messages without a null
        /// check.
        /// </summary>
        [DataMember] public List<string> Messages { get; set; } = new List<string>();

        /// <summary>
        /// Each string key is paired with its own list of TableLocation. Like Messages, it starts
        /// empty so entries can be added straight away.
        /// </summary>
        [DataMember]
        public Dictionary<string, List<TableLocation>> MachineTableLocations { get; set; } = new Dictionary<string, List<TableLocation>>();
    }
}
