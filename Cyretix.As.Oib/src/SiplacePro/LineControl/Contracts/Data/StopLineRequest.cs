/*
 * Carries a request to stop a line, with the same members and rules as the continue request: the
 * line is named by OID or full path, plus a sub-line selection and conveyor lanes. ToString shows
 * the identifier pair when UsePLineOID is true and the path otherwise.
 */
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data
{
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
    public class StopLineRequest
    {
        [DataMember]
        public ConveyorLanes Lanes;

        [DataMember]
        public int SubLineSelection;

        [DataMember]
        public string LineFullPath;

        [DataMember]
        [System.Obsolete("Please use the new LineOID_Long property instead.")]
        public int LineOID;

        [DataMember(Order = 26)]
        public long? LineOID_Long { get; set; }

        /// <summary>
        /// LineOID_Long wins whenever it has a value. For example, LineOID_Long 3 gives true,
        /// LineOID_Long null with LineOID 3 gives true, and LineOID_Long 0 with LineOID 3 gives
        /// false.
        /// </summary>
        public bool UsePLineOID { get { return (LineOID_Long ?? LineOID) > 0; } }

        public override string ToString()
        {
            var builder = new StringBuilder();
            try
            {
                if (UsePLineOID)
                {
                    builder.AppendFormatSafe("LineOID: '{0}', ", LineOID);
                    builder.AppendFormatSafe("LineOID_Long: '{0}', ", LineOID_Long);
                }
                else
                {
                    builder.AppendFormatSafe("LineFullPath: '{0}', ", LineFullPath);
                }
                // Only 0 is logged as Placer; every other value is logged as Printer.
                builder.AppendFormatSafe(", SubLineSelection: '{0}', ",
                    (SubLineSelection == 0 ? "Placer" : "Printer"));
                builder.AppendFormatSafe(", Lanes: '{0}', ", Lanes);
            }
            catch
            {
            }
            return builder.ToString();
        }
    }
}
