using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// A feeder location plus the reason it was locked. All FeederLocation members are serialized
    /// as part of this contract.
    /// </summary>
    [DataContract(Namespace = Namespaces.SETUP_CENTER_DATA)]
    public class LockFeederLocationInfo : FeederLocation
    {
        /// <summary>
        /// System wide unique reason why this feeder location was locked.
        /// </summary>
        [DataMember]
        public string Reason { get; set; } // Reason for locking a feeder queue, for example "Changeover".

        #region Overrides of Object

        /// <summary>
        /// The base text comes first, so the output reads as the FeederLocation fields followed by
        /// Reason.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.Append(base.ToString());
                sb.AppendFormatSafe(", Reason: '{0}', ", Reason);
            }
            catch (System.Exception ex)
            {
                
            }
            return sb.ToString();
        }
        #endregion
    }
}
