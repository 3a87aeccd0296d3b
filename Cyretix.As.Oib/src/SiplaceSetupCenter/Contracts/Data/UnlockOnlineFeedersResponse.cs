/*
 * Holds the outcome of unlocking online feeders: a per-feeder result type carrying a state, the
 * feeder location and messages, and a response type that wraps a list of those results. Both
 * ToString methods log their members, and the response logs its list through the Log helper.
 */
using Cyretix.As.Oib.Common.Utilities;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// One entry per feeder, linking its result state and messages to the FeederLocation it
    /// concerns.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class UnlockOnlineFeedersResult
    {
        [DataMember()]
        public int ResultState { get; set; }

        [DataMember()]
        public FeederLocation FeederLocation { get; set; }

        /// <summary>
        /// No initializer, so this stays null unless set or received.
        /// </summary>
        [DataMember()]
        public List<string> Messages { get; set; }

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder();
            try
            {
                buffer.AppendFormatSafe("ResultState: '{0}', ", this.ResultState);
                buffer.AppendFormatSafe(" FeederLocation: '{0}', ", this.FeederLocation);
                buffer.AppendFormatSafe(" Messages: '{0}', ", this.Messages.Log());
            }
            catch { }
            return buffer.ToString();
        }
    }

    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class UnlockOnlineFeedersResponse
    {
        /// <summary>
        /// The constructor fills the list for objects created in code; DataContractSerializer skips
        /// constructors, so a received response without the element has a null list.
        /// </summary>
        public UnlockOnlineFeedersResponse()
        {
            UnlockOnlineFeedersResults = new List<UnlockOnlineFeedersResult>();
        }

        [DataMember()]
        public List<UnlockOnlineFeedersResult> UnlockOnlineFeedersResults { get; set; }

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder();
            try
            {
                // The list is passed through Log, which in turn formats each result entry.
                buffer.AppendFormatSafe("UnlockOnlineFeedersResults: '{0}', ", this.UnlockOnlineFeedersResults.Log());
            }
            catch { }
            return buffer.ToString();
        }
    }
}
