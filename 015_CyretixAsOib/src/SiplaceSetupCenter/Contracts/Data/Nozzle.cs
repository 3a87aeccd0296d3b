/*
 * Serializable nozzle with a string id and an integer type under fixed contract member names.
 * ToString prefixes the base object text before both values.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Name = "Nozzle", Namespace = Namespaces.SETUP_CENTER_DATA)]
    public class Nozzle
    {
        /// <summary>
        /// Id, for example P21, N1.
        /// </summary>
        [DataMember(Name = "Id", IsRequired = false)]
        public string Id { get; set; }
        /// <summary>
        /// See <see cref="NozzleType"/>.
        /// </summary>
        [DataMember(Name = "Type", IsRequired = false)]
        public int Type { get; set; }

        #region Overrides of Object

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                // Object's default ToString yields the full type name, so the output starts with
                // the class name.
                sb.Append(base.ToString());
                // Id is concatenated into the text itself and Type is pre-formatted by
                // string.Format, so both values arrive already embedded.
                sb.AppendFormatSafe(", Id: '" + Id + "', ");
                sb.AppendFormatSafe(string.Format(", {0}: '{1}', ", "Type", Type));
            }
            catch (System.Exception ex)
            {
                
            }
            return sb.ToString();
        }
        #endregion
    }
}
