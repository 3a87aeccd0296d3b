/*
 * Fills this ClusterJob proxy with server cluster job data, looked up by numeric oid or by path
 * over a WCF channel. Both Load overloads hold LockObject and run the same bounded retry loop.
 * When the session is marked not alive and is not initializing, they ask ReliableChannelHelper to
 * recheck the service; otherwise they fetch through GetChannel and pass the result to LoadData.
 * LoadDataFromBase sends generic object data down the same LoadData path.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.DataContracts;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Enums;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.ObjectLists;
using Cyretix.As.Oib.SiplacePro.Contracts.Wcf.Architecture.Callback.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Wcf.Architecture.Channel.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Wcf.Architecture.Channel.Proxies;
using Cyretix.As.Oib.SiplacePro.Contracts.Wcf.Business.Callback.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Wcf.Business.Channel.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Callback;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;

using Cyretix.As.Oib.Common.Proxy.Logging.Constants;

using ServerData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  public sealed partial class ClusterJob : ServerObjectBase, IReferableNamedObject, IDeserializationCallback
  {
    #region Load from DB

    /// <summary>
    /// Loads a job (cluster job) from DB
    /// </summary>
    /// <param name="nOid">The oid of the cluster job to load</param>
    private void Load(long nOid)
    {
      // Attempt counter that ReliableChannelHelper receives by reference. If it reaches
      // MaxNumberOfRetryAttempts without a successful fetch, the loop ends and the method returns
      // with nothing loaded.
      Int32 iCounter = 0;

      // Holding LockObject keeps the fetch and LoadData from interleaving with other code that
      // locks the same object.
      lock (LockObject)
      {
        while (iCounter < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            // A session marked dead is not queried directly. During initialization the fetch is
            // attempted anyway.
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iCounter);
            else
            {
              LoadData(GetChannel().LoadNi_Long(
                nOid));

              // A successful round trip marks the service alive for later calls on the session.
              SessionInstance.IsServiceAlive = true;

              break;
            }
          }
          catch (CommunicationException comEx)
          {
            // Only communication and socket errors are retried, and the helper may change
            // iCounter.
            ReliableChannelHelper.HandleCommunicationError(ref iCounter, comEx, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException socketEx)
          {
            ReliableChannelHelper.HandleCommunicationError(ref iCounter, socketEx, SessionInstance);
          }
          catch (Exception katogaEx)
          {
            // Any other failure ends the retries at once and reaches the caller after logging.
            Common.Proxy.Logging.Logger.DoLog("ClusterJob.Load(int nOid): Got exception!",
              Common.Proxy.Logging.Logger.LogLevel.Error, katogaEx);

            throw;
          }
        }
      }
    }

    /// <summary>
    /// Loads a job (cluster job) from DB
    /// </summary>
    /// <param name="strPath">The path of the cluster job to load</param>
    private void Load(string strPath)
    {
      // Uses the same retry scheme as the oid overload, with the path as the lookup key.
      Int32 iCounter = 0;

      lock (LockObject)
      {
        while (iCounter < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iCounter);
            else
            {
              LoadData(GetChannel().LoadNi(
                strPath));

              SessionInstance.IsServiceAlive = true;

              break;
            }
          }
          catch (CommunicationException comEx)
          {
            ReliableChannelHelper.HandleCommunicationError(ref iCounter, comEx, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException socketEx)
          {
            ReliableChannelHelper.HandleCommunicationError(ref iCounter, socketEx, SessionInstance);
          }
          catch (Exception katogaEx)
          {
            Common.Proxy.Logging.Logger.DoLog("ClusterJob.Load(string strPath): Got exception!",
              Common.Proxy.Logging.Logger.LogLevel.Error, katogaEx);

            throw;
          }
        }
      }
    }

    #endregion

    #region Update Data

    /// <summary>
    /// Loads the given data.
    /// </summary>
    /// <param name="data">The data that will be parsed to the proxy.</param>
    internal override void LoadDataFromBase(ObjectBase data)
    {
      // If the data is null or of any other type, the cast yields null and the call does nothing.
      ServerData.ClusterJob tmpData = data as ServerData.ClusterJob;

      if (tmpData != null)
        LoadData(tmpData);
    }

    #endregion
  }
}
