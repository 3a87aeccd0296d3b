/*
 * Nozzle changer types; members up to TwinFlex_8 each own one bit, 1 << 0 through 1 << 27, while
 * later members are TwinFlex_8 plus 1 to 20.
 */
using System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    [Flags]
    public enum NozzleChangerType
    {
        /// <summary>
        /// Undefined zero means no changer bit is set; HasFlag(Undefined) is always true, as it is
        /// for any zero flag.
        /// </summary>
        Undefined = 0,
        Rev12 = 1 << 0,
        Ic = 1 << 1,
        Rev6 = 1 << 2,
        Rev12_5x12 = 1 << 3,
        Rev12_9xx = 1 << 4,
        Rev6_9xx = 1 << 5,
        Value8xx_2_2_1x6 = 1 << 6,
        Value9xx_3_3_2x12 = 1 << 7,
        Rev_5_5x12 = 1 << 8,
        Twin_3_1 = 1 << 9,
        Twin_5_2 = 1 << 10,
        Twin_8_4 = 1 << 11,
        Rev6_90 = 1 << 12,
        Rev12Hf = 1 << 13,
        Rev6_6_90 = 1 << 14,
        TwinFlexible = 1 << 15,
        Cp_20_3_3 = 1 << 16,
        Pp_5xx_5x2 = 1 << 17,
        Rv6_8xx9xx_1x4 = 1 << 18,
        Rv12_9xx_1x6 = 1 << 19,
        Cp_20_2_2 = 1 << 20,
        Cp_20_4 = 1 << 21,
        Cpp_20xx_2_3 = 1 << 22,
        Cpp_20xx_2_2 = 1 << 23,
        Cpp_20xx28xx_2_3 = 1 << 24,
        Cpp_20xx28xx_2_2 = 1 << 25,
        Cpp_4 = 1 << 26,
        TwinFlex_8 = 1 << 27,
        /// <summary>
        /// From here on, values share bits with the single-bit members: Cp_12_4 is 2^27 + 1, the
        /// same as TwinFlex_8 | Rev12, so HasFlag(TwinFlex_8) is true for every member below, and
        /// only an equality test tells them apart from bit combinations.
        /// </summary>
        Cp_12_4 = TwinFlex_8 + 1, // 2 ^ 27 + 1
        Cp_12_2_2 = TwinFlex_8 + 2, // 2 ^ 27 + 2
        Cp_12_2_3 = TwinFlex_8 + 3, // 2 ^ 27 + 3
        Cp_20Plus_2_2 = TwinFlex_8 + 4, // 2 ^ 27 + 4
        Cp_20Plus_2_3 = TwinFlex_8 + 5, // 2 ^ 27 + 5
        Cp_6_4E = TwinFlex_8 + 6, // 2 ^ 27 + 6
        Cp_12_4E = TwinFlex_8 + 7, // 2 ^ 27 + 7
        TwinFlexible_4_90 = TwinFlex_8 + 8, // 2 ^ 27 + 8
        Cp_14Plus_1_4E = TwinFlex_8 + 9, // 2 ^ 27 + 9
        Cp_20Plus_1_3 = TwinFlex_8 + 10, // 2 ^ 27 + 10
        Cpp_2xxx_1_3 = TwinFlex_8 + 11, // 2 ^ 27 + 11
        Cp_20Plus2_2_2 = TwinFlex_8 + 12, // 2 ^ 27 + 12
        Cp_20Plus2_1_3 = TwinFlex_8 + 13, // 2 ^ 27 + 13
        Cp_20Plus2_2_3 = TwinFlex_8 + 14, // 2 ^ 27 + 14
        Cp_20Plus2_2_1 = TwinFlex_8 + 15, // 2 ^ 27 + 15
        Cpp_20xx_2_1 = TwinFlex_8 + 16, // 2 ^ 27 + 16
        Cpp_20xx28xx_2_1 = TwinFlex_8 + 17, // 2 ^ 27 + 17
        TwinFlex_5 = TwinFlex_8 + 18, // 2 ^ 27 + 18
        TwinFlex_3 = TwinFlex_8 + 19, // 2 ^ 27 + 19
        /// <summary>
        /// The highest value is 2^27 + 20 = 134217748, well within int range.
        /// </summary>
        TwinFlexible_7_90 = TwinFlex_8 + 20 // 2 ^ 27 + 20
    }
}
