/*
 * PickupComposite bundles the pickup data of one reporting period: the period bounds, a session
 * id, pickup errors, used details and recipe references. ContainsBuggyReference scans the three
 * lists for any entry that reports a buggy reference. ConvertTimesToUTC runs the base conversion,
 * then shifts the period bounds and each pickup error's station time to UTC.
 */
namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Text;

    using Cyretix.As.Oib.Common.Utilities;

    using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois;

    /// <summary>
    /// PickupComposite:
    /// Collection of:
    /// 1. The pickup errors per gantry for the current running recipe index within a station.
    /// 2. All missing feeders
    /// For more details about used detail and pickup error type please refer to the specific class.
    /// </summary>
    [DataContract(Namespace = Cyretix.As.Oib.Monitoring.Contracts.Constants.NamespaceUriData, Name = "PickupComposite")]
    [System.SerializableAttribute()]
    public class PickupComposite : MonitoringData 
    {
        #region Members

        /// <summary>
        /// All members share Order 0, so the data contract serializer writes them alphabetically by
        /// name within that order.
        /// </summary>
        [DataMember(Order = 0)]
        public DateTime PeriodEnd;

        [DataMember(Order = 0)]
        public DateTime PeriodStart;

        [DataMember(Order = 0)]
        public List<PickupError> PickupErrors;

        [DataMember(Order = 0)]
        public List<MonitoringReference> RecipeReferences;

        [DataMember(Order = 0)]
        public Guid SessionId;

        [DataMember(Order = 0)]
        public List<UsedDetail> UsedDetails;

        #endregion Members

        #region Methods

        /// <summary>Gets a value indicating whether it contains buggy reference.</summary>
        public bool ContainsBuggyReference
        {
            get
            {
                // Lists are checked in the order recipe references, pickup errors, used details,
                // and the first hit returns true without scanning the rest.
                if (this.RecipeReferences != null)
                {
                    // A MonitoringReference counts as buggy only when both its long and its legacy
                    // int reference are zero, since ReferenceId falls back from one to the other.
                    if (this.RecipeReferences.Any(recipeReference => recipeReference.ContainsBuggyReference))
                    {
                        return true;
                    }
                }
                if (this.PickupErrors != null)
                {
                    if (this.PickupErrors.Any(pickupError => pickupError.ContainsBuggyReference))
                    {
                        return true;
                    }
                }
                // A null list is skipped and an empty list yields false, so a composite with no
                // lists reports no buggy reference; a null element inside a list would throw in
                // its lambda.
                if (this.UsedDetails != null)
                {
                    return this.UsedDetails.Any(usedDetail => usedDetail.ContainsBuggyReference);
                }
                return false;
            }
        }

        /// <summary>Returns a <see cref="string"/> that represents this instance.</summary>
        /// <returns>A <see cref="string"/> that represents this instance.</returns>
        public override string ToString() {
            StringBuilder builder = new StringBuilder();
            try {
                builder.AppendFormatSafeLine("[PickupComposite]:");
                builder.AppendFormatSafeLine("SessionId: {0}", this.SessionId);
                builder.AppendFormatSafeLine("PeriodStart: {0}", this.PeriodStart);
                builder.AppendFormatSafeLine("PeriodEnd: {0}", this.PeriodEnd);
                builder.AppendFormatSafeLine("UsedDetails: {0}", this.UsedDetails.Log());
                builder.AppendFormatSafeLine("PickupErrors: {0}", this.PickupErrors.Log());
                builder.AppendFormatSafeLine("RecipeReferences: {0}", this.RecipeReferences.Log());
                builder.AppendFormatSafeLine(base.ToString());
            }
            catch { }
            return builder.ToString();
        }

        public void ConvertTimesToUTC()
        {
            ConvertTimesToUTCBase();
            // ToUtc is applied to both period bounds; UsedDetails and RecipeReferences are left as
            // they are by this method.
            PeriodEnd = PeriodEnd.ToUtc();
            PeriodStart = PeriodStart.ToUtc();

            if (this.PickupErrors != null)
            {
                foreach (PickupError p in this.PickupErrors)
                {
                    p.ConvertTimesToUTC();
                }
            }
        }

        #endregion Methods
    }
}
