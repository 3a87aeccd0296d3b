namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Types
{
    /// <summary>
    /// XSD TYPE: StationStateType
    /// StationStateType enumeration type as defined in internal xsd (Datatype.Monitoring.xsd)
    /// </summary>
    public enum StationStateType
    {

        /// <summary>
        /// XSD VALUE: Invalid
        /// </summary>
        Invalid,

        /// <summary>
        /// XSD VALUE: PCBBegin
        /// </summary>
        PCBBegin,

        /// <summary>
        /// XSD VALUE: PCBEnd
        /// </summary>
        PCBEnd,

        /// <summary>
        /// XSD VALUE: BreakBegin
        /// </summary>
        BreakBegin,

        /// <summary>
        /// XSD VALUE: EmergencyStop
        /// </summary>
        EmergencyStop,

        /// <summary>
        /// XSD VALUE: Air
        /// </summary>
        Air,

        /// <summary>
        /// XSD VALUE: Stop
        /// </summary>
        Stop,

        /// <summary>
        /// XSD VALUE: WaitPCBIn
        /// </summary>
        WaitPCBIn = 9,

        /// <summary>
        /// XSD VALUE: WaitPCBInside
        /// </summary>
        WaitPCBInside,

        /// <summary>
        /// XSD VALUE: WaitPCBOut
        /// </summary>
        WaitPCBOut,

        /// <summary>
        /// XSD VALUE: WaitData
        /// </summary>
        WaitData,

        /// <summary>
        /// XSD VALUE: FiducialError
        /// </summary>
        FiducialError = 14,

        /// <summary>
        /// XSD VALUE: TrackError
        /// </summary>
        TrackError,

        /// <summary>
        /// XSD VALUE: MachineError
        /// </summary>
        MachineError,

        /// <summary>
        /// XSD VALUE: TransportError
        /// </summary>
        TransportError,

        /// <summary>
        /// XSD VALUE: BarcodeError
        /// </summary>
        BarcodeError,

        /// <summary>
        /// XSD VALUE: HeadStep
        /// </summary>
        HeadStep = 20,

        /// <summary>
        /// XSD VALUE: KeySlow
        /// </summary>
        KeySlow,

        /// <summary>
        /// XSD VALUE: Vision
        /// </summary>
        Vision,

        /// <summary>
        /// XSD VALUE: Function
        /// </summary>
        Function,

        /// <summary>
        /// XSD VALUE: Init
        /// </summary>
        Init,

        /// <summary>
        /// XSD VALUE: Holiday
        /// </summary>
        Holiday,

        /// <summary>
        /// XSD VALUE: Maintenance
        /// </summary>
        Maintenance,

        /// <summary>
        /// XSD VALUE: Setup
        /// </summary>
        Setup,

        /// <summary>
        /// XSD VALUE: DownPlan
        /// </summary>
        DownPlan,

        /// <summary>
        /// XSD VALUE: DownIll
        /// </summary>
        DownIll,

        /// <summary>
        /// XSD VALUE: Prototype
        /// </summary>
        Prototype,
        
        /// <summary>
        /// XSD VALUE: PCBBegin
        /// </summary>
        PCBBegin2,

        /// <summary>
        /// XSD VALUE: PCBEnd
        /// </summary>
        PCBEnd2,
        
        /// <summary>
        /// XSD VALUE: StandAloneBegin
        /// </summary>
        StandAloneBegin = 49,

        /// <summary>
        /// XSD VALUE: StandAloneEnd
        /// </summary>
        StandAloneEnd = 50,

        /// <summary>
        /// XSD VALUE: Rx1
        /// </summary>
        Rx1 = 61,

        /// <summary>
        /// XSD VALUE: Rx2
        /// </summary>
        Rx2 = 62,

        /// <summary>
        /// XSD VALUE: Rx3
        /// </summary>
        Rx3 = 63,

        /// <summary>
        /// XSD VALUE: Dispensing
        /// </summary>
        Dispensing = 70,

        /// <summary>
        /// XSD VALUE: Kneading
        /// </summary>
        Kneading,

        /// <summary>
        /// XSD VALUE: Printing
        /// </summary>
        Printing,

        /// <summary>
        /// XSD VALUE: Inspection
        /// </summary>
        Inspection,

        /// <summary>
        /// XSD VALUE: Cleaning
        /// </summary>
        Cleaning
    }
}
