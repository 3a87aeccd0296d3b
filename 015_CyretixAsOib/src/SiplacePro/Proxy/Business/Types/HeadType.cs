/*
 * Head type codes run from Twin (4) to Cpp_2 (25), consecutive in declaration order; the values 1
 * to 3 have no name.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum HeadType
    {
        Undefined = 0,

        Twin = 4,

        Revolver_12 = 5,

        Revolver_6 = 6,

        Ic = 7,

        Rev20Vhs = 8,

        PpModule = 9,

        TwinHighForce = 10,

        PpModuleHc = 11,

        Cpp = 12,

        Cp_12 = 13,

        PpModuleHighForce = 14,

        TwinVeryHighForce = 15,

        Cp_20Plus = 16,

        Cp_20Micron = 17,

        Cp_6 = 18,

        Cp_14Plus = 19,

        Cp_20Micron2 = 20,

        Cp_20Plus2 = 21,

        CppMicron = 22,

        Cp_20Micron3 = 23,

        Cp_20Plus3 = 24,

        Cpp_2 = 25,
    }
}
