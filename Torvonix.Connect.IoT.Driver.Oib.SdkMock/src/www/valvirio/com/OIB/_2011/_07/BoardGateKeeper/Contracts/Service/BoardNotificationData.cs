// Data contracts of this service that no part declared. Each class holds the members that the
// code calls; the code that uses one of them adds its members here.
using System.Runtime.Serialization;

namespace www.valvirio.com.OIB._2011._07.BoardGateKeeper.Contracts.Service
{
    [DataContract]
    public class BoardNotificationFault
    {
    }

    [DataContract]
    public class BoardNotificationServerFault
    {
    }

    [DataContract]
    public class BoardFailedData
    {
        [DataMember]
        public PositionData Position { get; set; }

        [DataMember]
        public BoardData Board { get; set; }

        [DataMember]
        public int ErrorId { get; set; }

        [DataMember]
        public string ErrorMessage { get; set; }
    }

    [DataContract]
    public class BoardReleasedData
    {
        [DataMember]
        public PositionData Position { get; set; }

        [DataMember]
        public BoardData Board { get; set; }
    }

    [DataContract]
    public class BoardRequestData
    {
        [DataMember]
        public PositionData Position { get; set; }

        [DataMember]
        public BoardData Board { get; set; }
    }

    [DataContract]
    public class BoardRequestResult
    {
        [DataMember]
        public string RequestResult { get; set; }

        [DataMember]
        public string Reason { get; set; }

        [DataMember]
        public string BoardPath { get; set; }

        [DataMember]
        public string BoardSide { get; set; }

        [DataMember]
        public VirtualInkspotHandlingData VIHResult { get; set; }

        [DataMember]
        public string OverridingBarcode { get; set; }
    }

    [DataContract]
    public class ScannerConnectionChangedData
    {
        [DataMember]
        public string LineName { get; set; }

        [DataMember]
        public string StationName { get; set; }

        [DataMember]
        public string ScannerId { get; set; }

        [DataMember]
        public string Reason { get; set; }

        [DataMember]
        public string State { get; set; }
    }

    [DataContract]
    public class LineConfiguration
    {
        [DataMember]
        public string LineName { get; set; }

        [DataMember]
        public bool Active { get; set; }

        [DataMember]
        public EnumOperationMode OperationMode { get; set; }

        [DataMember]
        public System.DateTime TimeOfChange { get; set; }

        [DataMember]
        public int LineConfigurationChangeType { get; set; }
    }

    [DataContract]
    public class LineConfigurationRequestData
    {
    }

    [DataContract]
    public class LineConfigurationRequestResult
    {
        [DataMember]
        public LineConfiguration[] LineConfigurations { get; set; }
    }

    /// <summary>
    /// Where the board is: line, station, lane and sub-conveyor, and the reader's origin and side.
    /// </summary>
    [DataContract]
    public class PositionData
    {
        [DataMember]
        public string Line { get; set; }

        [DataMember]
        public string Station { get; set; }

        [DataMember]
        public string Conveyor { get; set; }

        [DataMember]
        public string SubConveyor { get; set; }

        [DataMember]
        public string Origin { get; set; }

        [DataMember]
        public string BCRSide { get; set; }
    }

    [DataContract]
    public class BoardData
    {
        [DataMember]
        public string Barcode { get; set; }

        [DataMember]
        public System.DateTime BoardTime { get; set; }
    }

    /// <summary>
    /// The host's per-panel placement decisions returned with a board request.
    /// </summary>
    [DataContract]
    public class VirtualInkspotHandlingData
    {
        [DataMember]
        public SubPanelState[] SubPanelStates { get; set; }
    }

    [DataContract]
    public class SubPanelState
    {
        [DataMember]
        public string PanelName { get; set; }

        [DataMember]
        public bool Place { get; set; }

        [DataMember]
        public string Reason { get; set; }
    }

    /// <summary>
    /// How the gate keeper handles a line's boards: Online notifies, PartiallyOnline waits for the
    /// host's reply to each board request (the values of the extension's OperationMode).
    /// </summary>
    [DataContract]
    public enum EnumOperationMode
    {
        [EnumMember]
        Online = 0,

        [EnumMember]
        PartiallyOnline = 1
    }

    /// <summary>
    /// A board request's result, as a host may give it by number in its reply's RequestResult.
    /// </summary>
    [DataContract]
    public enum BoardRequestResultType
    {
        [EnumMember]
        BoardAllowedToProcess = 0
    }
}
