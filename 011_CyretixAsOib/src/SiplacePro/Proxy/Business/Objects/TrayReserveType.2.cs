/*
 * Adds loading to the tray reserve type proxy. Two private Load overloads request data from the
 * service channel, one by oid and one by path, and pass the result to LoadData. Both use the same
 * retry loop and read and set the session's alive flag, its initializing flag and its retry limit.
 * LoadDataFromBase accepts a general data object and forwards it to LoadData only when it is tray
 * reserve type data.
 */
#region Namespaces

using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.ServiceModel;
using System.Net.Sockets;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.MethodResults;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Tools;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.InternalData;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.ServiceObjects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Tools;
using Cyretix.As.Oib.SiplacePro.Contracts.Services;
using DataSchemaTypes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.MethodResults.TrayReserveType;

using Cyretix.As.Oib.Common.Proxy.Logging;

#endregion

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region TrayReserveType

	/// <summary>
	/// Represents a TrayReserveType proxy object.
	/// </summary>
	/// <remarks>
	/// Use this class to access all instances of TrayReserveType.
	/// </remarks>
	public sealed partial class TrayReserveType : ServerObjectBase, IReserveType
	{
		#region Load

		#region Load By Oid
		/// <summary>
		/// TrayReserveType - Load() by oid
		/// </summary>
		private void Load(int nOid)
		{
			#region Proxy code

			// The counter changes only through the ref arguments of the helper calls below. The
			// loop ends once it reaches MaxNumberOfRetryAttempts, so with a limit of zero no
			// request is sent.
			int retryCount = 0;

			while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Workaround for CToolBossS4#24142
					if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
					{
						// While the session is marked not alive and is not initializing, a
						// liveness check runs instead of the request. The continue then re-tests
						// the loop condition, so any change the helper makes to retryCount counts
						// toward the limit.
						ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);

						continue;
					}

					LoadData(GetChannel().LoadNi(nOid));
					// A successful load marks the session alive, so later calls through the same
					// session skip the liveness check.
					this.SessionInstance.IsServiceAlive = true;

					break;
				}
				catch (CommunicationException commException)
				{
					// Communication and socket failures are passed to the helper together with the
					// counter. Whether another attempt follows depends on how the helper leaves
					// retryCount.
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, this.SessionInstance);
				}
				catch (SocketException sockEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, this.SessionInstance);
				}
				catch (Exception ex)
				{
					// Any other exception is logged and rethrown, which ends the loop without a
					// retry.
					Logger.DoLog("TrayReserveType.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}

			#endregion
		}
		#endregion

		#region Load By Path
		/// <summary>
		/// TrayReserveType - Load() by path
		/// </summary>
		private void Load(string strPath)
		{
			#region Proxy code

			// Same retry pattern as the oid overload; only the key sent to LoadNi differs.
			int retryCount = 0;

			while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Workaround for CToolBossS4#24142
					if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
					{
						ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);

						continue;
					}

					LoadData(GetChannel().LoadNi(strPath));
					this.SessionInstance.IsServiceAlive = true;

					break;
				}
				catch (CommunicationException commException)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, this.SessionInstance);
				}
				catch (SocketException sockEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, this.SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("TrayReserveType.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}

			#endregion
		}
		#endregion

		#endregion

		#region internal

		#region LoadDataFromBase
		/// <summary>
		/// Copies data from the inherited base class instance into parent class.
		/// </summary>
		/// <param name="data">Data Base Object.</param>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// try to convert into business object, maybe it is an inherited type
			DataSchemaTypes.TrayReserveType businessData = data as DataSchemaTypes.TrayReserveType;

			// and call the load method.
			if (businessData != null)
			{
				// The as cast yields null for a null argument or for any object that is not tray
				// reserve type data (derived types pass). Such input is ignored and the current
				// state stays unchanged.
				LoadData(businessData);
			}
		}
		#endregion

		#endregion
	}

	#endregion

}
