/*
 * Adds to the StationSetup partial class nine long-board settings: a rear stopper offset, six
 * double positions and two boolean options. None of them keeps a local copy; each getter and
 * setter forwards to the matching get_/set_..._Long method on GetChannel(), passing OID_Long,
 * ParentId_Long and ServerObjectId. Every accessor follows the same pattern: hold LockObject, loop
 * while retryCount is below the session's MaxNumberOfRetryAttempts, call the channel, set
 * IsServiceAlive to true on success and break. If the session says the service is down and not
 * initializing, ReliableChannelHelper.ForceCheckAlive runs instead of the call. Communication and
 * socket failures go to HandleCommunicationError, any other exception is logged and rethrown, and
 * setters run the loop inside a TransactionScope that they commit afterwards.
 */
using System;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class StationSetup : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Public Properties

		/// <summary>
		/// Returns the LongBoard Stopper position in the Rear of the machine.
		/// </summary>
		[Documentation("Returns the LongBoard Stopper position in the Rear of the machine."), Model(false)]
		public double LongBoardStopperOffsetRear
		{
			// Each read goes to the server. Nothing is cached, so two reads can differ, and every
			// read costs a round trip plus any retries.
			get
			{
				// Fallback value, returned unchanged when there is no session or when the loop
				// ends without a successful call. A caller cannot tell it from a real 0.0 offset.
				double result = 0.0;
				// The shown code never increments this counter itself. The loop ends only by
				// break, by an exception leaving the try, or by ForceCheckAlive or
				// HandleCommunicationError raising it through the ref parameter.
				int retryCount = 0;
				// Without a session the getter makes no server call and returns the default
				// instead of throwing.
				if (base.SessionInstance != null)
				{
					// Holding LockObject for the whole retry loop serializes the accessors in this
					// file for one object. A slow retry sequence therefore blocks every other
					// accessor here that locks the same object.
					lock (base.LockObject)
					{
						// If MaxNumberOfRetryAttempts is zero or negative, the body never runs and
						// the getter returns 0.0 at once.
						while (retryCount < base.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// The call goes ahead when the service is marked alive, or during
								// initialization even if it is not yet marked alive. Only the pair
								// "not alive and not initializing" takes the alive-check branch.
								if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
								{
									// This branch fetches no value, and the loop starts another
									// pass. Whether that pass reaches the call depends on what
									// ForceCheckAlive does to IsServiceAlive and retryCount.
									ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryCount);
								}
								else
								{
									// The three identifiers locate this StationSetup on the
									// server, and the channel's return value becomes the result as
									// it is.
									result = GetChannel().get_LongBoardStopperOffsetRear_Long(base.OID_Long, base.ParentId_Long, base.ServerObjectId);
									// A successful call resets the shared session flag, which the
									// condition above reads on the next access by any code using
									// this session.
									base.SessionInstance.IsServiceAlive = true;
									// Leaves the loop after the first success, so one get makes at
									// most one successful call.
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								// WCF communication failures count against the retry budget
								// through the ref counter. The loop carries on unless the helper
								// throws.
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, base.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								// SocketException does not derive from CommunicationException, so
								// it needs its own clause to be retried rather than falling into
								// the general handler below.
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, base.SessionInstance);
							}
							catch (Exception ex)
							{
								// Any exception that is neither a communication nor a socket
								// failure is final. It is logged with the property name and never
								// retried.
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:double LongBoardStopperOffsetRear: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								// A bare throw keeps the original stack trace, and the lock
								// statement releases LockObject as the exception leaves.
								throw;
							}
						}
					}
				}
				// Reached after the break, after the retry limit is used up, or when there is no
				// session.
				return result;
			}
			// The write goes straight to the server and no local field changes, so the next get
			// re-reads whatever the server stored.
			set
			{
				// The scope is created before the lock. If an exception escapes the loop, Commit
				// below is skipped and the using statement only disposes the scope.
				using (TransactionScope transactionScope = new TransactionScope(base.SessionInstance))
				{
					// Same ref-counter contract as in the getter: only the helpers advance it.
					int retryCount = 0;
					// The setter needs a non-null SessionInstance, because the loop condition
					// reads MaxNumberOfRetryAttempts with no null check, unlike the getter.
					lock (base.LockObject)
					{
						// Worked example: with MaxNumberOfRetryAttempts = 3 and a helper that adds
						// one per failure, two socket failures and then a success make three set
						// calls, and only the last completes. Three failures end the loop with no
						// completed write.
						while (retryCount < base.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// Same gate as the getter, so a write may go through during
								// initialization before the service is confirmed alive.
								if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryCount);
								}
								else
								{
									// value is forwarded as it is, with no range or rounding check
									// on this side.
									GetChannel().set_LongBoardStopperOffsetRear_Long(base.OID_Long, base.ParentId_Long, base.ServerObjectId, value);
									base.SessionInstance.IsServiceAlive = true;
									// One acknowledged write ends the loop, so the same value is
									// never sent again after the server has accepted it.
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								// Same retry handling as the getter. A failed write may be
								// attempted again on the next pass.
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, base.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								// Socket failures get the same handling as communication failures.
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, base.SessionInstance);
							}
							catch (Exception ex)
							{
								// The getter and setter use the same log text, so only the stack
								// trace shows which one failed.
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:double LongBoardStopperOffsetRear: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								// Rethrowing here exits the using block before Commit, so the
								// scope is disposed without being committed.
								throw;
							}
						}
					}
					// Commit is reached whenever the loop exits without an exception: either by
					// the break after a successful write or by retryCount reaching the limit.
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// RangeValue declares -2000 to 2000 only as metadata. The setter below never compares
		/// value against it, so 2500 would be sent to the channel unchanged.
		/// </summary>
		[RangeValue(-2000, 2000), Model(false)]
		public double LBOPosition11
		{
			// Same retry pattern as LongBoardStopperOffsetRear; only the channel method and the
			// log text differ. A change to the pattern has to be repeated in every accessor in
			// this file.
			get
			{
				// 0.0 lies inside the declared range, so a read that never reached the server
				// looks like a valid position.
				double result = 0.0;
				int retryCount = 0;
				if (base.SessionInstance != null)
				{
					lock (base.LockObject)
					{
						while (retryCount < base.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryCount);
								}
								else
								{
									// The server's value is returned without conversion or
									// clamping to the declared range.
									result = GetChannel().get_LBOPosition11_Long(base.OID_Long, base.ParentId_Long, base.ServerObjectId);
									base.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, base.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, base.SessionInstance);
							}
							catch (Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:double LBOPosition11: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
				}
				return result;
			}
			// Each assignment opens its own TransactionScope, so setting several positions one
			// after another produces one scope per property.
			set
			{
				using (TransactionScope transactionScope = new TransactionScope(base.SessionInstance))
				{
					int retryCount = 0;
					lock (base.LockObject)
					{
						while (retryCount < base.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryCount);
								}
								else
								{
									// Out-of-range values reach the server here; if the server
									// rejects them, the exception goes through the catch clauses
									// below like any other.
									GetChannel().set_LBOPosition11_Long(base.OID_Long, base.ParentId_Long, base.ServerObjectId, value);
									base.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, base.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, base.SessionInstance);
							}
							catch (Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:double LBOPosition11: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					// Commit runs after the lock block has ended, so another thread can take
					// LockObject and access this object before this scope commits.
					transactionScope.Commit();
				}
			}
		}
		
		/// <summary>
		/// Same attributes and range as LBOPosition11; it differs only in the channel methods it
		/// calls.
		/// </summary>
		[RangeValue(-2000, 2000), Model(false)]
		public double LBOPosition12
		{
			get
			{
				double result = 0.0;
				int retryCount = 0;
				if (base.SessionInstance != null)
				{
					lock (base.LockObject)
					{
						while (retryCount < base.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryCount);
								}
								else
								{
									// Reads through get_LBOPosition12_Long with the same three
									// identifiers, so it targets the same server object as the
									// other properties here.
									result = GetChannel().get_LBOPosition12_Long(base.OID_Long, base.ParentId_Long, base.ServerObjectId);
									base.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, base.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, base.SessionInstance);
							}
							catch (Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:double LBOPosition12: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
				}
				return result;
			}
			set
			{
				using (TransactionScope transactionScope = new TransactionScope(base.SessionInstance))
				{
					int retryCount = 0;
					lock (base.LockObject)
					{
						while (retryCount < base.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryCount);
								}
								else
								{
									// Writes through set_LBOPosition12_Long. If every attempt
									// fails and the helpers only advance the counter, the loop
									// ends with no write and Commit still follows.
									GetChannel().set_LBOPosition12_Long(base.OID_Long, base.ParentId_Long, base.ServerObjectId, value);
									base.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, base.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, base.SessionInstance);
							}
							catch (Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:double LBOPosition12: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Same range and pattern as the other positions, routed to the LBOPosition21 channel
		/// methods.
		/// </summary>
		[RangeValue(-2000, 2000), Model(false)]
		public double LBOPosition21
		{
			get
			{
				double result = 0.0;
				int retryCount = 0;
				if (base.SessionInstance != null)
				{
					lock (base.LockObject)
					{
						while (retryCount < base.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryCount);
								}
								else
								{
									// Gets the same 0.0 fallback as the other double properties
									// when no call succeeds.
									result = GetChannel().get_LBOPosition21_Long(base.OID_Long, base.ParentId_Long, base.ServerObjectId);
									base.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, base.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, base.SessionInstance);
							}
							catch (Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:double LBOPosition21: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
				}
				return result;
			}
			set
			{
				using (TransactionScope transactionScope = new TransactionScope(base.SessionInstance))
				{
					int retryCount = 0;
					lock (base.LockObject)
					{
						while (retryCount < base.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryCount);
								}
								else
								{
									// Under the same lock as all other accessors here, so this
									// write cannot interleave with a read of another property on
									// this object.
									GetChannel().set_LBOPosition21_Long(base.OID_Long, base.ParentId_Long, base.ServerObjectId, value);
									base.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, base.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, base.SessionInstance);
							}
							catch (Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:double LBOPosition21: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}
		
		/// <summary>
		/// Same range and pattern, routed to the LBOPosition22 channel methods.
		/// </summary>
		[RangeValue(-2000, 2000), Model(false)]
		public double LBOPosition22
		{
			get
			{
				double result = 0.0;
				int retryCount = 0;
				if (base.SessionInstance != null)
				{
					lock (base.LockObject)
					{
						while (retryCount < base.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryCount);
								}
								else
								{
									// IsServiceAlive is set only after the call returns, so a
									// throwing call leaves the flag as it was.
									result = GetChannel().get_LBOPosition22_Long(base.OID_Long, base.ParentId_Long, base.ServerObjectId);
									base.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, base.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, base.SessionInstance);
							}
							catch (Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:double LBOPosition22: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
				}
				return result;
			}
			set
			{
				using (TransactionScope transactionScope = new TransactionScope(base.SessionInstance))
				{
					int retryCount = 0;
					lock (base.LockObject)
					{
						while (retryCount < base.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryCount);
								}
								else
								{
									// The value goes through unchanged; the -2000 to 2000 range
									// above is not applied here.
									GetChannel().set_LBOPosition22_Long(base.OID_Long, base.ParentId_Long, base.ServerObjectId, value);
									base.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, base.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, base.SessionInstance);
							}
							catch (Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:double LBOPosition22: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Same range and pattern, routed to the LBOPositionReverseArea1 channel methods.
		/// </summary>
		[RangeValue(-2000, 2000), Model(false)]
		public double LBOPositionReverseArea1
		{
			get
			{
				double result = 0.0;
				int retryCount = 0;
				if (base.SessionInstance != null)
				{
					lock (base.LockObject)
					{
						while (retryCount < base.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryCount);
								}
								else
								{
									// The result is assigned before the flag update and break, so
									// a successful read is never overwritten by a later pass.
									result = GetChannel().get_LBOPositionReverseArea1_Long(base.OID_Long, base.ParentId_Long, base.ServerObjectId);
									base.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, base.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, base.SessionInstance);
							}
							catch (Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:double LBOPositionReverseArea1: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
				}
				return result;
			}
			set
			{
				using (TransactionScope transactionScope = new TransactionScope(base.SessionInstance))
				{
					int retryCount = 0;
					lock (base.LockObject)
					{
						while (retryCount < base.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryCount);
								}
								else
								{
									// Writes through set_LBOPositionReverseArea1_Long, using the
									// same retry budget as the getter.
									GetChannel().set_LBOPositionReverseArea1_Long(base.OID_Long, base.ParentId_Long, base.ServerObjectId, value);
									base.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, base.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, base.SessionInstance);
							}
							catch (Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:double LBOPositionReverseArea1: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}
		
		/// <summary>
		/// Same range and pattern, routed to the LBOPositionReverseArea2 channel methods.
		/// </summary>
		[RangeValue(-2000, 2000), Model(false)]
		public double LBOPositionReverseArea2
		{
			get
			{
				double result = 0.0;
				int retryCount = 0;
				if (base.SessionInstance != null)
				{
					lock (base.LockObject)
					{
						while (retryCount < base.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryCount);
								}
								else
								{
									// A getter on an object without a session returns 0.0 here
									// without touching the channel.
									result = GetChannel().get_LBOPositionReverseArea2_Long(base.OID_Long, base.ParentId_Long, base.ServerObjectId);
									base.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, base.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, base.SessionInstance);
							}
							catch (Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:double LBOPositionReverseArea2: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
				}
				return result;
			}
			set
			{
				using (TransactionScope transactionScope = new TransactionScope(base.SessionInstance))
				{
					int retryCount = 0;
					lock (base.LockObject)
					{
						while (retryCount < base.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryCount);
								}
								else
								{
									// A setter on an object without a session throws when the loop
									// condition dereferences SessionInstance, before this call is
									// reached.
									GetChannel().set_LBOPositionReverseArea2_Long(base.OID_Long, base.ParentId_Long, base.ServerObjectId, value);
									base.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, base.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, base.SessionInstance);
							}
							catch (Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:double LBOPositionReverseArea2: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}
		
		/// <summary>
		/// Boolean option with no RangeValue attribute; it uses the same retry, lock and
		/// transaction pattern as the positions.
		/// </summary>
		[Model(false)]
		public bool LBOUseOpt11
		{
			get
			{
				// default(bool) is false, so a missing session or an exhausted retry loop reads as
				// the option being off.
				bool result = default(bool);
				int retryCount = 0;
				if (base.SessionInstance != null)
				{
					lock (base.LockObject)
					{
						while (retryCount < base.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryCount);
								}
								else
								{
									// The server's flag is returned directly; only a successful
									// call replaces the false default.
									result = GetChannel().get_LBOUseOpt11_Long(base.OID_Long, base.ParentId_Long, base.ServerObjectId);
									base.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, base.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, base.SessionInstance);
							}
							catch (Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:bool LBOUseOpt11: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
				}
				return result;
			}
			set
			{
				using (TransactionScope transactionScope = new TransactionScope(base.SessionInstance))
				{
					int retryCount = 0;
					lock (base.LockObject)
					{
						while (retryCount < base.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryCount);
								}
								else
								{
									// Each assignment is a separate server write inside its own
									// scope, even when value equals the current server state.
									GetChannel().set_LBOUseOpt11_Long(base.OID_Long, base.ParentId_Long, base.ServerObjectId, value);
									base.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, base.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, base.SessionInstance);
							}
							catch (Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:bool LBOUseOpt11: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					// As with the other setters, the commit happens outside the lock and only if
					// no exception escaped the loop.
					transactionScope.Commit();
				}
			}
		}
		
		/// <summary>
		/// Second boolean option, built like LBOUseOpt11 but bound to the LBOUseOpt12 channel
		/// methods.
		/// </summary>
		[Model(false)]
		public bool LBOUseOpt12
		{
			get
			{
				// Starts as false, the value returned if no call succeeds or there is no session.
				bool result = default(bool);
				int retryCount = 0;
				if (base.SessionInstance != null)
				{
					lock (base.LockObject)
					{
						while (retryCount < base.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryCount);
								}
								else
								{
									// A successful read also marks the session service alive,
									// which affects the gate checked by every other accessor on
									// this session.
									result = GetChannel().get_LBOUseOpt12_Long(base.OID_Long, base.ParentId_Long, base.ServerObjectId);
									base.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, base.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, base.SessionInstance);
							}
							catch (Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:bool LBOUseOpt12: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
				}
				return result;
			}
			set
			{
				using (TransactionScope transactionScope = new TransactionScope(base.SessionInstance))
				{
					int retryCount = 0;
					lock (base.LockObject)
					{
						while (retryCount < base.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryCount);
								}
								else
								{
									// Writes through set_LBOUseOpt12_Long with the same
									// identifiers. Retries go through the same ref counter as
									// every other accessor here.
									GetChannel().set_LBOUseOpt12_Long(base.OID_Long, base.ParentId_Long, base.ServerObjectId, value);
									base.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, base.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, base.SessionInstance);
							}
							catch (Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:bool LBOUseOpt12: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					// Commit is the setter's last step. An exception rethrown from the loop skips
					// it, and the using block then disposes the scope.
					transactionScope.Commit();
				}
			}
		}

		#endregion
	}
}
