/*
 * Keeps a process-wide registry that maps GUIDs, given as strings, to weak references to optimizer
 * or cluster optimizer objects, with every map access under one shared lock. Adding parses the
 * string and stores the entry; a malformed string or a duplicate GUID is logged and rethrown.
 * Lookups return null when the GUID is unknown, the object has been collected, or parsing or
 * casting fails. Removal drops the entry, and a missing key is a no-op.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Windows.Forms;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects;


namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Architecture.Objects
{
	internal static class OptimizerInstanceManager
	{
		/// <summary>
		/// Weak references keep registered optimizers collectable. Entries stay in the map after
		/// collection until RemoveOptimizerInstance is called.
		/// </summary>
		private static readonly Dictionary<Guid, WeakReference> m_InstanceMap = new Dictionary<Guid, WeakReference>();
		private static readonly object m_lockObject = new object();

		#region Functions

		internal static Guid AddOptimizerInstance(Business.Objects.Optimizer optimizer, string strGuid)
		{
			try
			{
				lock (m_lockObject)
				{
					Guid guid = new Guid(strGuid);
					// new Guid throws FormatException on a bad string, and Dictionary.Add throws
					// ArgumentException on a GUID already present; both are logged and rethrown
					// below.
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
					Guid guid = new Guid(strGuid);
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
        

		internal static Business.Objects.Optimizer GetOptimizerInstance(string strGuid)
		{
			try
			{
				Guid m_guid = new Guid(strGuid);

				lock (m_lockObject)
				{
					// If this GUID holds a ClusterOptimizer, the cast throws InvalidCastException,
					// which the catch below logs before null is returned.
					if (m_InstanceMap.ContainsKey(m_guid) && m_InstanceMap[m_guid].IsAlive)
						return (Business.Objects.Optimizer)m_InstanceMap[m_guid].Target;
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
				Guid guid = new Guid(strGuid);

				lock (m_lockObject)
				{
					if (m_InstanceMap.ContainsKey(guid) && m_InstanceMap[guid].IsAlive)
						return (ClusterOptimizer)m_InstanceMap[guid].Target;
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
				Guid m_guid = new Guid(strGuid);

				lock (m_lockObject)
				{
					// An unknown GUID leaves the map unchanged, but a malformed string still
					// throws from the Guid constructor above.
					if (m_InstanceMap.ContainsKey(m_guid))
						m_InstanceMap.Remove(m_guid);
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("SessionManager:AddSession(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion

	}

}
