/*
 * Declares a family of internal delegate types, with a returning form and a void form for each
 * parameter count, so that a method of almost any signature can be held as a typed call. Returning
 * forms are named ReliableMethodDelegate and void forms ReliableMethodDelegateVoid, because C#
 * forbids two types with the same name and generic arity. A void form with N parameters has N type
 * parameters, the same as a returning form with N-1 parameters. The out-parameter form leaves OP2
 * without variance, because C# does not allow variant type parameters on out parameters.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    // Delegates with no parameters
    internal delegate R ReliableMethodDelegate<out R>();
    /// <summary>
    /// This form is non-generic, so it can keep the base name beside
    /// ReliableMethodDelegate&lt;R&gt;; C# tells the two apart by arity, 0 against 1.
    /// </summary>
    internal delegate void ReliableMethodDelegate();

    // Delegates with 1 parameters
    internal delegate R ReliableMethodDelegate<out R, in P>(P param);
    /// <summary>
    /// Needs the Void suffix, because a void ReliableMethodDelegate&lt;P&gt; would share name and
    /// arity 1 with ReliableMethodDelegate&lt;R&gt;.
    /// </summary>
    internal delegate void ReliableMethodDelegateVoid<in P>(P param);
    
    // Delegates with 2 parameters
    internal delegate R ReliableMethodDelegate<out R, in P1, in P2>(P1 param1, P2 param2);
    /// <summary>
    /// Example: ReliableMethodDelegate&lt;bool, int, string&gt; fits a method bool F(int, string),
    /// and this void form fits void G(int, string).
    /// </summary>
    internal delegate void ReliableMethodDelegateVoid<in P1, in P2>(P1 param1, P2 param2);

    // Delegates with 3 parameters
    internal delegate R ReliableMethodDelegate<out R, in P1, in P2, in P3>(P1 param1, P2 param2, P3 param3);
    /// <summary>
    /// Because R is out and each P is in, a delegate returning string and taking object can be
    /// assigned to one returning object and taking string.
    /// </summary>
    internal delegate void ReliableMethodDelegateVoid<in P1, in P2, in P3>(P1 param1, P2 param2, P3 param3);

    // Delegates with 4 parameters
    internal delegate R ReliableMethodDelegate<out R, in P1, in P2, in P3, in P4>(P1 param1, P2 param2, P3 param3, P4 param4);
    /// <summary>
    /// Four parameters: the void form's arity, 4, equals that of the three-parameter returning
    /// form, so the suffix is still needed.
    /// </summary>
    internal delegate void ReliableMethodDelegateVoid<in P1, in P2, in P3, in P4>(P1 param1, P2 param2, P3 param3, P4 param4);

    // Delegates with 5 parameters
    internal delegate R ReliableMethodDelegate<out R, in P1, in P2, in P3, in P4, in P5>(P1 param1, P2 param2, P3 param3, P4 param4, P5 param5);
    /// <summary>
    /// Five-parameter pair; parameter order matches the wrapped method's argument order one to one.
    /// </summary>
    internal delegate void ReliableMethodDelegateVoid<in P1, in P2, in P3, in P4, in P5>(P1 param1, P2 param2, P3 param3, P4 param4, P5 param5);

    // Delegates with 6 parameters
    internal delegate R ReliableMethodDelegate<out R, in P1, in P2, in P3, in P4, in P5, in P6>(P1 param1, P2 param2, P3 param3, P4 param4, P5 param5, P6 param6);
    /// <summary>
    /// Six-parameter pair, following the same naming and variance pattern as the smaller arities.
    /// </summary>
    internal delegate void ReliableMethodDelegateVoid<in P1, in P2, in P3, in P4, in P5, in P6>(P1 param1, P2 param2, P3 param3, P4 param4, P5 param5, P6 param6);

    // Delegates with 7 parameters
    internal delegate R ReliableMethodDelegate<out R, in P1, in P2, in P3, in P4, in P5, in P6, in P7>(P1 param1, P2 param2, P3 param3, P4 param4, P5 param5, P6 param6, P7 param7);
    /// <summary>
    /// Seven-parameter pair; all P type parameters are in, and the returned R is out.
    /// </summary>
    internal delegate void ReliableMethodDelegateVoid<in P1, in P2, in P3, in P4, in P5, in P6, in P7>(P1 param1, P2 param2, P3 param3, P4 param4, P5 param5, P6 param6, P7 param7);

    // Delegates with 8 parameters
    internal delegate R ReliableMethodDelegate<out R, in P1, in P2, in P3, in P4, in P5, in P6, in P7, in P8>(P1 param1, P2 param2, P3 param3, P4 param4, P5 param5, P6 param6, P7 param7, P8 param8);
    /// <summary>
    /// Eight-parameter pair, one step below the largest arity that has both forms.
    /// </summary>
    internal delegate void ReliableMethodDelegateVoid<in P1, in P2, in P3, in P4, in P5, in P6, in P7, in P8>(P1 param1, P2 param2, P3 param3, P4 param4, P5 param5, P6 param6, P7 param7, P8 param8);

    // Delegates with 9 parameters
    internal delegate R ReliableMethodDelegate<out R, in P1, in P2, in P3, in P4, in P5, in P6, in P7, in P8, in P9>(P1 param1, P2 param2, P3 param3, P4 param4, P5 param5, P6 param6, P7 param7, P8 param8, P9 param9);
    /// <summary>
    /// Nine parameters is the largest count that has both a returning and a void form; only void
    /// forms follow, for 10, 14, 15 and 16 parameters.
    /// </summary>
    internal delegate void ReliableMethodDelegateVoid<in P1, in P2, in P3, in P4, in P5, in P6, in P7, in P8, in P9>(P1 param1, P2 param2, P3 param3, P4 param4, P5 param5, P6 param6, P7 param7, P8 param8, P9 param9);

    // Delegates with 10 parameters
    internal delegate void ReliableMethodDelegateVoid<in P1, in P2, in P3, in P4, in P5, in P6, in P7, in P8, in P9, P10>(P1 param1, P2 param2, P3 param3, P4 param4, P5 param5, P6 param6, P7 param7, P8 param8, P9 param9, P10 param10);

    // Delegates with 14 parameters
    internal delegate void ReliableMethodDelegateVoid<in P1, in P2, in P3, in P4, in P5, in P6, in P7, in P8, in P9, P10, P11, P12, P13, P14>(P1 param1, P2 param2, P3 param3, P4 param4, P5 param5, P6 param6, P7 param7, P8 param8, P9 param9, P10 param10, P11 param11, P12 param12, P13 param13, P14 param14);

    // Delegates with 15 parameters
    internal delegate void ReliableMethodDelegateVoid<in P1, in P2, in P3, in P4, in P5, in P6, in P7, in P8, in P9, P10, P11, P12, P13, P14, P15>(P1 param1, P2 param2, P3 param3, P4 param4, P5 param5, P6 param6, P7 param7, P8 param8, P9 param9, P10 param10, P11 param11, P12 param12, P13 param13, P14 param14, P15 param15);

    // Delegates with 16 parameters
    internal delegate void ReliableMethodDelegateVoid<in P1, in P2, in P3, in P4, in P5, in P6, in P7, in P8, in P9, P10, P11, P12, P13, P14, P15, P16>(P1 param1, P2 param2, P3 param3, P4 param4, P5 param5, P6 param6, P7 param7, P8 param8, P9 param9, P10 param10, P11 param11, P12 param12, P13 param13, P14 param14, P15 param15, P16 param16);

    // Delegates with out parameters
    internal delegate R ReliableMethodDelegateOut<out R, in P1, OP2>(P1 param1, out OP2 param2);
}
