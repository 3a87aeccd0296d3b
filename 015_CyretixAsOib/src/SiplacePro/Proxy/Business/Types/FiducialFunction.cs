/*
 * Fiducial function flags, each a power of two from 1 to 64 and combinable with bitwise OR;
 * Undefined zero means none.
 */
using System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    [Flags]
    public enum FiducialFunction
    {
        Undefined = 0,
        Globalinkspot = 1,
        Inkspot = 2,
        Pcbfiducial = 4,
        /// <summary>
        /// Component-specific fiducials
        /// </summary>
        Localfiducial = 8,
        DetectionInkspot = 16,

        Barcode = 32,
        HeightMeasurement = 64
    }
}
