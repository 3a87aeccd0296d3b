/*
 * Receives WCF callbacks from the display service, one instance per session. ConfirmationReceived
 * takes the local address of the channel the call arrived on and uses it to look up a registered
 * DisplayServiceClient receiver. It then passes the request to that receiver's event. Ping reports
 * the hosting process id. Both methods catch and log every exception and always return a fresh
 * response object, so no fault reaches the caller.
 */
using System;
using System.Diagnostics;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.DisplayService.Contracts.Messages;
using Cyretix.As.Oib.DisplayService.Contracts.Service;
using Cyretix.As.Oib.DisplayService.Proxy.Architecture.Objects;
using System.ServiceModel;

namespace Cyretix.As.Oib.DisplayService.Proxy.Architecture.Callback
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession)]
    internal class DisplayServiceCallback : IDisplayServiceCallback
    {
        #region IDisplayServiceCallback Members

        public ConfirmationReceivedResponse ConfirmationReceived(ConfirmationReceivedRequest request)
        {
            Logger.DoLog("Starting DisplayServiceCallback.ConfirmationReceived({0})", request);
            var response = new ConfirmationReceivedResponse();

            try
            {
                DisplayServiceClient displayServiceClientReceiver = null;
                string ep = string.Empty;

                // OperationContext.Current is null outside a WCF call; ep then stays empty, no
                // lookup is made, and the error branch logs an empty endpoint.
                if (OperationContext.Current != null)
                {
                    // The local address string is the key that ClientManager uses to find the
                    // receiver for this callback endpoint.
                    ep = OperationContext.Current.Channel.LocalAddress.ToString();
                    displayServiceClientReceiver = ClientManager.GetClientReceiverInstance(ep);
                }

                if (displayServiceClientReceiver == null)
                {
                    Logger.DoLog(Logger.LogLevel.Error,
                        "Endpoint '{0}' for callback service was not found .",ep);
                }
                else
                {
                    // The response returned is always an empty one; nothing from the receiver
                    // flows back.
                    displayServiceClientReceiver.FireConfirmationReceivedEvent(request);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged but not rethrown, so the caller still gets the empty
                // response.
                Logger.DoLog("DisplayServiceCallback.ConfirmationReceived(): Got exception!",
                             Logger.LogLevel.Error, ex);
            }
            finally
            {
                Logger.DoLog("Leaving DisplayServiceCallback.ConfirmationReceived({0}) returned {1}",
                             request, response);
            }

            return response;
        }

        public PingResponse Ping(PingRequest request)
        {
            Logger.DoLog("Starting DisplayServiceCallback.Ping({0})", request);
            var response = new PingResponse();

            try
            {
                // If reading the process fails, ProcessId keeps its default value in the returned
                // response.
                response.ProcessId = Process.GetCurrentProcess().Id;
            }
            catch (Exception ex)
            {
                Logger.DoLog("IDisplayServiceCallback.Ping(): Got exception!",
                             Logger.LogLevel.Error, ex);
            }
            finally
            {
                Logger.DoLog("Leaving DisplayServiceCallback.ConfirmationReceived({0}) returned {1}",
                             request, response);
            }

            return response;
        }

        #endregion
    }
}
