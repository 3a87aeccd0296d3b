/*
 * Describes where a component is placed: track, feeder type with its FeederTypeSpiOid, tower,
 * level, division, barcode track and a verification status. Device holds a list of these in
 * ComponentPositions. Every member is a value type with no Order or IsRequired setting, so
 * DataContractSerializer writes them alphabetically and a missing element deserializes as 0.
 * ToString logs the members in declaration order, which differs from the wire order.
 */
using Cyretix.As.Oib.Common.Utilities;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Represents a component position
    /// </summary>
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class ComponentPosition
    {
        /// <summary>
        /// Track number
        /// </summary>
        [DataMember]
        public int Track { get; set; }

        /// <summary>
        /// Feeder type
        /// </summary>
        [DataMember]
        public int FeederType { get; set; }

        /// <summary>
        /// Declared as long, unlike the int members, so a value above Int32.MaxValue, such as
        /// 3000000000, round-trips unchanged.
        /// </summary>
        [DataMember]
        public long FeederTypeSpiOid { get; set; }

        /// <summary>
        /// Tower
        /// </summary>
        [DataMember]
        public int Tower { get; set; }

        /// <summary>
        /// Level
        /// </summary>
        [DataMember]
        public int Level { get; set; }

        /// <summary>
        /// Division
        /// </summary>
        [DataMember]
        public int Division { get; set; }

        /// <summary>
        /// Barcode Track
        /// </summary>
        [DataMember]
        public int BarcodeTrack { get; set; }

        /// <summary>
        /// Verification Status
        /// </summary>
        [DataMember]
        public int VerificationStatus { get; set; }

        /// <summary>
        /// Techman representation of object.
        /// </summary>
        /// <returns>Techman print output</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Any exception in the formatting below is swallowed, and the text appended so far is
            // returned.
            try
            {
                sb.AppendFormatSafe("Track: '{0}', ", this.Track);
                sb.AppendFormatSafe(" FeederType: '{0}', ", this.FeederType);
                sb.AppendFormatSafe(" FeederTypeSpiOid: '{0}', ", this.FeederTypeSpiOid);
                sb.AppendFormatSafe(" Tower: '{0}', ", this.Tower);
                sb.AppendFormatSafe(" Level: '{0}', ", this.Level);
                sb.AppendFormatSafe(" Division: '{0}', ", this.Division);
                sb.AppendFormatSafe(" BarcodeTrack: '{0}', ", this.BarcodeTrack);
                sb.AppendFormatSafe(" VerificationStatus: '{0}', ", this.VerificationStatus);
            }
            catch
            {
                //intented blank
            }

            return sb.ToString();
        }
    }
}
