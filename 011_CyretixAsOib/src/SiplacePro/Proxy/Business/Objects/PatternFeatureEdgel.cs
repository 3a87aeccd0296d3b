/*
 * Serializable PatternFeatureEdgel proxy deriving from NonServerObjectBase. Its public
 * constructors ask the service for a new instance through the channel's Create, retrying while the
 * session reports the service down, and load the reply with LoadData. After deserialization the
 * object is attached to the session used for deserialization, put back into the static cache if it
 * is a resource object, and its parent links are restored.
 */
using System;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// PatternFeatureEdgel
	/// </summary>
	[Serializable]
	public sealed partial class PatternFeatureEdgel : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy
	{
        /// <summary>
        /// Default constructor, uses the default session.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PatternFeatureEdgel(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PatternFeatureEdgel()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PatternFeatureEdgel()");
            }

            // This constructor relies on the SessionInstance left by the base class's
            // parameterless constructor. Unlike the initial-data constructors, it opens no
            // TransactionScope around the create.
            int nRetryAttempts = 0;
            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if ((!SessionInstance.IsServiceAlive) &&
                        (!SessionInstance.IsInitializing))
                    {
                        // While the service is marked down and the session is not initializing,
                        // each pass only checks liveness; the counter changes only through these
                        // ref calls.
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                    }
                    else
                    {
                        // Create takes no arguments, so every field, and the OID, comes from the
                        // server's reply through LoadData.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException exc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exc, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                }
                catch (Exception exc)
                {
                    Logger.DoLog("PatternFeatureEdgel(): Got exception!", Logger.LogLevel.Error, exc);
                    // Errors other than communication and socket errors end construction; throw
                    // keeps the original stack trace.
                    throw;
                }
            }
        }

        /// <summary>
        /// Parameterized constructor ProxyArch.Session object is passed
        /// </summary>
        /// <param name="session">Session object</param>
        public PatternFeatureEdgel(ProxyArch.Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PatternFeatureEdgel()");
            }

            // With base(session), the create below runs against the given session's channel and
            // retry limit.
            int nRetryAttempts = 0;
            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if ((!SessionInstance.IsServiceAlive) &&
                        (!SessionInstance.IsInitializing))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                    }
                    else
                    {
                        // The same argument-free create and load as the parameterless constructor.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException exc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exc, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                }
                catch (Exception exc)
                {
                    Logger.DoLog("PatternFeatureEdgel(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

        // created for deserilization
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // set session instance for deserialized object
            SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);
            // If _session is null at this point, the cache registration is skipped, but
            // SetParentsAfterDeserialization still runs.
            if (_session != null) 
            {
                if (IsResourceObject) 
                {
                    // Only resource objects are put back into the static non-server cache, keyed
                    // by the OID restored from the stream.
                    _session.ObjectCache.AddStaticNonServer(OID, this);
                }
            }

            // Parent links are restored last, after the session has been set.
            SetParentsAfterDeserialization();
        }
    }
}
