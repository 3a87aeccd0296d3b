/*
 * Answers a table registration with a result state and messages only, with no error code as the
 * move responses have; ToString logs both.
 */
using Cyretix.As.Oib.Common.Utilities;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class RegisterChangeoverTableResponse
    {
        [DataMember()]
        public int ResultState { get; set; }

        /// <summary>
        /// Null unless the sender supplied it, because it has no initializer.
        /// </summary>
        [DataMember()]
        public List<string> Messages { get; set; }

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder();
            try
            {
                buffer.AppendFormatSafe("ResultState: '{0}', ", this.ResultState);
                buffer.AppendFormatSafe("Messages: '{0}', ", this.Messages.Log());
            }
            catch { }
            return buffer.ToString();
        }
    }
}
