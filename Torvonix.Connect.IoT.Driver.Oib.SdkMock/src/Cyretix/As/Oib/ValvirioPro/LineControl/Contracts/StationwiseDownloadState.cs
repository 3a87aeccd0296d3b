using System.Xml.Serialization;
using System.ServiceModel;
using System.Runtime.Serialization;

using Notification=Cyretix.As.Oib.SiplacePro.LineControl.Contracts;

namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts {
    /// <summary>
    /// Gives the possible states of a station-wise download.
    /// </summary>
    [DataContract(Namespace = "http://www.placement-line.example/OIB/2008/05/ValvirioPro/LineControl/Contracts/Service")]
    public enum StationwiseDownloadState
    {
        /// <summary>
        /// Inactive is zero, so an unset or default field reads as no download in progress.
        /// </summary>
        [EnumMember]
        Inactive = 0,

        [EnumMember]
        Requested = 1,

        [EnumMember]
        Started = 2,

        [EnumMember]
        Finished = 3,

        [EnumMember]
        Aborted = 4,

        /// <summary>
        /// Slots 5 to 9 are reserved so the wire numbers of the existing states never change.
        /// </summary>
        [EnumMember]
        Reserved1 = 5,

        [EnumMember]
        Reserved2 = 6,

        [EnumMember]
        Reserved3 = 7,

        [EnumMember]
        Reserved4 = 8,

        [EnumMember]
        Reserved5 = 9,

        /// <summary>
        /// Whether a station or conveyor takes station-wise downloads at all.
        /// </summary>
        [EnumMember]
        Enabled = 10,

        [EnumMember]
        Disabled = 11,

        [EnumMember]
        Banned = 12,

    }
}
