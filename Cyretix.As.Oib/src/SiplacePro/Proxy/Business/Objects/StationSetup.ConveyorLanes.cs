/*
 * Exposes a station setup's conveyor-lane settings as properties, each forwarding to a remote
 * channel call keyed by OID_Long, ParentId_Long and ServerObjectId. Every accessor holds
 * LockObject and loops while a per-call retry counter is below
 * SessionInstance.MaxNumberOfRetryAttempts. In each pass it either probes the service through
 * ReliableChannelHelper.ForceCheckAlive, or it makes the channel call, sets IsServiceAlive and
 * leaves the loop. Communication and socket errors go to HandleCommunicationError together with
 * the counter; any other exception is logged and rethrown. Setters run the same loop inside a
 * TransactionScope and commit it once the lock is released.
 */
#pragma warning disable 1591
#pragma warning disable 1573


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;


	public sealed partial class StationSetup
	{
		/// <summary>
		/// Read-write. Its getter returns 0.0 without locking or calling the channel when
		/// SessionInstance is null.
		/// </summary>
		[Model(false)]
		public double FixedRailPositionRightConveyorLane {
			get	{
				// Starting from the default means a null session, or a loop that ends without a
				// successful call, yields 0.0.
				double retval= default(double);
				// The counter is local to this call and is passed by ref to both helper methods.
				// Apart from break and rethrow, the loop condition on this counter is the only way
				// out of the loop.
				int retryAttempts = 0;
				if (SessionInstance !=null)
				{
					// The lock is held for the whole retry loop, including any ForceCheckAlive
					// probing, so other accessors locking the same object wait until this call
					// finishes.
					lock (LockObject)
					{
						 // If MaxNumberOfRetryAttempts is 0, the body never runs and the getter
						 // returns 0.0.
						 while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						 {
							 try 
							 {
								// A probe happens only when both flags are false. While the
								// session is initializing, the channel is called even if the
								// service is marked not alive.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									// This pass makes no channel call. The next pass tests
									// IsServiceAlive again, so a probe that restores it lets the
									// following pass read the value.
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
								}
								else
								{
									retval = this.GetChannel().get_FixedRailPositionRightConveyorLane_Long(OID_Long, ParentId_Long, ServerObjectId);
									// The alive flag lives on the session, so after this success
									// other accessors using the same session skip the probe
									// branch.
									SessionInstance.IsServiceAlive = true;
									break;
								}						 
							 }			 
							 catch (System.ServiceModel.CommunicationException exCommunication) 
							 {
								// Transport failures are not rethrown here. The helper receives
								// the counter by ref and the loop continues, retrying the call or
								// probing again.
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exCommunication, SessionInstance);
							 }
							 catch (System.Net.Sockets.SocketException exSocket) 
							 {
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exSocket, SessionInstance);
							 }
							 catch (Exception ex)
							 {
								// Any non-transport exception is logged with the class and
								// property signature, then rethrown with throw; so the stack trace
								// is kept and no further attempts are made.
								Logger.DoLog("StationSetup:" + @"double FixedRailPositionRightConveyorLane" + ": Got exception!", Logger.LogLevel.Error, ex);
								throw;
							 }
						 }			
					}			
				}
				return retval;
			}
			// Unlike the getter, the setter has no SessionInstance null check: the scope
			// constructor and the loop condition both use SessionInstance directly.
			set	{
				// The scope is opened before the lock is taken, so the remote write happens inside
				// it. Disposal at the end of the using block follows the commit, or happens on its
				// own when an exception escapes.
				using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int retryAttempts = 0;
					lock (LockObject)
					{
						 // As in the getter, a MaxNumberOfRetryAttempts of 0 skips the loop, so no
						 // write is sent.
						 while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						 {
							 try 
							 {
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
								}
								else
								{
									// The value is passed to the channel unchanged.
									this.GetChannel().set_FixedRailPositionRightConveyorLane_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									SessionInstance.IsServiceAlive = true;
									break;
								}						 
							 }			 
							 catch (System.ServiceModel.CommunicationException exCommunication) 
							 {
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exCommunication, SessionInstance);
							 }
							 catch (System.Net.Sockets.SocketException exSocket) 
							 {
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exSocket, SessionInstance);
							 }
							 catch (Exception ex)
							 {
								Logger.DoLog("StationSetup:" + @"double FixedRailPositionRightConveyorLane" + ": Got exception!", Logger.LogLevel.Error, ex);
								throw;
							 }
						 }			
					}			
					// Commit runs after the lock is released and is reached whenever the loop
					// exits without an exception, which includes the counter reaching the limit
					// before any write was sent. A rethrown exception skips it.
					scope.Commit();
				}
			}
		}
	

		/// <summary>
		/// Read-only counterpart holding the default for the right lane's fixed rail position; it
		/// uses the same null guard, lock and retry loop as the getters above.
		/// </summary>
		[Model(false)]
		public double DefaultFixedRailPositionRightConveyorLane {
			get	{
				// A null session, or retries ending without a successful call, returns 0.0.
				double retval= default(double);
				int retryAttempts = 0;
				if (SessionInstance !=null)
				{
					lock (LockObject)
					{
						 while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						 {
							 try 
							 {
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									// The probe takes the place of the read in this pass; the
									// value is fetched only in a later pass, once the service is
									// marked alive or the session is initializing.
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
								}
								else
								{
									retval = this.GetChannel().get_DefaultFixedRailPositionRightConveyorLane_Long(OID_Long, ParentId_Long, ServerObjectId);
									SessionInstance.IsServiceAlive = true;
									break;
								}						 
							 }			 
							 catch (System.ServiceModel.CommunicationException exCommunication) 
							 {
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exCommunication, SessionInstance);
							 }
							 catch (System.Net.Sockets.SocketException exSocket) 
							 {
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exSocket, SessionInstance);
							 }
							 catch (Exception ex)
							 {
								// The log text names this property, so failures can be told apart
								// from those of the other lane properties.
								Logger.DoLog("StationSetup:" + @"double DefaultFixedRailPositionRightConveyorLane" + ": Got exception!", Logger.LogLevel.Error, ex);
								throw;
							 }
						 }			
					}			
				}
				return retval;
			}
		}


		/// <summary>
		/// Read-only flag. It yields false both when the server reports false and when no call
		/// succeeded, so a caller cannot tell these cases apart from the result alone.
		/// </summary>
		[Model(false)]
		public bool FixedRailPositionRightConveyorLaneEnabled {
			get	{
				// false is the fallback for a null session or exhausted retries.
				bool retval= default(bool);
				int retryAttempts = 0;
				if (SessionInstance !=null)
				{
					lock (LockObject)
					{
						 while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						 {
							 try 
							 {
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
								}
								else
								{
									// A successful read replaces the false fallback with the
									// server's value before the loop breaks.
									retval = this.GetChannel().get_FixedRailPositionRightConveyorLaneEnabled_Long(OID_Long, ParentId_Long, ServerObjectId);
									SessionInstance.IsServiceAlive = true;
									break;
								}						 
							 }			 
							 catch (System.ServiceModel.CommunicationException exCommunication) 
							 {
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exCommunication, SessionInstance);
							 }
							 catch (System.Net.Sockets.SocketException exSocket) 
							 {
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exSocket, SessionInstance);
							 }
							 catch (Exception ex)
							 {
								Logger.DoLog("StationSetup:" + @"bool FixedRailPositionRightConveyorLaneEnabled" + ": Got exception!", Logger.LogLevel.Error, ex);
								throw;
							 }
						 }			
					}			
				}
				return retval;
			}
		}


		/// <summary>
		/// Read-only default maximum board width for the right lane, fetched with the same guarded
		/// retry pattern.
		/// </summary>
		[Model(false)]
		public double DefaultMaxBoardWidthRightConveyorLane {
			get	{
				double retval= default(double);
				int retryAttempts = 0;
				if (SessionInstance !=null)
				{
					lock (LockObject)
					{
						 while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						 {
							 try 
							 {
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
								}
								else
								{
									// If this throws a communication or socket error, retval stays
									// 0.0 and the next pass decides between another read and a
									// probe.
									retval = this.GetChannel().get_DefaultMaxBoardWidthRightConveyorLane_Long(OID_Long, ParentId_Long, ServerObjectId);
									SessionInstance.IsServiceAlive = true;
									break;
								}						 
							 }			 
							 catch (System.ServiceModel.CommunicationException exCommunication) 
							 {
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exCommunication, SessionInstance);
							 }
							 catch (System.Net.Sockets.SocketException exSocket) 
							 {
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exSocket, SessionInstance);
							 }
							 catch (Exception ex)
							 {
								Logger.DoLog("StationSetup:" + @"double DefaultMaxBoardWidthRightConveyorLane" + ": Got exception!", Logger.LogLevel.Error, ex);
								throw;
							 }
						 }			
					}			
				}
				return retval;
			}
		}

		/// <summary>
		/// Read-only current maximum board width for the right lane. It returns 0.0 for a null
		/// session.
		/// </summary>
		[Model(false)]
		public double MaxBoardWidthRightConveyorLane {
			get	{
				double retval= default(double);
				int retryAttempts = 0;
				if (SessionInstance !=null)
				{
					lock (LockObject)
					{
						 while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						 {
							 try 
							 {
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
								}
								else
								{
									// Each read goes to the channel; nothing is cached on this
									// object, so two reads can return different values if the
									// server changes in between.
									retval = this.GetChannel().get_MaxBoardWidthRightConveyorLane_Long(OID_Long, ParentId_Long, ServerObjectId);
									SessionInstance.IsServiceAlive = true;
									break;
								}						 
							 }			 
							 catch (System.ServiceModel.CommunicationException exCommunication) 
							 {
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exCommunication, SessionInstance);
							 }
							 catch (System.Net.Sockets.SocketException exSocket) 
							 {
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exSocket, SessionInstance);
							 }
							 catch (Exception ex)
							 {
								Logger.DoLog("StationSetup:" + @"double MaxBoardWidthRightConveyorLane" + ": Got exception!", Logger.LogLevel.Error, ex);
								throw;
							 }
						 }			
					}			
				}
				return retval;
			}
		}

		/// <summary>
		/// Left-lane counterpart of the fixed rail position, read-write with the same getter guard
		/// and transactional setter.
		/// </summary>
		[Model(false)]
		public double FixedRailPositionLeftConveyorLane {
			get	{
				double retval= default(double);
				int retryAttempts = 0;
				if (SessionInstance !=null)
				{
					lock (LockObject)
					{
						 while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						 {
							 try 
							 {
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
								}
								else
								{
									// Same three keys as the right-lane call; only the remote
									// operation differs.
									retval = this.GetChannel().get_FixedRailPositionLeftConveyorLane_Long(OID_Long, ParentId_Long, ServerObjectId);
									SessionInstance.IsServiceAlive = true;
									break;
								}						 
							 }			 
							 catch (System.ServiceModel.CommunicationException exCommunication) 
							 {
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exCommunication, SessionInstance);
							 }
							 catch (System.Net.Sockets.SocketException exSocket) 
							 {
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exSocket, SessionInstance);
							 }
							 catch (Exception ex)
							 {
								Logger.DoLog("StationSetup:" + @"double FixedRailPositionLeftConveyorLane" + ": Got exception!", Logger.LogLevel.Error, ex);
								throw;
							 }
						 }			
					}			
				}
				return retval;
			}
			// No SessionInstance null check here, because the scope constructor and the loop
			// condition use SessionInstance directly.
			set	{
				using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int retryAttempts = 0;
					lock (LockObject)
					{
						 while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						 {
							 try 
							 {
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
								}
								else
								{
									// The write sits inside the scope opened above, and the lock
									// stays held until the loop ends.
									this.GetChannel().set_FixedRailPositionLeftConveyorLane_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									SessionInstance.IsServiceAlive = true;
									break;
								}						 
							 }			 
							 catch (System.ServiceModel.CommunicationException exCommunication) 
							 {
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exCommunication, SessionInstance);
							 }
							 catch (System.Net.Sockets.SocketException exSocket) 
							 {
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exSocket, SessionInstance);
							 }
							 catch (Exception ex)
							 {
								Logger.DoLog("StationSetup:" + @"double FixedRailPositionLeftConveyorLane" + ": Got exception!", Logger.LogLevel.Error, ex);
								throw;
							 }
						 }			
					}			
					// Commit follows the lock's release. It is reached after a successful write
					// and also when retries ran out, but not after a rethrown exception.
					scope.Commit();
				}
			}
		}
	

		/// <summary>
		/// Read-only default for the left lane's fixed rail position.
		/// </summary>
		[Model(false)]
		public double DefaultFixedRailPositionLeftConveyorLane {
			get	{
				double retval= default(double);
				int retryAttempts = 0;
				if (SessionInstance !=null)
				{
					lock (LockObject)
					{
						 while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						 {
							 try 
							 {
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
								}
								else
								{
									// A success marks the shared session alive before leaving the
									// loop.
									retval = this.GetChannel().get_DefaultFixedRailPositionLeftConveyorLane_Long(OID_Long, ParentId_Long, ServerObjectId);
									SessionInstance.IsServiceAlive = true;
									break;
								}						 
							 }			 
							 catch (System.ServiceModel.CommunicationException exCommunication) 
							 {
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exCommunication, SessionInstance);
							 }
							 catch (System.Net.Sockets.SocketException exSocket) 
							 {
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exSocket, SessionInstance);
							 }
							 catch (Exception ex)
							 {
								Logger.DoLog("StationSetup:" + @"double DefaultFixedRailPositionLeftConveyorLane" + ": Got exception!", Logger.LogLevel.Error, ex);
								throw;
							 }
						 }			
					}			
				}
				return retval;
			}
		}


		/// <summary>
		/// Read-only left-lane enable flag. false covers both a server false and a null session or
		/// exhausted retries.
		/// </summary>
		[Model(false)]
		public bool FixedRailPositionLeftConveyorLaneEnabled {
			get	{
				bool retval= default(bool);
				int retryAttempts = 0;
				if (SessionInstance !=null)
				{
					lock (LockObject)
					{
						 while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						 {
							 try 
							 {
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
								}
								else
								{
									// The flag is read fresh from the channel on each access.
									retval = this.GetChannel().get_FixedRailPositionLeftConveyorLaneEnabled_Long(OID_Long, ParentId_Long, ServerObjectId);
									SessionInstance.IsServiceAlive = true;
									break;
								}						 
							 }			 
							 catch (System.ServiceModel.CommunicationException exCommunication) 
							 {
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exCommunication, SessionInstance);
							 }
							 catch (System.Net.Sockets.SocketException exSocket) 
							 {
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exSocket, SessionInstance);
							 }
							 catch (Exception ex)
							 {
								Logger.DoLog("StationSetup:" + @"bool FixedRailPositionLeftConveyorLaneEnabled" + ": Got exception!", Logger.LogLevel.Error, ex);
								throw;
							 }
						 }			
					}			
				}
				return retval;
			}
		}


		/// <summary>
		/// Read-only default maximum board width for the left lane.
		/// </summary>
		[Model(false)]
		public double DefaultMaxBoardWidthLeftConveyorLane {
			get	{
				double retval= default(double);
				int retryAttempts = 0;
				if (SessionInstance !=null)
				{
					lock (LockObject)
					{
						 while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						 {
							 try 
							 {
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
								}
								else
								{
									// The fallback of 0.0 is returned unless this call succeeds in
									// some pass.
									retval = this.GetChannel().get_DefaultMaxBoardWidthLeftConveyorLane_Long(OID_Long, ParentId_Long, ServerObjectId);
									SessionInstance.IsServiceAlive = true;
									break;
								}						 
							 }			 
							 catch (System.ServiceModel.CommunicationException exCommunication) 
							 {
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exCommunication, SessionInstance);
							 }
							 catch (System.Net.Sockets.SocketException exSocket) 
							 {
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exSocket, SessionInstance);
							 }
							 catch (Exception ex)
							 {
								Logger.DoLog("StationSetup:" + @"double DefaultMaxBoardWidthLeftConveyorLane" + ": Got exception!", Logger.LogLevel.Error, ex);
								throw;
							 }
						 }			
					}			
				}
				return retval;
			}
		}

		/// <summary>
		/// Read-only current maximum board width for the left lane.
		/// </summary>
		[Model(false)]
		public double MaxBoardWidthLeftConveyorLane {
			get	{
				double retval= default(double);
				int retryAttempts = 0;
				if (SessionInstance !=null)
				{
					lock (LockObject)
					{
						 while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						 {
							 try 
							 {
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
								}
								else
								{
									// Transport errors from this call are handled in the catch
									// blocks below, and other exceptions are logged and rethrown.
									retval = this.GetChannel().get_MaxBoardWidthLeftConveyorLane_Long(OID_Long, ParentId_Long, ServerObjectId);
									SessionInstance.IsServiceAlive = true;
									break;
								}						 
							 }			 
							 catch (System.ServiceModel.CommunicationException exCommunication) 
							 {
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exCommunication, SessionInstance);
							 }
							 catch (System.Net.Sockets.SocketException exSocket) 
							 {
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exSocket, SessionInstance);
							 }
							 catch (Exception ex)
							 {
								Logger.DoLog("StationSetup:" + @"double MaxBoardWidthLeftConveyorLane" + ": Got exception!", Logger.LogLevel.Error, ex);
								throw;
							 }
						 }			
					}			
				}
				return retval;
			}
		}

		/// <summary>
		/// The enum-typed placement mode for the front area. Its getter, unlike the numeric ones,
		/// has no SessionInstance null check before locking.
		/// </summary>
		[Lookup(@"PlacementModeAreaList")]
		[Model(false)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementAreaPlacementMode PlacementModeAreaFront {
			get	{
				// Undefined is returned if the loop ends without a successful read, for example
				// when MaxNumberOfRetryAttempts is 0.
				Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementAreaPlacementMode retval= Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementAreaPlacementMode.Undefined;
				int retryAttempts = 0;
				lock (LockObject)
				{
					 // The loop condition reads SessionInstance directly, since no null guard
					 // wraps this getter.
					 while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					 {
						 try 
						 {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
							}
							else
							{
								// The channel returns an int, and the C# enum cast does not check
								// it, so a number with no named member becomes an unnamed
								// PlacementAreaPlacementMode value.
								retval = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementAreaPlacementMode)this.GetChannel().get_PlacementModeAreaFront_Int_Long(OID_Long, ParentId_Long, ServerObjectId);
								SessionInstance.IsServiceAlive = true;
								break;
							}						 
						 }			 
						 catch (System.ServiceModel.CommunicationException exCommunication) 
						 {
							ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exCommunication, SessionInstance);
						 }
						 catch (System.Net.Sockets.SocketException exSocket) 
						 {
							ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exSocket, SessionInstance);
						 }
						 catch (Exception ex)
						 {
							Logger.DoLog("StationSetup:" + @"ProxyBizTypes.PlacementAreaPlacementMode PlacementModeAreaFront" + ": Got exception!", Logger.LogLevel.Error, ex);
							throw;
						 }
					 }			
				}			
				return retval;
			}
			// The setter converts the enum to int for the channel, the reverse of the getter's
			// cast.
			set	{
				using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int retryAttempts = 0;
					lock (LockObject)
					{
						 while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						 {
							 try 
							 {
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
								}
								else
								{
									// (int)value sends the enum's underlying number, so any value
									// cast into the enum is sent as-is.
									this.GetChannel().set_PlacementModeAreaFront_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
									SessionInstance.IsServiceAlive = true;
									break;
								}						 
							 }			 
							 catch (System.ServiceModel.CommunicationException exCommunication) 
							 {
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exCommunication, SessionInstance);
							 }
							 catch (System.Net.Sockets.SocketException exSocket) 
							 {
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exSocket, SessionInstance);
							 }
							 catch (Exception ex)
							 {
								Logger.DoLog("StationSetup:" + @"ProxyBizTypes.PlacementAreaPlacementMode PlacementModeAreaFront" + ": Got exception!", Logger.LogLevel.Error, ex);
								throw;
							 }
						 }			
					}			
					// Commit happens after the loop, outside the lock, and is skipped only if an
					// exception escapes.
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// Rear-area placement mode, built the same way as the front one, including the missing
		/// null guard in its getter.
		/// </summary>
		[Lookup(@"PlacementModeAreaList")]
		[Model(false)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementAreaPlacementMode PlacementModeAreaRear {
			get	{
				// Undefined is the fallback when no read succeeds.
				Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementAreaPlacementMode retval= Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementAreaPlacementMode.Undefined;
				int retryAttempts = 0;
				lock (LockObject)
				{
					 while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					 {
						 try 
						 {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
							}
							else
							{
								// The int from the channel is cast to the enum without range
								// validation, so an out-of-range number passes through unchanged.
								retval = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementAreaPlacementMode)this.GetChannel().get_PlacementModeAreaRear_Int_Long(OID_Long, ParentId_Long, ServerObjectId);
								SessionInstance.IsServiceAlive = true;
								break;
							}						 
						 }			 
						 catch (System.ServiceModel.CommunicationException exCommunication) 
						 {
							ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exCommunication, SessionInstance);
						 }
						 catch (System.Net.Sockets.SocketException exSocket) 
						 {
							ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exSocket, SessionInstance);
						 }
						 catch (Exception ex)
						 {
							Logger.DoLog("StationSetup:" + @"ProxyBizTypes.PlacementAreaPlacementMode PlacementModeAreaRear" + ": Got exception!", Logger.LogLevel.Error, ex);
							throw;
						 }
					 }			
				}			
				return retval;
			}
			// Transactional setter: the lock is taken inside the scope, and the scope commits
			// after the loop exits normally.
			set	{
				using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int retryAttempts = 0;
					lock (LockObject)
					{
						 while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						 {
							 try 
							 {
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
								}
								else
								{
									// The rear-area mode is written as its underlying int.
									this.GetChannel().set_PlacementModeAreaRear_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
									SessionInstance.IsServiceAlive = true;
									break;
								}						 
							 }			 
							 catch (System.ServiceModel.CommunicationException exCommunication) 
							 {
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exCommunication, SessionInstance);
							 }
							 catch (System.Net.Sockets.SocketException exSocket) 
							 {
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exSocket, SessionInstance);
							 }
							 catch (Exception ex)
							 {
								Logger.DoLog("StationSetup:" + @"ProxyBizTypes.PlacementAreaPlacementMode PlacementModeAreaRear" + ": Got exception!", Logger.LogLevel.Error, ex);
								throw;
							 }
						 }			
					}			
					// Commit is reached after a successful write or after retries run out; a
					// rethrown exception leaves the using block without it.
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// Read-only flag that returns false without calling the channel when SessionInstance is
		/// null.
		/// </summary>
		[Model(false)]
		public bool APlacementIsAllowed {
			get	{
				bool retval= default(bool);
				int retryAttempts = 0;
				if (SessionInstance !=null)
				{
					lock (LockObject)
					{
						 while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						 {
							 try 
							 {
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
								}
								else
								{
									// true is returned only when the server reports true in a pass
									// that succeeds; every other way out of the loop leaves false
									// or rethrows.
									retval = this.GetChannel().get_APlacementIsAllowed_Long(OID_Long, ParentId_Long, ServerObjectId);
									SessionInstance.IsServiceAlive = true;
									break;
								}						 
							 }			 
							 catch (System.ServiceModel.CommunicationException exCommunication) 
							 {
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exCommunication, SessionInstance);
							 }
							 catch (System.Net.Sockets.SocketException exSocket) 
							 {
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exSocket, SessionInstance);
							 }
							 catch (Exception ex)
							 {
								Logger.DoLog("StationSetup:" + @"bool APlacementIsAllowed" + ": Got exception!", Logger.LogLevel.Error, ex);
								// throw; rethrows the original exception after logging, so callers
								// see the same exception type the channel raised.
								throw;
							 }
						 }			
					}			
				}
				return retval;
			}
		}
	}

#pragma warning restore 1591

}
