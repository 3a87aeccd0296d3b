/*
 * Declares internal delegate types for calls with zero to nine arguments that return R. It also
 * declares a non-generic void form with no arguments and a form that yields one out value.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects {
    
    
    internal delegate void ReliableMethodDelegate();
    
    /// <summary>
    /// OP2 carries no variance modifier because C# allows no in or out variance on a type parameter
    /// used for an out parameter.
    /// </summary>
    internal delegate R ReliableMethodDelegateOut<out R, in P1, OP2>(P1 param1, out OP2 param2);
    
    internal delegate R ReliableMethodDelegate<out R>();
    
    /// <summary>
    /// R is covariant and each P is contravariant, so a method that returns a derived type or takes
    /// a base type can still be bound.
    /// </summary>
    internal delegate R ReliableMethodDelegate<out R, in P>(P param);
    
    internal delegate R ReliableMethodDelegate<out R, in P1, in P2>(P1 param1, P2 param2);
    
    internal delegate R ReliableMethodDelegate<out R, in P1, in P2, in P3>(P1 param1, P2 param2, P3 param3);
    
    internal delegate R ReliableMethodDelegate<out R, in P1, in P2, in P3, in P4>(P1 param1, P2 param2, P3 param3, P4 param4);
    
    internal delegate R ReliableMethodDelegate<out R, in P1, in P2, in P3, in P4, in P5>(P1 param1, P2 param2, P3 param3, P4 param4, P5 param5);
    
    internal delegate R ReliableMethodDelegate<out R, in P1, in P2, in P3, in P4, in P5, in P6>(P1 param1, P2 param2, P3 param3, P4 param4, P5 param5, P6 param6);
    
    internal delegate R ReliableMethodDelegate<out R, in P1, in P2, in P3, in P4, in P5, in P6, in P7>(P1 param1, P2 param2, P3 param3, P4 param4, P5 param5, P6 param6, P7 param7);
    
    internal delegate R ReliableMethodDelegate<out R, in P1, in P2, in P3, in P4, in P5, in P6, in P7, in P8>(P1 param1, P2 param2, P3 param3, P4 param4, P5 param5, P6 param6, P7 param7, P8 param8);
    
    internal delegate R ReliableMethodDelegate<out R, in P1, in P2, in P3, in P4, in P5, in P6, in P7, in P8, in P9>(P1 param1, P2 param2, P3 param3, P4 param4, P5 param5, P6 param6, P7 param7, P8 param8, P9 param9);
}
