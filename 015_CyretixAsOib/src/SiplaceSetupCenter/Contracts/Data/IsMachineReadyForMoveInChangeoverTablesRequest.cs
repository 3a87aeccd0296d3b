/*
 * Names one machine for a query on whether it is ready to move in change-over tables, and logs
 * that id.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class IsMachineReadyForMoveInChangeoverTablesRequest 
    {
        /// <summary>
        /// A single machine id, unlike the list in the change-over tables request. It stays null
        /// unless set.
        /// </summary>
        [DataMember]
        public string MachineId { get; set; }
        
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
                // Formatted directly without Log(). Any exception is swallowed by the catch below,
                // which gives an empty string.
                ret.AppendFormatSafe("MachineId: '{0}', ", MachineId);
            }
            catch { /* dont throw in a ToString() */ }

            return ret.ToString();
        }
    }
}
