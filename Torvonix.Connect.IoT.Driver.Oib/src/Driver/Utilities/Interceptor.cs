/*
 * Finds a method of a type through reflection, by name and, when overloads exist, by the short
 * names of its parameter types. It then copies one pointer-sized value from one method's runtime
 * handle over the same slot of another. FindMethod produces the MethodInfo objects that Intercept
 * takes. Intercept does nothing under Mono or when either method is null.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;

namespace Torvonix.Connect.IoT.Driver.Oib.Driver.Utilities
{
    internal class Interceptor
    {
        public static MethodInfo FindMethod<T>(string name, params string[] args)
        {
            // The name match is case-sensitive and covers public, non-public, instance and static
            // methods.
            var methods = typeof(T).GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).Where(m => m.Name == name).ToList();
            var method = (MethodInfo)null;

            // A single match is returned without checking args against its parameters.
            if (methods.Count == 1) method = methods.FirstOrDefault();
            else if (methods.Count == 0) throw new Exception($"Method '{name}' was not found in type '{typeof(T).Name}'");
            else
            {
                foreach (var m in methods)
                {
                    var parameters = m.GetParameters();
                    // With overloads, a null args never matches, because args?.Length is null, so
                    // the search ends in the exception below.
                    if (parameters.Length == args?.Length)
                    {
                        var matched = true;
                        for (var i = 0; i < parameters.Length; i++)
                        {
                            // Compares the short type name, for example "String" or "Int32", not
                            // the full name.
                            if (parameters[i].ParameterType.Name != args[i])
                            {
                                matched = false;
                                break;
                            }
                        }

                        if (matched)
                        {
                            method = m;
                            break;
                        }
                    }
                }

                if (method == null) throw new Exception($"Method '{name}' with provided signature was not found in type '{typeof(T).Name}'");
            }

            return method;
        }

        public static void Intercept(MethodInfo methodToReplace, MethodInfo methodToInject)
        {
            // Mono lays its method handles out otherwise: the slot copied below holds the method's
            // class there, and overwriting it breaks the method, so under Mono both methods stay.
            if (Type.GetType("Mono.Runtime") != null)
            {
                return;
            }

            if (methodToReplace != null && methodToInject != null)
            {
                // Both methods are JIT-compiled before the slot is copied.
                RuntimeHelpers.PrepareMethod(methodToReplace.MethodHandle);
                RuntimeHelpers.PrepareMethod(methodToInject.MethodHandle);

                // On 32-bit the slot is two ints in, at byte 8, and 4 bytes wide; on 64-bit it is
                // one long in, also at byte 8, but 8 bytes wide.
                if (IntPtr.Size == 4)
                {
                    unsafe
                    {
                        int* inj = (int*)methodToInject.MethodHandle.Value.ToPointer() + 2;
                        int* tar = (int*)methodToReplace.MethodHandle.Value.ToPointer() + 2;
                        *tar = *inj;
                    }
                }
                else
                {
                    unsafe
                    {
                        long* inj = (long*)methodToInject.MethodHandle.Value.ToPointer() + 1;
                        long* tar = (long*)methodToReplace.MethodHandle.Value.ToPointer() + 1;
                        *tar = *inj;
                    }
                }
            }
        }
    }
}
