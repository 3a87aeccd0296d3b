/*
 * Proxies a tray reserve type object that lives on a remote service, forwarding reads, writes and
 * commands to a channel looked up through SessionManager and addressed by OID_Long. Every remote
 * call follows the same pattern under LockObject: while retryCount is below
 * MaxNumberOfRetryAttempts, a session that is neither alive nor initializing goes to
 * ForceCheckAlive; otherwise the call is made, IsServiceAlive is set to true and the loop ends.
 * CommunicationException and SocketException go to HandleCommunicationError with retryCount by
 * reference, and any other exception is logged and rethrown. Writes run inside a TransactionScope
 * that commits after the loop. The two notification handlers keep the sub-object fields and
 * collections in step with create and delete events from the server.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Proxy;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ContractObjects = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class TrayReserveType : ServerObjectBase, ITrayReserveType, IReserveType, IObject, IDeserializationCallback, IProxy, IUndo
	{
		#region Properties

		/// <summary>
		/// Not cached locally: every read and every write makes a remote call, so each access can
		/// block on LockObject and go through the retry loop.
		/// </summary>
		[Model(false)]
		public string DefaultFeederName
		{
			get
			{
				// Stays null if SessionInstance is null or if the loop runs out of attempts before
				// a successful call.
				string result = null;
				int retryCount = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						// The loop has no counter of its own; it stops only on break or when the
						// helpers, which get retryCount by reference, have moved it up to
						// MaxNumberOfRetryAttempts.
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									// With the session known to be down, this pass skips the
									// remote call and only checks the service again; the call
									// itself is tried on a later pass.
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								}
								else
								{
									result = GetChannel().get_DefaultFeederName_Long(OID_Long);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e2)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e2, SessionInstance);
							}
							catch (Exception e3)
							{
								Logger.DoLog("TrayReserveType:string DefaultFeederName: Got exception!", Logger.LogLevel.Error, e3);
								// Errors that are not communication or socket errors are never
								// retried: they are logged once and leave the loop at once.
								throw;
							}
						}
					}
				}
				return result;
			}
			set
			{
				// The remote set runs inside this scope, and Commit comes after the loop however
				// the loop ended; if an exception escapes, Commit is skipped.
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								}
								else
								{
									GetChannel().set_DefaultFeederName_Long(OID_Long, value);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e2)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e2, SessionInstance);
							}
							catch (Exception e3)
							{
								Logger.DoLog("TrayReserveType:string DefaultFeederName: Got exception!", Logger.LogLevel.Error, e3);
								throw;
							}
						}
					}
					// Only reached once the loop has ended, either after a successful set or after
					// the retry attempts ran out.
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Backed by a local field, so reads never go to the server; only the setter makes a remote
		/// call.
		/// </summary>
		[DefaultValue(1)]
		[Documentation("Pickup Column of Receptacle")]
		[Model(true)]
		public int NIndexFirstReceptacle
		{
			get
			{
				return _fieldNIndexFirstReceptacle;
			}
			set
			{
				// Resource objects ignore writes and only log a warning, so the caller gets no
				// exception and the value does not change.
				if (IsResourceObject)
				{
					Logger.DoLog("TrayReserveType.NIndexFirstReceptacle: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
					return;
				}
				// Setting the current value again returns before any transaction or remote call is
				// made.
				if (_fieldNIndexFirstReceptacle.Equals(value))
				{
					return;
				}
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								}
								else
								{
									// The server is updated first. If this call throws, neither
									// the rollback entry nor the local field changes, so the cache
									// still matches the server.
									GetChannel().set_NIndexFirstReceptacle_Long(OID_Long, value);
									// Records the old value before the field is overwritten on the
									// next line; swapping the two lines would store the new value
									// as the rollback value.
									RollbackManager.Set(_fieldNIndexFirstReceptacle, PropertyId.TrayReserveType_NIndexFirstReceptacle, this);
									_fieldNIndexFirstReceptacle = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e2)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e2, SessionInstance);
							}
							catch (Exception e3)
							{
								Logger.DoLog("TrayReserveType:int NIndexFirstReceptacle: Got exception!", Logger.LogLevel.Error, e3);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Same pattern as NIndexFirstReceptacle: a cached getter and a setter that writes to the
		/// server first, then records the old value for rollback, then updates the cache.
		/// </summary>
		[DefaultValue(1)]
		[Model(true)]
		[Documentation("Pickup Row of Receptacle")]
		public int MIndexFirstReceptacle
		{
			get
			{
				return _fieldMIndexFirstReceptacle;
			}
			set
			{
				// Writes to resource objects are dropped with a warning rather than an exception.
				if (IsResourceObject)
				{
					Logger.DoLog("TrayReserveType.MIndexFirstReceptacle: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
					return;
				}
				if (_fieldMIndexFirstReceptacle.Equals(value))
				{
					return;
				}
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								}
								else
								{
									GetChannel().set_MIndexFirstReceptacle_Long(OID_Long, value);
									// Must run before the assignment below so that the value
									// handed to RollbackManager is still the pre-change value.
									RollbackManager.Set(_fieldMIndexFirstReceptacle, PropertyId.TrayReserveType_MIndexFirstReceptacle, this);
									_fieldMIndexFirstReceptacle = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e2)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e2, SessionInstance);
							}
							catch (Exception e3)
							{
								Logger.DoLog("TrayReserveType:int MIndexFirstReceptacle: Got exception!", Logger.LogLevel.Error, e3);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Read live from the server on each access. It returns false both when the server says
		/// false and when no call succeeded.
		/// </summary>
		[Model(false)]
		public bool IsFlipChipWafer
		{
			get
			{
				bool result = false;
				int retryCount = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								}
								else
								{
									result = GetChannel().get_IsFlipChipWafer_Long(OID_Long);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e2)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e2, SessionInstance);
							}
							catch (Exception e3)
							{
								Logger.DoLog("TrayReserveType:bool IsFlipChipWafer: Got exception!", Logger.LogLevel.Error, e3);
								throw;
							}
						}
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Read live from the server on each access. If SessionInstance is null or every attempt
		/// fails, the result is TrayReserveTypeFormat.Undefined.
		/// </summary>
		[Model(false)]
		public TrayReserveTypeFormat ReserveFormat
		{
			get
			{
				TrayReserveTypeFormat result = TrayReserveTypeFormat.Undefined;
				int retryCount = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								}
								else
								{
									// The service returns the format as an int, which is cast to
									// the enum here without any range check.
									result = (TrayReserveTypeFormat)GetChannel().get_ReserveFormat_Int_Long(OID_Long);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e2)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e2, SessionInstance);
							}
							catch (Exception e3)
							{
								Logger.DoLog("TrayReserveType:ProxyBizTypes.TrayReserveTypeFormat ReserveFormat: Got exception!", Logger.LogLevel.Error, e3);
								throw;
							}
						}
					}
				}
				return result;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Asks the server whether a feeder setting applies to this reserve type. The outer try
		/// only logs and rethrows errors that the inner catches do not handle.
		/// </summary>
		public bool IsFeederSettingSupported(SupportedFeederSetting setting)
		{
			try
			{
				// The enum goes over the wire as its int value.
				int eSupportedFeederSetting = (int)setting;
				bool result = false;
				int retryCount = 0;
				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							}
							else
							{
								result = GetChannel().IsFeederSettingSupported_Int_Long(OID_Long, eSupportedFeederSetting);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e2)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, e2, SessionInstance);
						}
					}
				}
				// False here means either that the server answered false or that the retry
				// attempts ran out without a successful call.
				return result;
			}
			catch (Exception e3)
			{
				Logger.DoLog("TrayReserveType.IsFeederSettingSupported_Int(): Got exception!", Logger.LogLevel.Error, e3);
				throw;
			}
		}

		/// <summary>
		/// Both outputs start at 0.0 and are filled only from the locals the remote call writes
		/// into. If no call succeeds, the caller gets (0.0, 0.0).
		/// </summary>
		public void GetSize(out double pdX, out double pdY)
		{
			try
			{
				double res = 0.0;
				double res2 = 0.0;
				pdX = 0.0;
				pdY = 0.0;
				int retryCount = 0;
				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							}
							else
							{
								// The channel writes into the locals res and res2, not into the
								// out parameters, which are copied from them after the loop.
								GetChannel().GetSize_Long(OID_Long, out res, out res2);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e2)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, e2, SessionInstance);
						}
					}
				}
				pdX = res;
				pdY = res2;
			}
			catch (Exception e3)
			{
				Logger.DoLog("TrayReserveType.GetSize(): Got exception!", Logger.LogLevel.Error, e3);
				throw;
			}
		}

		/// <summary>
		/// Sends both dimensions in one remote call inside a transaction, then runs the business
		/// rule check with the original arguments once the scope has been disposed.
		/// </summary>
		public void SetSize(double dX, double dY)
		{
			try
			{
				double X = dX;
				double Y = dY;
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								}
								else
								{
									GetChannel().SetSize_Long(OID_Long, X, Y);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e2)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e2, SessionInstance);
							}
						}
					}
					transactionScope.Commit();
				}
				// Runs after Commit and after the scope has been disposed. An exception here is
				// logged under the SetSize message even though the remote write has already been
				// committed.
				OnSetSizeBusinessRuleCheck(dX, dY);
			}
			catch (Exception e3)
			{
				Logger.DoLog("TrayReserveType.SetSize(): Got exception!", Logger.LogLevel.Error, e3);
				throw;
			}
		}

		/// <summary>
		/// Works the same way as GetSize: the outputs stay at 0.0 if no remote call succeeds.
		/// </summary>
		public void GetOffsetZeroPoint(out double pdX, out double pdY)
		{
			try
			{
				double res = 0.0;
				double res2 = 0.0;
				pdX = 0.0;
				pdY = 0.0;
				int retryCount = 0;
				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							}
							else
							{
								GetChannel().GetOffsetZeroPoint_Long(OID_Long, out res, out res2);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e2)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, e2, SessionInstance);
						}
					}
				}
				pdX = res;
				pdY = res2;
			}
			catch (Exception e3)
			{
				Logger.DoLog("TrayReserveType.GetOffsetZeroPoint(): Got exception!", Logger.LogLevel.Error, e3);
				throw;
			}
		}

		/// <summary>
		/// Same flow as SetSize: the remote write and commit come first, and
		/// OnSetOffsetZeroPointBusinessRuleCheck runs afterwards with dX and dY.
		/// </summary>
		public void SetOffsetZeroPoint(double dX, double dY)
		{
			try
			{
				double X = dX;
				double Y = dY;
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								}
								else
								{
									GetChannel().SetOffsetZeroPoint_Long(OID_Long, X, Y);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e2)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, e2, SessionInstance);
							}
						}
					}
					transactionScope.Commit();
				}
				OnSetOffsetZeroPointBusinessRuleCheck(dX, dY);
			}
			catch (Exception e3)
			{
				Logger.DoLog("TrayReserveType.SetOffsetZeroPoint(): Got exception!", Logger.LogLevel.Error, e3);
				throw;
			}
		}

		/// <summary>
		/// Triggers the calculation on the server only. Nothing is cached or returned here, and no
		/// TransactionScope is opened, unlike the setters.
		/// </summary>
		public void CalculateMargins()
		{
			try
			{
				int retryCount = 0;
				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							}
							else
							{
								GetChannel().CalculateMargins_Long(OID_Long);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e2)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, e2, SessionInstance);
						}
					}
				}
			}
			catch (Exception e3)
			{
				Logger.DoLog("TrayReserveType.CalculateMargins(): Got exception!", Logger.LogLevel.Error, e3);
				throw;
			}
		}

		/// <summary>
		/// Looks the channel up again on every call, by the contract name "ITrayReserveType" and
		/// the current session, so each remote call uses whatever channel SessionManager currently
		/// holds.
		/// </summary>
		private ContractObjects.ITrayReserveType GetChannel()
		{
			return SessionManager.GetChannel<ContractObjects.ITrayReserveType>("ITrayReserveType", SessionInstance);
		}

		/// <summary>
		/// Gives callers the raw service channel, which bypasses the lock and retry loop used by
		/// the members above.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		/// <summary>
		/// Sends a server create event to the field that owns the association named by AID_Int.
		/// Collection-backed associations forward the event to their collection.
		/// </summary>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			switch ((AssociationId)notificationCreate.AID_Int)
			{
			case AssociationId.TrayReserveType_m_spFiducials:
				_fieldFiducials.ProcessCreateNotification(notificationCreate);
				break;
			case AssociationId.TrayReserveType_m_spReceptacleMatrix:
				// Only creates the matrix proxy when there is none or the existing one has OID 0.
				// For example, if the field already holds a matrix with OID 42, a repeated create
				// event is ignored.
				if (_fieldReceptacleMatrix == null || _fieldReceptacleMatrix.OID_Long == 0L)
				{
					_fieldReceptacleMatrix = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ReceptacleMatrix>(SessionInstance, notificationCreate, this);
					break;
				}
				// Leaving the method here has the same effect as break, because nothing follows
				// the switch.
				return;
			case AssociationId.TrayReserveType_m_spPickUpPlaceYRules:
				_fieldPickUpPlaceYRules.ProcessCreateNotification(notificationCreate);
				break;
			case AssociationId.TrayReserveType_m_spComments:
				_fieldComments.ProcessCreateNotification(notificationCreate);
				break;
			case AssociationId.TrayReserveType_m_spAssignedTrayFeederTypes:
				_fieldAssignedTrayFeederTypes.ProcessCreateNotification(notificationCreate);
				break;
			case AssociationId.TrayReserveType_m_spExternalLinks:
				_fieldExternalLinks.ProcessCreateNotification(notificationCreate);
				break;
			default:
				// Associations not listed above go to the custom hook, so new associations can be
				// handled without changing this switch.
				OnCustomProcessCreateNotification(notificationCreate);
				break;
			}
		}

		/// <summary>
		/// Offers the deleted OID to each owner in turn and stops at the first one that claims it,
		/// returning true. False comes only from the custom hook at the end.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			if (_fieldFiducials.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			// A single sub-object is matched by OID directly. It is detached from
			// ServerParentNamed when a parent exists, then the field is cleared.
			if (_fieldReceptacleMatrix != null && _fieldReceptacleMatrix.OID_Long == nDeleteSubObjectOid)
			{
				if (ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldReceptacleMatrix);
				}
				_fieldReceptacleMatrix = null;
				return true;
			}
			if (_fieldPickUpPlaceYRules.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			// Cast to IObject to read OID_Long from the default feeder type before comparing it
			// with the deleted OID.
			if (_fieldDefaultFeederType != null && ((IObject)_fieldDefaultFeederType).OID_Long == nDeleteSubObjectOid)
			{
				if (ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldDefaultFeederType);
				}
				_fieldDefaultFeederType = null;
				return true;
			}
			if (_fieldAssignedTrayFeederTypes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			// Reached only when no known field or collection owns the OID; the hook decides the
			// return value.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		#endregion
	}
}
