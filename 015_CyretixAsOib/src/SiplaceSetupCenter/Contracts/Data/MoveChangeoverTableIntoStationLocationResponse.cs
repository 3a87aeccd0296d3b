/*
 * Serializable response reporting an integer result state, an integer error code and a list of
 * messages. ToString renders them in that order, with the messages passed through Log().
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = Namespaces.SETUP_CENTER_DATA)]
    public class MoveChangeoverTableIntoStationLocationResponse
    {
        [DataMember]
        public int ResultState { get; set; }
        [DataMember]
        public int ErrorCode { get; set; }
        /// <summary>
        /// Has no initializer, so it is null unless a caller or the payload assigns it, and
        /// ToString then hands null to Log().
        /// </summary>
        [DataMember]
        public List<string> Messages { get; set; }

        #region Overrides of Object

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("ResultState: '{0}', ", ResultState);
                sb.AppendFormatSafe("ErrorCode: '{0}', ", ErrorCode);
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
