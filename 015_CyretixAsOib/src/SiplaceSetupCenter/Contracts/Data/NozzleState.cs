/*
 * Serializable nozzle state made of an id, an integer status and a status message, each with an
 * explicit contract name and marked optional. ToString appends the object's default text followed
 * by the three values.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Name = "NozzleState", Namespace = Namespaces.SETUP_CENTER_DATA)]
    public class NozzleState
    {
        /// <summary>
        /// Id, for example P21, N1.
        /// </summary>
        [DataMember(Name = "Id", IsRequired = false)]
        public string Id { get; set; }
        /// <summary>
        /// See <see cref="NozzleStatus"/>.
        /// </summary>
        [DataMember(Name = "Status", IsRequired = false)]
        public int Status { get; set; }
        /// <summary>
        /// NozzleStatus message.
        /// </summary>
        [DataMember(Name = "Message", IsRequired = false)]
        public string Message { get; set; }

        #region Overrides of Object

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.Append(base.ToString());
                // Id and Message are spliced directly into the text passed to AppendFormatSafe,
                // while Status is first formatted by string.Format. For example, status 2 gives ",
                // Status: '2', ".
                sb.AppendFormatSafe(", Id: '" + Id + "', ");
                sb.AppendFormatSafe(string.Format(", {0}: '{1}', ", "Status", Status));
                sb.AppendFormatSafe(", Message: '" + Message + "', ");
            }
            catch (System.Exception ex)
            {

            }
            return sb.ToString();
        }
        #endregion
    }
}
