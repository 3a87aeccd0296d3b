/*
 * Flags enum whose powers of two combine, so Normal with DoubleAsync gives 5; each member carries
 * EnumMember for data contract serialization, and Undefined is zero.
 */
using System;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    [Flags]
    public enum StationConveyorType
    {
        [EnumMember]
        Undefined         = 0,
        [EnumMember]
        Normal            = 1,
        [EnumMember]
        DoubleSync        = 2,
        [EnumMember]
        DoubleAsync       = 4,
        [EnumMember]
        ModularTransport = 8,
        [EnumMember]
        FlexibleDual      = 16,
    }
}
