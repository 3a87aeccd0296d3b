/*
 * Serializable nozzle record with a numeric id and type, pinned to the wire name "Nozzle";
 * ToString prefixes the type name and then appends both values.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data",
    Name = "Nozzle")]
    public class Nozzle
    {
        #region DataMembers

        /// <summary>
        /// With IsRequired false, a message may omit Id or Type, and the property then keeps its
        /// default of 0.
        /// </summary>
        [DataMember(IsRequired = false,
        Name = "Id")]
        public long Id { get; set; }

        [DataMember(IsRequired = false,
        Name = "Type")]
        public int Type { get; set; }

        #endregion

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder();
            try
            {
                // base is object here, so this appends the full type name
                // "Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.Nozzle".
                buffer.Append(base.ToString());
                // The value is formatted into the text first, and the finished string is then
                // handed to AppendFormatSafe; for Id 5 and Type 2 the full result is "...Nozzle,
                // Id: '5', , Type: '2', ".
                buffer.AppendFormatSafe(
                    string.Format(", {0}: '{1}', ", "Id",
                    this.Id));
                buffer.AppendFormatSafe(
                    string.Format(", {0}: '{1}', ", "Type",
                    this.Type));
            }
            catch { }
            return buffer.ToString();
        }
    }
}
