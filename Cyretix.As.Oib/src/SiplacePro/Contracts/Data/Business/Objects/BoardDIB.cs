/*
 * Carries a board image record across the service contract: a long handle, a serialized parameter
 * stream, shear, scale, rotation and image-offset values, and a source file name. The int Blob
 * property stores nothing of its own and reads and writes through Blob_Long. ToString turns the
 * data members into a comma-separated log line.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using System;
    using System.Runtime.Serialization;
    using System.Text;

    /// <summary>
    /// The explicit Name and Namespace fix the wire contract, so renaming the class in code leaves
    /// the XML element name unchanged.
    /// </summary>
    [DataContract(Name="BoardDIB", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class BoardDIB : NonServerObjectBase
    {
        /// <summary>
        /// The getter narrows Blob_Long without a check, so 4294967297 reads back as 1; the setter
        /// widens, so any int round-trips unchanged. Blob has no Order and is read before Blob_Long
        /// (Order 0x1a), so when a message carries both, the long value stands.
        /// </summary>
        [Obsolete("Please use the new Blob_Long property instead.")]
        [DataMember]
        public int Blob
        {
            get
            {
                return (int) this.Blob_Long;
            }
            set
            {
                this.Blob_Long = value;
            }
        }

        [DataMember]
        public StreamWrapper XMLBoardDIBParams { get; set; }

        [DataMember(Order=0x1a)]
        public long Blob_Long { get; set; }

        [DataMember]
        public double ShearX { get; set; }

        [DataMember]
        public double ShearY { get; set; }

        [DataMember]
        public double ScaleX { get; set; }

        [DataMember]
        public double ScaleY { get; set; }

        [DataMember]
        public double Rotate { get; set; }

        [DataMember]
        public double ImageOffsetX { get; set; }

        [DataMember]
        public double ImageOffsetY { get; set; }

        [DataMember]
        public string OriginalFileName { get; set; }

        /// <summary>
        /// Each member is appended as "Name: value, ", so the result ends in ", ", and Blob is left
        /// out because it mirrors Blob_Long. If any step throws, the empty catch drops the
        /// exception and the text gathered so far is returned.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("{0}, ", new object[] { base.ToString() });
                builder.AppendFormatSafe("Blob_Long: {0}, ", new object[] { this.Blob_Long });
                builder.AppendFormatSafe("XMLBoardDIBParams: {0}, ", new object[] { this.XMLBoardDIBParams });
                builder.AppendFormatSafe("ShearX: {0}, ", new object[] { this.ShearX });
                builder.AppendFormatSafe("ShearY: {0}, ", new object[] { this.ShearY });
                builder.AppendFormatSafe("ScaleX: {0}, ", new object[] { this.ScaleX });
                builder.AppendFormatSafe("ScaleY: {0}, ", new object[] { this.ScaleY });
                builder.AppendFormatSafe("Rotate: {0}, ", new object[] { this.Rotate });
                builder.AppendFormatSafe("ImageOffsetX: {0}, ", new object[] { this.ImageOffsetX });
                builder.AppendFormatSafe("ImageOffsetY: {0}, ", new object[] { this.ImageOffsetY });
                builder.AppendFormatSafe("OriginalFileName: {0}, ", new object[] { this.OriginalFileName });
            }
            catch
            {
            }
            return builder.ToString();
        }
    }
}
