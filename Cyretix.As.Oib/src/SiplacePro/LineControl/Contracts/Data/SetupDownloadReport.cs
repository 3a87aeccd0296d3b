/*
 * Describes one setup download to a device as a serializable data contract: when it happened, from
 * which service computer, and which line, device and device setup were involved, each given by
 * path and by int and long OIDs. ToString flattens every field into one log line and swallows any
 * formatting error.
 */
namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data
{
    using System;
    using System.Runtime.Serialization;

    using Cyretix.As.Oib.Common.Utilities;



    /// <summary>
    /// The explicit Name pins the contract name, so renaming the class does not change the wire
    /// contract.
    /// </summary>
    [DataContract(Name = "SetupDownloadReport", Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
    public class SetupDownloadReport
    {
        [DataMember]
        public DateTime DownloadTime;

        [DataMember]
        public string LinePath;

        /// <summary>
        /// Still a DataMember, so the int OIDs are sent next to their long replacements; any use in
        /// code is flagged by the Obsolete attribute.
        /// </summary>
        [DataMember]
        [System.Obsolete("Please use the new LineOID_Long property instead.")]
        public int LineOID;

        [DataMember]
        public string FullyTypedDevicePath;

        [DataMember]
        [System.Obsolete("Please use the new DeviceOID_Long property instead.")]
        public int DeviceOID;

        [DataMember]
        public string ServiceComputer;

        [DataMember]
        public string FullyTypedDeviceSetupPath;

        [DataMember]
        [System.Obsolete("Please use the new DeviceSetupOID_Long property instead.")]
        public int DeviceSetupOID;

        #region public: new properties

        /// <summary>
        /// Order 26 places the long OIDs after all earlier members, keeping the wire layout
        /// readable by peers that only know the int OIDs.
        /// </summary>
        [DataMember(Order = 26)]
        public Int64 LineOID_Long { get; set; }

        /// <summary>
        /// Not nullable: a message that omits it reads as 0, so 0 cannot be told apart from not
        /// sent.
        /// </summary>
        [DataMember(Order = 26)]
        public Int64 DeviceOID_Long { get; set; }

        [DataMember(Order = 26)]
        public Int64 DeviceSetupOID_Long { get; set; }

        #endregion

        #region public: Object overrides

        public override string ToString()
        {
            // Every field is logged, both the obsolete int OIDs and their long replacements, so
            // the log shows whichever one the sender filled.
            var s = new System.Text.StringBuilder();
            // On an exception the partial text built so far is returned, never an error.
            try
            {
                // Log order differs from declaration order: ServiceComputer first, then time and
                // line, the int OIDs together, then paths and long OIDs interleaved.
                s.AppendFormatSafe("ServiceComputer: '{0}',", this.ServiceComputer);
                s.AppendFormatSafe(", DownloadTime: '{0}',", this.DownloadTime);
                s.AppendFormatSafe(", LinePath: '{0}',", this.LinePath);
                s.AppendFormatSafe(", LineOID: '{0}'", this.LineOID);
                s.AppendFormatSafe(", DeviceOID: '{0}'", this.DeviceOID);
                s.AppendFormatSafe(", DeviceSetupOID: '{0}'", this.DeviceSetupOID);
                s.AppendFormatSafe(", LineOID_Long: '{0}'", this.LineOID_Long);
                s.AppendFormatSafe(", FullyTypedDevicePath: '{0}',", this.FullyTypedDevicePath);
                s.AppendFormatSafe(", DeviceOID_Long: '{0}'", this.DeviceOID_Long);
                s.AppendFormatSafe(", FullyTypedDeviceSetupPath: '{0}'", this.FullyTypedDeviceSetupPath);
                s.AppendFormatSafe(", DeviceSetupOID_Long: '{0}'", this.DeviceSetupOID_Long);
            }
            catch
            {
            }

            return s.ToString();
        }
        #endregion
    }
}
