/*
 * Keeps a process-wide map from a GUID, parsed from a caller-supplied string, to a weak reference
 * to an Optimizer or ClusterOptimizer, so code that holds only the GUID string can find the live
 * proxy without keeping it from being collected. Callers register an instance under its GUID, look
 * it up later by the same string, and remove the entry when they are done with it. Every read and
 * write of the map happens under one shared lock. Lookups return null for an unknown GUID or a
 * collected target. Both kinds share the map, so fetching an entry as the other type fails the
 * cast, which is logged and gives null.
 */
using System;
using System.Collections.Generic;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Architecture.Objects
{
	/// <summary>
	/// Provides functionality to map a unique ID with an instance of Optimizer. 
	/// This is required for connection release when GC discards the garbage 
	/// instance of the proxy but does not call Dispose() so that the connection 
	/// to the server is not released and as a result some resources stay locked.
	/// </summary>
	internal static class OptimizerInstanceManager
	{
        /// <summary>
        /// The map holds weak references so it never keeps a proxy alive by itself; an entry whose
        /// target was collected stays in the map until RemoveOptimizerInstance deletes it.
        /// </summary>
        private static readonly Dictionary<Guid, WeakReference> m_InstanceMap = new Dictionary<Guid, WeakReference>();
        /// <summary>
        /// The one lock object taken by every method that touches the map, because Dictionary is
        /// not safe for concurrent use.
        /// </summary>
        private static readonly object m_lockObject = new object();

        internal static Guid AddOptimizerInstance(Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects.Optimizer optimizer, string strGuid)
        {
            try
            {
                lock (m_lockObject)
                {
                    // A malformed string makes the Guid constructor throw, and a null string
                    // throws too; the exception is logged and rethrown to the caller.
                    var guid = new Guid(strGuid);
                    // Dictionary.Add throws if this GUID is already registered, so a GUID can be
                    // added again only after RemoveOptimizerInstance has deleted it.
                    m_InstanceMap.Add(guid, new WeakReference(optimizer));
                    return guid;
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("OptimizerInstanceManager:AddOptimizerInstance(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        internal static Guid AddClusterOptimizerInstance(ClusterOptimizer optimizer, string strGuid)
        {
            try
            {
                lock (m_lockObject)
                {
                    var guid = new Guid(strGuid);
                    // Same as the Optimizer case: a duplicate GUID throws here, and the exception
                    // is logged and rethrown.
                    m_InstanceMap.Add(guid, new WeakReference(optimizer));
                    return guid;
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("OptimizerInstanceManager:AddClusterOptimizerInstance(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        internal static Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects.Optimizer GetOptimizerInstance(string strGuid)
        {
            try
            {
                // Unlike the Add methods, a string that cannot be parsed is only logged, and the
                // method returns null instead of throwing.
                var guid = new Guid(strGuid);
                lock (m_lockObject)
                {
                    if (m_InstanceMap.ContainsKey(guid) == true)
                    {
                        // IsAlive is false once the garbage collector has reclaimed the proxy; in
                        // that case control falls through to return null.
                        if (m_InstanceMap[guid].IsAlive)
                        {
                            // If this GUID was registered as a ClusterOptimizer, the cast throws
                            // InvalidCastException, which is caught and logged, and null is
                            // returned.
                            return (Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects.Optimizer)m_InstanceMap[guid].Target;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("OptimizerInstanceManager:GetOptimizerInstance(): Got exception!", Logger.LogLevel.Error, ex);
            }
            return null;
        }

        internal static ClusterOptimizer GetClusterOptimizerInstance(string strGuid)
        {
            try
            {
                var guid = new Guid(strGuid);
                lock (m_lockObject)
                {
                    if (m_InstanceMap.ContainsKey(guid) == true)
                    {
                        if (m_InstanceMap[guid].IsAlive)
                        {
                            // If this GUID was registered as an Optimizer, the cast throws, and
                            // the catch logs it and returns null.
                            return (ClusterOptimizer)m_InstanceMap[guid].Target;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("OptimizerInstanceManager:GetClusterOptimizerInstance(): Got exception!", Logger.LogLevel.Error, ex);
            }
            return null;
        }

        internal static void RemoveOptimizerInstance(string strGuid)
        {
            try
            {
                // A GUID that is not in the map is ignored without error, but a string that cannot
                // be parsed is logged and rethrown.
                var guid = new Guid(strGuid);
                lock (m_lockObject)
                {
                    if (m_InstanceMap.ContainsKey(guid))
                    {
                        m_InstanceMap.Remove(guid);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("SessionManager:AddSession(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
	}
}
