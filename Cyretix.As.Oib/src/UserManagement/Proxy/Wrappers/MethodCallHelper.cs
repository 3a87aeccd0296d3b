/*
 * Wraps service operations so that each call is logged, checked against the claims required on the
 * calling member, and has any failure turned into a fault of a chosen type. The overloads take no,
 * one or two arguments. The void overload adapts its Action and reuses the one-argument version,
 * and the finally variant adds cleanup around that same version. Each overload logs a start line,
 * validates, invokes, and logs the result from a finally block, at Info or Debug level depending
 * on logInfo.
 */
using System;
using System.Reflection;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Contracts.Faults;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.UserManagement.Proxy.Authorization;

// ReSharper disable CheckNamespace

namespace Cyretix.As.Oib.UserManagement.Proxy.Wrappers
// ReSharper restore CheckNamespace
{
    public class MethodCallHelper
    {
        public static void TryServiceCallAuthorized<T, TFault>(Action<T> action, T request, MemberInfo memberInfo,
            bool logInfo = false) where TFault : class, IOIBFault, new()
        {
            // Returning true lets the one-argument overload do all the logging and fault handling,
            // so the logged response is always true.
            TryServiceCallAuthorized<T, bool, TFault>(arg =>
            {
                action(arg);
                return true;
            }, request, memberInfo, logInfo);
        }

        public static TResult TryServiceCallAuthorized<TResult, TFault>(Func<TResult> func, MemberInfo memberInfo, bool logInfo = false)
            where TFault : class, IOIBFault, new()
        {
            // For a member named GetUser, log and fault text read GetUser().
            var methodName = memberInfo.Name + "()";

            // Outside an active service operation, Current is null and the logged address is null.
            var address = OperationContext.Current?.Channel?.LocalAddress?.ToString();

            Logger.DoLog(logInfo ? Logger.LogLevel.Info : Logger.LogLevel.Debug,
                "{0} starting through {1}", methodName, address);

            var result = default(TResult);

            try
            {
                // Validation runs first, so func never executes for a caller lacking the required
                // claim.
                AuthorizationValidationHelper.ValidateClaimOnMember(memberInfo);
                result = func();
            }
            catch (UnauthorizedAccessException e)
            {
                // Access failures combine the exception message with the method name; this more
                // specific catch must precede the general one.
                Logger.CreateAndThrowFault<TFault>(e.Message + " in Method " + methodName, e);
            }
            catch (Exception e)
            {
                Logger.CreateAndThrowFault<TFault>(methodName, e);
            }
            finally
            {
                // Runs on success and failure alike; if func did not complete, result is still
                // default(TResult).
                Logger.DoLog(logInfo ? Logger.LogLevel.Info : Logger.LogLevel.Debug,
                    "{0} finished,\nreturning response='{1}'!", methodName, result.Log());
            }

            return result;
        }

        public static TResult TryServiceCallAuthorized<T, TResult, TFault>(Func<T, TResult> func, T request, MemberInfo memberInfo, bool logInfo = false)
            where TFault : class, IOIBFault, new()
        {
            var methodName = memberInfo.Name + "()";

            string state = OperationContext.Current?.Channel?.LocalAddress?.ToString();

            Logger.DoLog(logInfo ? Logger.LogLevel.Info : Logger.LogLevel.Debug,
                "{0} with request='{1}' starting through {2}", methodName, request, state);

            var result = default(TResult);

            try
            {
                AuthorizationValidationHelper.ValidateClaimOnMember(memberInfo);
                result = func(request);
            }
            catch (UnauthorizedAccessException e)
            {
                Logger.CreateAndThrowFault<TFault>(e.Message + " in Method " + methodName, e);
            }
            catch (Exception e)
            {
                Logger.CreateAndThrowFault<TFault>(methodName, e);
            }
            finally
            {
                Logger.DoLog(logInfo ? Logger.LogLevel.Info : Logger.LogLevel.Debug,
                    "{0} with request='{1}' finished,\nreturning response='{2}'!", methodName, request, result.Log());
            }

            return result;
        }

        public static TResult TryServiceCallAuthorized<T1, T2, TResult, TFault>(Func<T1, T2, TResult> func, T1 request1, T2 request2, MemberInfo memberInfo, bool logInfo = false)
            where TFault : class, IOIBFault, new()
        {
            // The name is kept without parentheses because the log format prints the arguments
            // inside them, e.g. GetUser('a', 'b'). The fault text adds the parentheses back.
            var methodName = memberInfo.Name;

            string state = OperationContext.Current?.Channel?.LocalAddress?.ToString();

            Logger.DoLog(logInfo ? Logger.LogLevel.Info : Logger.LogLevel.Debug,
                "{0}('{1}', '{2}') starting through {3}", methodName, request1, request2, state);

            var result = default(TResult);

            try
            {
                AuthorizationValidationHelper.ValidateClaimOnMember(memberInfo);
                result = func(request1, request2);
            }
            catch (UnauthorizedAccessException e)
            {
                Logger.CreateAndThrowFault<TFault>(e.Message + " in Method " + methodName, e);
            }
            catch (Exception e)
            {
                Logger.CreateAndThrowFault<TFault>(methodName + "()", e);
            }
            finally
            {
                Logger.DoLog(logInfo ? Logger.LogLevel.Info : Logger.LogLevel.Debug,
                    "{0}('{1}', '{2}') finished,\nreturning response='{3}'!",
                        methodName, request1, request2, result.Log());
            }

            return result;
        }

        public static TResult TryServiceCallWithFinallyAuthorized<T, TResult, TFault>(Func<T, TResult> func, T request,
            Action doFinally, MemberInfo memberInfo) where TFault : class, IOIBFault, new()
        {
            try
            {
                // No logInfo is passed, so this variant logs at Debug level.
                return TryServiceCallAuthorized<T, TResult, TFault>(func, request, memberInfo);
            }
            finally
            {
                // Runs after the inner finish log, whether the call returned or threw.
                doFinally();
            }
        }
    }
}
