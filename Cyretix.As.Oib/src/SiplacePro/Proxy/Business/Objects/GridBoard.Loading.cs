/*
 * Fills this GridBoard proxy from the service, looked up either by numeric id or by path, or from
 * an already received data contract. Both Load overloads hold LockObject for the whole exchange
 * and run the same retry loop. While the service is marked down and the session is not
 * initializing, they ask ReliableChannelHelper to probe it; otherwise they fetch through
 * GetChannel and pass the result to LoadData. Communication and socket errors go to the helper and
 * the loop tries again, while any other exception is logged and rethrown.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    ///     Business proxy for GridBoard
    /// </summary>
    public sealed partial class GridBoard : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        private void Load(long nOid)
        {
            // Counts failed attempts; it is passed by reference to the helpers, which are the only
            // code here that can change it, so they decide when the limit stops the loop.
            var exceptionCount = 0;
            lock (LockObject)
            {
                // When the counter reaches MaxNumberOfRetryAttempts the loop ends and this method
                // returns normally, with LoadData never called.
                while (exceptionCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // During initialization the fetch is attempted even if the service is
                        // marked down; otherwise continue skips the fetch so the probe's result is
                        // rechecked at the top of the loop.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref exceptionCount);
                            continue;
                        }
                        LoadData(GetChannel().LoadNi_Long(nOid));
                        // A successful round trip marks the service alive again, so later calls
                        // skip the probe.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException communicationException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref exceptionCount, communicationException,
                            SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref exceptionCount, socketException, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        // Anything other than a communication or socket failure is not retried; it
                        // is logged and rethrown to the caller.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridBoard.Load(int nOid): Got exception!",
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception, new object[0]);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Same retry pattern as the id overload, but the object is looked up by its path through
        /// LoadNi.
        /// </summary>
        private void Load(string strPath)
        {
            var exceptionCount = 0;
            lock (LockObject)
            {
                while (exceptionCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref exceptionCount);
                            continue;
                        }
                        LoadData(GetChannel().LoadNi(strPath));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException communicationException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref exceptionCount, communicationException,
                            SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref exceptionCount, socketException, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridBoard.Load(string strPath): Got exception!",
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception, new object[0]);
                        throw;
                    }
                }
            }
        }

        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Data of any other type, or null, fails the cast and is ignored without error.
            var gridboard = data as Contracts.Data.Business.Objects.GridBoard;
            if (gridboard != null)
            {
                LoadData(gridboard);
            }
        }
    }
}
