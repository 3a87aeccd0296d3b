/*
 * Serializable report identifying a machine together with line, station and setup paths as plain
 * strings. ToString writes all four as quoted fields.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = Namespaces.SETUP_CENTER_DATA)]
    public class NewSetupControlDataRequestedReport
    {
        [DataMember]
        public string MachineId { get; set; } // Machine id.
        [DataMember]
        public string LinePath { get; set; }
        [DataMember]
        public string StationPath { get; set; }
        [DataMember]
        public string SetupPath { get; set; }

        #region Overrides of Object

        public override string ToString()
        {
            var sb = new StringBuilder();
            // If any append throws, the remaining fields are skipped and the partial text is
            // returned.
            try
            {
                // These format strings end in a single space, not a comma and space, so fields in
                // this report are separated by spaces alone.
                sb.AppendFormatSafe("MachineId: '{0}' ", MachineId);
                sb.AppendFormatSafe("LinePath: '{0}' ", LinePath);
                sb.AppendFormatSafe("StationPath: '{0}' ", StationPath);
                sb.AppendFormatSafe("SetupPath: '{0}' ", SetupPath);
            }
            catch (System.Exception ex)
            {

            }
            return sb.ToString();
        }
        #endregion
    }
}
