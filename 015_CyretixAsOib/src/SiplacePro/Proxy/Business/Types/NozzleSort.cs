/*
 * Nozzle family flags, one bit each from Value4xxIc (1) to Value6xxxCp_20Plus2 (2048); a set of
 * families is their bitwise OR, for example 1 | 2 = 3.
 */
using System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    [Flags]
    public enum NozzleSort
    {
        Undefined = 0,

        Value4xxIc = 1,

        Value7xxRev = 2,

        Value8xxRev6 = 4,

        Value9xxRev = 8,

        Value5xxTwin = 16,

        Value10xxCp_20 = 32,

        Value20xxCpp = 64,

        Value28xxCpp = 128,

        Value3xxxCp = 256,

        Value4xxxCp_20Plus = 512,
        Value38xxCp = 1024,
        Value6xxxCp_20Plus2 = 2048
    }
}
