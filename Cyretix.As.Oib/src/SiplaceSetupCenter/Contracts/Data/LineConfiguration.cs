/*
 * Describes a production line's setup as a data contract: printer and machine configuration lists,
 * feeder and reorder flags, two integer options and the line's identity. Obsolete attributes point
 * callers from LineName to LinePath and from Machines to MachineConfigurations, yet both older
 * members are still serialized. ToString logs LinePath, or LineName when LinePath is empty, then
 * every other member.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data {
    [DataContract(Name = "LineConfiguration", Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
    public class LineConfiguration {
        /// <summary>
        /// Prefills the three lists for instances built in code; data contract deserialization
        /// doesn't run constructors, so a missing list element arrives as null.
        /// </summary>
        public LineConfiguration() {
            this.MachineConfigurations = new List<MachineConfiguration>();
            this.PrinterConfigurations = new List<PrinterConfiguration>();
            this.Machines = new List<MachineLocator>();
        }

        /// <summary>
        /// IsRequired = true means incoming data must carry LineName even though callers are
        /// pointed to LinePath; members without Order serialize first, alphabetically, so LineName
        /// precedes Machines.
        /// </summary>
        [DataMember(Name = "LineName", IsRequired = true)]
        [Obsolete("Please use LinePath property instead")]
        public string LineName {
            get; set;
        }

        [DataMember(Name = "Machines", IsRequired = false)]
        [Obsolete("Please use MachineConfigurations instead")]
        public List<MachineLocator> Machines {
            get; set;
        }

        /// <summary>
        /// Order fixes the serialized sequence: unordered members, then PrinterConfigurations at 1,
        /// then the Order 2 members alphabetically from IsAutomaticReorderActivated, and LinePath
        /// last at 3.
        /// </summary>
        [DataMember(Order = 1)]
        public List<PrinterConfiguration> PrinterConfigurations {
            get; set;
        }

        [DataMember(Order = 2)]
        public bool IsFeederSubstitutionAllowed {
            get; set;
        }

        [DataMember(Order = 2)]
        public bool IsRandomFeederSetupForOfflineVerificationAllowed {
            get; set;
        }

        [DataMember(Order = 2)]
        public bool IsAutomaticReorderActivated {
            get; set;
        }

        [DataMember(Order = 2)]
        public bool IsAutomaticReorderOnlyOnConstantTablesActivated {
            get; set;
        }

        /// <summary>
        /// Stored as a plain int; no range or meaning is enforced here.
        /// </summary>
        [DataMember(Order = 2)]
        public int MatrixTrayChangerManagementOption {
            get; set;
        }

        [DataMember(Order = 2)]
        public int WafflePackChangerManagementOption {
            get; set;
        }

        [DataMember(Order = 2)]
        public List<MachineConfiguration> MachineConfigurations {
            get; set;
        }

        [DataMember(Order = 3)]
        public string LinePath {
            get; set;
        }

        public override string ToString() {
            var message = new StringBuilder();
            try {
                // Example: a null or empty LinePath yields "LineName: '...', "; any non-empty
                // LinePath replaces it, so LineName is then not logged.
                if(string.IsNullOrEmpty(this.LinePath)) {
                    message.AppendFormatSafe("LineName: '{0}', ", this.LineName);
                } else {
                    message.AppendFormatSafe("LinePath: '{0}', ", this.LinePath);
                }
                // Machines is obsolete but still logged; an exception from any Log call ends the
                // output at that point.
                message.AppendFormatSafe(" Machines: '{0}', ", Machines.Log());
                message.AppendFormatSafe(" PrinterConfigurations: '{0}', ", PrinterConfigurations.Log());
                message.AppendFormatSafe("IsFeederSubstitutionAllowed : '{0}', ", IsFeederSubstitutionAllowed);
                message.AppendFormatSafe("IsRandomFeederSetupForOfflineVerificationAllowed : '{0}', ", IsRandomFeederSetupForOfflineVerificationAllowed);
                message.AppendFormatSafe("IsAutomaticReorderActivated : '{0}', ", IsAutomaticReorderActivated);
                message.AppendFormatSafe("IsAutomaticReorderOnlyOnConstantTablesActivated : '{0}', ", IsAutomaticReorderOnlyOnConstantTablesActivated);
                message.AppendFormatSafe("MatrixTrayChangerManagementOption: '{0}', ", MatrixTrayChangerManagementOption);
                message.AppendFormatSafe("WafflePackChangerManagementOption : '{0}', ", WafflePackChangerManagementOption);
                message.AppendFormatSafe(" MachineConfigurations: '{0}', ", MachineConfigurations.Log());
            } catch {
                // Don't check for expceptions here
            }
            return message.ToString();
        }
    }
}
