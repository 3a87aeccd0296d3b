/*
 * Bit flags: Default combines Access, Assign and InstantiatedWithFixedConstructorSignature into 7,
 * leaving InstantiatedNoFixedConstructorSignature (8) out.
 */
using System;

namespace Cyretix.As.Oib.Common.Utilities
{
    [Flags]
    public enum ImplicitUseKindFlags
    {
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,
        Access = 1,
        Assign = 2,
        InstantiatedWithFixedConstructorSignature = 4,
        InstantiatedNoFixedConstructorSignature = 8,
    }
}
