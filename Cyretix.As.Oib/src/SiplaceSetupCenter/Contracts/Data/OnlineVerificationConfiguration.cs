/*
 * Holds splice-monitoring settings as a data contract, using -1 in two members to mark a value
 * that was never supplied. Backing fields start at -1 for objects built in code, and an
 * OnDeserializing hook resets them because the serializer skips field initializers.
 */
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data {
    [DataContract(Name = "OnlineVerification", Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
    public class OnlineVerificationConfiguration {
        /// <summary>
        /// -1 is the unset default; it survives deserialization when this element is absent.
        /// </summary>
        private int m_IsSpliceMonitorActive = -1;

        [DataMember(Name = "IsSpliceMonitorActive", IsRequired = false, Order = 1)]
        public int IsSpliceMonitorActive {
            get {
                return this.m_IsSpliceMonitorActive;
            }
            set {
                this.m_IsSpliceMonitorActive = value;
            }
        }

        private int m_MissingSpliceThresholdPercent = -1;

        [DataMember(Name = "MissingSpliceThresholdPercent", IsRequired = false, Order = 1)]
        public int MissingSpliceThresholdPercent {
            get {
                return this.m_MissingSpliceThresholdPercent;
            }
            set {
                this.m_MissingSpliceThresholdPercent = value;
            }
        }

        /// <summary>
        /// Has no hook or backing default, so an absent element leaves 0 rather than -1.
        /// </summary>
        [DataMember(IsRequired = false, Order = 2)]
        public int MissingSpliceThresholdNumberOfItems { get; set; }

        /// <summary>
        /// Runs before members are read; example: incoming data with only
        /// MissingSpliceThresholdPercent = 20 ends with IsSpliceMonitorActive still -1.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializingSetDefaults(StreamingContext context) {
            this.m_IsSpliceMonitorActive = -1;
            this.m_MissingSpliceThresholdPercent = -1;
        }

        public override string ToString() {
            var message = new StringBuilder();
            try {
                message.AppendFormatSafe("IsSpliceMonitorActive: '{0}', ", this.IsSpliceMonitorActive);
                message.AppendFormatSafe(" MissingSpliceThresholdPercent: '{0}', ", this.MissingSpliceThresholdPercent);
                message.AppendFormatSafe(" MissingSpliceThresholdNumberOfItems: '{0}', ", this.MissingSpliceThresholdNumberOfItems);
            } catch {
                // Don't check for expceptions here
            }
            return message.ToString();
        }
    }
}
