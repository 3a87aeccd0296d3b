/*
 * Snapshots the session's caches into XML dump files, raises service-reconnect and
 * service-unreachable notifications on background threads, and polls the adapter service's
 * liveness. When a poll shows that the callback channel faulted, that the service came back after
 * being marked down, or that the worker process id changed, it reinitializes the session. It also
 * hands out service channels, looks up pending deleted folders and identities, records objects to
 * reload when a transaction ends, and gates transaction entry. That gate is one shared mutex plus
 * a nesting counter. ForceCheckAlive serializes with initialization through
 * _lockObjectInitializing and uses a non-blocking TryEnter on it.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Helpers;
using System.Security.Principal;
using System.ServiceModel;
using System.Threading;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Diagnostic.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Data.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Data.Architecture.Enumerations;
using Cyretix.As.Oib.SiplacePro.Proxy.Data.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Data.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Searching;
using Cyretix.As.Oib.SiplacePro.Proxy.Process.BarcodeReader.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Process.BoardHandling.Objects.BoardTransportDevices;
using Cyretix.As.Oib.SiplacePro.Proxy.Process.LotProcess.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Machines.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Process.Objects.Access;
using Cyretix.As.Oib.SiplacePro.Proxy.Data.Architecture.Proxies;
using Cyretix.As.Oib.SiplacePro.Proxy.Data.General.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Tracing;
using Cyretix.As.Oib.SiplacePro.Proxy.Search.Enumerations;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Enumerations;
using Cyretix.As.Oib.SiplacePro.Proxy.Process.FiducialsPracticeError.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Helpers.Handling;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    /// <summary>
    /// This class implements functions for session handling.
    /// </summary>
    public sealed partial class Session : IProxy
    {
        #region Internal Proxy interface implementation

        /// <summary>
        /// Writes up to three XML files: the main dump holds the identity, folder and server-object
        /// caches, and with dumpStaticObjectsAsWell an "_S" file and an "_NS" file are written
        /// beside it. Failures never propagate; they are reported through result.Succeeded and
        /// result.Exception. If GetDirectoryName yields null, as for a root path, no file is
        /// written and the result still reports success.
        /// </summary>
        internal DumpProxyCacheResult DumpProxyCacheInternal(string filePath, bool appendTimeAndSessionId, bool dumpStaticObjectsAsWell)
        {
            // The result starts as a success holding the caller's path; only the catch block turns
            // it into a failure.
            DumpProxyCacheResult result = new DumpProxyCacheResult { Succeeded = true, FilePath = filePath };

            // The streams and sidecar names are declared outside the try so the finally block can
            // close whatever was opened and set access rights on every name.
            System.IO.Stream streamOfFileToWriteXML = null;
            System.IO.Stream streamStatic = null;
            System.IO.Stream streamStaticNS = null;
            string fileNameStatic = null;
            string fileNameStaticNS = null;

            Logger.DoLog("DumpProxyCacheInternal({0}, {1}) starting...", filePath, appendTimeAndSessionId);
            // The path is split once here; the base name is recomputed later because the timestamp
            // branch may rename the file.
            string dumpFileName = System.IO.Path.GetFileNameWithoutExtension(filePath);
            string extension = System.IO.Path.GetExtension(filePath);
            string directoryName = System.IO.Path.GetDirectoryName(filePath);

            try
            {
                if (appendTimeAndSessionId)
                {
                    // Local time is used, and its parts are formatted without zero padding, so
                    // 9:05:07 becomes "9_5_7" in the name.
                    DateTime nowTime = DateTime.Now;

                    //Create new named file
                    if (directoryName != null)
                    {
                        String processName = System.Diagnostics.Process.GetCurrentProcess().ProcessName;
                        // Builds base_process_year_month_day_hour_minute_second_SessionId plus the
                        // original extension; only this file name, not the full path, is then
                        // compared against MAX_PATH.
                        String fileName = String.Format("{0}_{1}_{2}_{3}_{4}_{5}_{6}_{7}_{8}{9}", dumpFileName, processName,
                            nowTime.Year, nowTime.Month, nowTime.Day, nowTime.Hour, nowTime.Minute, nowTime.Second, SessionId, extension);
                        // check fileName length
                        if (fileName.Length >= NativeMethods.MAX_PATH)
                        {
                            // overLength is how many characters the name exceeds MAX_PATH by; it
                            // decides how much has to be removed.
                            int overLength = fileName.Length - NativeMethods.MAX_PATH;
                            // If removing the process name alone brings the name within MAX_PATH,
                            // the process part is dropped and everything else is kept.
                            if (fileName.Length - processName.Length <= NativeMethods.MAX_PATH)
                            {
                                fileName = String.Format("{0}_{1}_{2}_{3}_{4}_{5}_{6}_{7}{8}", dumpFileName,
                                    nowTime.Year, nowTime.Month, nowTime.Day, nowTime.Hour, nowTime.Minute, nowTime.Second, SessionId, extension);
                            }
                            else
                            {
                                // we need to shorten also SessionId
                                int reduceSessionIdByLength = overLength - processName.Length;
                                // reduceSessionIdByLength is what is still too long after the
                                // process name is gone; with overLength 50 and a 20-character
                                // process name it is 30, so 36 - 30 = 6 leading SessionId
                                // characters survive. If more than 36 must go, the else branch
                                // drops both base name and process name and keeps the full
                                // SessionId.
                                if (reduceSessionIdByLength <= 36) // GUID Length
                                {
                                    fileName = String.Format("{0}_{1}_{2}_{3}_{4}_{5}_{6}_{7}{8}", dumpFileName,
                                    nowTime.Year, nowTime.Month, nowTime.Day, nowTime.Hour, nowTime.Minute, nowTime.Second, SessionId.Substring(0, 36 - reduceSessionIdByLength), extension);
                                }
                                else
                                {
                                    // We can not remove the pure sessionID so we spend it
                                    fileName = String.Format("{0}_{1}_{2}_{3}_{4}_{5}_{6}{7}", nowTime.Year,
                                        nowTime.Month, nowTime.Day, nowTime.Hour, nowTime.Minute, nowTime.Second, SessionId, extension);
                                }
                            }                            
                        }
                        // The rebuilt name is placed in the original directory; when directoryName
                        // is null the caller's path is left unchanged.
                        filePath = System.IO.Path.Combine(directoryName, fileName);
                    }

                    Logger.DoLog("DumpProxyCacheInternal() file is now: {0}", filePath);
                }

                if (directoryName != null)
                {
                    // Reports the path actually written, which differs from the input when a
                    // timestamp was appended.
                    result.FilePath = filePath;

                    // The base name is taken from the possibly renamed path so the "_S" and "_NS"
                    // files carry the same timestamp and session suffix.
                    dumpFileName = System.IO.Path.GetFileNameWithoutExtension(filePath);
                    // Both sidecar names are computed even when static objects are not dumped,
                    // because the finally block passes them to the access-rights step either way.
                    fileNameStatic = System.IO.Path.Combine(directoryName, (dumpFileName + @"_S" + extension));
                    fileNameStaticNS = System.IO.Path.Combine(directoryName, (dumpFileName + @"_NS" + extension));

                    // FileMode.Create overwrites an existing file of the same name.
                    streamOfFileToWriteXML = new System.IO.FileStream(filePath, System.IO.FileMode.Create);

                    // This writer is flushed but never disposed, because disposing a StreamWriter
                    // closes the stream the cache dumps still write to. A StreamWriter built on a
                    // stream defaults to UTF-8 without a byte order mark, which matches the
                    // declared encoding.
                    System.IO.TextWriter tw = new System.IO.StreamWriter(streamOfFileToWriteXML);
                    tw.WriteLine(@"<?xml version=""1.0"" encoding=""utf-8""?>");
                    tw.WriteLine(@"<OIB_SPI_Proxy_Dump AdapterHostName=""{0}"" ProductVersion=""{1}"" DatabaseId=""{2}"" IsServiceAlive=""{3}"" MarshalEventsToSessionCreatorThread=""{4}"" MaxNumberOfRetryAttempts=""{5}"" ModelVersion=""{6}"" OibSiplaceProAdapterVersion=""{7}"" OibSiplaceProProxyVersion=""{8}"" RetryFrequency=""{9}"" ServerName=""{10}"" SessionId=""{11}"" SPIVersion=""{12}"" TcpPortBandWidth=""{13}"" TcpPortSharingEnabled=""{14}"" XmlVersion=""{15}"" ProcessInfo=""{16}"" DateTime=""{17}"">",
                          AdapterHostName, ProductVersion, DatabaseId, IsServiceAlive, MarshalEventsToSessionCreatorThread,
                          MaxNumberOfRetryAttempts, ModelVersion, OibSiplaceProAdapterVersion, OibSiplaceProProxyVersion,
                          RetryFrequency, ServerName, SessionId, SPIVersion, TcpPortBandWidth, TcpPortSharingEnabled, XmlVersion, Logger.CurrentProcessAndThreadInfo, DateTime.Now);
                    // The flush must precede the cache dumps, which write straight to the stream;
                    // otherwise the buffered header would land after their content.
                    tw.Flush();

                    Logger.DoLog("DumpProxyCacheInternal({0}, {1}) getting IdentityCache contents...", filePath, appendTimeAndSessionId);
                    // The three caches are appended in a fixed order, identity, folder, then
                    // server objects, each at the stream's current position.
                    IdentityCache.DumpCache(streamOfFileToWriteXML);
                    Logger.DoLog("DumpProxyCacheInternal({0}, {1}) getting FolderCache contents...", filePath, appendTimeAndSessionId);
                    FolderCache.DumpCache(streamOfFileToWriteXML);
                    Logger.DoLog("DumpProxyCacheInternal({0}, {1}) getting ObjectCache contents...", filePath, appendTimeAndSessionId);
                    ObjectCache.DumpServerObjectsCache(streamOfFileToWriteXML);

                    // A fresh writer appends the closing root tag after everything the caches
                    // wrote, keeping the file well-formed.
                    tw = new System.IO.StreamWriter(streamOfFileToWriteXML);
                    tw.WriteLine(@"</OIB_SPI_Proxy_Dump>");
                    tw.Flush();

                    Logger.DoLog("DumpProxyCacheInternal({0}, {1}) writing file...", filePath, appendTimeAndSessionId);

                    // The static-object cache goes to its own "_S" file with the same header and
                    // closing tag as the main dump.
                    if (dumpStaticObjectsAsWell)
                    {
                        streamStatic = new System.IO.FileStream(fileNameStatic, System.IO.FileMode.Create);

                        System.IO.TextWriter twStatic = new System.IO.StreamWriter(streamStatic);
                        twStatic.WriteLine(@"<?xml version=""1.0"" encoding=""utf-8""?>");
                        twStatic.WriteLine(@"<OIB_SPI_Proxy_Dump AdapterHostName=""{0}"" ProductVersion=""{1}"" DatabaseId=""{2}"" IsServiceAlive=""{3}"" MarshalEventsToSessionCreatorThread=""{4}"" MaxNumberOfRetryAttempts=""{5}"" ModelVersion=""{6}"" OibSiplaceProAdapterVersion=""{7}"" OibSiplaceProProxyVersion=""{8}"" RetryFrequency=""{9}"" ServerName=""{10}"" SessionId=""{11}"" SPIVersion=""{12}"" TcpPortBandWidth=""{13}"" TcpPortSharingEnabled=""{14}"" XmlVersion=""{15}"" ProcessInfo=""{16}"" DateTime=""{17}"">",
                          AdapterHostName, ProductVersion, DatabaseId, IsServiceAlive,
                          MarshalEventsToSessionCreatorThread, MaxNumberOfRetryAttempts, ModelVersion, OibSiplaceProAdapterVersion,
                          OibSiplaceProProxyVersion, RetryFrequency, ServerName, SessionId, SPIVersion, TcpPortBandWidth,
                          TcpPortSharingEnabled, XmlVersion, Logger.CurrentProcessAndThreadInfo, DateTime.Now);
                        twStatic.Flush();

                        Logger.DoLog("DumpProxyCacheInternal({0}, {1}) getting StaticObjectCache contents...", fileNameStatic, appendTimeAndSessionId);
                        ObjectCache.DumpStaticObjectCache(streamStatic);

                        twStatic = new System.IO.StreamWriter(streamStatic);
                        twStatic.WriteLine(@"</OIB_SPI_Proxy_Dump>");
                        twStatic.Flush();

                        Logger.DoLog("DumpProxyCacheInternal({0}, {1}) writing file...", fileNameStatic, appendTimeAndSessionId);
                    }

                    // A second block under the same flag writes the static non-server objects to
                    // the "_NS" file; a failure in the "_S" block skips this one, since both are
                    // in the same try.
                    if (dumpStaticObjectsAsWell)
                    {
                        streamStaticNS = new System.IO.FileStream(fileNameStaticNS, System.IO.FileMode.Create);

                        System.IO.TextWriter twStaticNS = new System.IO.StreamWriter(streamStaticNS);
                        twStaticNS.WriteLine(@"<?xml version=""1.0"" encoding=""utf-8""?>");
                        twStaticNS.WriteLine(@"<OIB_SPI_Proxy_Dump AdapterHostName=""{0}"" ProductVersion=""{1}"" DatabaseId=""{2}"" IsServiceAlive=""{3}"" MarshalEventsToSessionCreatorThread=""{4}"" MaxNumberOfRetryAttempts=""{5}"" ModelVersion=""{6}"" OibSiplaceProAdapterVersion=""{7}"" OibSiplaceProProxyVersion=""{8}"" RetryFrequency=""{9}"" ServerName=""{10}"" SessionId=""{11}"" SPIVersion=""{12}"" TcpPortBandWidth=""{13}"" TcpPortSharingEnabled=""{14}"" XmlVersion=""{15}"" ProcessInfo=""{16}"" DateTime=""{17}"">",
                          AdapterHostName, ProductVersion, DatabaseId, IsServiceAlive,
                          MarshalEventsToSessionCreatorThread, MaxNumberOfRetryAttempts, ModelVersion, OibSiplaceProAdapterVersion,
                          OibSiplaceProProxyVersion, RetryFrequency, ServerName, SessionId, SPIVersion, TcpPortBandWidth,
                          TcpPortSharingEnabled, XmlVersion, Logger.CurrentProcessAndThreadInfo, DateTime.Now);
                        twStaticNS.Flush();

                        Logger.DoLog("DumpProxyCacheInternal({0}, {1}) getting StaticNonServers contents...", fileNameStaticNS, appendTimeAndSessionId);
                        ObjectCache.DumpStaticNonServers(streamStaticNS);

                        twStaticNS = new System.IO.StreamWriter(streamStaticNS);
                        twStaticNS.WriteLine(@"</OIB_SPI_Proxy_Dump>");
                        twStaticNS.Flush();

                        Logger.DoLog("DumpProxyCacheInternal({0}, {1}) writing file...", fileNameStaticNS, appendTimeAndSessionId);
                    }

                    // Reached only when no step threw; the files were fully written and flushed at
                    // this point.
                    Logger.DoLog(Logger.LogLevel.Info, @"DumpProxyCacheInternal() successfully dumped to file {0}''.", filePath);
                }
            }
            catch (Exception ex)
            {
                // Set error state (maybe not enough mem to write to file!)
                result.Succeeded = false;
                // Files opened before the failure may be partially written; they are still closed
                // below and the exception is handed back to the caller.
                result.Exception = ex;

                Logger.DoLog(Logger.LogLevel.Warn, "DumpProxyCacheInternal({0}, {1}) got exception: {2}", filePath, appendTimeAndSessionId, ex);
            }
            finally
            {
                // Each stream is closed in its own try, so one failing close neither skips the
                // others nor the access-rights step.
                if (streamOfFileToWriteXML != null)
                {
                    try
                    {
                        streamOfFileToWriteXML.Close();
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("DumpProxyCacheInternal: Got exception while closing stream!", Logger.LogLevel.Error, ex);
                    }
                }

                if (streamStatic != null)
                {
                    try
                    {
                        streamStatic.Close();
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("DumpProxyCacheInternal: Got exception while closing streamStatic stream!", Logger.LogLevel.Error, ex);
                    }
                }

                if (streamStaticNS != null)
                {
                    try
                    {
                        streamStaticNS.Close();
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("DumpProxyCacheInternal: Got exception while closing streamStaticNS stream!", Logger.LogLevel.Error, ex);
                    }
                }

                // Ticket #27421: 18.4 > EDD >  Proxy dump files not deleted automatically when NT-user is deleted
                SidTranslator.SetDefaultAccesRightsForFile(filePath);
                // Access rights are applied to all three names whether or not the dump succeeded
                // or the static files were created.
                SidTranslator.SetDefaultAccesRightsForFile(fileNameStatic);
                SidTranslator.SetDefaultAccesRightsForFile(fileNameStaticNS);
            }

            // The returned result is logged with the final path, which may include the appended
            // timestamp and session id.
            Logger.DoLog("DumpProxyCacheInternal({0}, {1}) returning: {2}", filePath, appendTimeAndSessionId, result);

            return result;
        }

        /// <summary>
        /// Internal version of FireServiceReconnectEvent, which raises the ServiceReconnect event when needed and the "safor-thread"
        /// constraint is set.
        /// </summary>
        /// <param name="strComment">Indication of the reason why the ServiceReconnect event occured.</param>
        internal void FireServiceReconnectEvent(string strComment)
        {
            // The handler runs on a new background thread, so a caller such as ForceCheckAlive,
            // which holds _lockObjectInitializing, is not blocked by subscribers, and the thread
            // does not keep the process alive. strComment becomes the thread's start argument.
            // Only failures to create or start the thread are caught here.
            try
            {
                Logger.DoLog(Logger.LogLevel.Info, "FireServiceReconnectEvent: " + strComment);

                Thread ncThread = new Thread(FireServiceReconnect) { IsBackground = true };
                ncThread.Start(strComment);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FireServiceReconnectEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Internal version of FireServiceUnreachableEvent, which raises the ServiceUnreachable event when needed and the "safor-thread"
        /// constraint is set.
        /// </summary>
        /// <param name="strComment">Indication of the reason why the ServiceUnreachable event occured.</param>
        internal void FireServiceUnreachableEvent(string strComment)
        {
            // Same pattern as FireServiceReconnectEvent: FireServiceUnreachable runs on a
            // background thread with strComment as its argument, and only thread start-up failures
            // are logged here.
            try
            {
                Logger.DoLog(Logger.LogLevel.Info, "FireServiceUnreachableEvent: " + strComment);

                Thread ncThread = new Thread(FireServiceUnreachable) { IsBackground = true };
                ncThread.Start(strComment);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FireServiceUnreachableEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// This command forces an immediate client service request with the the adapter service host command CheckAlive().
        /// </summary>
        /// <param name="byCheckAliveThread">True if this method is called by the CheckAlive timer thread, else false.</param>
        /// <param name="throwException">Indication whether an exception shall be thrown if occured</param>
        /// <returns>
        /// true if the service was "checked" successfully, false
        /// if an exception has occured (and the exception was not thrown)
        /// </returns>
        internal bool ForceCheckAlive(bool byCheckAliveThread, bool throwException)
        {
            // A disposed session never contacts the service and simply reports failure.
            if (_bDisposed)
            {
                return false;
            }

            // Holds the failure to report, so it can be rethrown after the lock has been released
            // in finally.
            Exception exception = null;

            // Only enter this method, if the _lockObjectInitializing is not already locked
            // by another thread - otherwise a dead lock might occur, since the _lockObjectInitializing
            // may be locked in the initialize steps and then wait for sending a callback by the UI-thread,
            // but the UI-thread is here waiting to be able locking the _lockObjectInitializing for initialize!
            if (Monitor.TryEnter(_lockObjectInitializing))
            {
                // Routine check-alive tracing is written at Debug unless LogCheckAliveAsInfo
                // promotes it to Info.
                Logger.LogLevel loggerCheckAliveLevel = LogCheckAliveAsInfo ? Logger.LogLevel.Info : Logger.LogLevel.Debug;
                try
                {
                    Logger.DoLog(loggerCheckAliveLevel, "Entering ForceCheckAlive({0}) called by " +
                        ((byCheckAliveThread) ? "CheckAlive timer thread." : " SPI call triggered"), AdapterHostName);

                    // Uses the separate ICheckAliveEnhanced channel, so this probe does not go
                    // through GetChannel's factory setup or cache clearing.
                    CheckAliveResponse response = GetChannelForCheckAlive().CheckAliveEnhanced(new CheckAliveRequest());

                    // The service's worker process id, compared against the stored
                    // _workerProcessId to detect a restarted worker.
                    int workerProcessId = response.ProcessId;
                    Logger.DoLog("ForceCheckAlive: Got WorkerProcessId: " + workerProcessId);

                    // A faulted callback channel means updates may not have reached this proxy, so
                    // the session is rebuilt before subscribers are told to resynchronize.
                    if (response.IsCallbackChannelFaulted)
                    {
                        //Event Service Reconnect Needed
                        Reinitialize();
                        FireServiceReconnectEvent("The service told us to resynchronize since not all updates could be sent to this proxy.");
                    }
                    else
                    {
                        //Event Service Reconnect (No Update needed)
                        //Means: IsServiceAlive was false!
                        if(!IsServiceAlive)
                        {
                            // IsServiceAlive was false, meaning an earlier check failed; this
                            // successful reply triggers reinitialization and a reconnect notice
                            // with an empty comment.
                            Reinitialize(); 
                            FireServiceReconnectEvent("");
                        }
                        else if (workerProcessId != _workerProcessId && _workerProcessId != -1)
                        {
                            // -1 means no id recorded yet. With a stored 1200 and a reply of 1340
                            // this branch raises unreachable, reinitializes, and reports both ids;
                            // the very first reply only records its id.
                            int oldWorkerProcessId = _workerProcessId;
                            Logger.DoLog("ForceCheckAlive: A new worker process has started for this client, " +
                             "old PID: {0}, new PID: {1}", oldWorkerProcessId, workerProcessId);
                            if (IsServiceAlive)
                            {
                                // Raise the service unreachable event
                                FireServiceUnreachableEvent("A new worker process has started for this client which was not detected before");
                            }
                            Reinitialize();
                            FireServiceReconnectEvent(@"A new worker process has started for this client, old PID: " + oldWorkerProcessId + ", new PID: " + workerProcessId);
                        }                       

                        // The id is recorded only when the callback channel is healthy; after a
                        // faulted-channel reply the stored id stays unchanged.
                        _workerProcessId = workerProcessId;
                    }
                }
                catch (TimeoutException ex)
                {
                    // Next try maybe there will be a timely answer, so don't reinitialize.
                    // Example: Service is just busy importing devices!
                    Logger.DoLog(Logger.LogLevel.Warn, "ForceCheckAlive({0}): CheckAlive2() got TimeoutException,  most probably due to the service being busy currently: {1}", AdapterHostName, ex);
                    // A timeout counts as alive: no reinitialization, exception stays null so
                    // throwException has no effect, and finally still releases the lock.
                    return true;
                }
                catch (Exception ex)
                {
                    // A socket-level communication failure is treated as a possible service
                    // restart: reinitialize, probe again, and store the new worker id if the probe
                    // answers.
                    if (ex is CommunicationException && ex.InnerException is System.Net.Sockets.SocketException)
                    {
                        // Records whether unreachable was already raised here, so a failed retry
                        // does not raise it a second time.
                        bool fireServiceUnreachableEventSucceeded = false;
                        try
                        {
                            if (IsServiceAlive)
                            {
                                // Raise the service unreachable event
                                FireServiceUnreachableEvent(ex.ToString());
                                fireServiceUnreachableEventSucceeded = true;
                            }

                            // Reestablish connection
                            Reinitialize();

                            // Check if it works:
                            CheckAliveResponse response = GetChannelForCheckAlive().CheckAliveEnhanced(new CheckAliveRequest());

                            // The retry's process id replaces the stored one unconditionally, so
                            // the next regular check compares against the restarted worker.
                            int workerProcessId = response.ProcessId;
                            _workerProcessId = workerProcessId;
                            FireServiceReconnectEvent(@"The SPI Adapter service might have restarted and we are connected again now. New PID: " + _workerProcessId);
                            Logger.DoLog(
                                "CheckAlive2({0}): The SPI Adapter service might have restarted and we are connected again now. New PID: {1}",
                                AdapterHostName, _workerProcessId);
                        }
                        catch (Exception ex2)
                        {
                            // The retry failed, so this exception, not the original socket error,
                            // is what gets returned or rethrown.
                            exception = ex2;
                            // just catch for now.
                            Logger.DoLog(Logger.LogLevel.Error, "ForceCheckAlive({0}): Got exception while reinitializing: {1}", AdapterHostName, ex2);

                            // Raises unreachable only if the service was still marked alive and it
                            // was not already raised earlier in this call.
                            if (IsServiceAlive && (fireServiceUnreachableEventSucceeded == false))
                            {
                                FireServiceUnreachableEvent(ex2.ToString());
                            }

                            // Marking the service down makes the next successful check take the
                            // !IsServiceAlive branch and reinitialize.
                            IsServiceAlive = false;
                            SessionManager.RemoveEndpointChannels(_address, null);
                        }
                    }
                    else
                    {
                        // Failures other than socket errors get no reconnect attempt; the service
                        // is only marked down.
                        exception = ex;
                        // just catch for now.
                        Logger.DoLog(Logger.LogLevel.Error, "ForceCheckAlive: CheckAlive2() got exception: ", AdapterHostName, ex);

                        // The unreachable event and the flag change happen only on the transition
                        // from alive, so repeated failures raise it once.
                        if (IsServiceAlive)
                        {
                            FireServiceUnreachableEvent(ex.ToString());
                            IsServiceAlive = false;
                        }

                        SessionManager.RemoveEndpointChannels(_address, null);
                    }
                }
                finally
                {
                    Logger.DoLog(loggerCheckAliveLevel, "Leaving ForceCheckAlive({0}) called by " + ((byCheckAliveThread) ? "CheckAlive timer thread." : " SPI call triggered"), AdapterHostName);
                    // Releases the lock taken by TryEnter; finally runs on every path, including
                    // the early return for timeouts.
                    Monitor.Exit(_lockObjectInitializing);
                }

                // The exception is rethrown only after the lock is released, so a throwing caller
                // cannot leave _lockObjectInitializing held.
                if (throwException && exception != null)
                {
                    throw exception;
                }

                // True means the check completed without an error.
                return exception == null;
            }
            
            // Another thread already holds _lockObjectInitializing; no check runs and false is
            // returned without blocking.
            Logger.DoLog("Leaving ForceCheckAlive({0}) called by " +
                    ((byCheckAliveThread) ? "CheckAlive timer thread." : " SPI call triggered." +
                    ". Nothing executed since we are already in this call!"), AdapterHostName);
            return false;

        }

        /// <summary>
        /// Runs only when automatic collection is enabled; a timeout of 0 collects immediately, any
        /// other value goes through the waiting variant with that timeout.
        /// </summary>
        internal void ForceGarbageCollectionInternal()
        {
            if (_bAutoGarbageCollection)
            {
                if (_nAutoGarbageCollectionTimeout == 0)
                {
                    ForceGarbageCollection();
                }
                else
                {
                    ForceGarbageCollectionWait(_nAutoGarbageCollectionTimeout);
                }
            }
        }

        /// <summary>
        /// Loads the resource objects on first use unless they are already cached or caching is in
        /// progress, then reads the object from the static cache. Errors are logged with the id and
        /// rethrown.
        /// </summary>
        internal NamedObjectBase GetCachedResourceObject(long resourceId)
        {
            try
            {
                CheckDisposed();
                if (!ResourceObjectsCached && !_cachingResourceObjects)
                {
                    CacheResourceObjectsLocal();
                }
                return ObjectCache.GetStaticObject(resourceId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetCachedResourceObject({0}): Got exception!", Logger.LogLevel.Error, ex, resourceId);
                throw;
            }
        }


        /// <summary>
        /// Creates the ISession channel factory once per session and registers it with
        /// SessionManager under "ISession" for this session's address. If no address is set, it
        /// falls back to SessionManager.CurrentSessionEndpoint.
        /// </summary>
        internal ISession GetChannel()
        {
            if (_factory == null)
            {
                _factory = ProxyEndpointHelper.GetChannelFactory<ISession>("ISession", this);

                if (_address == null)
                {
                    _address = SessionManager.CurrentSessionEndpoint;
                }

                SessionManager.AddFactory<ISession>("ISession", _address, _factory);
            }

            bool bChannelChanged;

            ISession channel = SessionManager.GetChannel<ISession>("ISession", this, out bChannelChanged);

            // Whenever SessionManager reports that it handed out a different channel than before,
            // the object cache is cleared.
            if (bChannelChanged)
            {
                ObjectCache.Clear();
            }

            // Both a channel and an address are required; otherwise the proxy is treated as
            // unconfigured and a ConfigurationErrorsException is thrown.
            if (channel != null && _address != null)
            {
                return channel;
            }

            throw new ConfigurationErrorsException("Cannot create SPI proxy. Please configure the proxy either by editing the application configuration file or programmatically by setting the SessionManager properties!");
        }

        internal ICheckAliveEnhanced GetChannelForCheckAlive()
        {
            return SessionManager.GetChannel<ICheckAliveEnhanced>("ICheckAliveEnhanced", this);
        }

        /// <summary>
        /// Returns the pending deleted folder for folderId, or null if none is pending; with remove
        /// true the entry is consumed, so a second lookup returns null.
        /// </summary>
        internal Folder GetDeletedFolderIdentityForNotification(long folderId, bool remove)
        {
            Folder deletedfolder = null;

            if (_listDeleteFoldersWaitingForUpdate.ContainsKey(folderId))
            {
                deletedfolder = this._listDeleteFoldersWaitingForUpdate[folderId];

                if (remove)
                {
                    _listDeleteFoldersWaitingForUpdate.Remove(folderId);
                }
            }

            return deletedfolder;
        }

        /// <summary>
        /// Same lookup as for folders, keyed by server id in the pending deleted server-object
        /// list; remove true consumes the entry.
        /// </summary>
        internal Identity GetDeletedIdentityForNotification(long serverId, bool remove)
        {
            Identity deletedIdentity = null;

            if (_listDeleteServerObjectsWaitingForUpdate.ContainsKey(serverId))
            {
                deletedIdentity = _listDeleteServerObjectsWaitingForUpdate[serverId];

                if (remove)
                {
                    _listDeleteServerObjectsWaitingForUpdate.Remove(serverId);
                }
            }

            return deletedIdentity;
        }

        /// <summary>
        /// Resolves the folder by the coupler's OID through FolderCache, logging and rethrowing any
        /// failure, including the one from CheckDisposed.
        /// </summary>
        internal Folder GetFolder(Coupler folderId)
        {
            try
            {
                CheckDisposed();
                return FolderCache.GetFolder(folderId.OID);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetFolder({0}): Got exception!", Logger.LogLevel.Error, ex, folderId);
                throw;
            }
        }

        /// <summary>
        /// Same as the single-argument overload, but forwards bCheckUpdates to
        /// FolderCache.GetFolder.
        /// </summary>
        internal Folder GetFolder(Coupler folderId, bool bCheckUpdates)
        {
            try
            {
                CheckDisposed();
                return FolderCache.GetFolder(folderId.OID, bCheckUpdates);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetFolder({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, folderId, bCheckUpdates);
                throw;
            }
        }

        internal NamedObjectBase GetObject(Coupler coupler)
        {
            return GetObject(coupler.OID);
        }

        
        /// <summary>
        /// Uses an "as" cast, so an object of another type yields null rather than an exception.
        /// </summary>
        internal T GetObject<T>(Coupler coupler) where T: NamedObjectBase
        {
            return GetObject(coupler.OID) as T;
        }

        /// <summary>
        /// Sends the OIDs of the cached server objects to the service; failures are logged with the
        /// list and swallowed.
        /// </summary>
        internal void InternalSynchronizeLoadedServerObjects(List<long> cachedServerOids)
        {
            try
            {
                //  Proxy to Service-Call
                GetChannel().SynchronizeLoadedServerObjects_Long(cachedServerOids);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:InternalSynchronizeLoadedServerObjects(" + cachedServerOids.Log() +
                    "): Got exception!", Logger.LogLevel.Error, ex);
            }
        }

        /// <summary>
        /// Records objects only while a transaction is open and only if OID_Long is positive. Keyed
        /// by OID, so registering the same object twice keeps the latest instance.
        /// </summary>
        internal void RequiresReloadOnRollback(ObjectBase obj)
        {
            if (_nTransactionCount > 0 && obj != null && obj.OID_Long > 0)
            {
                _rollbackReloads[obj.OID_Long] = obj;
            }
        }

        /// <summary>
        /// Unlike the rollback list, this has no OID check, so objects with non-positive OIDs are
        /// recorded too, all sharing the slot for their OID value.
        /// </summary>
        internal void RequiresReloadOnCommit(ObjectBase obj)
        {
            if (_nTransactionCount > 0 && obj != null)
            {
                _commitReloads[obj.OID_Long] = obj;
            }
        }

        /// <summary>
        /// The state argument is always null, so the callback must capture whatever it needs.
        /// </summary>
        internal void SendCallback(SendOrPostCallback method)
        {
            // The ServiceReconnect event is not fired via send- or post-callback. 
            // The method call is triggered by a different thread, therefore the callback could be handled by
            // a different thread as well, which could cause some misbehaviour. Fire synchronously.
            _sync.Send(method, null);
        }

        /// <summary>
        /// Only lowers the shared value: with a current -5, passing -7 stores -7 while passing -3
        /// leaves -5.
        /// </summary>
        internal static void SetProxySymbolicId(long symbolicId)
        {
            if (symbolicId < s_proxySymbolicId)
            {
                s_proxySymbolicId = symbolicId;
            }
        }
        #endregion

        #region Utilities

        /// <summary>
        /// The timer is paused so ticks cannot start overlapping checks, and re-enabled in finally
        /// even when throwException makes ForceCheckAlive throw; the boolean result is discarded.
        /// </summary>
        void CheckAlive(bool throwException)
        {
            // Force synchronous
            {
                try
                {
                    _timerCheckAlive.Enabled = false;
                    ForceCheckAlive(true, throwException);
                }
                finally
                {
                    _timerCheckAlive.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Tolerates null, and logs rather than propagates a failure to close.
        /// </summary>
        private static void CloseMutex(Mutex mutex)
        {
            try
            {
                if (mutex != null)
                {
                    mutex.Close();
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("CloseMutex(): Can not close mutex on Exception.", Logger.LogLevel.Error, ex);
            }
        }

        // The main reason for enter this method is to avoid a race-condition when the reqested Transactions
        // (Begin, Rollback, Commit or Dispose) have to be communicated with the service before it really makes
        // sense to do this
        // Since we bypass this countermeasure in some cases it may still happen
        private bool EnterClosingTransactionMethod(string methodName, bool useMutex = true)
        {
            // Wait-then-release: acquiring and immediately releasing the mutex blocks until a
            // thread holding it, such as one inside EnterTransactionLock, lets go. With useMutex
            // false nothing waits. Returns whether a transaction is open.
            Logger.DoLog("Starting EnterClosingTransactionMethod({0}, {3})[{1}] Transaction Count: {2}", methodName, Logger.CurrentThreadId, _nTransactionCount, useMutex);

            if (useMutex)
            {
                bool bAbandoned = false;
                try
                {
                    // With AbandonedMutexException the mutex is still acquired by this thread, so
                    // the release below is still valid.
                    _transactionMutex.WaitOne();
                }
                catch (AbandonedMutexException)
                {
                    bAbandoned = true;
                }

                if (bAbandoned)
                {
                    if (_nTransactionCount > 0)
                    {
                        Logger.DoLog(Logger.LogLevel.Error, "### EnterClosingTransactionMethod({0}, {2})[{1}] *** We got a mutex that was not released by its previous thread and a transaction is open, now calling InternalRollback()!", methodName, Logger.CurrentThreadId, true);
                        // A transaction left open by a thread that exited without releasing the
                        // mutex is rolled back before continuing.
                        InternalRollback(false);
                    }
                    else
                    {
                        Logger.DoLog(Logger.LogLevel.Warn, "### EnterClosingTransactionMethod({0}, {2})[{1}] *** We got a lock that was not released by its previous thread.", methodName, Logger.CurrentThreadId, true);
                    }
                }
                try
                {
                    // The mutex is not kept; it is released right after being acquired.
                    _transactionMutex.ReleaseMutex();
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Warn, "### EnterClosingTransactionMethod({0})[{1}]: Got exception: " + ex, methodName, Logger.CurrentThreadId);
                }
            }

            // The count is read after the mutex is released.
            return _nTransactionCount > 0;
        }

        // The main reason for enter this method is to avoid a race-condition when a normal method is going to
        // begin a transaction (by calling EnterTransactionLock). In that case an wanted Rollback or a
        // Commit or a Dispose should be blocked for the time being
        private bool EnterTransactionLock(string methodName, bool bLogEnter = true)
        {
            // Unlike EnterClosingTransactionMethod, the mutex stays owned by the calling thread
            // after return, and a Mutex can be released only by its owning thread. Returns true
            // only for the outermost entry.
            bool bFirstTransaction = false;
            bool bAbandoned = false;

            {
                try
                {
                    // An abandoned mutex is still acquired here, and the handling below rolls back
                    // a transaction the departed owner left open.
                    _transactionMutex.WaitOne();
                }
                catch (AbandonedMutexException)
                {
                    bAbandoned = true;
                }

                if (bAbandoned)
                {
                    if (_nTransactionCount > 0)
                    {
                        Logger.DoLog(Logger.LogLevel.Error, String.Format("### EnterTransactionLock({0})[{1}] *** We got a mutex that was not released by its previous thread and a transaction is open, now calling InternalRollback()!", methodName, Logger.CurrentThreadId));
                        InternalRollback(false);
                    }
                    else
                    {
                        Logger.DoLog(Logger.LogLevel.Warn, "### EnterTransactionLock({0})[{1}] *** We got a lock that was not released by its previous thread.", methodName, Logger.CurrentThreadId);
                    }
                }

                // Only the outermost entry bumps _transactionNumber. From count 0 and number 4 the
                // first call gives number 5, count 1, result true; a nested call gives count 2,
                // result false.
                if (_nTransactionCount == 0)
                {
                    bFirstTransaction = true;
                    _transactionNumber++;
                }
                _nTransactionCount++;

                if (bLogEnter)
                {
                    // The log shows the transaction number next to the nesting depth so nested
                    // entries can be matched to their outer transaction.
                    Logger.DoLog("### [{3}] EnterTransactionLock({0})[{1}] ****GotIt**** TransactionCount: {2}", methodName, Logger.CurrentThreadId, _nTransactionCount, _transactionNumber);
                }
            }

            return bFirstTransaction;
        }

        #endregion
    }
}
