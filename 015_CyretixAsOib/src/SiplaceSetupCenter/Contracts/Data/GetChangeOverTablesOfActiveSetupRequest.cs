/*
 * Carries a list of machine ids for a request about the change-over tables of the active setup.
 * ToString renders the list as one log line.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class GetChangeOverTablesOfActiveSetupRequest
    {
        /// <summary>
        /// Machine ids the request covers. It has no initializer, so it stays null unless the
        /// caller or the serializer sets it.
        /// </summary>
        [DataMember]
        public List<string> MachineIds { get; set; }
           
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

            // Any exception from Log or AppendFormatSafe is swallowed here. ToString then returns
            // whatever text was appended before the failure, which may be empty.
            try
            {
                ret.AppendFormatSafe("MachineIds: '{0}', ", MachineIds.Log());
            }
            catch { /* dont throw in a ToString() */ }

            return ret.ToString();
        }
    }
}
