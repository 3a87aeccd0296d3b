/*
 * Carries an optional list of docking stations as a serializable data contract and renders that
 * list as a log string.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data {
    [DataContract(Name = "DockingStationConfiguration", Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
    public class DockingStationConfiguration {
        /// <summary>
        /// IsRequired = false lets incoming data omit this element, and no initializer exists, so
        /// DockingStations can be null.
        /// </summary>
        [DataMember(Name = "DockingStations", IsRequired = false)]
        public List<DockingStation> DockingStations {
            get; set;
        }

        public override string ToString() {
            var message = new StringBuilder();
            // Any exception here is swallowed, so ToString returns only the text appended before
            // the failure.
            try {
                message.AppendFormatSafe(" DockingStations: '{0}', ", this.DockingStations.Log());
            } catch {
                // Don't check for expceptions here
            }
            return message.ToString();
        }
    }
}
