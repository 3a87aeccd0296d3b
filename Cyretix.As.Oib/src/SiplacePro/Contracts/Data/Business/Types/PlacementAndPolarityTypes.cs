using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    /// <summary>
    /// Represents placement area placement mode, including both left and right
    /// beam heads.
    /// </summary>
    [Serializable]
    [DataContract(
        Name = "PlacementAreaPlacementMode",
        Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [Obsolete()]
    public enum PlacementAreaPlacementMode
    {
        /// <summary>
        /// Placement mode is not defined.
        /// </summary>
        [EnumMember]
        Undefined,
        /// <summary>
        /// Beam heads alternatively picks up from the beam and 
        /// places the component in the placement area.
        /// </summary>
        [EnumMember]
        Alternating,
        /// <summary>
        /// Both beam heads place simultaneous.
        /// </summary>
        [EnumMember]
        IPlacement,
        /// <summary>
        /// Only right beam head places.
        /// </summary>
        [EnumMember]
        Right,
        /// <summary>
        /// Only left beam head places.
        /// </summary>
        [EnumMember]
        Left,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved1,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved2,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved3,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved4,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved5,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved6,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved7,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved8,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved9,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved10,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved11,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved12,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved13,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved14,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved15,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved16,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved17,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved18,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved19,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved20,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved21,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved22,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved23,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved24,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved25,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved26,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved27,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved28,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved29,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved30,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved31,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved32,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved33,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved34,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved35,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved36,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved37,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved38,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved39,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved40,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved41,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved42,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved43,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved44,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved45,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved46,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved47,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved48,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved49,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved50,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved51,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved52,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved53,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved54,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved55,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved56,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved57,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved58,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved59,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved60,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved61,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved62,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved63,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved64,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved65,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved66,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved67,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved68,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved69,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved70,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved71,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved72,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved73,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved74,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved75,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved76,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved77,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved78,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved79,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved80,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved81,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved82,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved83,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved84,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved85,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved86,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved87,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved88,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved89,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved90,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved91,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved92,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved93,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved94,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved95,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved96,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved97,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved98,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved99,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved100
    }

    /// <summary>
    /// Represents PCB link modes, which define the run-time behaviour
    /// of machine instances.
    /// </summary>
    [Serializable]
    [DataContract(
        Name = "PlacementLinkFlags",
        Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [Obsolete()]
    public enum PlacementLinkFlags
    {
        /// <summary>
        /// Normal Runtime: The placement mode map of the board is used.
        /// </summary>
        [EnumMember]
        None = 0,
        /// <summary>
        /// Non-placing; The local assigned placement map is used locally.
        /// Link Modes flag that this machine does not place on the board.
        /// Locally stored placement map is used instead.
        /// </summary>
        [EnumMember]
        OmitLocal = 0x02,
        /// <summary>
        /// Lane exclusivity, prevent/delays the board movement into
        /// this machine if another board is present in the machine.
        /// </summary>
        [EnumMember]
        Exclusive = 0x04,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved1 = 0x05,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved2 = 0x06,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved3 = 0x07,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved4 = 0x08,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved5 = 0x09,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved6 = 0x0A,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved7 = 0x0B,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved8 = 0x0C,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved9 = 0x0D,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved10 = 0x0E,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved11 = 0x0F,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved12 = 0x10,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved13 = 0x11,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved14 = 0x12,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved15 = 0x13,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved16 = 0x14,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved17 = 0x15,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved18 = 0x16,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved19 = 0x17,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved20 = 0x18,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved21 = 0x19,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved22 = 0x1A,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved23 = 0x1B,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved24 = 0x1C,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved25 = 0x1D,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved26 = 0x1E,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved27 = 0x1F,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved28 = 0x20,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved29 = 0x21,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved30 = 0x22,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved31 = 0x23,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved32 = 0x24,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved33 = 0x25,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved34 = 0x26,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved35 = 0x27,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved36 = 0x28,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved37 = 0x29,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved38 = 0x2A,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved39 = 0x2B,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved40 = 0x2C,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved41 = 0x2D,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved42 = 0x2E,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved43 = 0x2F,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved44 = 0x30,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved45 = 0x31,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved46 = 0x32,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved47 = 0x33,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved48 = 0x34,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved49 = 0x35,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved50 = 0x36,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved51 = 0x37,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved52 = 0x38,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved53 = 0x39,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved54 = 0x3A,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved55 = 0x3B,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved56 = 0x3C,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved57 = 0x3D,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved58 = 0x3E,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved59 = 0x3F,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved60 = 0x40,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved61 = 0x41,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved62 = 0x42,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved63 = 0x43,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved64 = 0x44,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved65 = 0x45,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved66 = 0x46,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved67 = 0x47,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved68 = 0x48,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved69 = 0x49,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved70 = 0x4A,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved71 = 0x4B,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved72 = 0x4C,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved73 = 0x4D,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved74 = 0x4E,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved75 = 0x4F,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved76 = 0x50,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved77 = 0x51,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved78 = 0x52,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved79 = 0x53,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved80 = 0x54,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved81 = 0x55,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved82 = 0x56,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved83 = 0x57,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved84 = 0x58,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved85 = 0x59,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved86 = 0x5A,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved87 = 0x5B,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved88 = 0x5C,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved89 = 0x5D,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved90 = 0x5E,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved91 = 0x5F,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved92 = 0x60,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved93 = 0x61,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved94 = 0x62,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved95 = 0x63,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved96 = 0x64,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved97 = 0x65,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved98 = 0x66,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved99 = 0x67,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved100 = 0x68
    }

    /// <summary>
    /// Represents polarity mark side.
    /// Describes the side of the component, where the polarity is marked.
    /// </summary>
    [Serializable]
    [DataContract(
        Name = "PolarityMarkSide",
        Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [Obsolete()]
    public enum PolarityMarkSide
    {
        /// <summary>
        /// Unused; For components without any polarity mark.
        /// </summary>
        [EnumMember]
        Unused,
        /// <summary>
        /// Polarity mark at the component's left side.
        /// </summary>
        [EnumMember]
        Left,
        /// <summary>
        /// Polarity mark at the component's right side.
        /// </summary>
        [EnumMember]
        Right,
        /// <summary>
        /// Polarity mark at the component's top side.
        /// </summary>
        [EnumMember]
        Top,
        /// <summary>
        /// Polarity mark at the component's bottom side.
        /// </summary>
        [EnumMember]
        Bottom,
        /// <summary>
        /// Polarity mark at the component's top-left side.
        /// </summary>
        [EnumMember]
        TopLeft,
        /// <summary>
        /// Polarity mark at the component's top-right side.
        /// </summary>
        [EnumMember]
        TopRight,
        /// <summary>
        /// Polarity mark at the component's bottom-left side.
        /// </summary>
        [EnumMember]
        BtmLeft,
        /// <summary>
        /// Polarity mark at the component's bottom-right side.
        /// </summary>
        [EnumMember]
        BtmRight,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved1,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved2,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved3,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved4,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved5,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved6,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved7,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved8,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved9,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved10,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved11,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved12,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved13,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved14,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved15,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved16,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved17,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved18,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved19,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved20,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved21,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved22,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved23,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved24,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved25,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved26,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved27,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved28,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved29,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved30,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved31,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved32,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved33,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved34,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved35,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved36,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved37,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved38,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved39,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved40,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved41,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved42,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved43,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved44,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved45,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved46,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved47,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved48,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved49,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved50,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved51,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved52,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved53,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved54,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved55,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved56,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved57,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved58,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved59,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved60,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved61,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved62,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved63,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved64,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved65,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved66,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved67,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved68,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved69,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved70,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved71,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved72,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved73,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved74,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved75,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved76,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved77,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved78,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved79,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved80,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved81,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved82,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved83,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved84,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved85,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved86,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved87,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved88,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved89,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved90,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved91,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved92,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved93,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved94,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved95,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved96,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved97,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved98,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved99,
        /// <summary>
        /// Reserved for internal use.
        /// </summary>
        [EnumMember]
        Reserved100
    }
}
