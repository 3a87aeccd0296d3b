/*
 * Implements IClientStatus with an IsAlive probe that only writes a trace line showing the time,
 * the caller's address and the endpoint the call arrived on. The two private properties read the
 * current WCF OperationContext and return "Unknown" when there is no context or no matching
 * property. Every step swallows its exceptions, so tracing problems never reach the caller.
 */
namespace Cyretix.As.Oib.Common.Utilities
{
    using System;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.Contracts.Service;
    using Cyretix.As.Oib.Common.Contracts.DataObjects;
    using System.ServiceModel.Channels;
    using System.Diagnostics;

    /// <summary>
    /// Implement status service to check if client is still alive
    /// </summary>
    public class ClientStatusService : IClientStatus
    {
        /// <summary>
        /// Check if client is still alive, the communication is established
        /// </summary>
        public void IsAlive()
        {
            try
            {
                // The timestamp joins the short time with seconds and milliseconds as plain
                // numbers, so 14:05 with 7 s and 312 ms gives "14:05:7:312" under a 24-hour
                // culture.
                Trace.WriteLine(string.Format("{0}:{1}:{2}: ClientStatusService.IsAlive() called from: {3} to endpoint: {4}", 
                    DateTime.Now.ToShortTimeString(), DateTime.Now.Second, DateTime.Now.Millisecond,
                    CurrentRemoteAddress, CurrentLocalAddress));
            }
            catch
            {
            }
        }

        private static string CurrentRemoteAddress
        {
            get
            {
                var remoteaddress = "Unknown";

                try
                {
                    if (OperationContext.Current != null)
                    {
                        if (OperationContext.Current.IncomingMessageProperties.ContainsKey(RemoteEndpointMessageProperty.Name))
                        {
                            // The "as" cast gives null if the property holds another type, which
                            // the next check handles.
                            var endpoint = OperationContext.Current.IncomingMessageProperties[RemoteEndpointMessageProperty.Name] as
                                            RemoteEndpointMessageProperty;

                            if (endpoint != null)
                            {
                                remoteaddress = endpoint.Address + ":" + endpoint.Port.ToString();
                            }
                        }
                    }
                }
                catch
                {
                }

                return remoteaddress;
            }
        }

        private static string CurrentLocalAddress
        {
            get
            {
                try
                {
                    if (OperationContext.Current != null)
                    {
                        // If Via is null, the exception is caught and "Unknown" is returned.
                        return OperationContext.Current.IncomingMessageProperties.Via.AbsoluteUri;
                    }
                }
                catch
                {
                }

                return "Unknown";
            }
        }
    }
}
