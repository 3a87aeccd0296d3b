/*
 * Answers the move-in request with a result state, an error code and free-text messages. ToString
 * joins the three for logging, and an exception along the way is swallowed so a partial string
 * comes back.
 */
using Cyretix.As.Oib.Common.Utilities;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class MoveChangeoverTableIntoStationLocationResponse
    {
        [DataMember()]
        public int ResultState { get; set; }

        [DataMember()]
        public int ErrorCode { get; set; }

        /// <summary>
        /// No initializer, so Messages is null unless the sender included it or code assigned it;
        /// Log is called on it regardless.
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
