/*
 * Exposes station-setup values that live on a server as properties of a proxy object. Each getter
 * or setter makes one call on the channel from GetChannel and passes OID_Long, ParentId_Long and
 * ServerObjectId to name the server object. Every accessor runs the same steps: open a logging
 * context, take LockObject, then loop while a retry counter stays below
 * SessionInstance.MaxNumberOfRetryAttempts. On each pass it either asks ReliableChannelHelper to
 * check the service, when the service is marked dead and the session is not initializing, or it
 * makes the call. A successful call marks the service alive and ends the loop. Communication and
 * socket errors go to HandleCommunicationError, and any other exception is logged and rethrown;
 * getters return their type's default when SessionInstance is null, while setters run inside a
 * TransactionScope on the session and commit it after the loop.
 */
using System;
using System.Collections;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Security;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Permissions.Services;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Base;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Shared.MessageProcessing;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// StationSetup
	/// a class that contains all properties and methods for the station setup
	/// </summary>
	/// <remark>
	/// defines a station setup of the SMD world
	/// </remark>
	public sealed partial class StationSetup : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region EventHandlers

		#region Executed property methods 
		/// <summary>
		/// Gets or sets the StopperInfo12
		/// </summary>
		[ModelAttribute(false)]
		
		public bool StopperInfo12
		{
			// Reads the flag from the server. The result is false both when the server reports
			// false and when no call succeeded, so the value alone does not tell the two cases
			// apart.
			get
			{
				// The scope is disposed when the using block exits, both on a normal return and
				// when an exception is rethrown from inside it.
				using (new Log4NetRuntimeContextScope("get_bool StopperInfo12"))
				{
				// This default is returned when SessionInstance is null or when the retry loop
				// ends without a successful call.
				bool _wrapReturn = false;

				// The counter is passed by reference to every ReliableChannelHelper call, and the
				// loop runs only while it is below the session's limit. For example, with a limit
				// of 0 the loop body never runs and the getter returns false.
				int _numberOfRetryAttempts = 0;

				// With no session, the lock and the loop are both skipped and the initial false is
				// returned without any remote call.
				if (SessionInstance != null)
				{
					// The whole retry sequence holds LockObject. Another accessor in this file on
					// the same object therefore waits until this one has succeeded, run out of
					// attempts or thrown.
					lock (LockObject) // thread synchronisation
					{
						// The limit is read from the session again before each pass, so the
						// counter is compared with the current MaxNumberOfRetryAttempts, not with
						// a value captured at entry.
						while (_numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// A call is attempted when the service is alive, or when it is not
								// but the session is still initializing. Only a dead service
								// outside initialization leads to a liveness check instead of a
								// call on that pass.
								if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
								{
									// Check for Service connection
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _numberOfRetryAttempts);
								}
								else
								{
										// The three identifiers together locate this station setup
										// on the server, and the returned flag becomes the
										// property value.
										_wrapReturn = GetChannel().get_StopperInfo12_Long(OID_Long , ParentId_Long , ServerObjectId);

									// Marking the service alive lets later accessors on the same
									// session go straight to their call, without first running the
									// liveness check.
									SessionInstance.IsServiceAlive = true;

									// Breaking here is the only way a value fetched from the
									// server reaches the return statement.
									break;
								}
							}
							catch (CommunicationException e)
							{
								// The helper receives the counter by reference, and the while
								// condition then tests it again, so the helper's handling decides
								// whether another pass follows.
								ReliableChannelHelper.HandleCommunicationError(ref _numberOfRetryAttempts, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref _numberOfRetryAttempts, e, SessionInstance);
							}
							catch (Exception e)
							{
								 					// Any other exception ends the loop at once. It is
								 					// logged with this accessor's name and rethrown
								 					// unchanged, and the lock and the logging scope are
								 					// released as the exception leaves.
								 					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:bool StopperInfo12: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
				}

				// The value is returned after the lock has been released. It is still false if no
				// pass reached the channel call.
				return _wrapReturn;
	}
			}
			// Writes the flag to the server. Unlike the getter, the setter reads SessionInstance
			// without testing it for null, so it needs a session to be set.
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool StopperInfo12"))
				{
					// The interaction scope is opened before the lock is taken and is committed
					// only after the lock is released and the retry loop has ended.
					using (TransactionScope _interactionTr = new TransactionScope(SessionInstance))
					{
						// This counter follows the same rules as in the getter. It starts at zero
						// for each assignment, so every write gets the full number of attempts.
						int _numberOfRetryAttempts = 0;

						lock (LockObject) // thread synchronisation
						{
							while (_numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									// The setter uses the same liveness test as the getter, so a
									// write during session initialization is sent even if the
									// service is not yet marked alive.
									if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
									{
										// Check for Service connection
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _numberOfRetryAttempts);
									}
									else
									{
											// The new value follows the three identifiers as the
											// fourth argument. The call returns nothing, so
											// success is known only because no exception was
											// thrown.
											GetChannel().set_StopperInfo12_Long(OID_Long , ParentId_Long , ServerObjectId , value);

										SessionInstance.IsServiceAlive = true;

										break;
									}
								}
								catch (CommunicationException e)
								{
									// After a communication error the write is sent again on a
									// later pass only if the counter is still below the limit when
									// the loop condition is tested.
									ReliableChannelHelper.HandleCommunicationError(ref _numberOfRetryAttempts, e, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref _numberOfRetryAttempts, e, SessionInstance);
								}
								catch (Exception e)
								{
									 					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:bool StopperInfo12: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
									// Rethrowing skips the commit after the loop, so the using
									// block disposes the scope without a commit having been made.
									throw;
								}
							}
						}

						// notify end of client IA-Interaction
						_interactionTr.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the StopperInfo22
		/// </summary>
		[ModelAttribute(false)]
		
		public bool StopperInfo22
		{
			// This getter follows the same sequence as StopperInfo12 but reads the second flag.
			// Its false default likewise covers both a missing session and a loop that ended
			// without success.
			get
			{
				using (new Log4NetRuntimeContextScope("get_bool StopperInfo22"))
				{
				bool _wrapReturn = false;

				int _numberOfRetryAttempts = 0;

				if (SessionInstance != null)
				{
					lock (LockObject) // thread synchronisation
					{
						while (_numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
								{
									// Check for Service connection
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _numberOfRetryAttempts);
								}
								else
								{
										// The same three identifiers select the server object, and
										// only the channel operation differs from StopperInfo12.
										_wrapReturn = GetChannel().get_StopperInfo22_Long(OID_Long , ParentId_Long , ServerObjectId);

									SessionInstance.IsServiceAlive = true;

									break;
								}
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref _numberOfRetryAttempts, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref _numberOfRetryAttempts, e, SessionInstance);
							}
							catch (Exception e)
							{
								 					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:bool StopperInfo22: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
				}

				return _wrapReturn;
	}
			}
			// The write is bracketed by its own interaction scope, which is committed once the
			// loop exits by break or by reaching the retry limit.
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool StopperInfo22"))
				{
					using (TransactionScope _interactionTr = new TransactionScope(SessionInstance))
					{
						int _numberOfRetryAttempts = 0;

						lock (LockObject) // thread synchronisation
						{
							while (_numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
									{
										// Check for Service connection
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _numberOfRetryAttempts);
									}
									else
									{
											// The value is sent unchanged as the fourth argument.
											// Any exception other than a communication or socket
											// error propagates to the caller.
											GetChannel().set_StopperInfo22_Long(OID_Long , ParentId_Long , ServerObjectId , value);

										SessionInstance.IsServiceAlive = true;

										break;
									}
								}
								catch (CommunicationException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref _numberOfRetryAttempts, e, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref _numberOfRetryAttempts, e, SessionInstance);
								}
								catch (Exception e)
								{
									 					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:bool StopperInfo22: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
									throw;
								}
							}
						}

						// notify end of client IA-Interaction
						_interactionTr.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the StopperInfoArea1Reverse
		/// </summary>
		[ModelAttribute(false)]
		
		public bool StopperInfoArea1Reverse
		{
			// The getter reads the reverse flag for area 1. For example, with a null
			// SessionInstance it returns false without taking LockObject.
			get
			{
				using (new Log4NetRuntimeContextScope("get_bool StopperInfoArea1Reverse"))
				{
				bool _wrapReturn = false;

				int _numberOfRetryAttempts = 0;

				if (SessionInstance != null)
				{
					lock (LockObject) // thread synchronisation
					{
						while (_numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
								{
									// Check for Service connection
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _numberOfRetryAttempts);
								}
								else
								{
										// The flag is fetched by OID_Long, ParentId_Long and
										// ServerObjectId, like every other accessor in this file.
										_wrapReturn = GetChannel().get_StopperInfoArea1Reverse_Long(OID_Long , ParentId_Long , ServerObjectId);

									SessionInstance.IsServiceAlive = true;

									break;
								}
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref _numberOfRetryAttempts, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref _numberOfRetryAttempts, e, SessionInstance);
							}
							catch (Exception e)
							{
								 					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:bool StopperInfoArea1Reverse: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
				}

				return _wrapReturn;
	}
			}
			// The setter needs a non-null session, because the TransactionScope and the retry
			// limit are both built from SessionInstance.
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool StopperInfoArea1Reverse"))
				{
					using (TransactionScope _interactionTr = new TransactionScope(SessionInstance))
					{
						int _numberOfRetryAttempts = 0;

						lock (LockObject) // thread synchronisation
						{
							while (_numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
									{
										// Check for Service connection
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _numberOfRetryAttempts);
									}
									else
									{
											// Only this channel operation differs from the other
											// setters. The retry, liveness and commit handling
											// around it are the same.
											GetChannel().set_StopperInfoArea1Reverse_Long(OID_Long , ParentId_Long , ServerObjectId , value);

										SessionInstance.IsServiceAlive = true;

										break;
									}
								}
								catch (CommunicationException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref _numberOfRetryAttempts, e, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref _numberOfRetryAttempts, e, SessionInstance);
								}
								catch (Exception e)
								{
									 					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:bool StopperInfoArea1Reverse: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
									throw;
								}
							}
						}

						// notify end of client IA-Interaction
						_interactionTr.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the StopperInfoArea2Reverse
		/// </summary>
		[ModelAttribute(false)]
		
		public bool StopperInfoArea2Reverse
		{
			// The getter reads the reverse flag for area 2, using the same lock, retry loop and
			// false default as the area 1 getter.
			get
			{
				using (new Log4NetRuntimeContextScope("get_bool StopperInfoArea2Reverse"))
				{
				bool _wrapReturn = false;

				int _numberOfRetryAttempts = 0;

				if (SessionInstance != null)
				{
					lock (LockObject) // thread synchronisation
					{
						while (_numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
								{
									// Check for Service connection
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _numberOfRetryAttempts);
								}
								else
								{
										// A successful read here ends the loop and also sets
										// IsServiceAlive, which affects later accessors on the
										// same session.
										_wrapReturn = GetChannel().get_StopperInfoArea2Reverse_Long(OID_Long , ParentId_Long , ServerObjectId);

									SessionInstance.IsServiceAlive = true;

									break;
								}
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref _numberOfRetryAttempts, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref _numberOfRetryAttempts, e, SessionInstance);
							}
							catch (Exception e)
							{
								 					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:bool StopperInfoArea2Reverse: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
				}

				return _wrapReturn;
	}
			}
			// The setter sends the area 2 reverse flag. Concurrent accessors on this object wait
			// on LockObject while it retries.
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool StopperInfoArea2Reverse"))
				{
					using (TransactionScope _interactionTr = new TransactionScope(SessionInstance))
					{
						int _numberOfRetryAttempts = 0;

						lock (LockObject) // thread synchronisation
						{
							while (_numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
									{
										// Check for Service connection
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _numberOfRetryAttempts);
									}
									else
									{
											// The call is repeated on later passes only after
											// communication or socket errors. Other exceptions
											// stop the write at once.
											GetChannel().set_StopperInfoArea2Reverse_Long(OID_Long , ParentId_Long , ServerObjectId , value);

										SessionInstance.IsServiceAlive = true;

										break;
									}
								}
								catch (CommunicationException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref _numberOfRetryAttempts, e, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref _numberOfRetryAttempts, e, SessionInstance);
								}
								catch (Exception e)
								{
									 					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:bool StopperInfoArea2Reverse: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
									throw;
								}
							}
						}

						// notify end of client IA-Interaction
						_interactionTr.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Returns a static string Array of the Location Names in this Setup
		/// </summary>
		/// <returns>LocationName[]</returns>
		[DocumentationAttribute("Returns a static string Array of the Location Names in this Setup")]
		[ModelAttribute(false)]
		public ArrayList LocationNameList
		{
			// The property has a getter only and returns the list supplied by the channel. Callers
			// must be ready for null, which is returned when there is no session or when no call
			// succeeded.
			get
			{
				using (new Log4NetRuntimeContextScope("get_System.Collections.ArrayList LocationNameList"))
				{
				// Null is the default here, unlike the false or 0 defaults of the value
				// properties, so callers should test for null before enumerating the list.
				ArrayList _wrapReturn = null;
				int _numberOfRetryAttempts = 0;
				if (SessionInstance != null)
				{
					lock (LockObject) // thread synchronisation
					{
						while (_numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									// Check for Service connection
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _numberOfRetryAttempts);
								}
								else
								{
										// The ArrayList from the channel is assigned directly and
										// returned as received. No conversion is done on the proxy
										// side.
										_wrapReturn = GetChannel().get_LocationNameList_Long(OID_Long, ParentId_Long, ServerObjectId);

									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref _numberOfRetryAttempts, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref _numberOfRetryAttempts, e, SessionInstance);
							}
							catch (Exception e)
							{
								 					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:System.Collections.ArrayList LocationNameList: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
				}

				return _wrapReturn;
}
			}
		}

		/// <summary>
		/// Gets the FixedConveyorRailDistance
		/// </summary>
		[ModelAttribute(false)]
		
		public Double FixedConveyorRailDistance
		{
			// The property is read-only and returns 0 when no call succeeds. For example, with
			// MaxNumberOfRetryAttempts equal to 0 the result is 0 even if the service is alive.
			get
			{
				using (new Log4NetRuntimeContextScope("get_double FixedConveyorRailDistance"))
				{
				// A zero default cannot be told apart from a real distance of 0 returned by the
				// server.
				double _wrapReturn = 0;

				int _numberOfRetryAttempts = 0;

				if (SessionInstance != null)
				{
					lock (LockObject) // thread synchronisation
					{
						while (_numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
								{
									// Check for Service connection
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _numberOfRetryAttempts);
								}
								else
								{
										// The channel result is cast to double before it is
										// stored. Only a successful pass assigns it.
										_wrapReturn = (double) GetChannel().get_FixedConveyorRailDistance_Long(OID_Long , ParentId_Long , ServerObjectId);

									SessionInstance.IsServiceAlive = true;

									break;
								}
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref _numberOfRetryAttempts, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref _numberOfRetryAttempts, e, SessionInstance);
							}
							catch (Exception e)
							{
								 					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:double FixedConveyorRailDistance: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
				}

				return _wrapReturn;
	}
			}
		}

		/// <summary>
		/// Gets or sets the FixedRailPositionRightConveyorLane
		/// </summary>
		[ModelAttribute(false)]
		
		public Double FixedRailPositionRightConveyorLane
		{
			// Reads the fixed rail position of the right conveyor lane. This getter's 0 default is
			// kept when the session is null or no attempt succeeds.
			get
			{
				using (new Log4NetRuntimeContextScope("get_double FixedRailPositionRightConveyorLane"))
				{
				double _wrapReturn = 0;

				int _numberOfRetryAttempts = 0;

				if (SessionInstance != null)
				{
					lock (LockObject) // thread synchronisation
					{
						while (_numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
								{
									// Check for Service connection
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _numberOfRetryAttempts);
								}
								else
								{
										// The read value is converted to double before the loop is
										// left through break.
										_wrapReturn = (double) GetChannel().get_FixedRailPositionRightConveyorLane_Long(OID_Long , ParentId_Long , ServerObjectId);

									SessionInstance.IsServiceAlive = true;

									break;
								}
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref _numberOfRetryAttempts, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref _numberOfRetryAttempts, e, SessionInstance);
							}
							catch (Exception e)
							{
								 					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:double FixedRailPositionRightConveyorLane: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
				}

				return _wrapReturn;
	}
			}
			// Writes the fixed rail position and commits the interaction scope after the loop. A
			// rethrown exception skips that commit.
			set
			{
				using (new Log4NetRuntimeContextScope("set_double FixedRailPositionRightConveyorLane"))
				{
					using (TransactionScope _interactionTr = new TransactionScope(SessionInstance))
					{
						int _numberOfRetryAttempts = 0;

						lock (LockObject) // thread synchronisation
						{
							while (_numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
									{
										// Check for Service connection
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _numberOfRetryAttempts);
									}
									else
									{
											// The incoming double is cast to double again and
											// passed after the three identifiers.
											GetChannel().set_FixedRailPositionRightConveyorLane_Long(OID_Long , ParentId_Long , ServerObjectId , (double) value);

										SessionInstance.IsServiceAlive = true;

										break;
									}
								}
								catch (CommunicationException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref _numberOfRetryAttempts, e, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref _numberOfRetryAttempts, e, SessionInstance);
								}
								catch (Exception e)
								{
									 					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:double FixedRailPositionRightConveyorLane: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
									throw;
								}
							}
						}

						// notify end of client IA-Interaction
						_interactionTr.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Gets the DefaultFixedRailPositionRightConveyorLane
		/// </summary>
		[ModelAttribute(false)]
		
		public Double DefaultFixedRailPositionRightConveyorLane
		{
			// The property is read-only and returns the server's default value for the fixed rail
			// position, or 0 when there is no session or no call succeeded.
			get
			{
				using (new Log4NetRuntimeContextScope("get_double DefaultFixedRailPositionRightConveyorLane"))
				{
				double _wrapReturn = 0;

				int _numberOfRetryAttempts = 0;

				if (SessionInstance != null)
				{
					lock (LockObject) // thread synchronisation
					{
						while (_numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
								{
									// Check for Service connection
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _numberOfRetryAttempts);
								}
								else
								{
										// The same cast to double is applied here as in
										// FixedRailPositionRightConveyorLane, so both properties
										// come back with the same type.
										_wrapReturn = (double) GetChannel().get_DefaultFixedRailPositionRightConveyorLane_Long(OID_Long , ParentId_Long , ServerObjectId);

									SessionInstance.IsServiceAlive = true;

									break;
								}
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref _numberOfRetryAttempts, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref _numberOfRetryAttempts, e, SessionInstance);
							}
							catch (Exception e)
							{
								 					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:double DefaultFixedRailPositionRightConveyorLane: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
				}

				return _wrapReturn;
	}
			}
		}

		/// <summary>
		/// Gets the FixedRailPositionRightConveyorLaneEnabled
		/// </summary>
		[ModelAttribute(false)]
		
		public bool FixedRailPositionRightConveyorLaneEnabled
		{
			// The property is read-only and reports whether the fixed rail position on the right
			// lane is enabled. A false result also covers a missing session.
			get
			{
				using (new Log4NetRuntimeContextScope("get_bool FixedRailPositionRightConveyorLaneEnabled"))
				{
				bool _wrapReturn = false;

				int _numberOfRetryAttempts = 0;

				if (SessionInstance != null)
				{
					lock (LockObject) // thread synchronisation
					{
						while (_numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
								{
									// Check for Service connection
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _numberOfRetryAttempts);
								}
								else
								{
										// The flag is taken directly from the channel, with no
										// cast, and becomes the return value once break leaves the
										// loop.
										_wrapReturn = GetChannel().get_FixedRailPositionRightConveyorLaneEnabled_Long(OID_Long , ParentId_Long , ServerObjectId);

									SessionInstance.IsServiceAlive = true;

									break;
								}
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref _numberOfRetryAttempts, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref _numberOfRetryAttempts, e, SessionInstance);
							}
							catch (Exception e)
							{
								 					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:bool FixedRailPositionRightConveyorLaneEnabled: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
				}

				return _wrapReturn;
	}
			}
		}

		/// <summary>
		/// Gets the DefaultMaxBoardWidthRightConveyorLane
		/// </summary>
		[ModelAttribute(false)]
		
		public Double DefaultMaxBoardWidthRightConveyorLane
		{
			// The property is read-only and returns the server's default maximum board width for
			// the right conveyor lane, or 0 after a null session or a loop without success.
			get
			{
				using (new Log4NetRuntimeContextScope("get_double DefaultMaxBoardWidthRightConveyorLane"))
				{
				double _wrapReturn = 0;

				int _numberOfRetryAttempts = 0;

				if (SessionInstance != null)
				{
					lock (LockObject) // thread synchronisation
					{
						while (_numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
								{
									// Check for Service connection
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _numberOfRetryAttempts);
								}
								else
								{
										// The server value is cast to double. When this read
										// succeeds, IsServiceAlive is set for the whole session,
										// not only for this object.
										_wrapReturn = (double) GetChannel().get_DefaultMaxBoardWidthRightConveyorLane_Long(OID_Long , ParentId_Long , ServerObjectId);

									SessionInstance.IsServiceAlive = true;

									break;
								}
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref _numberOfRetryAttempts, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref _numberOfRetryAttempts, e, SessionInstance);
							}
							catch (Exception e)
							{
								 					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:double DefaultMaxBoardWidthRightConveyorLane: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
				}

				return _wrapReturn;
	}
			}
		}
		#endregion

		#endregion
	}
}
