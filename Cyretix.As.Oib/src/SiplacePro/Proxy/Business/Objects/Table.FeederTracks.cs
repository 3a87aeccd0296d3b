using System;
using System.ServiceModel;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Summary description for Table.
	/// </summary>
	public sealed partial class Table : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{
		#region Public model attributes

		/// <summary>
		/// Gets the number of feeders currently loaded on this table.
		/// </summary>
		/// <returns>Number of feeders</returns>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public int CountOfFeedersOnTable
		{
			get
			{
				// Stays 0 when SessionInstance is null or every retry fails, so callers cannot
				// tell "no feeders" from "no answer".
				int pnFeedersCount = 0;
				int currentRetryCount = 0;

				// Without a session there is no channel, so the getter skips the server and
				// returns the default.
				if (SessionInstance != null)
				{
					// The lock serializes all calls on this table, so retry counting and the
					// IsServiceAlive update of one call are not interleaved with another.
					lock (this.LockObject)
					{
						// The counter rises only through ForceCheckAlive and
						// HandleCommunicationError, so the loop ends either on success or when
						// those helpers have used up the allowed attempts.
						while (currentRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// When the service is known to be down and the session is not
								// starting up, the server is not called; the alive check runs
								// instead and the loop tries again.
								if (!SessionInstance.IsServiceAlive
									&& !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentRetryCount);
								}
								else
								{
									// Only reached while the service is alive or the session is
									// initializing; a normal return marks the service alive and
									// leaves the loop.
									pnFeedersCount = GetChannel().get_CountOfFeedersOnTable_Long(OID_Long);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								// Communication and socket failures are counted as retryable; any
								// other exception is logged and rethrown at once without a retry.
								ReliableChannelHelper.HandleCommunicationError(ref currentRetryCount, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref currentRetryCount, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								// Non-communication errors are treated as fatal for this getter,
								// and the original exception is rethrown unchanged.
								Logger.DoLog("Table:int CountOfFeedersOnTable: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
				}

				return pnFeedersCount;
			}
		}

		/// <summary>
		/// Gets whether a feeder is fixed on the table.
		/// </summary>
		/// <returns><code>true</code>, if any feeder is fixed, otherwise <code>false</code>.</returns>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public bool IsAnyFeederFixed
		{
			get
			{
				// Returns false both when no feeder is fixed and when no server answer was
				// obtained.
				bool pbIsAnyFeederFixed = false;
				int currentRetryCount = 0;

				if (SessionInstance != null)
				{
					lock (this.LockObject)
					{
						while (currentRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive
									&& !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentRetryCount);
								}
								else
								{
									// Uses the same retry pattern as CountOfFeedersOnTable; only
									// the server getter differs.
									pbIsAnyFeederFixed = GetChannel().get_IsAnyFeederFixed_Long(OID_Long);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref currentRetryCount, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref currentRetryCount, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("Table:bool IsAnyFeederFixed: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
				}

				return pbIsAnyFeederFixed;
			}
		}

		/// <summary>
		/// Gets whether a feeder is unfixed on the table.
		/// </summary>
		/// <returns><code>true</code>, if any feeder is unfixed, otherwise <code>false</code>.</returns>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public bool IsAnyFeederUnfixed
		{
			get
			{
				// Returns false both when no feeder is unfixed and when no server answer was
				// obtained.
				bool pbIsAnyFeederUnfixed = false;
				int currentRetryCount = 0;

				if (SessionInstance != null)
				{
					lock (this.LockObject)
					{
						while (currentRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive
									&& !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentRetryCount);
								}
								else
								{
									pbIsAnyFeederUnfixed = GetChannel().get_IsAnyFeederUnfixed_Long(OID_Long);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref currentRetryCount, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref currentRetryCount, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("Table:bool IsAnyFeederUnfixed: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
				}

				return pbIsAnyFeederUnfixed;
			}
		}


		/// <summary>
		/// Gets whether a component is fixed on the table.
		/// </summary>
		/// <returns><code>true</code>, if any component is fixed, otherwise <code>false</code>.</returns>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public bool IsAnyComponentFixed
		{
			get
			{
				// Returns false both when no component is fixed and when no server answer was
				// obtained.
				bool pbIsAnyComponentFixed = false;
				int currentRetryCount = 0;

				if (SessionInstance != null)
				{
					lock (this.LockObject)
					{
						while (currentRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive
									&& !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentRetryCount);
								}
								else
								{
									pbIsAnyComponentFixed = GetChannel().get_IsAnyComponentFixed_Long(OID_Long);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref currentRetryCount, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref currentRetryCount, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("Table:bool IsAnyComponentFixed: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
				}

				return pbIsAnyComponentFixed;
			}
		}


		/// <summary>
		/// Gets whether a component is unfixed on the table.
		/// </summary>
		/// <returns><code>true</code>, if any component is unfixed, otherwise <code>false</code>.</returns>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public bool IsAnyComponentUnfixed
		{
			get
			{
				// Returns false both when no component is unfixed and when no server answer was
				// obtained.
				bool pbIsAnyComponentUnfixed = false;
				int currentRetryCount = 0;

				if (SessionInstance != null)
				{
					lock (this.LockObject)
					{
						while (currentRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive
									&& !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentRetryCount);
								}
								else
								{
									pbIsAnyComponentUnfixed = GetChannel().get_IsAnyComponentUnfixed_Long(OID_Long);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref currentRetryCount, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref currentRetryCount, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("Table:bool IsAnyComponentUnfixed: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
				}

				return pbIsAnyComponentUnfixed;
			}
		}
		#endregion


		#region Public Method(s) for external client of SiplacePro.Proxy.Business.Objects Assembly


		/// <summary>
		/// This function checks if a given feeder can be placed on the specified start 
		/// track.
		/// </summary>
		/// <remarks>
		///	<p><b>0x80010509 : ErrorParameterInvalid</b> (If the feeder type is invalid.)</p>
		///	<p><b>0x80020999 : ErrorParameterInvalidTrack</b> (If the feeder type does not 
		///		fit on table at specified track.)</p>
		/// </remarks>
		/// <param name="feederType">interface of the feeder type</param>
		/// <param name="targetStartTrack">table track number for the start of the 
		///   feeder slot block; this should be calculated by the client by analyzing 
		///   the parameters of the feeder type, especially the block width</param>
		/// <returns><b>true</b>, if the feeder represented by <i>feederType</i> can be placed 
		///          on a track starting with <i>targetStartTrack</i>, <b>false</b> otherwise.</returns>
		public bool AcceptFeederType(Proxy.Business.Interfaces.IFeederType feederType, int targetStartTrack)
		{
			try
			{
				// The feeder type must be an ObjectBase at runtime, or this cast throws
				// InvalidCastException; a null feederType throws NullReferenceException. Either is
				// logged by the outer catch and rethrown.
				long feederTypeOID_Long = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)(object)feederType).OID_Long;
				// this is an explicit copy
				// otherwise we'd change immediately the properties of the layout within the calling client!
				int pStartTrack = targetStartTrack;
				bool pbIsValid = false;
				int currentRetryCount = 0;

				// Unlike the getters, SessionInstance is not checked for null here, so a missing
				// session fails with an exception instead of returning false.
				lock (this.LockObject)
				{
					// Retryable errors are handled inside the loop; any other exception escapes to
					// the outer catch, is logged once and is rethrown.
					while (currentRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive
								&& !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentRetryCount);
							}
							else
							{
								pbIsValid = GetChannel().AcceptFeederType_Long(OID_Long, feederTypeOID_Long, pStartTrack);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref currentRetryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref currentRetryCount, ex, SessionInstance);
						}
					}
				}

				// Stays false when every retry fails, so a failed call looks the same as a feeder
				// that does not fit.
				return pbIsValid;
			}
			catch (Exception ex)
			{
				Logger.DoLog("Table.AcceptFeederType(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// This function removes all feeders from blocked tracks and fits them 
		/// into available tracks.
		/// </summary>
		/// <remarks>
		///	<p>This function does the following :
		///		<list type="number">
		///			<item>First it checks the availability of the tracks on which it has 
		///				to place components from blocked tracks.
		///			</item>
		///			<item>Secondly it changes the feeder positions from one track to 
		///				another in such a way that it does not get placed on any of 
		///				the blocked tracks.
		///			</item>
		///		</list>
		///	</p>
		/// </remarks>
		/// <returns><c>true</c> otherwise <c>false</c></returns>
		public bool ShiftFeedersFromBlockedTracks()
		{
			try
			{
				bool pbResult = false;
				// The server call runs inside a transaction scope that is committed only after the
				// retry loop ends, so an exception leaves the scope uncommitted.
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					// this is an explicit copy
					// otherwise we'd change immediately the properties of the layout within the calling client!
					bool pbResponse = false;
					int currentRetryCount = 0;

					lock (this.LockObject)
					{
						while (currentRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive
									&& !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentRetryCount);
								}
								else
								{
									// The server result is passed on through pbResult to the
									// business rule check below.
									pbResponse = GetChannel().ShiftFeedersFromBlockedTracks_Long(OID_Long);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref currentRetryCount, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref currentRetryCount, ex, SessionInstance);
							}
						}
					}

					pbResult = pbResponse;
					// Commit runs even when all retries failed and pbResponse is still false.
					ts.Commit();
				}
				// The business rule check runs after the transaction is committed and may replace
				// the server's result.
				pbResult = OnShiftFeedersFromBlockedTracksBusinessRuleCheck(pbResult);
				return pbResult;
			}
			catch (Exception ex)
			{
				Logger.DoLog("Table.ShiftFeedersFromBlockedTracks(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// This function fixes/unfixes all the loaded feeders and optionally the components to take 
		/// direct access of those feeders to the table.
		/// </summary>
		/// <remarks>
		///	<p>
		///		To load/remove a component from/on a fixed feeder(move it in/out of the fixing area), it needs to be 
		///		unfixed.
		///	</p>
		/// </remarks>
		/// <param name="bFix">Flag to represent if to fix the feeders.</param>
		/// <param name="bApplyToComponentsAlso">Flag to represent if to fix the components also.</param>
		public void FixFeedersAndComponents(bool bFix, bool bApplyToComponentsAlso)
		{
			try
			{
				// Copies are sent to the server, while the original arguments are passed to the
				// business rule check.
				bool pbFix = bFix;
				bool pbApplyToComponentsAlso = bApplyToComponentsAlso;
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int currentRetryCount = 0;

					lock (this.LockObject)
					{
						while (currentRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive
									&& !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentRetryCount);
								}
								else
								{
									// There is no return value, so if every retry fails the method
									// still commits and runs the rule check without any sign of
									// the failure.
									GetChannel().FixFeedersAndComponents_Long(OID_Long, pbFix, pbApplyToComponentsAlso);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref currentRetryCount, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref currentRetryCount, ex, SessionInstance);
							}
						}
					}

					ts.Commit();
				}
				// Runs only after a successful commit; if this check throws, the exception is
				// logged and rethrown, but the server change has already been committed.
				OnFixFeedersAndComponentsBusinessRuleCheck(bFix, bApplyToComponentsAlso);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Table.FixFeedersAndComponents(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// This function gets the end track for a feeder of specified type 
		/// loaded from the specified start track no.
		/// </summary>
		/// <returns>End track no.</returns>
		public int GetEndTrack(int nStartTrack, Proxy.Business.Interfaces.IFeederType feederType)
		{
			try
			{
				// this is an explicit copy
				// otherwise we'd change immediately the properties of the layout within the calling client!
				int pnStartTrack = nStartTrack;
				// Requires feederType to be an ObjectBase, as in AcceptFeederType.
				long feederTypeOID_Long = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)(object)feederType).OID_Long;
				// Returns 0 when no server answer was obtained.
				int pnEndTrack = 0;
				int currentRetryCount = 0;

				// This read runs without a transaction scope, while
				// GetEndTrackWithOutAdditionalBlockedTracks wraps its read in one.
				lock (this.LockObject)
				{
					while (currentRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive
								&& !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentRetryCount);
							}
							else
							{
								pnEndTrack = GetChannel().GetEndTrack_Long(OID_Long, pnStartTrack, feederTypeOID_Long);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref currentRetryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref currentRetryCount, ex, SessionInstance);
						}
					}
				}

				return pnEndTrack;
			}
			catch (Exception ex)
			{
				Logger.DoLog("Table.GetEndTrack(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// This function gets the end track for a feeder of specified type 
		/// loaded from the specified start track no. with out additionally consider* tracks blocked by the feeder automatism if enabled.
		/// </summary>
		/// <returns>End track no.</returns>
		public int GetEndTrackWithOutAdditionalBlockedTracks(int nStartTrack, Proxy.Business.Interfaces.IFeederType feederType)
		{
			try
			{
				// this is an explicit copy
				// otherwise we'd change immediately the properties of the layout within the calling client!
				int pnStartTrack = nStartTrack;
				long feederTypeOID_Long = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)(object)feederType).OID_Long;
				int pnEndTrack = 0;
				// This read is wrapped in a committed transaction, and its result is then passed
				// through a business rule check.
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int currentRetryCount = 0;

					lock (this.LockObject)
					{
						while (currentRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive
									&& !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentRetryCount);
								}
								else
								{
									pnEndTrack = GetChannel().GetEndTrackWithOutAdditionalBlockedTracks_Long(OID_Long, pnStartTrack, feederTypeOID_Long);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref currentRetryCount, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref currentRetryCount, ex, SessionInstance);
							}
						}
					}

					ts.Commit();
				}
				// The rule check gets the original start track and feeder type and may replace the
				// end track returned by the server.
				pnEndTrack = OnGetEndTrackWithOutAdditionalBlockedTracksBusinessRuleCheck(pnEndTrack, nStartTrack, feederType);
				return pnEndTrack;
			}
			catch(Exception ex)
			{
				Logger.DoLog("Table.GetEndTrackWithOutAdditionalBlockedTracks(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// This function gets the nTrackCount for a feeder of specified type 
		/// loaded from the specified start track no.
		/// </summary>
		/// <returns>nTrackCount no.</returns>
		public int GetTrackCount(int nStartTrack, Proxy.Business.Interfaces.IFeederType feederType)
		{
			try
			{
				// this is an explicit copy
				// otherwise we'd change immediately the properties of the layout within the calling client!
				int pnStartTrack = nStartTrack;
				long feederTypeOID_Long = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)(object)feederType).OID_Long;
				// Returns 0 when no server answer was obtained.
				int pnTrackCount = 0;
				int currentRetryCount = 0;

				lock (this.LockObject)
				{
					while (currentRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive
								&& !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentRetryCount);
							}
							else
							{
								pnTrackCount = GetChannel().GetTrackCount_Long(OID_Long, pnStartTrack, feederTypeOID_Long);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref currentRetryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref currentRetryCount, ex, SessionInstance);
						}
					}
				}

				return pnTrackCount;
			}
			catch(Exception ex)
			{
				Logger.DoLog("Table.GetTrackCount(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// This function returns if the specified track is allowed for the specified feeder.
		/// </summary>
		/// <returns>True , if allowed.</returns>
		public bool IsFeederAllowed(int startTrack, Proxy.Business.Interfaces.IFeederType feederType)
		{
			try
			{
				// this is an explicit copy
				// otherwise we'd change immediately the properties of the layout within the calling client!
				int pStartTrack = startTrack;
				long feederTypeOID_Long = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)(object)feederType).OID_Long;
				// Returns false when no server answer was obtained, which is the same as the track
				// not being allowed.
				bool pbResult = false;
				int currentRetryCount = 0;

				lock (this.LockObject)
				{
					while (currentRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive
								&& !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentRetryCount);
							}
							else
							{
								pbResult = GetChannel().IsFeederAllowed_Long(OID_Long, pStartTrack, feederTypeOID_Long);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref currentRetryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref currentRetryCount, ex, SessionInstance);
						}
					}
				}

				return pbResult;
			}
			catch (Exception ex)
			{
				Logger.DoLog("Table.IsFeederAllowed(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// This function gets the offset set on the table.
		/// </summary>
		/// <param name="pdX">X coordinate</param>
		/// <param name="pdY">Y coordinate</param>
		/// <param name="pdZ">Z coordinate</param>
		public void GetOffset(out double pdX, out double pdY, out double pdZ)
		{
			try
			{
				// Server values go into locals first, so the out parameters are written only after
				// the retry loop ends.
				double serverPdX = 0.0;
				double serverPdY = 0.0;
				double serverPdZ = 0.0;

				// Out parameters must be assigned before any exit; if every retry fails, the
				// caller receives 0.0 for all three values with no error.
				pdX = 0.0;
				pdY = 0.0;
				pdZ = 0.0;
				int currentRetryCount = 0;

				lock (this.LockObject)
				{
					while (currentRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive
								&& !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentRetryCount);
							}
							else
							{
								GetChannel().GetOffset_Long(OID_Long, out serverPdX, out serverPdY, out serverPdZ);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref currentRetryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref currentRetryCount, ex, SessionInstance);
						}
					}
				}

				// Copies the server values, or the initial zeros if no call succeeded.
				pdX = serverPdX;
				pdY = serverPdY;
				pdZ = serverPdZ;
			}
			catch (Exception ex)
			{
				Logger.DoLog("Table.GetOffset(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// This function sets the X & Y offset at which front most feeder should be loaded on the table.
		/// </summary>
		/// <param name="dX">X coordinate of the Feeder Start position.</param>
		/// <param name="dY">Y coordinate of the Feeder Start position.</param>
		/// <param name="dZ">Z coordinate of the Feeder Start position.</param>
		public void SetOffset(double dX, double dY, double dZ)
		{
			try
			{
				// These casts do not change the values, since the arguments are already double.
				double pdX = (double)dX;
				double pdY = (double)dY;
				double pdZ = (double)dZ;
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int currentRetryCount = 0;

					lock (this.LockObject)
					{
						while (currentRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive
									&& !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentRetryCount);
								}
								else
								{
									// The server receives all three coordinates, including Z.
									GetChannel().SetOffset_Long(OID_Long, pdX, pdY, pdZ);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref currentRetryCount, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref currentRetryCount, ex, SessionInstance);
							}
						}
					}

					ts.Commit();
				}
				// The rule check runs after the commit and receives the caller's original values.
				OnSetOffsetBusinessRuleCheck(dX, dY, dZ);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Table.SetOffset(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// This function places a feeder with the specified fixed setting at the 
		/// specified start track.
		/// </summary>
		/// <remarks>
		/// Use this function in case you want to manually set the feeder2components
		/// positions by using SIPLACEPro Component2Feeder Library.
		/// </remarks>
		/// <param name="pFeeder">Interface to feeder.</param>
		/// <param name="lStartTrack">Table-related track position for the feeder to load.</param>
		/// <param name="bIsFixed"><c>true</c> if the feeder should be fixed/locked on 
		/// the table, otherwise <c>false</c>.
		/// </param>
		/// <returns><c>true</c> if feeder load is valid</returns>
		public bool LoadFeeder(Proxy.Business.Interfaces.IFeeder pFeeder, int lStartTrack, bool bIsFixed)
		{
			try
			{
				// pFeeder must be an ObjectBase at runtime; otherwise the cast throws before any
				// transaction is opened. A null feeder (blank feeder) is sent as a null OID.
				long? pFeederOID_Long = pFeeder == null ? (long?)null : ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)(object)pFeeder).OID_Long;
				int pStartTrack = lStartTrack;
				bool pIsFixed = bIsFixed;
				bool pbResult = false;
				// pbTemp keeps the server answer separate from pbResult, which the rule check may
				// replace later.
				bool pbTemp = false;
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int currentRetryCount = 0;

					lock (this.LockObject)
					{
						while (currentRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive
									&& !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentRetryCount);
								}
								else
								{
									// If every retry fails, pbTemp stays false and the empty
									// transaction is still committed.
									pbTemp = GetChannel().LoadFeeder_Long(OID_Long, pFeederOID_Long, pStartTrack, pIsFixed);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref currentRetryCount, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref currentRetryCount, ex, SessionInstance);
							}
						}
					}

					pbResult = pbTemp;
					ts.Commit();
				}
				// The rule check receives the server result and the caller's original arguments,
				// and its return value is what the caller gets.
				pbResult = OnLoadFeederBusinessRuleCheck(pbResult, pFeeder, lStartTrack, bIsFixed);
				return pbResult;
			}			
			catch ( Exception ex )
			{
				Logger.DoLog("Table.LoadFeeder(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
				
		/// <summary>
		/// This function removes a feeder from the specified track.
		/// </summary>
		/// <param name="lTrack">Track on which feeder assembly needs to be removed.</param>
		/// <returns><code>true</code>, if removal is valid.</returns>
		public bool RemoveFeederFromTrack(int lTrack)
		{
			try
			{
				int pTrack = lTrack;
				bool pbResult = false;
				// Stays false when no server answer was obtained, so a failed call reads as an
				// invalid removal.
				bool pbTemp = false;
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int currentRetryCount = 0;

					lock (this.LockObject)
					{
						while (currentRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive
									&& !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentRetryCount);
								}
								else
								{
									// The server identifies the feeder by track alone, so no
									// feeder object is needed here.
									pbTemp = GetChannel().RemoveFeederFromTrack_Long(OID_Long, pTrack);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref currentRetryCount, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref currentRetryCount, ex, SessionInstance);
							}
						}
					}

					pbResult = pbTemp;
					ts.Commit();
				}
				// Runs after the commit; the check may replace the server's result, and any
				// exception it throws is logged and rethrown.
				pbResult = OnRemoveFeederFromTrackBusinessRuleCheck(pbResult, lTrack);
				return pbResult;
			}			
			catch ( Exception ex )
			{
                Logger.DoLog("Table.RemoveFeederFromTrack(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
		}
		
		#endregion

	} // end Table
	
} // end namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
