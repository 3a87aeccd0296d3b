/*
 * Serializable state of one nozzle: its id, an integer status and a message text, all optional on
 * the wire. ToString starts with the type name from object.ToString and then appends each value,
 * returning the partial text if a step throws.
 */
using Cyretix.As.Oib.Common.Utilities;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data",
    Name = "NozzleState")]
    public class NozzleState
    {
        #region DataMembers

        [DataMember(IsRequired = false,
        Name = "Id")]
        public long Id { get; set; }

        [DataMember(IsRequired = false,
        Name = "Status")]
        public int Status { get; set; }

        /// <summary>
        /// Optional like the other members, so an absent Message stays null.
        /// </summary>
        [DataMember(IsRequired = false,
        Name = "Message")]
        public string Message { get; set; }

        #endregion

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder();
            try
            {
                buffer.Append(base.ToString());
                // Each value is first placed into the text with string.Format, then passed to
                // AppendFormatSafe; Id 7 and Status 1 give ", Id: '7', , Status: '1', ".
                buffer.AppendFormatSafe(
                    string.Format(", {0}: '{1}', ", "Id",
                    this.Id));
                buffer.AppendFormatSafe(
                    string.Format(", {0}: '{1}', ", "Status",
                    this.Status));
                // Here the message text is joined into the string directly instead of being passed
                // as a format argument.
                buffer.AppendFormatSafe(
                    ", Message: '" + this.Message + "', ");
            }
            catch { }
            return buffer.ToString();
        }
    }
}
