/*
 * Camera model codes with explicit, sparse numbers from LpMvs (5) to CppCompSensor (101); stored
 * values depend on these numbers, so a new member needs an unused code.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum CameraType
    {
        Undefined = 0,

        LpMvs = 5,

        BeIc_38 = 7,

        Coplan = 8,

        IcCam_10 = 10,

        BeIcC4 = 11,

        BeRv_18 = 12,

        BeRv_32 = 13,

        BeRvC4 = 14,

        IcCopIld = 17,

        PcbCam_2000 = 18,

        Fc_20 = 20,

        Fc_21 = 21,

        Ic_22 = 22,

        BeCp_20_23 = 23,

        PcbCam_24 = 24,

        Fc_25 = 25,

        BeRv_28 = 28,

        BeRv_29 = 29,

        BeRv_30 = 30,
        IcCopX_31 = 31,

        IcCam_33 = 33,

        PcbCam_34 = 34,

        IcCam_36 = 36,

        IcCop_3d_37 = 37,

        BeRv_38 = 38,

        FBM_40 = 40,

        BeCp_20_41 = 41,

        ZenverixHawkEye_42 = 42,

        BeCp_20_43 = 43,
        BeCp_45 = 45,

        Feeder_46 = 46,

        IcLed_47 = 47,
        BeCp_20_48 = 48,
        BeCp_20_49 = 49,

        Wafer_51 = 51,

        WaferObservation_52 = 52,

        Ic_53 = 53,

        /// <summary>
        /// This has its own value 56, distinct from the member above.
        /// </summary>
        Ic_56 = 56,

        /// <summary>
        /// Declared after Ic_56 yet numbered 54; Enum.GetValues sorts by value, so listings put
        /// PcbCam_54 and Be_55 before Ic_56.
        /// </summary>
        PcbCam_54 = 54,

        Be_55 = 55,

        IcCop_3d_57 = 57,

        /// <summary>
        /// The sensor codes jump to 99 through 101, leaving 58 to 98 undefined.
        /// </summary>
        RvCompSensor = 99,

        Cp20CompSensor = 100,

        CppCompSensor = 101
    }
}
