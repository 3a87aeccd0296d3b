using System.ServiceModel;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts
{
    /// <summary>
    /// Enum description for the download results.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Service")]
    [System.FlagsAttribute()]
    public enum DownloadResults
    {
        /// <summary>
        /// Failed download results.
        /// </summary>
        [EnumMember]
        Failed                  = 0x00,

        /// <summary>
        /// Integrity check ok.
        /// </summary>
        [EnumMember]
        IntegrityCheckOk        = 0x01,

        /// <summary>
        /// Data preparation ok.
        /// </summary>
        [EnumMember]
        DataPreparationOk       = 0x02,

        /// <summary>
        /// Data transmission ok.
        /// </summary>
        [EnumMember]
        DataTransmissionOk      = 0x04,

        /// <summary>
        /// Result reserved for future use.
        /// </summary>
        /// <remarks>
        /// For future use.
        /// </remarks>
        [EnumMember]
        Reserved1               = 0x05,

        /// <summary>
        /// Result reserved for future use.
        /// </summary>
        /// <remarks>
        /// For future use.
        /// </remarks>
        [EnumMember]
        Reserved2               = 0x06,

        /// <summary>
        /// Result reserved for future use.
        /// </summary>
        /// <remarks>
        /// For future use.
        /// </remarks>
        [EnumMember]
        Reserved3               = 0x07,

        /// <summary>
        /// Result reserved for future use.
        /// </summary>
        /// <remarks>
        /// For future use.
        /// </remarks>
        [EnumMember]
        Reserved4               = 0x08,

        /// <summary>
        /// Result reserved for future use.
        /// </summary>
        /// <remarks>
        /// For future use.
        /// </remarks>
        [EnumMember]
        Reserved5               = 0x09,
    }
}
