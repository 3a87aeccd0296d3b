/*
 * Serializable response carrying an integer result state, an integer error code and a list of
 * message strings. ToString writes them in declaration order and formats the list through Log().
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = Namespaces.SETUP_CENTER_DATA)]
    public class MoveChangeoverTableOutOfStationLocationResponse
    {
        [DataMember]
        public int ResultState { get; set; }
        [DataMember]
        public int ErrorCode { get; set; }
        /// <summary>
        /// No initializer is given, so a newly constructed response holds null here until a caller
        /// or the deserialized payload supplies a list.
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
