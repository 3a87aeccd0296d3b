/*
 * Keeps a process-wide registry that maps endpoint address strings to receiver objects, and finds
 * the receiver that owns the service call now running. Receivers register under their endpoint
 * with AddReceiverInstance and leave with RemoveReceiverInstance. Callback services call
 * GetReceiverInstanceForCurrentCall during a call. It looks up the channel's local address first,
 * then the message's To header. A failed lookup is logged and returns null instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;


namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
    internal static class ReceiverManager
    {
        private static readonly Dictionary<string, ReceiverBase> DictionaryInstances = new Dictionary<string, ReceiverBase>();


        internal static void AddReceiverInstance(string strEpa, ReceiverBase receiver)
        {
            // Registration only lowercases the key. Lookups also pass it through
            // EndpointHelper.ReplaceLocalhost, so a receiver is found only if its stored string
            // already matches that form.
            string key = strEpa.ToLowerInvariant();
            // On a duplicate endpoint the first receiver stays registered. The new one is only
            // logged.
            if (!DictionaryInstances.ContainsKey(key))
            {
                DictionaryInstances.Add(key, receiver);
            }
            else
            {
                 Logger.DoLog(Logger.LogLevel.Warn, "AddReceiverInstance({0}, {1}) already contains Endpoint!", strEpa, receiver);
            }
        }

        internal static void RemoveReceiverInstance(string strEpa)
        {
            string key = strEpa.ToLowerInvariant();
            // Removing an unknown endpoint is not an error; the current registry contents are
            // logged to help tracing.
            if (DictionaryInstances.ContainsKey(key))
            {
                DictionaryInstances.Remove(key);
            }
            else
            {
                 Logger.DoLog(Logger.LogLevel.Warn, "RemoveReceiverInstance({0}) did not find Endpoint in DictionaryInstances:{1}!", strEpa, DictionaryInstances.Log());
            }
        }


        internal static ReceiverBase GetReceiverInstanceForCurrentCall()
        {
            OperationContext currentContext = OperationContext.Current;
            try
            {
                if (currentContext != null)
                {
                    // The address is lowercased before ReplaceLocalhost runs, so the result
                    // matches the lowercased keys stored at registration.
                    string key = EndpointHelper.ReplaceLocalhost(OperationContext.Current.Channel.LocalAddress.ToString().ToLowerInvariant());
                    if (!DictionaryInstances.ContainsKey(key))
                    {
                        // Fallback: the addressing To header can name the registered endpoint when
                        // the channel's local address differs from it.
                        string strTo = EndpointHelper.ReplaceLocalhost(OperationContext.Current.IncomingMessageHeaders.To.ToString().ToLowerInvariant());
                        if (!DictionaryInstances.ContainsKey(strTo))
                        {
                             Logger.DoLog(Logger.LogLevel.Error, "GetReceiverInstanceForCurrentCall() called, found neither {0} nor {1} in DictionaryInstances: {2}!", key, strTo, DictionaryInstances.Log());
                            return null;
                        }
                         Logger.DoLog(Logger.LogLevel.Warn, "GetReceiverInstanceForCurrentCall did not find OperationContext.Current.Channel.LocalAddress: {0} in DictionaryInstances:{1}, but found OperationContext.Current.IncomingMessageHeaders.To:{2}", key, DictionaryInstances.Log(), strTo);
                        return DictionaryInstances[strTo];
                    }
                    else
                    {
                        
                        return DictionaryInstances[key];
                    }
                }

            }
            catch(Exception ex)
            {
                 // Exceptions while reading the channel or headers, such as a missing To header,
                 // are logged and turned into a null result.
                 Logger.DoLog(Logger.LogLevel.Error, "GetReceiverInstanceForCurrentCall() caught exception: " + ex);
                return null;
            }

             // Reached only when there is no OperationContext, that is, when the method runs
             // outside a service call.
             Logger.DoLog(Logger.LogLevel.Error, "GetReceiverInstanceForCurrentCall() called, but no OperationContext available!");
            return null;
        }

    }
}
