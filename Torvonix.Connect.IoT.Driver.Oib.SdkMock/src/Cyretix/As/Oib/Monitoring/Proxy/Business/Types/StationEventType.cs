namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Types
{
    /// <summary>
    /// XSD TYPE: StationEventType
    /// StationEventType enumeration type as defined in internal xsd (Datatype.Monitoring.xsd)
    /// </summary>
    public enum StationEventType
    {

        /// <summary>
        /// XSD VALUE: Invalid
        /// </summary>
        Invalid,

        /// <summary>
        /// XSD VALUE: BreakBegin
        /// </summary>
        BreakBegin,

        /// <summary>
        /// XSD VALUE: BreakEnd
        /// </summary>
        BreakEnd,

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
        /// XSD VALUE: Start
        /// </summary>
        Start,

        /// <summary>
        /// XSD VALUE: HeadStepBegin
        /// </summary>
        HeadStepBegin,

        /// <summary>
        /// XSD VALUE: HeadStepEnd
        /// </summary>
        HeadStepEnd,

        /// <summary>
        /// XSD VALUE: KeySlowBegin
        /// </summary>
        KeySlowBegin,

        /// <summary>
        /// XSD VALUE: KeySlowEnd
        /// </summary>
        KeySlowEnd,

        /// <summary>
        /// XSD VALUE: VisionBegin
        /// </summary>
        VisionBegin,

        /// <summary>
        /// XSD VALUE: VisionEnd
        /// </summary>
        VisionEnd,

        /// <summary>
        /// XSD VALUE: FunctionBegin
        /// </summary>
        FunctionBegin,

        /// <summary>
        /// XSD VALUE: FunctionEnd
        /// </summary>
        FunctionEnd,

        /// <summary>
        /// XSD VALUE: FiducialError
        /// </summary>
        FiducialError,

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
        /// XSD VALUE: ErrorEnd
        /// </summary>
        ErrorEnd,

        /// <summary>
        /// XSD VALUE: WaitPCBIn
        /// </summary>
        WaitPCBIn,

        /// <summary>
        /// XSD VALUE: WaitPCBInside
        /// </summary>
        WaitPCBInside,

        /// <summary>
        /// XSD VALUE: WaitData
        /// </summary>
        WaitData,

        /// <summary>
        /// XSD VALUE: WaitPCBOut
        /// </summary>
        WaitPCBOut,

        /// <summary>
        /// XSD VALUE: Placing
        /// </summary>
        Placing,

        /// <summary>
        /// XSD VALUE: InitBegin
        /// </summary>
        InitBegin = 30,

        /// <summary>
        /// XSD VALUE: InitEnd
        /// </summary>
        InitEnd,

        /// <summary>
        /// XSD VALUE: PCBBegin
        /// </summary>
        PCBBegin = 40,

        /// <summary>
        /// XSD VALUE: PCBEnd
        /// </summary>
        PCBEnd,

        /// <summary>
        /// XSD VALUE: HolidayBegin
        /// </summary>
        HolidayBegin,

        /// <summary>
        /// XSD VALUE: MaintenanceBegin
        /// </summary>
        MaintenanceBegin,

        /// <summary>
        /// XSD VALUE: SetupBegin
        /// </summary>
        SetupBegin,

        /// <summary>
        /// XSD VALUE: DownPlanBegin
        /// </summary>
        DownPlanBegin,

        /// <summary>
        /// XSD VALUE: DownIllBegin
        /// </summary>
        DownIllBegin,

        /// <summary>
        /// XSD VALUE: PrototypeBegin
        /// </summary>
        PrototypeBegin,

        /// <summary>
        /// XSD VALUE: UsereventEnd
        /// </summary>
        UsereventEnd,

        /// <summary>
        /// XSD VALUE: StandAloneBegin
        /// </summary>
        StandAloneBegin,

        /// <summary>
        /// XSD VALUE: StandAloneEnd
        /// </summary>
        StandAloneEnd = 50,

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
        Cleaning,

        /// <summary>
        /// XSD VALUE: Placing2
        /// </summary>
        Placing2 = 125,

        /// <summary>
        /// XSD VALUE: PCBBegin2
        /// </summary>
        PCBBegin2 = 140,

        /// <summary>
        /// XSD VALUE: PCBEnd2
        /// </summary>
        PCBEnd2,

        /// <summary>
        /// Station disconnect event (from IoT Driver.OIB)
        /// </summary>
        StationDisconnect = 10000
    }
}
