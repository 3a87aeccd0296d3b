namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Defines the allowable values for the shape of the platform's recognition target (fiducial).
    /// </summary>
    [DataContract( Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/" )]
    [Obsolete]
    public enum FiducialShapeType
    {
        /// <summary>
        /// The shape is undefined.
        /// </summary>
        [EnumMember]
        Undefined = 0,
        /// <summary>
        /// The shape is a circle.
        /// </summary>
        [EnumMember]
        Circle = 1,
        /// <summary>
        /// The shape is a triangle.
        /// </summary>
        [EnumMember]
        Triangle = 4,
        /// <summary>
        /// The shape is a double rectangle.
        /// </summary>
        [EnumMember]
        DoubleRectangle = 6,
        /// <summary>
        /// The shape is a full circle.
        /// </summary>
        [EnumMember]
        FilledCircle = 7,
        /// <summary>
        /// The shape is a square.
        /// </summary>
        [EnumMember]
        Square = 8,
        /// <summary>
        /// The shape is a full square.
        /// </summary>
        [EnumMember]
        FilledSquare = 9,
        /// <summary>
        /// The shape is a full rectangle.
        /// </summary>
        [EnumMember]
        FilledRectangle = 10,
        /// <summary>
        /// The shape is two crosses.
        /// </summary>
        [EnumMember]
        DoubleCross = 11,
        /// <summary>
        /// The shape is a video mark (known as the Performance fiducial) that is used with the video recognition.
        /// </summary>
        [EnumMember]
        VideoModel = 12,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved1 = 13,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved2 = 14,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved3 = 15,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved4 = 16,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved5 = 17,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved6 = 18,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved7 = 19,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved8 = 20,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved9 = 21,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved10 = 22,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved11 = 23,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved12 = 24,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved13 = 25,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved14 = 26,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved15 = 27,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved16 = 28,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved17 = 29,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved18 = 30,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved19 = 31,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved20 = 32,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved21 = 33,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved22 = 34,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved23 = 35,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved24 = 36,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved25 = 37,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved26 = 38,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved27 = 39,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved28 = 40,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved29 = 41,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved30 = 42,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved31 = 43,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved32 = 44,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved33 = 45,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved34 = 46,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved35 = 47,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved36 = 48,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved37 = 49,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved38 = 50,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved39 = 51,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved40 = 52,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved41 = 53,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved42 = 54,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved43 = 55,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved44 = 56,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved45 = 57,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved46 = 58,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved47 = 59,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved48 = 60,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved49 = 61,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved50 = 62,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved51 = 63,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved52 = 64,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved53 = 65,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved54 = 66,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved55 = 67,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved56 = 68,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved57 = 69,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved58 = 70,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved59 = 71,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved60 = 72,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved61 = 73,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved62 = 74,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved63 = 75,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved64 = 76,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved65 = 77,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved66 = 78,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved67 = 79,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved68 = 80,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved69 = 81,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved70 = 82,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved71 = 83,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved72 = 84,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved73 = 85,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved74 = 86,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved75 = 87,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved76 = 88,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved77 = 89,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved78 = 90,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved79 = 91,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved80 = 92,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved81 = 93,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved82 = 94,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved83 = 95,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved84 = 96,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved85 = 97,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved86 = 98,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved87 = 99,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved88 = 100,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved89 = 101,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved90 = 102,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved91 = 103,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved92 = 104,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved93 = 105,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved94 = 106,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved95 = 107,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved96 = 108,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved97 = 109,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved98 = 110,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved99 = 111,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved100 = 112,
    }
}
