/*
 * Exposes eight station-setup values, one string and seven doubles, as properties that hold
 * nothing in the object: every get or set is forwarded to a remote channel, addressed by OID_Long,
 * ParentId_Long and ServerObjectId. Each accessor opens a logging context scope, takes LockObject,
 * then loops while retryCounter is below SessionInstance.MaxNumberOfRetryAttempts. On each pass it
 * either runs ReliableChannelHelper.ForceCheckAlive, when the session is neither alive nor
 * initializing, or makes the remote call and marks the session alive. CommunicationException and
 * SocketException go to ReliableChannelHelper.HandleCommunicationError with the counter by
 * reference; any other exception is logged and rethrown. Setters also open a TransactionScope on
 * the session around the loop and commit once it ends.
 */
#pragma warning disable 109,162,618,660,661,672,649
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.ServiceModel;
	using System.Runtime.Serialization;	
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Enums;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.EventHandling;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.Processes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.Proxy.Services;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.Proxy.Services.Tools;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;

	using IDataService = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.Proxy.Services.CSharp.IDataService;
	using LockingType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Enums.LockingType;
	using ObjectAccessType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Enums.ObjectAccessType;
	using ObjectDeleteType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Enums.ObjectDeleteType;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Processes.DataServiceProcess;
	
	
	#region StationSetup Documentation
		#endregion
		#region Main
		public sealed partial class StationSetup
				: NonServerObjectBase, IDeserializationCallback, IUndo,
				IProxy
		{
			#region nested modeled objects
			
			#endregion   //nested modeled objects
		
		/// <summary>
		/// Get/set overrideable PCBTransport as string value.
		/// </summary>	
		#region Object related property declarations: PCBTransport
		[Model(false)]	
		public string PCBTransport{
			// When SessionInstance is null the getter makes no remote call and returns
			// default(string), which is null. A caller cannot tell that case apart from a null the
			// server returned.
			get{
				// The scope object is disposed only when the accessor returns or throws. It
				// therefore spans every retry attempt and the error log below.
				using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_string PCBTransport"))
				{
				// Keeps its default if the loop ends without a successful call, so exhausted
				// retries make the getter return null instead of throwing.
				string returnValue=default(string);
				// Only the helper calls can change this counter, because they take it by ref; the
				// loop never increments it itself. The number of attempts therefore rests on
				// ForceCheckAlive and HandleCommunicationError.
				int retryCounter = default(int);
				if (this.SessionInstance != null)
				{
					// LockObject is held across all attempts, including the remote calls, and
					// every accessor in this file takes the same lock. Another accessor on this
					// object waits until this retry loop finishes.
					lock (this.LockObject)
					{
					// If MaxNumberOfRetryAttempts is zero or negative, the body never runs and the
					// default is returned. For example, with a limit of 3, once the helpers have
					// raised the counter to 3 the loop stops.
					while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// The remote read runs only when the session is marked alive or is
								// still initializing. Otherwise this pass goes to the liveness
								// check, and the flags are tested again on the next pass.
								if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
								{
									// Passing the counter by ref lets the liveness check count
									// toward the retry limit. If the check leaves the session not
									// alive and the counter unchanged, the loop repeats this
									// branch.
									ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCounter);
								}
								else
								{
							// GetChannel() is called again on each attempt rather than kept in a
							// local. The same OID_Long, ParentId_Long and ServerObjectId triple
							// addresses the object in every remote call in this file.
							returnValue = GetChannel().get_PCBTransport_Long(OID_Long, ParentId_Long,ServerObjectId);
									// Recording success here lets later accessors on this session
									// skip the liveness branch, which runs only while
									// IsServiceAlive is false.
									this.SessionInstance.IsServiceAlive = true;
							// Nothing on the success path changes retryCounter, so without this
							// break the loop would keep reading and never end.
							break;
								}
							}
							catch (CommunicationException communicationException)
							{
								// Communication failures are not rethrown here. The helper
								// decides, through the ref counter, whether another attempt
								// follows; once the limit is reached the getter returns the
								// default.
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, this.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketException)
							{
								// SocketException does not derive from CommunicationException, so
								// it needs its own clause to get the same retry handling.
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, this.SessionInstance);
							}
							catch(Exception exception)
							{
								// Any other exception ends all retrying. It is logged at error
								// level with this property's label, and throw; rethrows it with
								// its original stack trace, releasing the lock as the block
								// unwinds.
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:string PCBTransport: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,exception);
								throw;
							}
						}
					}
				}
				return returnValue;
				}
			}
			// Unlike the getter, the setter uses SessionInstance without a null test, both for the
			// transaction and for the retry limit. A session must be attached before assigning.
			set{
				using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_string PCBTransport"))
				{
		 			// The transaction is opened before the lock is taken, so its scope covers
		 			// every attempt. If an exception escapes the loop, the using block disposes it
		 			// without Commit having been called.
		 			using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
					{
						// As in the getter, only the two helper calls advance this counter.
						int retryCounter = default(int);
						// Taking the same LockObject as the getter keeps a read and a write on
						// this object from interleaving their retry loops.
						lock (this.LockObject)
						{
							while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
					try
					{
						// The session state is checked before each write attempt, not once up
						// front. A session that drops between attempts is therefore sent back to
						// the liveness check.
						if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
						{
						ReliableChannelHelper.ForceCheckAlive(this.SessionInstance,ref retryCounter);
						}
						else
						{
						// The string is passed to the channel exactly as given; no trimming or
						// validation happens here, so a null or empty value reaches the call
						// unchanged.
						GetChannel().set_PCBTransport_Long(OID_Long, ParentId_Long, ServerObjectId,value);
						// Marks the session alive only after the remote write returned without an
						// exception.
						this.SessionInstance.IsServiceAlive = true;
						break;
						}
					}
					catch (CommunicationException communicationException)
					{
						// When HandleCommunicationError brings the counter to the limit, the loop
						// ends without a successful write, and control still reaches Commit below.
						ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, this.SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, this.SessionInstance);
					}
					catch(Exception exception)
					{
						// Rethrowing skips Commit, because control leaves the using block before
						// that line.
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:string PCBTransport: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,exception);
						throw;
					}
			}
							}
						// Runs whether the loop ended by break after a successful write or by the
						// counter reaching the limit. It does not check which of the two happened.
						transaction.Commit();

				return;
					}
				}
			}
		}

		#endregion //Object related property declaration: PCBTransport

		/// <summary>
		/// Returns the LongBoard Stopper position in the Front of the machine.
		/// </summary>		
		#region Reference to m_LongBoardStopperOffsetFront
		[Documentation(@"Returns the LongBoard Stopper position in the Front of the machine.")]
		[Model(false)]	
		public double LongBoardStopperOffsetFront{
			// For a double, both the no-session case and the exhausted-retry case yield 0.0. That
			// result looks the same as a stored offset of 0.0.
			get{
				using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_double LongBoardStopperOffsetFront"))
				{
				// Stays 0.0 unless get_LongBoardStopperOffsetFront_Long returns before the loop
				// ends.
				double returnValue=default(double);
				int retryCounter = default(int);
				if (this.SessionInstance != null)
				{
					lock (this.LockObject)
					{
					while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCounter);
								}
								else
								{
							// This and the Rear property differ only in the channel methods they
							// call; the retry, lock and logging steps are identical.
							returnValue = GetChannel().get_LongBoardStopperOffsetFront_Long(OID_Long, ParentId_Long,ServerObjectId);
									this.SessionInstance.IsServiceAlive = true;
							break;
								}
							}
							catch (CommunicationException communicationException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, this.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, this.SessionInstance);
							}
							catch(Exception exception)
							{
								// The log label names the type and property, so an error entry
								// shows which of the eight accessors failed.
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:double LongBoardStopperOffsetFront: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,exception);
								throw;
							}
						}
					}
				}
				return returnValue;
				}
			}
			// Needs a non-null SessionInstance, as the PCBTransport setter does, since the
			// transaction and the retry limit both read it.
			set{
				using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double LongBoardStopperOffsetFront"))
				{
		 			using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
					{
						int retryCounter = default(int);
						lock (this.LockObject)
						{
							while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
					try
					{
						if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
						{
						ReliableChannelHelper.ForceCheckAlive(this.SessionInstance,ref retryCounter);
						}
						else
						{
						// The double is sent unchanged. The setter does no rounding or range check
						// on it.
						GetChannel().set_LongBoardStopperOffsetFront_Long(OID_Long, ParentId_Long, ServerObjectId,value);
						this.SessionInstance.IsServiceAlive = true;
						break;
						}
					}
					catch (CommunicationException communicationException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, this.SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, this.SessionInstance);
					}
					catch(Exception exception)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:double LongBoardStopperOffsetFront: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,exception);
						throw;
					}
			}
							}
						// Commit follows the loop even when no attempt reached
						// set_LongBoardStopperOffsetFront_Long, for example when the retry limit
						// is zero.
						transaction.Commit();

				return;
					}
				}
			}
		}

		#endregion //Reference to m_LongBoardStopperOffsetFront

		/// <summary>
		/// Returns the LongBoard Stopper position in the Rear of the machine.
		/// </summary>		
		#region Reference to m_LongBoardStopperOffsetRear
		[Documentation(@"Returns the LongBoard Stopper position in the Rear of the machine.")]
		[Model(false)]	
		public double LongBoardStopperOffsetRear{
			// Same read path as the Front getter; only get_LongBoardStopperOffsetRear_Long is
			// different.
			get{
				using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_double LongBoardStopperOffsetRear"))
				{
				double returnValue=default(double);
				int retryCounter = default(int);
				if (this.SessionInstance != null)
				{
					lock (this.LockObject)
					{
					while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCounter);
								}
								else
								{
							// A successful read also sets IsServiceAlive below, which affects the
							// branch every other accessor on this session takes.
							returnValue = GetChannel().get_LongBoardStopperOffsetRear_Long(OID_Long, ParentId_Long,ServerObjectId);
									this.SessionInstance.IsServiceAlive = true;
							break;
								}
							}
							catch (CommunicationException communicationException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, this.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, this.SessionInstance);
							}
							catch(Exception exception)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:double LongBoardStopperOffsetRear: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,exception);
								throw;
							}
						}
					}
				}
				return returnValue;
				}
			}
			// Writes through set_LongBoardStopperOffsetRear_Long inside its own TransactionScope.
			// Each property assignment therefore commits separately.
			set{
				using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double LongBoardStopperOffsetRear"))
				{
		 			using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
					{
						int retryCounter = default(int);
						lock (this.LockObject)
						{
							while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
					try
					{
						if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
						{
						ReliableChannelHelper.ForceCheckAlive(this.SessionInstance,ref retryCounter);
						}
						else
						{
						// The value goes straight to the channel; any change to it has to happen
						// before assignment.
						GetChannel().set_LongBoardStopperOffsetRear_Long(OID_Long, ParentId_Long, ServerObjectId,value);
						this.SessionInstance.IsServiceAlive = true;
						break;
						}
					}
					catch (CommunicationException communicationException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, this.SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, this.SessionInstance);
					}
					catch(Exception exception)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:double LongBoardStopperOffsetRear: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,exception);
						throw;
					}
			}
							}
						transaction.Commit();

				return;
					}
				}
			}
		}

		#endregion //Reference to m_LongBoardStopperOffsetRear

		/// <summary>
		/// Get/set overrideable LBOPosition11 as double value.
		/// </summary>	
		#region Object related property declarations: LBOPosition11
		[RangeValueAttribute(-2000,2000)]	
		[Model(false)]	
		public double LBOPosition11{
			// The -2000 to 2000 range declared on this property is not checked by either accessor
			// here. The getter returns whatever get_LBOPosition11_Long yields.
			get{
				using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_double LBOPosition11"))
				{
				// Defaults to 0.0, a value inside the declared range, so a failed read is not
				// exposed by a range check either.
				double returnValue=default(double);
				int retryCounter = default(int);
				if (this.SessionInstance != null)
				{
					lock (this.LockObject)
					{
					while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCounter);
								}
								else
								{
							returnValue = GetChannel().get_LBOPosition11_Long(OID_Long, ParentId_Long,ServerObjectId);
									this.SessionInstance.IsServiceAlive = true;
							break;
								}
							}
							catch (CommunicationException communicationException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, this.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, this.SessionInstance);
							}
							catch(Exception exception)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:double LBOPosition11: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,exception);
								throw;
							}
						}
					}
				}
				return returnValue;
				}
			}
			// An out-of-range value such as 2500.0 is passed to set_LBOPosition11_Long as is;
			// nothing in this setter rejects it.
			set{
				using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double LBOPosition11"))
				{
		 			using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
					{
						int retryCounter = default(int);
						lock (this.LockObject)
						{
							while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
					try
					{
						if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
						{
						ReliableChannelHelper.ForceCheckAlive(this.SessionInstance,ref retryCounter);
						}
						else
						{
						GetChannel().set_LBOPosition11_Long(OID_Long, ParentId_Long, ServerObjectId,value);
						this.SessionInstance.IsServiceAlive = true;
						break;
						}
					}
					catch (CommunicationException communicationException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, this.SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, this.SessionInstance);
					}
					catch(Exception exception)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:double LBOPosition11: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,exception);
						throw;
					}
			}
							}
						// As in the other setters, reaching this line does not prove the remote
						// write happened.
						transaction.Commit();

				return;
					}
				}
			}
		}

		#endregion //Object related property declaration: LBOPosition11

		/// <summary>
		/// Get/set overrideable LBOPosition12 as double value.
		/// </summary>	
		#region Object related property declarations: LBOPosition12
		[RangeValueAttribute(-2000,2000)]	
		[Model(false)]	
		public double LBOPosition12{
			// Same pattern as LBOPosition11, with the same declared range and no check on it here.
			get{
				using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_double LBOPosition12"))
				{
				double returnValue=default(double);
				int retryCounter = default(int);
				if (this.SessionInstance != null)
				{
					lock (this.LockObject)
					{
					while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCounter);
								}
								else
								{
							returnValue = GetChannel().get_LBOPosition12_Long(OID_Long, ParentId_Long,ServerObjectId);
									this.SessionInstance.IsServiceAlive = true;
							break;
								}
							}
							catch (CommunicationException communicationException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, this.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, this.SessionInstance);
							}
							catch(Exception exception)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:double LBOPosition12: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,exception);
								throw;
							}
						}
					}
				}
				return returnValue;
				}
			}
			// The assigned value is neither clamped nor checked against -2000 to 2000 before
			// set_LBOPosition12_Long.
			set{
				using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double LBOPosition12"))
				{
		 			using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
					{
						int retryCounter = default(int);
						lock (this.LockObject)
						{
							while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
					try
					{
						if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
						{
						ReliableChannelHelper.ForceCheckAlive(this.SessionInstance,ref retryCounter);
						}
						else
						{
						GetChannel().set_LBOPosition12_Long(OID_Long, ParentId_Long, ServerObjectId,value);
						this.SessionInstance.IsServiceAlive = true;
						break;
						}
					}
					catch (CommunicationException communicationException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, this.SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, this.SessionInstance);
					}
					catch(Exception exception)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:double LBOPosition12: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,exception);
						// Rethrowing here exits both the lock and the transaction scope without
						// Commit.
						throw;
					}
			}
							}
						transaction.Commit();

				return;
					}
				}
			}
		}

		#endregion //Object related property declaration: LBOPosition12

		/// <summary>
		/// Get/set overrideable LBOPosition21 as double value.
		/// </summary>	
		#region Object related property declarations: LBOPosition21
		[RangeValueAttribute(-2000,2000)]	
		[Model(false)]	
		public double LBOPosition21{
			// Reads through get_LBOPosition21_Long. A null session or exhausted retries give 0.0.
			get{
				using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_double LBOPosition21"))
				{
				double returnValue=default(double);
				int retryCounter = default(int);
				if (this.SessionInstance != null)
				{
					lock (this.LockObject)
					{
					while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCounter);
								}
								else
								{
							returnValue = GetChannel().get_LBOPosition21_Long(OID_Long, ParentId_Long,ServerObjectId);
									this.SessionInstance.IsServiceAlive = true;
							break;
								}
							}
							catch (CommunicationException communicationException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, this.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, this.SessionInstance);
							}
							catch(Exception exception)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:double LBOPosition21: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,exception);
								throw;
							}
						}
					}
				}
				return returnValue;
				}
			}
			// The setter holds the lock for the whole retry loop, so a slow or failing channel
			// delays every other accessor on this object.
			set{
				using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double LBOPosition21"))
				{
		 			using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
					{
						int retryCounter = default(int);
						lock (this.LockObject)
						{
							while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
					try
					{
						if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
						{
						ReliableChannelHelper.ForceCheckAlive(this.SessionInstance,ref retryCounter);
						}
						else
						{
						GetChannel().set_LBOPosition21_Long(OID_Long, ParentId_Long, ServerObjectId,value);
						this.SessionInstance.IsServiceAlive = true;
						break;
						}
					}
					catch (CommunicationException communicationException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, this.SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, this.SessionInstance);
					}
					catch(Exception exception)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:double LBOPosition21: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,exception);
						throw;
					}
			}
							}
						transaction.Commit();

				return;
					}
				}
			}
		}

		#endregion //Object related property declaration: LBOPosition21

		/// <summary>
		/// Get/set overrideable LBOPosition22 as double value.
		/// </summary>	
		#region Object related property declarations: LBOPosition22
		[RangeValueAttribute(-2000,2000)]	
		[Model(false)]	
		public double LBOPosition22{
			// Reads through get_LBOPosition22_Long with the same retry and default-on-failure
			// behaviour as the other LBO positions.
			get{
				using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_double LBOPosition22"))
				{
				double returnValue=default(double);
				int retryCounter = default(int);
				if (this.SessionInstance != null)
				{
					lock (this.LockObject)
					{
					while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCounter);
								}
								else
								{
							returnValue = GetChannel().get_LBOPosition22_Long(OID_Long, ParentId_Long,ServerObjectId);
									this.SessionInstance.IsServiceAlive = true;
							break;
								}
							}
							catch (CommunicationException communicationException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, this.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, this.SessionInstance);
							}
							catch(Exception exception)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:double LBOPosition22: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,exception);
								throw;
							}
						}
					}
				}
				return returnValue;
				}
			}
			// Writes through set_LBOPosition22_Long. The declared range is not enforced in this
			// accessor.
			set{
				using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double LBOPosition22"))
				{
		 			using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
					{
						int retryCounter = default(int);
						lock (this.LockObject)
						{
							while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
					try
					{
						if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
						{
						ReliableChannelHelper.ForceCheckAlive(this.SessionInstance,ref retryCounter);
						}
						else
						{
						GetChannel().set_LBOPosition22_Long(OID_Long, ParentId_Long, ServerObjectId,value);
						this.SessionInstance.IsServiceAlive = true;
						break;
						}
					}
					catch (CommunicationException communicationException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, this.SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, this.SessionInstance);
					}
					catch(Exception exception)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:double LBOPosition22: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,exception);
						throw;
					}
			}
							}
						transaction.Commit();

				return;
					}
				}
			}
		}

		#endregion //Object related property declaration: LBOPosition22

		/// <summary>
		/// Get/set overrideable LBOPositionReverseArea1 as double value.
		/// </summary>	
		#region Object related property declarations: LBOPositionReverseArea1
		[RangeValueAttribute(-2000,2000)]	
		[Model(false)]	
		public double LBOPositionReverseArea1{
			// Reads through get_LBOPositionReverseArea1_Long. The declared -2000 to 2000 range is
			// again not checked on the returned value.
			get{
				using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_double LBOPositionReverseArea1"))
				{
				double returnValue=default(double);
				int retryCounter = default(int);
				if (this.SessionInstance != null)
				{
					lock (this.LockObject)
					{
					while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCounter);
								}
								else
								{
							returnValue = GetChannel().get_LBOPositionReverseArea1_Long(OID_Long, ParentId_Long,ServerObjectId);
									this.SessionInstance.IsServiceAlive = true;
							break;
								}
							}
							catch (CommunicationException communicationException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, this.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, this.SessionInstance);
							}
							catch(Exception exception)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:double LBOPositionReverseArea1: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,exception);
								throw;
							}
						}
					}
				}
				return returnValue;
				}
			}
			// Writes through set_LBOPositionReverseArea1_Long under the same transaction, lock and
			// retry sequence as the other setters.
			set{
				using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double LBOPositionReverseArea1"))
				{
		 			using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
					{
						int retryCounter = default(int);
						lock (this.LockObject)
						{
							while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
					try
					{
						if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
						{
						ReliableChannelHelper.ForceCheckAlive(this.SessionInstance,ref retryCounter);
						}
						else
						{
						GetChannel().set_LBOPositionReverseArea1_Long(OID_Long, ParentId_Long, ServerObjectId,value);
						this.SessionInstance.IsServiceAlive = true;
						break;
						}
					}
					catch (CommunicationException communicationException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, this.SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, this.SessionInstance);
					}
					catch(Exception exception)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:double LBOPositionReverseArea1: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,exception);
						throw;
					}
			}
							}
						// Committed after the loop regardless of how it ended; only an exception
						// other than the two handled types skips this line.
						transaction.Commit();

				return;
					}
				}
			}
		}

		#endregion //Object related property declaration: LBOPositionReverseArea1
		}
		#endregion //Main
	#region StationSetup Collection
	#endregion //Collection
}
	#region Derived proxy types
	#endregion
#pragma warning restore 109,162,618,660,661,672,649
