namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Types
{
    /// <summary>
    /// Enumeration for station state.  This  enumeration is only used within an OIB message definition.  
    /// If the value is serialized, it will be directly assigned to it’s configured value.  
    /// </summary>
    public enum StationStateType
    {
        /// <summary>
        /// The leading zeros are decimal in C#, not octal, so 010 is ten. These codes differ from
        /// StationEventType: PCBBegin is 1 here but 40 there, so never cast one enum to the other.
        /// The numbers are wire values; keep them unchanged when adding members.
        /// </summary>
        Invalid = 000,
        PCBBegin        = 001,
        PCBBegin2       = 031,
        PCBEnd          = 002,
        PCBEnd2         = 032,
        BreakBegin      = 003,
        EmergencyStop   = 004,
        Air             = 005,
        Stop            = 006,
        WaitPCBIn       = 009,
        WaitPCBInside   = 010,
        WaitPCBOut      = 011,
        WaitData        = 012,
        FiducialError   = 014,
        TrackError      = 015,
        MachineError    = 016,
        TransportError  = 017,
        BarcodeError    = 018,
        HeadStep        = 020,
        KeySlow         = 021,
        Vision          = 022,
        Function        = 023,
        Init            = 024,
        Holiday         = 025,
        Maintenance     = 026,
        Setup           = 027,
        DownPlan        = 028,
        DownIll         = 029,
        Prototype       = 030,
        StandAloneBegin = 049,
        StandAloneEnd   = 050,
        Rx1             = 061,
        Rx2             = 062,
        Rx3             = 063,
        Dispensing      = 070,
        Kneading        = 071,
        Printing        = 072,
        Inspection      = 073,
        Cleaning        = 074
    }
}
