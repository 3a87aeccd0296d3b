/*
 * Combinable access rights, one bit each; for example, Read|Modify is 6, and Undefined (0) has no
 * bit set.
 */
using System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    [Flags]
    public enum AccessRights
    {
        Undefined = 0,
        Create = 1,
        Read = 2,
        Modify = 4,
        Delete = 8,
        Execute = 0x10,
        Rename = 0x20,
        Move = 0x40,
    }
}
