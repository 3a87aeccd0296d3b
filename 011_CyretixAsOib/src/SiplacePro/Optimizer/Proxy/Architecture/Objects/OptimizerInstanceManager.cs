/*
 * A process-wide static registry maps GUIDs, parsed from caller-supplied strings, to weak
 * references on Optimizer or ClusterOptimizer objects so that callers can find them again by that
 * string. Both kinds share one map, guarded by a single lock object. Add and remove log failures
 * and rethrow them, while the two getters log failures and return null. Because the entries are
 * weak, a registered object can still be collected; a lookup then returns null, but the entry
 * stays until RemoveOptimizerInstance is called with the same string.
 */
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Architecture.Objects
{
    internal static class OptimizerInstanceManager
    {
        #region -- Member Variables --

        // lock object for synchronisation of the instance map
        static readonly Object m_lockObject = new Object();

        /// <summary>
        /// Optimizer and ClusterOptimizer entries live in this one map, so a GUID can be registered
        /// only once across both kinds. The WeakReference lets an instance be garbage-collected
        /// even while it is still listed here.
        /// </summary>
        static readonly Dictionary<System.Guid, WeakReference> m_InstanceMap = new Dictionary<Guid, WeakReference>();
        #endregion -- Member Variables --

        #region -- Public Properties Event  / Delegates  --
        #endregion -- Public Properties Event  / Delegates  --

        #region -- Member Functions --

        // -----------------------------------------------------------------------------
        // Method		: AddOptimizerInstance()
        // -----------------------------------------------------------------------------
        internal static System.Guid AddOptimizerInstance(Optimizer optimizer, string strGuid)
        {
            try
            {

                lock (m_lockObject)
                {
                    // A malformed string throws FormatException and a null one throws
                    // ArgumentNullException; both reach the catch below, are logged and rethrown.
                    System.Guid guid = new Guid(strGuid);
                    // Dictionary.Add throws ArgumentException for a GUID already present, so
                    // registering the same string twice fails instead of replacing the earlier
                    // instance.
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

        // -----------------------------------------------------------------------------
        // Method		: AddClusterOptimizerInstance()
        // -----------------------------------------------------------------------------
        internal static System.Guid AddClusterOptimizerInstance(ClusterOptimizer optimizer, string strGuid)
        {
            try
            {
                lock (m_lockObject)
                {
                    System.Guid guid = new Guid(strGuid);
                    // The same duplicate rule applies here, including a GUID already used by a
                    // plain Optimizer registration.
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

        // -----------------------------------------------------------------------------
        // Method		: GetOptimizerInstance()
        // -----------------------------------------------------------------------------
        internal static Optimizer GetOptimizerInstance(string strGuid)
        {
            try
            {
                // Parsing happens before the lock is taken; a bad string is logged and the method
                // returns null rather than throwing.
                System.Guid guid = new Guid(strGuid);
                lock (m_lockObject)
                {
                    if (m_InstanceMap.ContainsKey(guid))
                    {
                        // IsAlive is false once the target has been collected; the stale entry is
                        // left in place and null is returned.
                        if (m_InstanceMap[guid].IsAlive)
                        {
                            // If the stored object is not an Optimizer, this cast throws
                            // InvalidCastException, which the catch logs and turns into a null
                            // result.
                            return (Optimizer)m_InstanceMap[guid].Target;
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

        // -----------------------------------------------------------------------------
        // Method		: GetClusterOptimizerInstance()
        // -----------------------------------------------------------------------------
        internal static ClusterOptimizer GetClusterOptimizerInstance(string strGuid)
        {
            try
            {
                System.Guid guid = new Guid(strGuid);
                lock (m_lockObject)
                {
                    if (m_InstanceMap.ContainsKey(guid))
                    {
                        if (m_InstanceMap[guid].IsAlive)
                        {
                            // A stored object of another type makes this cast throw, and the catch
                            // turns that into a logged null result.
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


        // -----------------------------------------------------------------------------
        // Method		: RemoveOptimizerInstance()
        // -----------------------------------------------------------------------------
        internal static void RemoveOptimizerInstance(string strGuid)
        {
            try
            {
                System.Guid guid = new Guid(strGuid);
                lock (m_lockObject)
                {
                    // An unknown GUID is ignored, so removing the same string twice does no harm.
                    if (m_InstanceMap.ContainsKey(guid))
                    {
                        m_InstanceMap.Remove(guid);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("SessionManager:AddSession(): Got exception!", Logger.LogLevel.Error, ex);
                // Unlike the getters, a parse failure here reaches the caller after being logged.
                throw;
            }
        }

        #endregion -- Member Functions --

        #region -- Inner Classes --
        #endregion -- Inner Classes --

    }
}
