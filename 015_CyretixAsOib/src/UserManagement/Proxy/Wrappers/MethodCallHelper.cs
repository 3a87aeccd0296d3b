/*
 * Wraps service operations so that each call is logged, checked for authorization and has its
 * exceptions turned into a typed fault. The full overloads open a log context scope named after
 * the method and log the start. They then validate the claim attached to memberInfo, run the
 * delegate, and convert any exception through Logger.CreateAndThrowFault into TFault. Each logs
 * the finish with the result and the incoming endpoint address. Shorter overloads pass a null
 * stack boundary, which defaults to MethodCallHelper, and Action overloads adapt to Func
 * overloads. The WithFinally variants add caller cleanup after everything else.
 */
using System;
using System.Reflection;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Contracts.Faults;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.UserManagement.Proxy.Authorization;

namespace Cyretix.As.Oib.UserManagement.Proxy.Wrappers
{
    public class MethodCallHelper
    {
        /// <summary>
        /// Default stack-boundary type handed to the logger when a caller supplies none.
        /// </summary>
        private static readonly Type MethodCallHelperType = typeof (MethodCallHelper);

        public static void TryServiceCallAuthorized<T, TFault>(Action<T> action, T request, MemberInfo memberInfo, bool logInfo = false)
            where TFault : class, IOIBFault, new()
        {
            // The action is wrapped as a Func returning true so it can reuse the request-taking
            // overload; the true is discarded.
            TryServiceCallAuthorized<T, bool, TFault>(delegate(T arg)
            {
                action(arg);
                return true;
            }, request, memberInfo, logInfo);
        }

        public static void TryServiceCallAuthorized<T, TFault>(
            Action<T> action,
            T request,
            MemberInfo memberInfo,
            Type callerStackBoundaryDeclaringType,
            bool logInfo = false)
            where TFault : class, IOIBFault, new()
        {
            TryServiceCallAuthorized<T, bool, TFault>(delegate(T arg)
            {
                action(arg);
                return true;
            }, request, memberInfo, callerStackBoundaryDeclaringType, logInfo);
        }

        public static TResult TryServiceCallAuthorized<TResult, TFault>(Func<TResult> func, MemberInfo memberInfo, bool logInfo = false)
            where TFault : class, IOIBFault, new()
        {
            // The null boundary is replaced with MethodCallHelperType inside the full overload.
            return TryServiceCallAuthorized<TResult, TFault>(func, memberInfo, null, logInfo);
        }

        public static TResult TryServiceCallAuthorized<TResult, TFault>(
            Func<TResult> func,
            MemberInfo memberInfo,
            Type callerStackBoundaryDeclaringType,
            bool logInfo = false)
            where TFault : class, IOIBFault, new()
        {
            var methodName = memberInfo.Name + "()";
            // The null-conditional chain gives null instead of throwing when there is no current
            // OperationContext or channel.
            var localAddress = OperationContext.Current?.Channel?.LocalAddress?.ToString();

            // Becomes null when memberInfo has no declaring type, and is passed to the logger that
            // way.
            var assemblyToDoLog = memberInfo.DeclaringType?.Assembly;

            if (callerStackBoundaryDeclaringType == null) callerStackBoundaryDeclaringType = MethodCallHelperType;
            // The scope encloses the start log, the call and the finish log, so all of them share
            // the method name as context.
            using (new Log4NetRuntimeContextScope(methodName))
            {
                Logger.DoLog(assemblyToDoLog, callerStackBoundaryDeclaringType, logInfo ? Logger.LogLevel.Info : Logger.LogLevel.Debug, "{0} starting.", methodName);
                var result = default(TResult);
                try
                {
                    // Authorization runs before the delegate, so a rejected caller's code never
                    // executes; an UnauthorizedAccessException from here or from func lands in the
                    // first catch.
                    AuthorizationValidationHelper.ValidateClaimOnMember(memberInfo);

                    result = func();
                }
                catch (UnauthorizedAccessException exception)
                {
                    // For example, a message "Access denied" on GetUser becomes "Access denied in
                    // Method GetUser()".
                    Logger.CreateAndThrowFault<TFault>(exception.Message + " in Method " + methodName, exception);
                }
                catch (Exception e)
                {
                    // Any other exception, including ones thrown inside func, is converted to
                    // TFault with only the method name as message.
                    Logger.CreateAndThrowFault<TFault>(methodName, e);
                }
                finally
                {
                    // Runs on failure too, in which case result still holds default(TResult) and
                    // that default is what gets logged.
                    Logger.DoLog(assemblyToDoLog, callerStackBoundaryDeclaringType, logInfo ? Logger.LogLevel.Info : Logger.LogLevel.Debug, "{0} finished,\nreturning response='{1}'! IncomingEndpoint={2}", methodName, result.Log(), localAddress);
                }
                // Reached only when neither the validation nor the delegate threw.
                return result;
            }
        }

        public static TResult TryServiceCallAuthorized<T, TResult, TFault>(Func<T, TResult> func, T request, MemberInfo memberInfo, bool logInfo = false)
            where TFault : class, IOIBFault, new()
        {
            return TryServiceCallAuthorized<T, TResult, TFault>(func, request, memberInfo, null, logInfo);
        }

        public static TResult TryServiceCallAuthorized<T, TResult, TFault>(
            Func<T, TResult> func,
            T request,
            MemberInfo memberInfo,
            Type callerStackBoundaryDeclaringType,
            bool logInfo = false)
            where TFault : class, IOIBFault, new()
        {
            var methodName = memberInfo.Name + "()";
            var localAddress = OperationContext.Current?.Channel?.LocalAddress?.ToString();

            var assemblyToDoLog = memberInfo.DeclaringType?.Assembly;

            if (callerStackBoundaryDeclaringType == null) callerStackBoundaryDeclaringType = MethodCallHelperType;
            using (new Log4NetRuntimeContextScope(methodName))
            {
                // The request itself is formatted into the log line, both here and in the finish
                // message.
                Logger.DoLog(assemblyToDoLog, callerStackBoundaryDeclaringType, logInfo ? Logger.LogLevel.Info : Logger.LogLevel.Debug, "{0} with request='{1}' starting.", methodName, request);
                var result = default(TResult);
                try
                {
                    AuthorizationValidationHelper.ValidateClaimOnMember(memberInfo);

                    result = func(request);
                }
                catch (UnauthorizedAccessException exception)
                {
                    Logger.CreateAndThrowFault<TFault>(exception.Message + " in Method " + methodName, exception);
                }
                catch (Exception e)
                {
                    Logger.CreateAndThrowFault<TFault>(methodName, e);
                }
                finally
                {
                    Logger.DoLog(assemblyToDoLog, callerStackBoundaryDeclaringType, logInfo ? Logger.LogLevel.Info : Logger.LogLevel.Debug, "{0} with request='{1}' finished,\nreturning response='{2}'! IncomingEndpoint={3}", methodName, request, result.Log(), localAddress);
                }
                return result;
            }
        }

        public static TResult TryServiceCallAuthorized<T1, T2, TResult, TFault>(
            Func<T1, T2, TResult> func,
            T1 request1,
            T2 request2,
            MemberInfo memberInfo,
            bool logInfo = false) where TFault : class, IOIBFault, new()
        {
            return TryServiceCallAuthorized<T1, T2, TResult, TFault>(func, request1, request2, memberInfo, null,
                logInfo);
        }

        public static TResult TryServiceCallAuthorized<T1, T2, TResult, TFault>(
            Func<T1, T2, TResult> func,
            T1 request1,
            T2 request2,
            MemberInfo memberInfo,
            Type callerStackBoundaryDeclaringType,
            bool logInfo = false) where TFault : class, IOIBFault, new()
        {
            // Unlike the other overloads, this keeps the bare name, so the scope and logs show
            // "GetUser" while the generic fault message alone gets "GetUser()".
            var methodName = memberInfo.Name;
            var localAddress = OperationContext.Current?.Channel?.LocalAddress?.ToString();
            var assemblyToDoLog = memberInfo.DeclaringType?.Assembly;

            if (callerStackBoundaryDeclaringType == null) callerStackBoundaryDeclaringType = MethodCallHelperType;
            using (new Log4NetRuntimeContextScope(methodName))
            {
                // Both arguments are logged in quotes, e.g. "SetRole('alice', 'admin') starting.".
                Logger.DoLog(assemblyToDoLog, callerStackBoundaryDeclaringType, logInfo ? Logger.LogLevel.Info : Logger.LogLevel.Debug, "{0}('{1}', '{2}') starting.", methodName, request1, request2);
                var result = default(TResult);
                try
                {
                    AuthorizationValidationHelper.ValidateClaimOnMember(memberInfo);

                    result = func(request1, request2);
                }
                catch (UnauthorizedAccessException exception)
                {
                    Logger.CreateAndThrowFault<TFault>(exception.Message + " in Method " + methodName, exception);
                }
                catch (Exception e)
                {
                    Logger.CreateAndThrowFault<TFault>(methodName + "()", e);
                }
                finally
                {
                    Logger.DoLog(assemblyToDoLog, callerStackBoundaryDeclaringType, logInfo ? Logger.LogLevel.Info : Logger.LogLevel.Debug, "{0}('{1}', '{2}') finished,\nreturning response='{3}'! IncomingEndpoint={4}", methodName, request1, request2, result.Log(), localAddress);
                }
                return result;
            }
        }

        /// <summary>
        /// doFinally runs after the wrapped call's own finish logging, whether it returned normally
        /// or threw the fault; logging uses the default Debug level and boundary.
        /// </summary>
        public static TResult TryServiceCallWithFinallyAuthorized<T, TResult, TFault>(
            Func<T, TResult> func, T request,
            Action doFinally, MemberInfo memberInfo) where TFault : class, IOIBFault, new()
        {
            try
            {
                return TryServiceCallAuthorized<T, TResult, TFault>(func, request, memberInfo);
            }
            finally
            {
                // If doFinally itself throws, that exception replaces any fault already
                // propagating from the wrapped call.
                doFinally();
            }
        }

        /// <summary>
        /// Same as the previous overload but passes the caller's stack-boundary type on to the
        /// logger.
        /// </summary>
        public static TResult TryServiceCallWithFinallyAuthorized<T, TResult, TFault>(
            Func<T, TResult> func, T request,
            Action doFinally, MemberInfo memberInfo, Type callerStackBoundaryDeclaringType) where TFault : class, IOIBFault, new()
        {
            try
            {
                return TryServiceCallAuthorized<T, TResult, TFault>(func, request, memberInfo,
                    callerStackBoundaryDeclaringType);
            }
            finally
            {
                doFinally();
            }
        }
    }
}
