using System.Runtime.Serialization;
using Cyretix.As.Oib.DisplayService.Contracts.Data.Types;

namespace Cyretix.As.Oib.DisplayService.Contracts.Data.Types
{
    /// <summary>
    /// Enumeration for defining the severity level used in dispatcher messages
    /// </summary>
    [DataContract(
        Name = "SeverityLevel",
        Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Data")]
    public enum SeverityLevel
    {
        /// <summary>
        /// no severity level defined
        /// </summary>
        [EnumMember]
        None = 0,
        /// <summary>
        /// severity level for info
        /// </summary>
        [EnumMember]
        Info = 1,
        /// <summary>
        /// severity level for warning
        /// </summary>
        [EnumMember]
        Warning = 2,
        /// <summary>
        /// severity level for error
        /// </summary>
        [EnumMember]
        Error = 3,
        /// <summary>
        /// severity level of up function failed
        /// </summary>
        [EnumMember]
        Undefined = 4,
        /// <summary>
        /// Reserved 1
        /// </summary>
        [EnumMember]
        Reserved1 = 5,
        /// <summary>
        /// Reserved 2
        /// </summary>
        [EnumMember]
        Reserved2 = 6,
        /// <summary>
        /// Reserved 3
        /// </summary>
        [EnumMember]
        Reserved3 = 7,
        /// <summary>
        /// Reserved 4
        /// </summary>
        [EnumMember]
        Reserved4 = 8,
        /// <summary>
        /// Reserved 5
        /// </summary>
        [EnumMember]
        Reserved5 = 9,
        /// <summary>
        /// Reserved 6
        /// </summary>
        [EnumMember]
        Reserved6 = 10,
        /// <summary>
        /// Reserved 7
        /// </summary>
        [EnumMember]
        Reserved7 = 11,
        /// <summary>
        /// Reserved 8
        /// </summary>
        [EnumMember]
        Reserved8 = 12,
        /// <summary>
        /// Reserved 9
        /// </summary>
        [EnumMember]
        Reserved9 = 13,
        /// <summary>
        /// Reserved 10
        /// </summary>
        [EnumMember]
        Reserved10 = 14,
        /// <summary>
        /// severity level for success
        /// </summary>
        [EnumMember]
        Success = 15
    };

    /// <summary>
    /// Enumeration of acknowledgement task of dispatcher messages
    /// </summary>
    [DataContract(
        Name = "AcknowledgementType",
        Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Data")]
    public enum AcknowledgementType
    {
        /// <summary>
        /// the sender of the message requires confirmation by the viewer
        /// itself
        /// </summary>
        [EnumMember]
        Originator = 0,
        /// <summary>
        /// one of the receiver of the message requires confirmation
        /// (explicit registration has precedence)
        /// </summary>
        [EnumMember]
        OneReceiver = 1,
        /// <summary>
        /// all receiver of the message have to confirm the message
        /// </summary>
        [EnumMember]
        AllReceivers = 2,
        /// <summary>
        /// Reserved 1
        /// </summary>
        [EnumMember]
        Reserved1 = 3,
        /// <summary>
        /// Reserved 2
        /// </summary>
        [EnumMember]
        Reserved2 = 4,
        /// <summary>
        /// Reserved 3
        /// </summary>
        [EnumMember]
        Reserved3 = 5,
        /// <summary>
        /// Reserved 4
        /// </summary>
        [EnumMember]
        Reserved4 = 6,
        /// <summary>
        /// Reserved 5
        /// </summary>
        [EnumMember]
        Reserved5 = 7,
        /// <summary>
        /// Reserved 6
        /// </summary>
        [EnumMember]
        Reserved6 = 8,
        /// <summary>
        /// Reserved 7
        /// </summary>
        [EnumMember]
        Reserved7 = 9,
        /// <summary>
        /// Reserved 8
        /// </summary>
        [EnumMember]
        Reserved8 = 10,
        /// <summary>
        /// Reserved 9
        /// </summary>
        [EnumMember]
        Reserved9 = 11,
        /// <summary>
        /// Reserved 10
        /// </summary>
        [EnumMember]
        Reserved10 = 12,
        /// <summary>
        /// no acknowledgement task defined
        /// </summary>
        [EnumMember]
        Undefined = 13
    };

    /// <summary>
    /// Enumeration for defining the type of defining viewer registrations
    /// for a viewer
    /// </summary>
    [DataContract(
        Name = "ViewerIdentification",
        Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Data")]
    public enum ViewerIdentification
    {
        /// <summary>
        /// Path to the station has to be given explicitly e.g.
        /// [Site]Local[Area]Factory[WorkCell]OIB[ProductionLine]Line1[ProductionUnit]PU_1.MNT[Station]Nozzle
        /// </summary>
        [EnumMember]
        Explicit = 0,
        /// <summary>
        /// complete path of the station is defined e.g.
        /// [Station]Nozzle => results in a registration of all stations with the name "Nozzle" within the AU
        /// </summary>
        [EnumMember]
        StationPath = 1,
        /// <summary>
        /// path of the line and the station has to be defined using the technological method path e.g.
        /// [WorkCell]OIB[ProductionLine]Line1[Station]Nozzle => registers the Viewer for the Nozzle station of the first head of Line1 
        /// </summary>
        [EnumMember]
        LinePathFirstStation = 2,
        /// <summary>
        /// path of the line and the station has to be defined using the technological method path e.g.
        /// [WorkCell]OIB[ProductionLine]Line1[Station]Nozzle => registers the Viewer for the Nozzle station of all heads of Line1 
        /// </summary>
        [EnumMember]
        LinePathAllStations = 3,
        /// <summary>
        /// Reserved 1
        /// </summary>
        [EnumMember]
        Reserved1 = 4,
        /// <summary>
        /// Reserved 2
        /// </summary>
        [EnumMember]
        Reserved2 = 5,
        /// <summary>
        /// Reserved 3
        /// </summary>
        [EnumMember]
        Reserved3 = 6,
        /// <summary>
        /// Reserved 4
        /// </summary>
        [EnumMember]
        Reserved4 = 7,
        /// <summary>
        /// Reserved 5
        /// </summary>
        [EnumMember]
        Reserved5 = 8,
        /// <summary>
        /// Reserved 6
        /// </summary>
        [EnumMember]
        Reserved6 = 9,
        /// <summary>
        /// Reserved 7
        /// </summary>
        [EnumMember]
        Reserved7 = 10,
        /// <summary>
        /// Reserved 8
        /// </summary>
        [EnumMember]
        Reserved8 = 11,
        /// <summary>
        /// Reserved 9
        /// </summary>
        [EnumMember]
        Reserved9 = 12,
        /// <summary>
        /// Reserved 10
        /// </summary>
        [EnumMember]
        Reserved10 = 13,
    };

}
