/*
 * Defines the serializable enumerations used by monitoring data contracts: board status, gantry
 * events, processing mode and station events and states, and in the second namespace board side,
 * conveyor and usage flags. Each type carries DataContractAttribute and each member
 * EnumMemberAttribute, so DataContractSerializer writes a value as its member name rather than its
 * number. Renaming a member therefore changes the wire form, while renumbering one changes only
 * casts and stored integers. Every type is marked Obsolete, so each use compiles with a warning.
 * The types hold no state or behaviour of their own; other code passes and compares them.
 */
namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois
{
    using System.Xml.Serialization;

    /// <summary>
    /// Unlike the other enums here, zero is a real status, so default(BoardStatusType), such as an
    /// unset field, reads and serializes as Completed.
    /// </summary>
    [System.ObsoleteAttribute()]
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum BoardStatusType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Completed = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Cancelled = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PartlyPlaced = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CombinedPCB = 3,
        
        /// <summary>
        /// Reserved1 to Reserved3 are full members with EnumMemberAttribute, so values 4 to 6
        /// serialize by name and survive a round trip like any other.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved1 = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved2 = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved3 = 6,
    }
    
    /// <summary>
    /// This is the only enum in the file with an explicit contract namespace, so its contract name
    /// stays fixed if the CLR namespace changes. The others take the default data contract
    /// namespace derived from their CLR namespace, which moving them would alter.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
    [System.ObsoleteAttribute()]
    public enum GantryEventType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Idle = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Interrupted = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Processing = 3,
        
        /// <summary>
        /// Dummy1 to Dummy5 occupy 4 to 8 and serialize by name exactly like the named states.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Dummy1 = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Dummy2 = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Dummy3 = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Dummy4 = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Dummy5 = 8,
    }
    
    /// <summary>
    /// Right and Left here are 3 and 4, whereas ConveyorType and SubConveyorType use 1 and 2, so a
    /// cast through int does not carry the meaning across: casting ProcessingModeType.Right to
    /// ConveyorType gives 3, which no ConveyorType member has.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.ObsoleteAttribute()]
    public enum ProcessingModeType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Alternating = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IPlacement = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Right = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Left = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved3 = 5,
    }
    
    /// <summary>
    /// Members are declared out of numeric order and the values are sparse, running from 0 to 10000
    /// with gaps such as 26 to 29 and 32 to 39. Check an integer from outside with Enum.IsDefined
    /// before casting, because DataContractSerializer rejects a value that matches no member.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.ObsoleteAttribute()]
    public enum StationEventType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EVENT_INVALID = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EVENT_PCB_BEGIN = 40,
        
        /// <summary>
        /// Each "2" variant sits 100 above its base member: EVENT_PCB_BEGIN2 is 140 against 40,
        /// EVENT_PCB_END2 is 141 against 41, and EVENT_PLACING2 is 125 against 25.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EVENT_PCB_BEGIN2 = 140,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EVENT_PCB_END = 41,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EVENT_PCB_END2 = 141,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EVENT_BREAK_BEGIN = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EVENT_EMERGENCY_STOP = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EVENT_AIR = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EVENT_STOP = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EVENT_BREAK_END = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EVENT_START = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EVENT_WAIT_PCB_IN = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EVENT_WAIT_PCB_INSIDE = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EVENT_WAIT_PCB_OUT = 24,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EVENT_WAIT_DATA = 23,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EVENT_PLACING = 25,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EVENT_PLACING2 = 125,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EVENT_FIDUCIAL_ERROR = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EVENT_TRACK_ERROR = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EVENT_MACHINE_ERROR = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EVENT_TRANSPORT_ERROR = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EVENT_BARCODE_ERROR = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EVENT_ERROR_END = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EVENT_HEAD_STEP_BEGIN = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EVENT_KEY_SLOW_BEGIN = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EVENT_VISION_BEGIN = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EVENT_FUNCTION_BEGIN = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EVENT_INIT_BEGIN = 30,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EVENT_HEAD_STEP_END = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EVENT_KEY_SLOW_END = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EVENT_VISION_END = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EVENT_FUNCTION_END = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EVENT_INIT_END = 31,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EVENT_HOLIDAY_BEGIN = 42,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EVENT_MAINTENANCE_BEGIN = 43,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EVENT_SETUP_BEGIN = 44,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EVENT_DOWN_PLAN_BEGIN = 45,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EVENT_DOWN_ILL_BEGIN = 46,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EVENT_PROTOTYPE_BEGIN = 47,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EVENT_USEREVENT_END = 48,
        
        /// <summary>
        /// At 10000 this is by far the largest value, so code that sizes a range or lookup by the
        /// highest member must allow for it.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EVENT_STATION_DISCONNECT = 10000,
        
        /// <summary>
        /// The stand-alone and Reserved members use 49 to 55, the same numbers as in
        /// StationStateType. Most other event and state numbers differ, though: EVENT_PCB_BEGIN is
        /// 40 while STATE_PCB_BEGIN is 1, so an event cannot become a state by casting its number.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EVENT_STAND_ALONE_BEGIN = 49,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EVENT_STAND_ALONE_END = 50,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved1 = 51,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved2 = 52,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved3 = 53,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved4 = 54,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved5 = 55,
    }
    
    /// <summary>
    /// Values are sparse, running from 0 to 63 with 7, 8, 13, 19, 33 to 48 and 56 to 60 unused. An
    /// outside integer such as 7 therefore matches no member and should pass Enum.IsDefined before
    /// it is cast.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.ObsoleteAttribute()]
    public enum StationStateType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STATE_INVALID = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STATE_PCB_BEGIN = 1,
        
        /// <summary>
        /// STATE_PCB_BEGIN2 and STATE_PCB_END2 sit 30 above their base members (31 against 1, 32
        /// against 2), not 100 as the matching members do in StationEventType.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STATE_PCB_BEGIN2 = 31,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STATE_PCB_END = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STATE_PCB_END2 = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STATE_BREAK_BEGIN = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STATE_EMERGENCY_STOP = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STATE_AIR = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STATE_STOP = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STATE_WAIT_PCB_IN = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STATE_WAIT_PCB_INSIDE = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STATE_WAIT_PCB_OUT = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STATE_WAIT_DATA = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STATE_FIDUCIAL_ERROR = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STATE_TRACK_ERROR = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STATE_MACHINE_ERROR = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STATE_TRANSPORT_ERROR = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STATE_BARCODE_ERROR = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STATE_HEAD_STEP = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STATE_KEY_SLOW = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STATE_VISION = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STATE_FUNCTION = 23,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STATE_INIT = 24,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STATE_HOLIDAY = 25,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STATE_MAINTENANCE = 26,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STATE_SETUP = 27,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STATE_DOWN_PLAN = 28,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STATE_DOWN_ILL = 29,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STATE_PROTOTYPE = 30,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STATE_STAND_ALONE_BEGIN = 49,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STATE_STAND_ALONE_END = 50,
        
        /// <summary>
        /// STATE_RX1 to STATE_RX3 at 61 to 63 are the highest state values, and StationEventType
        /// has no member with these numbers.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STATE_RX1 = 61,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STATE_RX2 = 62,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STATE_RX3 = 63,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved1 = 51,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved2 = 52,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved3 = 53,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved4 = 54,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved5 = 55,
    }
}

namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis
{
    using System.Xml.Serialization;

    /// <summary>
    /// Undefined at 0 is what an unset side reads as, so only 1 and 2 name an actual side.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.ObsoleteAttribute()]
    public enum BoardSideType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Top = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bottom = 2,
    }
    
    /// <summary>
    /// ConveyorType and SubConveyorType have identical members and numbers but are distinct types,
    /// so converting one to the other needs an explicit cast, which keeps the value by number.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.ObsoleteAttribute()]
    public enum ConveyorType {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Right = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Left = 2,
    }

    [System.Runtime.Serialization.DataContractAttribute()]
    [System.ObsoleteAttribute()]
    public enum SubConveyorType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Right = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Left = 2,
    }
    
    /// <summary>
    /// This is not a bool mapping: False is 2 and 0 is Undefined. Casting a bool converted to 0 or
    /// 1 gives Undefined for false and True for true, and default(UsedType) is Undefined rather
    /// than False.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.ObsoleteAttribute()]
    public enum UsedType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        True = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        False = 2,
    }
}
