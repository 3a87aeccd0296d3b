/*
 * Component handling flags, one bit each from MechanicalCentering (1) to PickupAngleAutoCorrection
 * (65536); a part's handling is the bitwise OR of its bits, and HasFlag tests any one of them.
 */
using System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    [Flags]
    public enum HandlingInfo
    {
        Undefined = 0,

        MechanicalCentering = 1 << 0,
        OpticalCentering = 1 << 1,
        Coplanarity = 1 << 2,
        UseCamera = 1 << 3,
        ZangenZentr = 1 << 4,
        Prerotate = 1 << 5,
        Dip = 1 << 6,
        Axial = 1 << 7,
        Radial = 1 << 8,
        Exotic = 1 << 9,
        Smd = 1 << 10,
        Hjaw = 1 << 11,
        Zjaw = 1 << 12,
        PlaceExact = 1 << 13,
        Autopickupcorrection = 1 << 14,
        ForcePickAndPlace = 1 << 15,
        PickupAngleAutoCorrection = 1 << 16
    }
}
