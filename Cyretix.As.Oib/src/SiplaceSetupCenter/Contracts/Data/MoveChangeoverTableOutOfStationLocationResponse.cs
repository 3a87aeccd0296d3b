/*
 * Answers the move-out request with a result state, an error code and a list of messages; ToString
 * writes them in that order and returns the partial text if a step throws.
 */
using Cyretix.As.Oib.Common.Utilities;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class MoveChangeoverTableOutOfStationLocationResponse
    {
        [DataMember()]
        public int ResultState { get; set; }

        [DataMember()]
        public int ErrorCode { get; set; }

        /// <summary>
        /// Left null by default; a sender that omits the element leaves it null after
        /// deserialization, and Log still receives it.
        /// </summary>
        [DataMember()]
        public List<string> Messages { get; set; }

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder();
            try
            {
                buffer.AppendFormatSafe("ResultState: '{0}', ", this.ResultState);
                buffer.AppendFormatSafe("ErrorCode: '{0}', ", this.ErrorCode);
                buffer.AppendFormatSafe("Messages: '{0}', ", this.Messages.Log());
            }
            catch { }
            return buffer.ToString();
        }
    }
}
