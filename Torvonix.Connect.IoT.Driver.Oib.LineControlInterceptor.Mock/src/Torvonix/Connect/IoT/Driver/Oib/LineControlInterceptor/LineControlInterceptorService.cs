/*
 * Implements the MES interceptor contract that OIB calls to check recipe activation and recipe
 * downloads. The three verify methods follow the same path. Each resolves line and station names
 * and checks whether the line is handled; if it is not, the call is approved as "Validation
 * ignored". For a handled line, the method builds an event parameter dictionary, queues it under a
 * fresh request id in the shared request store, and blocks the calling thread on the returned wait
 * handle for up to ReplyTimeout milliseconds. The reply's RequestResult and Reason are mapped into
 * a MesVerificationResult; a timeout or a missing reply becomes a rejection. With one instance and
 * ConcurrencyMode.Multiple, several calls can block at the same time, each keyed by its own id.
 */
using Cyretix.As.Oib.Monitoring.Proxy.Business.Types;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.LineControlInterceptor.Common;
using Torvonix.Connect.IoT.Driver.Oib.LineControlInterceptor.Enums;
using Torvonix.Connect.IoT.Driver.Oib.LineControlInterceptor.Objects;
using www.valvirio.com.OIB._2015._10.LineControlServer.Contracts.Data;
using www.valvirio.com.OIB._2015._10.LineControlServer.Contracts.MESService;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;

namespace Torvonix.Connect.IoT.Driver.Oib.LineControlInterceptor
{
    /// <summary>
    /// Service that implements the ILineControlMesInterceptor contract.
    /// </summary>
    [ServiceBehavior(IncludeExceptionDetailInFaults = true, InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class LineControlInterceptorService : ILineControlMesInterceptor
    {
        #region Private Fields
        /// <summary>
        /// The service provider object.
        /// </summary>
        private IServiceProvider m_Provider;

        /// <summary>
        /// Logger to use to log information.
        /// </summary>
        private IDriverLogger m_Log;

        /// <summary>
        /// The object containing the extension settings.
        /// </summary>
        private ExtensionSettings m_ExtensionSettings;

        /// <summary>
        /// Shared services object.
        /// </summary>
        private SharedServices m_SharedServices;

        /// <summary>
        /// The line data for OIB.
        /// </summary>
        private ILineHandlers<LineControlInterceptorHandler> m_LineData;

        /// <summary>
        /// The event dispatcher object.
        /// </summary>
        private IEventDispatcher m_EventDispatcher;
        #endregion Private Fields

        #region Public Constructors
        /// <summary>
        /// Builds a new instance of the <see cref="LineControlInterceptorService"/>.
        /// </summary>
        /// <param name="provider">The service provider.</param>
        public LineControlInterceptorService(IServiceProvider provider)
        {
            // Every dependency is resolved once at construction. m_LineData is used only for
            // IsSupported checks, and m_EventDispatcher only by Ping.
            m_Provider = provider;
            m_Log = provider.GetRequiredService<IDriverLogger>();
            m_ExtensionSettings = provider.GetRequiredService<ExtensionSettings>();
            m_SharedServices = provider.GetRequiredService<SharedServices>();
            m_LineData = provider.GetRequiredService<ILineHandlers<LineControlInterceptorHandler>>();
            m_EventDispatcher = provider.GetRequiredService<IEventDispatcher>();
        }
        #endregion Public Constructors

        #region ILineControlMesInterceptor
        /// <inheritdoc/>
        public bool Ping()
        {
            // Ping logs at debug level, raises the ping event and returns true without further
            // checks.
            m_Log.Debug("<< Ping received");
            m_EventDispatcher.TriggerEvent("LineControlInterceptor.Event.Ping");
            return true;
        }

        /// <inheritdoc/>
        public MesVerificationResult VerifyRecipeActivationOnZenverixPrinter(VerifyRecipeActivationOnZenverixPrinterRequest request)
        {
            
            // The null-conditionals let name resolution receive null when the request or its
            // locator is missing.
            var contextLine = m_SharedServices.OibCore.ResolveLineName(request?.DeviceLocator?.LineName);
            var contextStation = m_SharedServices.OibCore.ResolveStationName(request?.DeviceLocator?.MachineName);
            m_Log.Info(
                $"[VerifyRecipeActivationOnPrinterRequest] Received for Line '{contextLine}', FullPath '{request?.DeviceLocator?.LineName}', and Station '{contextStation}'");

            // The call is intercepted if either the empty-name lookup or the lookup of the
            // request's line name reports support. Otherwise it falls through to the approval at
            // the end without raising anything.
            if (m_LineData.IsSupported("") ||
                m_LineData.IsSupported(request?.DeviceLocator?.LineName))
            {

                var eventType =
                    "LineControlInterceptor.Event.VerifyRecipeActivationOnPrinterRequest";

                // The lane number is sent as its ConveyorType member name. A value with no defined
                // member prints as its digits.
                var eventParameters = new Dictionary<string, object>
                {
                    { "VerifyRecipeActivationOnPrinterRequest.Property.Line.Name", contextLine },
                    { "VerifyRecipeActivationOnPrinterRequest.Property.Station.Id", request?.DeviceLocator?.MachineId },
                    { "VerifyRecipeActivationOnPrinterRequest.Property.Station.Name", contextStation},
                    { "VerifyRecipeActivationOnPrinterRequest.Property.Station.Type", request?.DeviceLocator?.MachineType },
                    { "VerifyRecipeActivationOnPrinterRequest.Property.Lane", ((ConveyorType)request?.ZenverixPrinterRecipeVerificationData?.ConveyorLane).ToString()},
                    { "VerifyRecipeActivationOnPrinterRequest.Property.DateModified", request?.ZenverixPrinterRecipeVerificationData?.DateModified },
                    { "VerifyRecipeActivationOnPrinterRequest.Property.Product.Id", request?.ZenverixPrinterRecipeVerificationData?.ProductId },
                    { "VerifyRecipeActivationOnPrinterRequest.Property.Product.Name", request?.ZenverixPrinterRecipeVerificationData?.ProductName }
                };

                m_Log.Debug(
                    $"[VerifyRecipeActivationOnPrinterRequest] LineControlInterceptor for line '{contextLine}' and Station '{contextStation}' is active. Will wait '{m_ExtensionSettings.ReplyTimeout}' ms for a reply.");

                // Format "N" gives 32 hex digits without hyphens. A new id for each call keeps
                // concurrent requests apart in the shared store.
                var requestId = Guid.NewGuid().ToString("N");
                var waitHandle = m_SharedServices.Requests.QueueRequest(requestId, eventType, eventParameters);
                // This blocks the WCF thread until the store signals the handle or the timeout
                // passes. For example, a ReplyTimeout of 5000 waits at most five seconds.
                if (!waitHandle.WaitOne(TimeSpan.FromMilliseconds(m_ExtensionSettings.ReplyTimeout)))
                {
                    // The store is told that this id timed out before the rejection is returned to
                    // OIB.
                    m_SharedServices.Requests.RequestTimeout(requestId);
                    m_Log.Error(
                        $"[VerifyRecipeActivationOnPrinterRequest] LineControlInterceptor with id '{requestId}' timedout after '{m_ExtensionSettings.ReplyTimeout}' ms! Rejecting recipe download for line '{contextLine}' and Station '{contextStation}'");
                    return new MesVerificationResult
                    {
                        VerificationResult = (int)VerificationResult.Rejected,
                        Reason = "No Message was sent in a timely fashion to validate recipe",
                    };
                }
                else
                {
                    // Even after the handle is signalled, no reply may be stored for the id. That
                    // case is rejected below.
                    var reply = m_SharedServices.Requests.GetReply(requestId);
                    if (reply != null)
                    {
                        reply.SetReply(true);

                        // A missing RequestResult defaults to "Error" and goes through the string
                        // parse; a missing Reason stays null. For example, RequestResult
                        // "Approved" maps to VerificationResult.Approved, which is sent as its
                        // integer value.
                        return new MesVerificationResult
                        {
                            VerificationResult = (int)reply.Parameters.Get<string>("RequestResult", "Error").ToVerificationResult(),
                            Reason = reply.Parameters.Get<string>("Reason", null),
                        };
                    }
                    else
                    {

                        return new MesVerificationResult
                        {
                            VerificationResult = (int)VerificationResult.Rejected,
                            Reason = "Unable to find a valid response",
                        };
                    }
                }
            }

            // Lines that are not handled are approved so the machine is not blocked.
            return new MesVerificationResult
            {
                VerificationResult = (int)VerificationResult.Approved,
                Reason = "Validation ignored",
            };
        }

        /// <inheritdoc/>
        public MesVerificationResult VerifyRecipeActivationOnProcessLens(VerifyRecipeActivationOnProcessLensRequest request)
        {
            // This follows the same flow as printer verification, but the event and parameter keys
            // use the SPI prefix and the data comes from ProcessLensRecipeVerificationData.
            var contextLine = m_SharedServices.OibCore.ResolveLineName(request?.DeviceLocator?.LineName);
            var contextStation = m_SharedServices.OibCore.ResolveStationName(request?.DeviceLocator?.MachineName);
            m_Log.Info(
                $"[VerifyRecipeActivationOnSPIRequest] Received for Line '{contextLine}', FullPath '{request?.DeviceLocator?.LineName}', and Station '{contextStation}'");

            if (m_LineData.IsSupported("") ||
                m_LineData.IsSupported(request?.DeviceLocator?.LineName))
            {

                var eventType =
                    "LineControlInterceptor.Event.VerifyRecipeActivationOnSPIRequest";

                var eventParameters = new Dictionary<string, object>
                {
                    { "VerifyRecipeActivationOnSPIRequest.Property.Line.Name", contextLine },
                    { "VerifyRecipeActivationOnSPIRequest.Property.Station.Id", request?.DeviceLocator?.MachineId },
                    { "VerifyRecipeActivationOnSPIRequest.Property.Station.Name", contextStation},
                    { "VerifyRecipeActivationOnSPIRequest.Property.Station.Type", request?.DeviceLocator?.MachineType },
                    { "VerifyRecipeActivationOnSPIRequest.Property.Lane", ((ConveyorType)request.ProcessLensRecipeVerificationData.ConveyorLane).ToString()},
                    { "VerifyRecipeActivationOnSPIRequest.Property.DateModified", request.ProcessLensRecipeVerificationData.DateModified },
                    { "VerifyRecipeActivationOnSPIRequest.Property.Product.Id", request.ProcessLensRecipeVerificationData.ProductId },
                    { "VerifyRecipeActivationOnSPIRequest.Property.Product.Name", request.ProcessLensRecipeVerificationData.ProductName }
                };

                m_Log.Debug(
                    $"[VerifyRecipeActivationOnSPIRequest] LineControlInterceptor for line '{contextLine}' and Station '{contextStation}' is active. Will wait '{m_ExtensionSettings.ReplyTimeout}' ms for a reply.");

                var requestId = Guid.NewGuid().ToString("N");
                var waitHandle = m_SharedServices.Requests.QueueRequest(requestId, eventType, eventParameters);
                // The wait and timeout handling match printer verification: one id for each call,
                // rejection on timeout, and rejection when no reply is stored.
                if (!waitHandle.WaitOne(TimeSpan.FromMilliseconds(m_ExtensionSettings.ReplyTimeout)))
                {
                    m_SharedServices.Requests.RequestTimeout(requestId);
                    m_Log.Error(
                        $"[VerifyRecipeActivationOnSPIRequest] LineControlInterceptor with id '{requestId}' timedout after '{m_ExtensionSettings.ReplyTimeout}' ms! Rejecting recipe download for line '{contextLine}' and Station '{contextStation}'");
                    return new MesVerificationResult
                    {
                        VerificationResult = (int)VerificationResult.Rejected,
                        Reason = "No Message was sent in a timely fashion to validate recipe",
                    };
                }
                else
                {
                    var reply = m_SharedServices.Requests.GetReply(requestId);
                    if (reply != null)
                    {
                        reply.SetReply(true);
                        // A missing RequestResult defaults to "Error" and a missing Reason to
                        // null, as in printer verification.
                        return new MesVerificationResult
                        {
                            VerificationResult = (int)reply.Parameters.Get<string>("RequestResult", "Error").ToVerificationResult(),
                            Reason = reply.Parameters.Get<string>("Reason", null),
                        };
                    }
                    else
                    {
                        return new MesVerificationResult
                        {
                            VerificationResult = (int)VerificationResult.Rejected,
                            Reason = "Unable to find a valid response",
                        };
                    }
                }
            }

            return new MesVerificationResult
            {
                VerificationResult = (int)VerificationResult.Approved,
                Reason = "Validation ignored",
            };
        }

        /// <inheritdoc/>
        public MesVerificationResult VerifyRecipeDownload(VerifyRecipeDownloadRequest request)
        {
            // Only the line name is resolved here, because download requests carry no station
            // locator.
            var contextLine = m_SharedServices.OibCore.ResolveLineName(request.LineName);
            m_Log.Info(
                $"[VerifyRecipeDownload] Received for Line '{contextLine}', FullPath '{request.LineName}'");

            if (m_LineData.IsSupported("") ||
                m_LineData.IsSupported(request.LineName))
            {

                var eventType =
                    "LineControlInterceptor.Event.VerifyRecipeDownloadRequest";

                // The list is created even when the request has no verification data, so
                // subscribers receive an empty list rather than nothing.
                List<DownloadVerification> downloadVerifications = new List<DownloadVerification>();

                if (request?.DownloadVerificationData != null)
                {
                    // Each entry is copied into a DownloadVerification, which turns its lane
                    // number into a ConveyorType name.
                    downloadVerifications.AddRange(request.DownloadVerificationData.Select<DownloadVerificationData, DownloadVerification>(downloadRequest => new DownloadVerification(downloadRequest)));
                }

                // The list object itself is placed in the parameters, not a serialized copy.
                var eventParameters = new Dictionary<string, object>
                {
                    { "VerifyRecipeDownload.Property.Line.Name", contextLine },
                    { "VerifyRecipeDownload.Property.DownloadVerifications", downloadVerifications }
                };

                m_Log.Debug(
                    $"[VerifyRecipeDownload] LineControlInterceptor for line '{contextLine}' is active. Will wait '{m_ExtensionSettings.ReplyTimeout}' ms for a reply.");

                var requestId = Guid.NewGuid().ToString("N");
                var waitHandle = m_SharedServices.Requests.QueueRequest(requestId, eventType, eventParameters);
                if (!waitHandle.WaitOne(TimeSpan.FromMilliseconds(m_ExtensionSettings.ReplyTimeout)))
                {
                    m_SharedServices.Requests.RequestTimeout(requestId);
                    m_Log.Error(
                        $"[VerifyRecipeDownload] LineControlInterceptor with id '{requestId}' timedout after '{m_ExtensionSettings.ReplyTimeout}' ms! Rejecting recipe download for line '{request.LineName}'");
                    return new MesVerificationResult
                    {
                        VerificationResult = (int)VerificationResult.Rejected,
                        Reason = "No Message was sent in a timely fashion to validate recipe",
                    };
                }
                else
                {
                    var reply = m_SharedServices.Requests.GetReply(requestId);
                    if (reply != null)
                    {
                        reply.SetReply(true);
                        // Unlike the activation methods, a missing Reason yields an empty string
                        // here instead of null.
                        return new MesVerificationResult
                        {
                            VerificationResult = (int)reply.Parameters.Get<string>("RequestResult", "Error").ToVerificationResult(),
                            Reason = reply.Parameters.Get<string>("Reason", string.Empty),
                        };
                    }
                    else
                    {
                        return new MesVerificationResult
                        {
                            VerificationResult = (int)VerificationResult.Rejected,
                            Reason = "Unable to find a valid response",
                        };
                    }
                }
            }

            // Download checks for lines that are not handled are approved without raising an
            // event.
            return new MesVerificationResult
            {
                VerificationResult = (int)VerificationResult.Approved,
                Reason = "Validation ignored",
            };
        }



        /// <inheritdoc/>
        public MesVerificationResult VerifyPcbForAutoProgramDownload(VerifyPcbForAutoProgramDownloadRequest request)
        {
            // This approves at once, without reading the request, raising an event or waiting for
            // a reply.
            return new MesVerificationResult
            {
                VerificationResult = (int)VerificationResult.Approved,
                Reason = "Not Implemented in Fabrikam MES",
            };
        }

        /// <inheritdoc/>
        public MesVerificationResult VerifyRecipeForAutoProgramDownload(VerifyRecipeForAutoProgramDownloadRequest request)
        {
            // This approves unconditionally; the request is not inspected.
            return new MesVerificationResult
            {
                VerificationResult = (int)VerificationResult.Approved,
                Reason = "Not Implemented in Fabrikam MES",
            }; 
        }

        /// <inheritdoc/>
        public MesVerificationResult VerifyStartAutoProgramDownload(VerifyRecipeForAutoProgramDownloadRequest request)
        {
            // This approves unconditionally. It shares the request type with
            // VerifyRecipeForAutoProgramDownload.
            return new MesVerificationResult
            {
                VerificationResult = (int)VerificationResult.Approved,
                Reason = "Not Implemented in Fabrikam MES",
            };
        }

        #endregion ILineControlMesInterceptor
    }

}
