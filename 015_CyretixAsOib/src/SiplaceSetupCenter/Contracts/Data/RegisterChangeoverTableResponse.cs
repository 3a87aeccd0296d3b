/*
 * Serializable response carrying a result state and optional messages. ToString writes the state
 * as a plain integer and the messages through Log().
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = Namespaces.SETUP_CENTER_DATA)]
    public class RegisterChangeoverTableResponse
    {
        /// <summary>
        /// Bit mask of <see cref="RegisterChangeoverTableResult"/>
        /// </summary>
        [DataMember]
        public int ResultState { get; set; }
        /// <summary>
        /// If available, additional information / messages will be listed here.
        /// </summary>
        [DataMember]
        public List<string> Messages { get; set; }

        #region Overrides of Object

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                // ResultState is a bit mask held as an int, so the text shows the combined number.
                // For example, flags 1 and 4 together appear as '5', not as names.
                sb.AppendFormatSafe("ResultState: '{0}', ", ResultState);
                sb.AppendFormatSafe("Messages: '{0}', ", Messages.Log());
            }
            catch (System.Exception ex)
            {
                
            }
            return sb.ToString();
        }
        #endregion
    }
}
