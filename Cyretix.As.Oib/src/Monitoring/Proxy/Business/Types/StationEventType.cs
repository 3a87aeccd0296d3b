namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Types
{
    /// <summary>
    /// Enumeration for station event.  This enumeration is only used within an OIB message definition.  
    /// If the value is serialized, it will be directly assigned to it’s configured value.  
    /// </summary>
    public enum StationEventType
    {
        /// <summary>
        /// Invalid should not be returned. This is a bug!
        /// </summary>
        Invalid = 000,
        /// <summary>
        /// Station Event PCB_BEGIN
        /// </summary>
        PCBBegin = 040,
        /// <summary>
        /// Station Event PCB_BEGIN2
        /// </summary>
        PCBBegin2 = 140,
        /// <summary>
        /// Station Event PCB_END
        /// </summary>
        PCBEnd = 041,
        /// <summary>
        /// Station Event PCB_END2
        /// </summary>
        PCBEnd2 = 141,
        /// <summary>
        /// Station Event BREAK_BEGIN
        /// </summary>
        BreakBegin = 001,
        /// <summary>
        /// Station Event EMERGENCY_STOP
        /// </summary>
        EmergencyStop = 003,
        /// <summary>
        /// Station Event AIR
        /// </summary>
        Air = 004,
        /// <summary>
        /// Station Event STOP
        /// </summary>
        Stop = 005,
        /// <summary>
        /// Station Event BREAK_END
        /// </summary>
        BreakEnd = 002,
        /// <summary>
        /// Station Event START
        /// </summary>
        Start = 006,
        /// <summary>
        /// Station Event WAIT_PCB_IN
        /// </summary>
        WaitPCBIn = 021,
        /// <summary>
        /// Station Event WAIT_PCB_INSIDE
        /// </summary>
        WaitPCBInside = 022,
        /// <summary>
        /// Station Event WAIT_PCB_OUT
        /// </summary>
        WaitPCBOut = 024,
        /// <summary>
        /// Station Event WAIT_DATA
        /// </summary>
        WaitData = 023,
        /// <summary>
        /// Station Event PLACING
        /// </summary>
        Placing = 025,
        /// <summary>
        /// Station Event PLACING2
        /// </summary>
        Placing2 = 125,
        /// <summary>
        /// Station Event FIDUCIAL_ERROR
        /// </summary>
        FiducialError = 015,
        /// <summary>
        /// Station Event TRACK_ERROR
        /// </summary>
        TrackError = 016,
        /// <summary>
        /// Station Event MACHINE_ERROR
        /// </summary>
        MachineError = 017,
        /// <summary>
        /// Station Event TRANSPORT_ERROR
        /// </summary>
        TransportError = 018,
        /// <summary>
        /// Station Event BARCODE_ERROR
        /// </summary>
        BarcodeError = 019,
        /// <summary>
        /// Station Event ERROR_END
        /// </summary>
        ErrorEnd = 020,
        /// <summary>
        /// Station Event HEAD_STEP_BEGIN
        /// </summary>
        HeadStepBegin = 007,
        /// <summary>
        /// Station Event KEY_SLOW_BEGIN
        /// </summary>
        KeySlowBegin = 009,
        /// <summary>
        /// Station Event VISION_BEGIN
        /// </summary>
        VisionBegin = 011,
        /// <summary>
        /// Station Event FUNCTION_BEGIN
        /// </summary>
        FunctionBegin = 013,
        /// <summary>
        /// Station Event INIT_BEGIN
        /// </summary>
        InitBegin = 030,
        /// <summary>
        /// Station Event HEAD_STEP_END
        /// </summary>
        HeadStepEnd = 008,
        /// <summary>
        /// Station Event KEY_SLOW_END
        /// </summary>
        KeySlowEnd = 010,
        /// <summary>
        /// Station Event VISION_END
        /// </summary>
        VisionEnd = 012,
        /// <summary>
        /// Station Event FUNCTION_END
        /// </summary>
        FunctionEnd = 014,
        /// <summary>
        /// Station Event INIT_END
        /// </summary>
        InitEnd = 031,
        /// <summary>
        /// Station Event HOLIDAY_BEGIN
        /// </summary>
        HolidayBegin = 042,
        /// <summary>
        /// Station Event MAINTENANCE_BEGIN
        /// </summary>
        MaintenanceBegin = 043,
        /// <summary>
        /// Station Event SETUP_BEGIN
        /// </summary>
        SetupBegin = 044,
        /// <summary>
        /// Station Event DOWN_PLAN_BEGIN
        /// </summary>
        DownPlanBegin = 045,
        /// <summary>
        /// Station Event DOWN_ILL_BEGIN
        /// </summary>
        DownIllBegin = 046,
        /// <summary>
        /// Station Event PROTOTYPE_BEGIN
        /// </summary>
        PrototypeBegin = 047,
        /// <summary>
        /// Station Event USER_EVENT_END
        /// </summary>
        UsereventEnd = 048,
        /// <summary>
        /// Station Event STAND_ALONE_BEGIN
        /// </summary>
        StandAloneBegin = 049,
        /// <summary>
        /// Station Event STAND_ALONE_END
        /// </summary>
        StandAloneEnd = 050,
        /// <summary>
        /// Station Event Dispensing
        /// </summary>
        Dispensing = 070,
        /// <summary>
        /// Station Event Kneading
        /// </summary>
        Kneading = 071,
        /// <summary>
        /// Station Event Printing
        /// </summary>
        Printing = 072,
        /// <summary>
        /// Station Event Inspection
        /// </summary>
        Inspection = 073,
        /// <summary>
        /// Station Event Cleaning
        /// </summary>
        Cleaning = 074,

        /// <summary>
        /// Station Event STATION_DISCONNECT
        /// </summary>
        StationDisconnect = 10000,
    }
}
