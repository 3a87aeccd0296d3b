/*
 * Keeps a process-wide map from Guid to weakly held optimizer objects, so code that holds only the
 * Guid string can find the Optimizer or ClusterOptimizer registered under it. Both kinds share one
 * map, so a Guid must be unique across them, and every access to the map is serialized on a single
 * lock object. The Add methods parse the string and register the object, the getters return the
 * live target or null, and RemoveOptimizerInstance drops the entry.
 */
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Architecture.Objects
{
	/// <summary>
	/// Manage instances of Optimizer and ClusterOptimizer by their Guid. The instances are held by weak references,
	/// so they can still be cleaned up while they are registered here.
	/// </summary>
	internal static class OptimizerInstanceManager
	{
		#region Static Members

		/// <summary>
		/// A weak reference lets the registered object be collected, but its entry stays here,
		/// dead, until RemoveOptimizerInstance is called for that Guid; until then, adding the same
		/// Guid again throws.
		/// </summary>
		private static readonly Dictionary<Guid, WeakReference> m_InstanceMap = new Dictionary<Guid, WeakReference>();
		/// <summary>
		/// Lock on this
		/// </summary>
		private static readonly object m_lockObject = new object();

		#endregion Static Members

		#region Public Static Methods

        internal static Guid AddOptimizerInstance(Optimizer.Proxy.Business.Objects.Optimizer optimizer, string strGuid)
        {
            try
            {
                lock (m_lockObject)
                {
                    // new Guid throws on a null or malformed string, and Dictionary.Add throws on
                    // a Guid already present; both cases are logged below and rethrown.
                    Guid guid = new Guid(strGuid);
                    m_InstanceMap.Add(guid, new WeakReference(optimizer));
                    return guid;
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("OptimizerInstanceManager:AddOptimizerInstance(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        internal static Guid AddClusterOptimizerInstance(Optimizer.Proxy.Business.Objects.ClusterOptimizer optimizer, string strGuid)
        {
            try
            {
                lock (m_lockObject)
                {
                    Guid guid = new Guid(strGuid);
                    m_InstanceMap.Add(guid, new WeakReference(optimizer));
                    return guid;
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("OptimizerInstanceManager:AddClusterOptimizerInstance(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        internal static Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects.Optimizer GetOptimizerInstance(string strGuid)
        {
            try
            {
                // Parsing happens outside the lock; a malformed string lands in the catch, and the
                // method returns null rather than throwing.
                Guid guid = new Guid(strGuid);
                lock (m_lockObject)
                {
                    if (m_InstanceMap.ContainsKey(guid) && m_InstanceMap[guid].IsAlive)
                    {
                        // If the entry holds the other optimizer kind, the cast throws, which is
                        // logged and yields null. Target can also turn null if the object is
                        // collected after the IsAlive check; the cast then passes null through.
                        return (Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects.Optimizer)m_InstanceMap[guid].Target;
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("OptimizerInstanceManager:GetOptimizerInstance(): Got exception!", Logger.LogLevel.Error, exc);
            }

            return null;
        }

        internal static Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects.ClusterOptimizer GetClusterOptimizerInstance(string strGuid)
        {
            try
            {
                Guid guid = new Guid(strGuid);
                lock (m_lockObject)
                {
                    if (m_InstanceMap.ContainsKey(guid) && m_InstanceMap[guid].IsAlive)
                    {
                        return (Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects.ClusterOptimizer)m_InstanceMap[guid].Target;
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("OptimizerInstanceManager:GetClusterOptimizerInstance(): Got exception!", Logger.LogLevel.Error, exc);
            }

            return null;
        }

		internal static void RemoveOptimizerInstance(string strGuid)
		{
			try
			{
                Guid guid = new Guid(strGuid);
				lock (m_lockObject)
				{
					// An unknown Guid is ignored, so removing twice does no harm; only a malformed
					// string throws.
					if (m_InstanceMap.ContainsKey(guid))
					{
						m_InstanceMap.Remove(guid);
					}
				}
			}
			catch (Exception exc)
			{
				Logger.DoLog("SessionManager:AddSession(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}

		#endregion Public Static Methods
	}
}
