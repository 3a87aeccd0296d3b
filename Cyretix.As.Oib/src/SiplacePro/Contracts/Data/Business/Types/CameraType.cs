namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    using System.Runtime.Serialization;


    /// <summary>
    /// Type of camera. The set of camera types implemented differs per machine.
    /// </summary>
#if !DINAMIC_CONTRACT_SPECIES
    [System.Runtime.Serialization.DataContractAttribute(
      Name = "CameraType",
      Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
#endif
    [System.Obsolete]
    public enum CameraType
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined = 0,
        // 5, LP_MVS
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LpMvs = 5,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BeIc_38 = 7,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Coplan = 8,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IcCam_10 = 10,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BeIcC4 = 11,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BeRv_18 = 12,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        // Used for DK machines
        BeRv_32 = 13,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BeRvC4 = 14,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IcCopIld = 17,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PcbCam_2000 = 18,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Fc_20 = 20,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Fc_21 = 21,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ic_22 = 22,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BeCp_20_23 = 23,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PcbCam_24 = 24,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Fc_25 = 25,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BeRv_28 = 28,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BeRv_29 = 29,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IcCopX_31 = 31,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IcCam_33 = 33,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PcbCam_34 = 34,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IcCam_36 = 36,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IcCop_3d_37 = 37,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BeRv_38 = 38,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RvCompSensor = 99,       // This number only designates the resulting device type
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Cp20CompSensor = 100,    // This number only designates the resulting device type
        #region reserved range 101..200
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved1 = 101,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved2 = 102,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved3 = 103,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved4 = 104,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved5 = 105,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved6 = 106,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved7 = 107,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved8 = 108,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved9 = 109,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved10 = 110,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved11 = 111,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved12 = 112,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved13 = 113,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved14 = 114,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved15 = 115,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved16 = 116,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved17 = 117,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved18 = 118,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved19 = 119,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved20 = 120,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved21 = 121,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved22 = 122,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved23 = 123,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved24 = 124,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved25 = 125,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved26 = 126,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved27 = 127,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved28 = 128,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved29 = 129,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved30 = 130,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved31 = 131,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved32 = 132,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved33 = 133,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved34 = 134,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved35 = 135,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved36 = 136,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved37 = 137,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved38 = 138,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved39 = 139,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved40 = 140,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved41 = 141,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved42 = 142,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved43 = 143,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved44 = 144,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved45 = 145,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved46 = 146,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved47 = 147,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved48 = 148,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved49 = 149,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved50 = 150,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved51 = 151,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved52 = 152,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved53 = 153,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved54 = 154,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved55 = 155,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved56 = 156,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved57 = 157,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved58 = 158,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved59 = 159,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved60 = 160,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved61 = 161,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved62 = 162,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved63 = 163,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved64 = 164,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved65 = 165,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved66 = 166,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved67 = 167,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved68 = 168,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved69 = 169,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved70 = 170,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved71 = 171,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved72 = 172,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved73 = 173,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved74 = 174,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved75 = 175,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved76 = 176,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved77 = 177,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved78 = 178,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved79 = 179,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved80 = 180,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved81 = 181,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved82 = 182,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved83 = 183,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved84 = 184,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved85 = 185,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved86 = 186,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved87 = 187,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved88 = 188,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved89 = 189,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved90 = 190,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved91 = 191,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved92 = 192,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved93 = 193,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved94 = 194,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved95 = 195,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved96 = 196,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved97 = 197,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved98 = 198,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved99 = 199,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved100 = 200
        #endregion
    }
}
