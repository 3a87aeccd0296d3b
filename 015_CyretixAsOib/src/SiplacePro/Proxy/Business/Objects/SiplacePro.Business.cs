/*
 * Exposes read-only facts about a table and operations on its feeders and tracks by forwarding
 * each call to a remote service channel, identified by the table's OID_Long and, where a feeder
 * type is involved, that object's OID_Long. Every member follows one pattern: it opens a logging
 * context named after itself, takes LockObject, and loops until a call succeeds or the retry
 * counter reaches SessionInstance.MaxNumberOfRetryAttempts. While the session is neither alive nor
 * initializing, each pass runs ReliableChannelHelper.ForceCheckAlive instead of the call, and
 * communication or socket errors go to ReliableChannelHelper.HandleCommunicationError. The three
 * state-changing methods wrap the loop in a TransactionScope, commit it, and then pass the outcome
 * through an On...BusinessRuleCheck hook.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.ServiceModel;
	using System.Resources;
	using System.ServiceModel.PeerResolvers;
	using System.Net.Security;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Enumerations;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.ConfigurationData;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.Common.Proxy.ConfigurationData;
	using Ext.System;
	using Ext.System.Collections;
	using APPLICATION_CONSTANTS = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Constants;
	
	public sealed partial class Table : IProxy, IUndo
	{
		#region Run-Time Properties
		
		#region Custom
		
		#region Model
		
		/// <summary>
		/// Reports whether any feeder sits on a blocked track, asking the server on every read with
		/// no local caching, so two reads in a row can differ. A null SessionInstance or a run out
		/// of retries yields false, just as a real false answer would.
		/// </summary>
		[Model(false)]
		public bool IsAnyFeederOnBlockedTrack
		{
			get
			{
				// The scope is disposed when the getter returns or throws, so the log context
				// covers the whole retry sequence, including any wait on the lock.
				using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_bool " + "IsAnyFeederOnBlockedTrack"))
				{
					bool retval = default(bool);
					int nRetryCount = 0;
	
					// With no session there is no channel to ask, so the getter skips the server
					// entirely and returns the default value.
					if (SessionInstance != null)
					{
						// The whole retry sequence, network waits included, runs under LockObject,
						// so other callers that lock the same object wait until this read finishes
						// or gives up.
						lock(LockObject)
						{
							// The loop ends on success (break), on an exception that escapes, or
							// when nRetryCount, which the loop itself never increments and only
							// the helpers receive by ref, reaches the maximum; with a maximum of 0
							// the body never runs and false is returned.
							while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									// While the session is marked dead and not initializing, the
									// remote call is not attempted; ForceCheckAlive gets the
									// counter by ref and the loop retests the condition, so
									// leaving this branch depends on that helper changing the
									// session state or the counter.
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
										continue;
									}
	
									// Only the numeric object identifier crosses the channel; a
									// fresh channel is fetched on each attempt rather than held
									// across retries.
									retval = this.GetChannel().get_IsAnyFeederOnBlockedTrack_Long(this.OID_Long);
									// A successful call marks the shared session alive, which lets
									// later calls from any member skip the alive check.
									SessionInstance.IsServiceAlive = true;
	
									break;
								}
								catch (CommunicationException ex)
								{
									// CommunicationException and SocketException are not rethrown
									// here; the helper receives the counter by ref, and unless it
									// throws, the loop tries again.
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
								}
								catch (System.Exception ex)
								{
									// Any other failure is treated as non-transient: it is logged
									// with the property name and type and rethrown at once, with
									// no further attempts.
									Logger.DoLog("Table:" + "bool" + " " + "IsAnyFeederOnBlockedTrack" + ": Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
					}
	
					// Reaching this line without a successful call leaves retval at false, so
					// callers cannot tell "no such feeder" from "server unreachable".
					return retval;
				}
			}
		}
		
		#endregion
		

		#region Model
		
		/// <summary>
		/// Number of feeders on this table as counted by the server, fetched with the same guarded
		/// retry loop; 0 is also what comes back when SessionInstance is null or every attempt
		/// fails.
		/// </summary>
		[Model(false)]
		public int CountOfFeedersOnTable
		{
			get
			{
				using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_int " + "CountOfFeedersOnTable"))
				{
					int retval = default(int);
					int nRetryCount = 0;
	
					if (SessionInstance != null)
					{
						lock(LockObject)
						{
							while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
										continue;
									}
	
									// The count is computed remotely for this table's OID; nothing
									// is tallied on the client side.
									retval = this.GetChannel().get_CountOfFeedersOnTable_Long(this.OID_Long);
									SessionInstance.IsServiceAlive = true;
	
									break;
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
								}
								catch (System.Exception ex)
								{
									Logger.DoLog("Table:" + "int" + " " + "CountOfFeedersOnTable" + ": Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
					}
	
					return retval;
				}
			}
		}
		
		#endregion
		

		#region Model
		
		/// <summary>
		/// Whether any feeder on this table is fixed, as reported by the server. This and
		/// IsAnyFeederUnfixed are separate remote calls, each taking the lock on its own, so
		/// reading both does not give a consistent snapshot if the table changes between them.
		/// </summary>
		[Model(false)]
		public bool IsAnyFeederFixed
		{
			get
			{
				using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_bool " + "IsAnyFeederFixed"))
				{
					bool retval = default(bool);
					int nRetryCount = 0;
	
					if (SessionInstance != null)
					{
						lock(LockObject)
						{
							while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
										continue;
									}
	
									// Returns false on a null session or when retries run out, the
									// same as a genuine "none fixed" answer.
									retval = this.GetChannel().get_IsAnyFeederFixed_Long(this.OID_Long);
									SessionInstance.IsServiceAlive = true;
	
									break;
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
								}
								catch (System.Exception ex)
								{
									Logger.DoLog("Table:" + "bool" + " " + "IsAnyFeederFixed" + ": Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
					}
	
					return retval;
				}
			}
		}
		
		#endregion
		

		#region Model
		
		/// <summary>
		/// Whether any feeder is unfixed, obtained by its own server call and not derived from
		/// IsAnyFeederFixed.
		/// </summary>
		[Model(false)]
		public bool IsAnyFeederUnfixed
		{
			get
			{
				using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_bool " + "IsAnyFeederUnfixed"))
				{
					bool retval = default(bool);
					int nRetryCount = 0;
	
					if (SessionInstance != null)
					{
						lock(LockObject)
						{
							while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
										continue;
									}
	
									// Same retry and logging rules as the other getters; only the
									// remote operation differs.
									retval = this.GetChannel().get_IsAnyFeederUnfixed_Long(this.OID_Long);
									SessionInstance.IsServiceAlive = true;
	
									break;
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
								}
								catch (System.Exception ex)
								{
									Logger.DoLog("Table:" + "bool" + " " + "IsAnyFeederUnfixed" + ": Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
					}
	
					return retval;
				}
			}
		}
		
		#endregion
		

		#region Model
		
		/// <summary>
		/// Whether any component on the table is fixed; the component counterpart of
		/// IsAnyFeederFixed, with the same default-false behaviour when no successful call is made.
		/// </summary>
		[Model(false)]
		public bool IsAnyComponentFixed
		{
			get
			{
				using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_bool " + "IsAnyComponentFixed"))
				{
					bool retval = default(bool);
					int nRetryCount = 0;
	
					if (SessionInstance != null)
					{
						lock(LockObject)
						{
							while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
										continue;
									}
	
									retval = this.GetChannel().get_IsAnyComponentFixed_Long(this.OID_Long);
									SessionInstance.IsServiceAlive = true;
	
									break;
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
								}
								catch (System.Exception ex)
								{
									Logger.DoLog("Table:" + "bool" + " " + "IsAnyComponentFixed" + ": Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
					}
	
					return retval;
				}
			}
		}
		
		#endregion
		

		#region Model
		
		/// <summary>
		/// Whether any component is unfixed; like the other pairs, it is queried separately from
		/// IsAnyComponentFixed rather than computed as its negation.
		/// </summary>
		[Model(false)]
		public bool IsAnyComponentUnfixed
		{
			get
			{
				using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_bool " + "IsAnyComponentUnfixed"))
				{
					bool retval = default(bool);
					int nRetryCount = 0;
	
					if (SessionInstance != null)
					{
						lock(LockObject)
						{
							while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
										continue;
									}
	
									// A successful read here also refreshes the shared
									// IsServiceAlive flag for the whole session.
									retval = this.GetChannel().get_IsAnyComponentUnfixed_Long(this.OID_Long);
									SessionInstance.IsServiceAlive = true;
	
									break;
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
								}
								catch (System.Exception ex)
								{
									Logger.DoLog("Table:" + "bool" + " " + "IsAnyComponentUnfixed" + ": Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
					}
	
					return retval;
				}
			}
		}
		
		#endregion
		
		#endregion
		
		#endregion
		
		#region Server-Methods 

		#region Custom
		#region IsFeederTypeAllowed(IFeederType feederType)

		/// <param name="feederType">Parameter converted from type IFeederType</param>
		public bool IsFeederTypeAllowed
  			(IFeederType feederType)
		{
			// Unlike the getters, the methods have no inner catch-all: any exception other than a
			// communication or socket error leaves the loop and reaches the outer catch, which
			// logs it under the method name and rethrows.
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("IsFeederTypeAllowed_Long"))
			{
				try
				{
					// The feeder type must be an ObjectBase so its OID can be sent; another
					// implementation throws InvalidCastException and a null argument throws on
					// OID_Long, both before the lock is taken, so no server call is made.
					long feederType_OID = ((ObjectBase)feederType).OID_Long;
					bool returnvalue = default(bool);
					int nRetryCount = 0;
			
					// There is no null check on SessionInstance here, so a missing session ends in
					// an exception that the outer catch logs and rethrows instead of a default
					// result.
					lock(LockObject)
					{
						while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
									continue;
								}
			
								// The server decides from the table OID and feeder-type OID
								// whether the type is allowed; no rule is evaluated locally.
								returnvalue = this.GetChannel().IsFeederTypeAllowed_Long(this.OID_Long, feederType_OID);
								SessionInstance.IsServiceAlive = true;
			
								break;
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
							}
						}
					}
			
					// If retries run out without an escaping exception, false is returned, which
					// reads the same as a refusal.
					return returnvalue;
				}
				catch (Exception ex)
				{
					// Logging then rethrowing with a bare throw keeps the original stack trace for
					// the caller.
					Logger.DoLog("Table.IsFeederTypeAllowed(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		#endregion
		
		#region AcceptFeederType(IFeederType feederType, Integer targetStartTrack)

		/// <param name="feederType">Parameter converted from type IFeederType</param>
		/// <param name="targetStartTrack">Parameter converted from type Integer</param>
		public bool AcceptFeederType
  			(IFeederType feederType, int targetStartTrack)
		{
			// Asks the server whether this table accepts the given feeder type starting at
			// targetStartTrack; the track number is passed through unchecked, so range checking is
			// left to the server.
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("AcceptFeederType_Long"))
			{
				try
				{
					long feederType_OID = ((ObjectBase)feederType).OID_Long;
					int targetStartTrack_Int = targetStartTrack;
					bool returnvalue = default(bool);
					int nRetryCount = 0;
			
					lock(LockObject)
					{
						while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
									continue;
								}
			
								// Both identifiers and the start track go out in one call; a
								// failed attempt resends the same three values.
								returnvalue = this.GetChannel().AcceptFeederType_Long(this.OID_Long, feederType_OID, targetStartTrack_Int);
								SessionInstance.IsServiceAlive = true;
			
								break;
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
							}
						}
					}
			
					// False may mean rejection or that no attempt succeeded.
					return returnvalue;
				}
				catch (Exception ex)
				{
					Logger.DoLog("Table.AcceptFeederType(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		#endregion
		
		#region ShiftFeedersFromBlockedTracks()

		/// <summary>
		/// This method shift all feeders on blocked tracks, so that blocked tracks won't have any feeders!
		/// </summary>
		public bool ShiftFeedersFromBlockedTracks
  			()
		{
			// Changes table state on the server, so unlike the query methods the remote call runs
			// inside a TransactionScope bound to the session, and the hook runs afterwards.
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("ShiftFeedersFromBlockedTracks_Long"))
			{
				try
				{
					bool returnvalue = default(bool);
					var returnValue_Int = default(bool);
			
					#region Code-generated
					
					// The scope is opened before the lock and disposed after it is released; if an
					// exception escapes the loop, Commit is skipped and disposal of the scope is
					// what follows.
					using (TransactionScope transaction = new TransactionScope(SessionInstance))
					{
						int nRetryCount = 0;
						lock(LockObject)
						{
							while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
										continue;
									}
			
									// The server's answer goes into returnValue_Int first and is
									// copied to returnvalue only after the loop, right before the
									// commit.
									returnValue_Int = this.GetChannel().ShiftFeedersFromBlockedTracks_Long(this.OID_Long);
									SessionInstance.IsServiceAlive = true;
			
									break;
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
								}
							}
						}
			
						returnvalue = returnValue_Int;
						// Commit runs whenever the loop ends without an escaping exception,
						// including when the attempts run out with no successful call; with a
						// maximum of 0 the transaction is committed without the server being
						// contacted.
						transaction.Commit();
					}
					#endregion
			
					// The business-rule hook runs outside the lock and after the commit, and
					// whatever it returns replaces the server's answer as the method result.
					returnvalue = OnShiftFeedersFromBlockedTracksBusinessRuleCheck(returnvalue);
					
					return returnvalue;
				}
				catch (Exception ex)
				{
					Logger.DoLog("Table.ShiftFeedersFromBlockedTracks(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		#endregion
		
		#region FixFeedersAndComponents(Boolean bFix, Boolean bApplyToComponentsAlso)

		/// <param name="bFix">Parameter converted from type Boolean</param>
		/// <param name="bApplyToComponentsAlso">Parameter converted from type Boolean</param>
		public void FixFeedersAndComponents
  			(bool bFix, bool bApplyToComponentsAlso)
		{
			// Applies bFix to the table's feeders and, when bApplyToComponentsAlso is true, also
			// to components, in one server call inside a transaction; no value is returned to the
			// caller.
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("FixFeedersAndComponents_Long"))
			{
				try
				{
					bool bFix_Bool = bFix;
					bool bApplyToComponentsAlso_Bool = bApplyToComponentsAlso;
			
					#region Code-generated
					
					using (TransactionScope transaction = new TransactionScope(SessionInstance))
					{
						int nRetryCount = 0;
						lock(LockObject)
						{
							while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
										continue;
									}
			
									// Both flags are sent as given; because the call returns
									// nothing, success is only visible through the absence of an
									// exception and the IsServiceAlive flag being set.
									this.GetChannel().FixFeedersAndComponents_Long(this.OID_Long, bFix_Bool, bApplyToComponentsAlso_Bool);
									SessionInstance.IsServiceAlive = true;
			
									break;
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
								}
							}
						}
			
						// As in ShiftFeedersFromBlockedTracks, the commit happens even if no
						// attempt reached the server.
						transaction.Commit();
					}
					#endregion
			
					// The hook receives the caller's original arguments and runs after the commit,
					// so checks or side effects it performs do not take part in the transaction.
					OnFixFeedersAndComponentsBusinessRuleCheck(bFix, bApplyToComponentsAlso);
				}
				catch (Exception ex)
				{
					Logger.DoLog("Table.FixFeedersAndComponents(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		#endregion
		
		#region GetEndTrack(Integer nStartTrack, IFeederType feederType)

		/// <summary>
		/// This method returns the end track (in the direction of build direction i.e. the end track is closer to magazine) for a feeder type. 
		/// This function doesn't take into account the blocked tracks.
		/// </summary>
		/// <param name="nStartTrack">Start track of the feeder</param>
		/// <param name="feederType">Feeder objec</param>
		/// <returns>
		/// Return position of the track where feeder will end
		/// otherwise returns 0
		/// </returns>
		public int GetEndTrack
  			(int nStartTrack, IFeederType feederType)
		{
			// Read-only query with no transaction and no business-rule hook; the result comes
			// straight from the server, and 0 is also what a null-free call returns when every
			// attempt fails.
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GetEndTrack_Long"))
			{
				try
				{
					int nStartTrack_Int = nStartTrack;
					long feederType_OID = ((ObjectBase)feederType).OID_Long;
					int returnValue = default(int);
					int nRetryCount = 0;
			
					lock(LockObject)
					{
						while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
									continue;
								}
			
								// Argument order on the channel is table OID, start track,
								// feeder-type OID, which differs from the public parameter order.
								returnValue = this.GetChannel().GetEndTrack_Long(this.OID_Long, nStartTrack_Int, feederType_OID);
								SessionInstance.IsServiceAlive = true;
			
								break;
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
							}
						}
					}
				
					// A returned 0 may be the documented "no end track" answer or simply the
					// untouched default.
					return returnValue;
				}
				catch (Exception ex)
				{
					Logger.DoLog("Table.GetEndTrack(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		#endregion
		
		#region GetEndTrackWithOutAdditionalBlockedTracks(Integer nStartTrack, IFeederType feederType)

		/// <summary>
		/// This method returns the end track (in the direction of build direction i.e. the end track is closer to magazine) for a feeder type. 
		/// This function doesn't take into account the blocked tracks.
		/// </summary>
		/// <param name="nStartTrack">Start track of the feeder</param>
		/// <param name="feederType">Feeder objec</param>
		/// <returns>
		/// Return position of the track where feeder will end
		/// otherwise returns 0
		/// </returns>
		public int GetEndTrackWithOutAdditionalBlockedTracks
  			(int nStartTrack, IFeederType feederType)
		{
			// Same inputs as GetEndTrack, but this version runs inside a TransactionScope and
			// passes the server's answer through
			// OnGetEndTrackWithOutAdditionalBlockedTracksBusinessRuleCheck, which may replace it.
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GetEndTrackWithOutAdditionalBlockedTracks_Long"))
			{
				try
				{
					int nStartTrack_Int = nStartTrack;
					long feederType_OID = ((ObjectBase)feederType).OID_Long;
					int returnValue = default(int);
					var returnValue_Int = default(int);
			
					#region Code-generated
					
					// The transaction wraps a query, so Commit here closes the scope after the
					// read rather than confirming a change made on the client side.
					using (TransactionScope transaction = new TransactionScope(SessionInstance))
					{
						int nRetryCount = 0;
						lock(LockObject)
						{
							while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
										continue;
									}
			
									// The intermediate returnValue_Int keeps the raw server value
									// separate until the loop finishes.
									returnValue_Int = this.GetChannel().GetEndTrackWithOutAdditionalBlockedTracks_Long(this.OID_Long, nStartTrack_Int, feederType_OID);
									SessionInstance.IsServiceAlive = true;
			
									break;
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
								}
							}
						}
			
						returnValue = returnValue_Int;
						transaction.Commit();
					}
					#endregion
			
					// The hook receives the server value together with the original start track
					// and feeder type, and its result is what the caller gets.
					returnValue = OnGetEndTrackWithOutAdditionalBlockedTracksBusinessRuleCheck(returnValue, nStartTrack, feederType);
					
					return returnValue;
				}
				catch (Exception ex)
				{
					Logger.DoLog("Table.GetEndTrackWithOutAdditionalBlockedTracks(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		#endregion

		#region GetTrackCount(Integer nStartTrack, IFeederType feederType)

		/// <summary>
		/// This method returns the number of tracks. This function doesn't take into account the blocked tracks.
		/// </summary>
		/// <param name="nStartTrack">Start track of the feeder</param>
		/// <param name="feederType">Feeder objec</param>
		/// <returns>
		/// return value = number of tracks (end track - starttrack . basically the length of the feeder)
		/// Otherwise -1 is return if the parameters are incorrect
		/// </returns>
		public int GetTrackCount
  			(int nStartTrack, IFeederType feederType)
		{
			// Asks the server for the feeder's length in tracks from nStartTrack; besides the
			// documented -1 for bad parameters, the caller can also get 0 when no attempt
			// succeeds.
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GetTrackCount_Long"))
			{
				try
				{
					int nStartTrack_Int = nStartTrack;
					long feederType_OID = ((ObjectBase)feederType).OID_Long;
					int returnValue = default(int);
					int nRetryCount = 0;
			
					lock(LockObject)
					{
						while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
									continue;
								}
			
								// No transaction or hook is involved; the count is returned
								// exactly as the server reports it.
								returnValue = this.GetChannel().GetTrackCount_Long(this.OID_Long, nStartTrack_Int, feederType_OID);
								SessionInstance.IsServiceAlive = true;
			
								break;
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
							}
						}
					}
				
					// Returned after the lock is released, so later calls may see a table that has
					// changed since.
					return returnValue;
				}
				catch (Exception ex)
				{
					Logger.DoLog("Table.GetTrackCount(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		#endregion
		
		#region IsFeederAllowed(Integer startTrack, IFeederType feederType)

		/// <param name="startTrack">Parameter converted from type Integer</param>
		/// <param name="feederType">Parameter converted from type IFeederType</param>
		public bool IsFeederAllowed
  			(int startTrack, IFeederType feederType)
		{
			// Checks with the server whether a feeder of this type may start at startTrack on this
			// table; no placement is made.
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("IsFeederAllowed_Long"))
			{
				try
				{
					int startTrack_Int = startTrack;
					long feederType_OID = ((ObjectBase)feederType).OID_Long;
					bool returnvalue = default(bool);
					int nRetryCount = 0;
			
					lock(LockObject)
					{
						while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
									continue;
								}
			
								// Note the channel takes the start track before the feeder-type
								// OID, matching the public parameter order here but not in
								// AcceptFeederType.
								returnvalue = this.GetChannel().IsFeederAllowed_Long(this.OID_Long, startTrack_Int, feederType_OID);
								SessionInstance.IsServiceAlive = true;
			
								break;
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
							}
						}
					}
			
					// False covers both a disallowed position and a run with no successful call.
					return returnvalue;
				}
				catch (Exception ex)
				{
					Logger.DoLog("Table.IsFeederAllowed(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		#endregion

		#endregion
		
		#endregion
	}
}
