/*
 * Declares internal void delegate types that take 1 to 10, 14, 15 or 16 arguments. The void call
 * with no arguments uses the non-generic ReliableMethodDelegate.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects {
    
    
    /// <summary>
    /// P is contravariant, so a method whose parameter is a base type of the argument can be bound
    /// to this delegate.
    /// </summary>
    internal delegate void ReliableMethodDelegateVoid<in P>(P param);
    
    internal delegate void ReliableMethodDelegateVoid<in P1, in P2>(P1 param1, P2 param2);
    
    internal delegate void ReliableMethodDelegateVoid<in P1, in P2, in P3>(P1 param1, P2 param2, P3 param3);
    
    internal delegate void ReliableMethodDelegateVoid<in P1, in P2, in P3, in P4>(P1 param1, P2 param2, P3 param3, P4 param4);
    
    internal delegate void ReliableMethodDelegateVoid<in P1, in P2, in P3, in P4, in P5>(P1 param1, P2 param2, P3 param3, P4 param4, P5 param5);
    
    internal delegate void ReliableMethodDelegateVoid<in P1, in P2, in P3, in P4, in P5, in P6>(P1 param1, P2 param2, P3 param3, P4 param4, P5 param5, P6 param6);
    
    internal delegate void ReliableMethodDelegateVoid<in P1, in P2, in P3, in P4, in P5, in P6, in P7>(P1 param1, P2 param2, P3 param3, P4 param4, P5 param5, P6 param6, P7 param7);
    
    internal delegate void ReliableMethodDelegateVoid<in P1, in P2, in P3, in P4, in P5, in P6, in P7, in P8>(P1 param1, P2 param2, P3 param3, P4 param4, P5 param5, P6 param6, P7 param7, P8 param8);
    
    internal delegate void ReliableMethodDelegateVoid<in P1, in P2, in P3, in P4, in P5, in P6, in P7, in P8, in P9>(P1 param1, P2 param2, P3 param3, P4 param4, P5 param5, P6 param6, P7 param7, P8 param8, P9 param9);
    
    /// <summary>
    /// From P10 onward the type parameters have no in modifier, so those positions are invariant. A
    /// bound method must use exactly the same types in those positions.
    /// </summary>
    internal delegate void ReliableMethodDelegateVoid<in P1, in P2, in P3, in P4, in P5, in P6, in P7, in P8, in P9, P10>(P1 param1, P2 param2, P3 param3, P4 param4, P5 param5, P6 param6, P7 param7, P8 param8, P9 param9, P10 param10);
    
    /// <summary>
    /// P1 to P9 are contravariant and P10 to P14 are invariant. A method group whose later
    /// parameter types differ will not convert to this delegate.
    /// </summary>
    internal delegate void ReliableMethodDelegateVoid<in P1, in P2, in P3, in P4, in P5, in P6, in P7, in P8, in P9, P10, P11, P12, P13, P14>(P1 param1, P2 param2, P3 param3, P4 param4, P5 param5, P6 param6, P7 param7, P8 param8, P9 param9, P10 param10, P11 param11, P12 param12, P13 param13, P14 param14);
    
    internal delegate void ReliableMethodDelegateVoid<in P1, in P2, in P3, in P4, in P5, in P6, in P7, in P8, in P9, P10, P11, P12, P13, P14, P15>(P1 param1, P2 param2, P3 param3, P4 param4, P5 param5, P6 param6, P7 param7, P8 param8, P9 param9, P10 param10, P11 param11, P12 param12, P13 param13, P14 param14, P15 param15);
    
    /// <summary>
    /// Sixteen parameters is the widest form declared in this set.
    /// </summary>
    internal delegate void ReliableMethodDelegateVoid<in P1, in P2, in P3, in P4, in P5, in P6, in P7, in P8, in P9, P10, P11, P12, P13, P14, P15, P16>(P1 param1, P2 param2, P3 param3, P4 param4, P5 param5, P6 param6, P7 param7, P8 param8, P9 param9, P10 param10, P11 param11, P12 param12, P13 param13, P14 param14, P15 param15, P16 param16);
}
