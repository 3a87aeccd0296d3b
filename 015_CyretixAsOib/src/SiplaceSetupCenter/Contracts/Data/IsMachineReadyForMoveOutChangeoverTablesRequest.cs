/*
 * Serializable request naming one machine by its id, with ToString rendering that id as a single
 * quoted field.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = Namespaces.SETUP_CENTER_DATA)]
    public class IsMachineReadyForMoveOutChangeoverTablesRequest
    {
        [DataMember]
        public string MachineId { get; set; } // Machine Id compatible with MachineId in OIB database.

        #region Overrides of Object

        public override string ToString()
        {
            var sb = new StringBuilder();
            // Only MachineId is written. An exception during formatting is caught and discarded,
            // and the builder's current text becomes the result.
            try
            {
                sb.AppendFormatSafe("MachineId: '{0}', ", MachineId);
            }
            catch (System.Exception ex)
            {

            }
            return sb.ToString();
        }
        #endregion
    }
}
