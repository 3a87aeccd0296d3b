using System;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;
using ServiceObjects = Cyretix.As.Oib.SiplacePro.Contracts;
using ServiceObjectsData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using ServiceObjectsDataArchitecture = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using ServiceObjectsDataBusiness = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business;
using ServiceObjectsServiceBusiness = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business;
using ServiceObjectsServiceArchitecture = Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public  sealed partial class Table : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		/// <summary>
		/// Asks the service for a free track area starting at lStartTrack. The bool is the
		/// service's answer, or false when no call completed. ppTrackArea is filled separately and
		/// can be null even when true is returned, namely when ServerParentNamed is null or the
		/// service sent back no area.
		/// </summary>
		public   bool GetEmptyTrackArea( int lStartTrack, out TrackArea ppTrackArea)
		{
			try
            {
                // Now copy the parameters into field assigned one, so nobody gets these accidently.
                int lStartTrackLocal = lStartTrack;

                // Define return variable.
                ServiceObjectsData.TrackArea ppTrackAreaTemp = null;
                // An out parameter must be assigned on every return path. null is what callers see
                // when no area is resolved.
                ppTrackArea = null;

                // Define return variable.
                bool bReturnLocal = false;

                // We have to use bChannelCallCompleted, else the channel helper is not able to handle
                // special client server situations, some functions return another value as bool.
			    bool bChannelCallCompleted = false;

			    // Commit is reached only when no exception leaves this block. An exception from
			    // the retry loop or the cache lookup skips Commit, and the using statement still
			    // disposes the scope. Commit also runs when every attempt failed without throwing,
			    // and the method then returns false.
			    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // Retry until number of attempts is reached.
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        // The loop header has no increment; the counter moves only through the ref
                        // argument passed to ForceCheckAlive and HandleCommunicationError. Any new
                        // path in this body that neither breaks nor passes i to one of those
                        // helpers would keep the loop running without end.
                        try
                        {
						    // While the session is initializing, the call is attempted even if the
						    // service is not known to be alive, so start-up calls are not held
						    // back by the alive check.
						    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						    {
							    // If the connection is not stable we should check in first the alive state.
							    // As soon as the communication is possible again we can continue.
							    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							    // continue returns to the loop condition with whatever counter
							    // value ForceCheckAlive left, then tests the alive flag again
							    // before the call is made.
							    continue;
						    }

							// FaultException derives from CommunicationException, so a fault
							// reported by the service is caught below and uses up a retry attempt,
							// just like a broken connection. Any other exception type leaves the
							// loop at once and reaches the outer catch.
							bChannelCallCompleted = GetChannel().GetEmptyTrackArea( OID
                                    , lStartTrackLocal
                                    , out ppTrackAreaTemp );
						    // The service is marked alive only after a call has returned, so later
						    // calls skip the alive check.
						    SessionInstance.IsServiceAlive = true;
						    break;
                        }
                        // Communication Problems
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            // Message will be displayed, if maximum of retries is reached.
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            // Message will be displayed, if maximum of retries is reached.
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                    }

                    // Both checks guard the cache lookup. A null ppTrackAreaTemp, whether from an
                    // empty answer or from attempts that all failed, leaves ppTrackArea null.
                    if (ServerParentNamed != null && ppTrackAreaTemp != null)
                    {
                        // Find local object in cache. If no local object is found in client cache clone it from parent object.
                        ppTrackArea   = ObjectInstanceHelper.GetOrCreateNonserver<ServiceObjectsData.TrackArea, TrackArea>(SessionInstance, ppTrackAreaTemp, this, false);
                    }

			        // Assign result to return value.
                    bReturnLocal = bChannelCallCompleted;

			        // Finished, data is loaded.
                    transactionScope.Commit();
                }

			    // Return value from local variable to mark processed.
                return bReturnLocal;
			}
			catch (Exception exception)
			{
				// throw; rethrows with the original stack trace, so logging here does not swallow
				// the exception. The same pattern closes every method in this class.
				Logger.DoLog("Table.GetEmptyTrackArea(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>
		/// Moves pFeeder away from lOldStartTrack through the service.
		/// OnChangeFeederBusinessRuleCheck runs after the scope is disposed, so it sees the
		/// committed call. It receives the caller's original arguments and its return value
		/// replaces the service result.
		/// </summary>
		public   bool ChangeFeeder( Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder pFeeder, int lOldStartTrack)
		{
			try
            {
                // Now copy the parameters into field assigned one, so nobody gets these accidently.
                int IDFeederLocal = ((ObjectBase)pFeeder).OID;
                int lOldStartTrackLocal = lOldStartTrack;

                // Define return variable.
                bool bReturnLocal = false;

                // We have to use bChannelCallCompleted, else the channel helper is not able to handle
                // special client server situations, some functions return another value as bool.
			    bool bChannelCallCompleted = false;

			    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // Retry until number of attempts is reached.
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
						    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						    {
							    // If the connection is not stable we should check in first the alive state.
							    // As soon as the communication is possible again we can continue.
							    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							    continue;
						    }

							bChannelCallCompleted = GetChannel().ChangeFeeder( OID
                                    , IDFeederLocal
                                    , lOldStartTrackLocal );
						    SessionInstance.IsServiceAlive = true;
						    break;
                        }
                        // Communication Problems
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            // Message will be displayed, if maximum of retries is reached.
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            // Message will be displayed, if maximum of retries is reached.
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                    }

			        // Assign result to return value.
                    bReturnLocal = bChannelCallCompleted;

			        // Finished, data is loaded.
                    transactionScope.Commit();
                }

			    // Allow customer access after real business function was called.
                bReturnLocal = OnChangeFeederBusinessRuleCheck(bReturnLocal, pFeeder, lOldStartTrack);

			    // Return value from local variable to mark processed.
                return bReturnLocal;
			}
			catch (Exception exception)
			{
				Logger.DoLog("Table.ChangeFeeder(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>
		/// plStartTrack is whatever the service wrote, or 0 when no call completed. Check the bool
		/// before using the track.
		/// </summary>
		public   bool GetFirstPossibleStartTrack( Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder pFeeder, out int plStartTrack)
		{
			try
            {
                // Now copy the parameters into field assigned one, so nobody gets these accidently.
                int IDFeederLocal = ((ObjectBase)pFeeder).OID;
			    // The temporary starts at 0, so the copy after the loop yields 0 when every
			    // attempt failed.
			    int plStartTrackTemp = 0;

                // Define return variable.
                plStartTrack = 0;

                // Define return variable.
                bool bReturnLocal = false;

                // We have to use bChannelCallCompleted, else the channel helper is not able to handle
                // special client server situations, some functions return another value as bool.
			    bool bChannelCallCompleted = false;

			    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // Retry until number of attempts is reached.
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
						    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						    {
							    // If the connection is not stable we should check in first the alive state.
							    // As soon as the communication is possible again we can continue.
							    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							    continue;
						    }

							bChannelCallCompleted = GetChannel().GetFirstPossibleStartTrack( OID
                                    , IDFeederLocal
                                    , out plStartTrackTemp );
						    SessionInstance.IsServiceAlive = true;
						    break;
                        }
                        // Communication Problems
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            // Message will be displayed, if maximum of retries is reached.
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            // Message will be displayed, if maximum of retries is reached.
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                    }

			        // Parameter: Allow changing the parameter value (ParameterDirective "NormalParameters" only).
                    plStartTrack = plStartTrackTemp;

			        // Assign result to return value.
                    bReturnLocal = bChannelCallCompleted;

			        // Finished, data is loaded.
                    transactionScope.Commit();
                }

			    // Return value from local variable to mark processed.
                return bReturnLocal;
			}
			catch (Exception exception)
			{
				Logger.DoLog("Table.GetFirstPossibleStartTrack(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>
		/// Returns nothing, so attempts that all fail without throwing go unseen by the caller.
		/// OnSetAllFixedBusinessRuleCheck runs in either case, after the scope is disposed.
		/// </summary>
		public   void SetAllFixed( bool bSetFeedersFixed, bool bSetComponentsFixed)
		{
			try
            {
                // Now copy the parameters into field assigned one, so nobody gets these accidently.
                bool bSetFeedersFixedLocal = bSetFeedersFixed;
                bool bSetComponentsFixedLocal = bSetComponentsFixed;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // Retry until number of attempts is reached.
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
						    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						    {
							    // If the connection is not stable we should check in first the alive state.
							    // As soon as the communication is possible again we can continue.
							    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							    continue;
						    }

							GetChannel().SetAllFixed( OID
                                    , bSetFeedersFixedLocal
                                    , bSetComponentsFixedLocal );
						    SessionInstance.IsServiceAlive = true;
						    break;
                        }
                        // Communication Problems
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            // Message will be displayed, if maximum of retries is reached.
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            // Message will be displayed, if maximum of retries is reached.
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                    }
                    // Nothing is returned, so the scope is committed whether or not the call
                    // completed.
                    transactionScope.Commit();
                }

			    // Allow customer access after real business function was called.
                OnSetAllFixedBusinessRuleCheck(bSetFeedersFixed, bSetComponentsFixed);
			}
			catch (Exception exception)
			{
				Logger.DoLog("Table.SetAllFixed(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>
		/// Returns nothing, so attempts that all fail without throwing go unseen by the caller.
		/// OnSetAllUnFixedBusinessRuleCheck runs in either case, after the scope is disposed.
		/// </summary>
		public   void SetAllUnFixed( bool bSetFeedersUnFixed, bool bSetComponentsUnFixed)
		{
			try
            {
                // Now copy the parameters into field assigned one, so nobody gets these accidently.
                bool bSetFeedersUnFixedLocal = bSetFeedersUnFixed;
                bool bSetComponentsUnFixedLocal = bSetComponentsUnFixed;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // Retry until number of attempts is reached.
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
						    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						    {
							    // If the connection is not stable we should check in first the alive state.
							    // As soon as the communication is possible again we can continue.
							    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							    continue;
						    }

							GetChannel().SetAllUnFixed( OID
                                    , bSetFeedersUnFixedLocal
                                    , bSetComponentsUnFixedLocal );
						    SessionInstance.IsServiceAlive = true;
						    break;
                        }
                        // Communication Problems
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            // Message will be displayed, if maximum of retries is reached.
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            // Message will be displayed, if maximum of retries is reached.
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                    }
                    transactionScope.Commit();
                }

			    // Allow customer access after real business function was called.
                OnSetAllUnFixedBusinessRuleCheck(bSetFeedersUnFixed, bSetComponentsUnFixed);
			}
			catch (Exception exception)
			{
				Logger.DoLog("Table.SetAllUnFixed(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>
		/// Places pFeeder at lStartTrack, with bIsFixed passed through unchanged. The result is
		/// false when no call completed. OnAssignFeederBusinessRuleCheck receives that result
		/// together with the original arguments, and its return value is what the caller gets.
		/// </summary>
		public   bool AssignFeeder( Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder pFeeder, int lStartTrack, bool bIsFixed)
		{
			try
            {
                // Now copy the parameters into field assigned one, so nobody gets these accidently.
                int IDFeederLocal = ((ObjectBase)pFeeder).OID;
                int lStartTrackLocal = lStartTrack;
                bool bIsFixedLocal = bIsFixed;

                // Define return variable.
                bool bReturnLocal = false;

                // We have to use bChannelCallCompleted, else the channel helper is not able to handle
                // special client server situations, some functions return another value as bool.
			    bool bChannelCallCompleted = false;

			    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // Retry until number of attempts is reached.
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
						    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						    {
							    // If the connection is not stable we should check in first the alive state.
							    // As soon as the communication is possible again we can continue.
							    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							    continue;
						    }

							bChannelCallCompleted = GetChannel().AssignFeeder( OID
                                    , IDFeederLocal
                                    , lStartTrackLocal
                                    , bIsFixedLocal );
						    SessionInstance.IsServiceAlive = true;
						    break;
                        }
                        // Communication Problems
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            // Message will be displayed, if maximum of retries is reached.
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            // Message will be displayed, if maximum of retries is reached.
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                    }

			        // Assign result to return value.
                    bReturnLocal = bChannelCallCompleted;

			        // Finished, data is loaded.
                    transactionScope.Commit();
                }

			    // Allow customer access after real business function was called.
                bReturnLocal = OnAssignFeederBusinessRuleCheck(bReturnLocal, pFeeder, lStartTrack, bIsFixed);

			    // Return value from local variable to mark processed.
                return bReturnLocal;
			}
			catch (Exception exception)
			{
				Logger.DoLog("Table.AssignFeeder(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>
		/// This overload takes a feeder type instead of a feeder and calls the service operation
		/// GetFirstPossibleStartTrack2. plStartTrack is 0 when no call completed.
		/// </summary>
		public   bool GetFirstPossibleStartTrack( Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType pFeederType, out int plStartTrack)
		{
			try
            {
                // Now copy the parameters into field assigned one, so nobody gets these accidently.
                int IDFeederTypeLocal = ((ObjectBase)pFeederType).OID;
			    int plStartTrackTemp = 0;

                // Define return variable.
                plStartTrack = 0;

                // Define return variable.
                bool bReturnLocal = false;

                // We have to use bChannelCallCompleted, else the channel helper is not able to handle
                // special client server situations, some functions return another value as bool.
			    bool bChannelCallCompleted = false;

			    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // Retry until number of attempts is reached.
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
						    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						    {
							    // If the connection is not stable we should check in first the alive state.
							    // As soon as the communication is possible again we can continue.
							    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							    continue;
						    }

							bChannelCallCompleted = GetChannel().GetFirstPossibleStartTrack2( OID
                                    , IDFeederTypeLocal
                                    , out plStartTrackTemp );
						    SessionInstance.IsServiceAlive = true;
						    break;
                        }
                        // Communication Problems
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            // Message will be displayed, if maximum of retries is reached.
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            // Message will be displayed, if maximum of retries is reached.
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                    }

			        // Parameter: Allow changing the parameter value (ParameterDirective "NormalParameters" only).
                    plStartTrack = plStartTrackTemp;

			        // Assign result to return value.
                    bReturnLocal = bChannelCallCompleted;

			        // Finished, data is loaded.
                    transactionScope.Commit();
                }

			    // Return value from local variable to mark processed.
                return bReturnLocal;
			}
			catch (Exception exception)
			{
				// The log text names the service operation, which is how entries from the two
				// GetFirstPossibleStartTrack overloads are told apart.
				Logger.DoLog("Table.GetFirstPossibleStartTrack2(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>
		/// Calls the service operation LoadFeeder2 with a feeder type and a start track, and
		/// returns only a bool, not the feeder. OnLoadFeeder2BusinessRuleCheck can replace that
		/// bool.
		/// </summary>
		public   bool LoadFeeder( Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType feederType, int lStartTrack, bool bIsFixed)
		{
			try
            {
                // Now copy the parameters into field assigned one, so nobody gets these accidently.
                int IDFeederTypeLocal = ((ObjectBase)feederType).OID;
                int lStartTrackLocal = lStartTrack;
                bool bIsFixedLocal = bIsFixed;

                // Define return variable.
                bool bReturnLocal = false;

                // We have to use bChannelCallCompleted, else the channel helper is not able to handle
                // special client server situations, some functions return another value as bool.
			    bool bChannelCallCompleted = false;

			    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // Retry until number of attempts is reached.
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
						    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						    {
							    // If the connection is not stable we should check in first the alive state.
							    // As soon as the communication is possible again we can continue.
							    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							    continue;
						    }

							bChannelCallCompleted = GetChannel().LoadFeeder2( OID
                                    , IDFeederTypeLocal
                                    , lStartTrackLocal
                                    , bIsFixedLocal );
						    SessionInstance.IsServiceAlive = true;
						    break;
                        }
                        // Communication Problems
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            // Message will be displayed, if maximum of retries is reached.
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            // Message will be displayed, if maximum of retries is reached.
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                    }

			        // Assign result to return value.
                    bReturnLocal = bChannelCallCompleted;

			        // Finished, data is loaded.
                    transactionScope.Commit();
                }

			    // Allow customer access after real business function was called.
                bReturnLocal = OnLoadFeeder2BusinessRuleCheck(bReturnLocal, feederType, lStartTrack, bIsFixed);

			    // Return value from local variable to mark processed.
                return bReturnLocal;
			}
			catch (Exception exception)
			{
				// The log text names the service operation LoadFeeder2, not this method.
				Logger.DoLog("Table.LoadFeeder2(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>
		/// Returns the feeder the service placed, resolved to its proxy type from the client cache.
		/// The result is null when nothing came back, when no attempt completed, or when the type
		/// matches none of the five branches. OnLoadFeederOnFirstAvailableTrackBusinessRuleCheck
		/// runs afterwards and its value replaces the result.
		/// </summary>
		public   Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder LoadFeederOnFirstAvailableTrack( Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType feederType)
		{
			try
            {
                // Now copy the parameters into field assigned one, so nobody gets these accidently.
                int IDFeederTypeLocal = ((ObjectBase)feederType).OID;

                // Define return variable.
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder pFeederTemp = null;
			    // The contract-side interface is kept apart from the proxy result because the
			    // branches below test its runtime type.
			    ServiceObjectsDataBusiness.Interfaces.IFeeder pIFeeder = null;

			    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // Retry until number of attempts is reached.
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
						    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						    {
							    // If the connection is not stable we should check in first the alive state.
							    // As soon as the communication is possible again we can continue.
							    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							    continue;
						    }

							pIFeeder = GetChannel().LoadFeederOnFirstAvailableTrack( OID
                                    , IDFeederTypeLocal );
						    SessionInstance.IsServiceAlive = true;
						    break;
                        }
                        // Communication Problems
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            // Message will be displayed, if maximum of retries is reached.
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            // Message will be displayed, if maximum of retries is reached.
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                    }

                    // Reload runs before the returned feeder is resolved and runs unconditionally,
                    // including when pIFeeder is null because the service gave nothing back or no
                    // attempt completed. An exception thrown here skips Commit.
                    Reload();

                    if (pIFeeder != null)
                    {
                        // The first matching type test wins, and each cast matches its own test,
                        // so the cast cannot fail. A feeder contract type not listed here leaves
                        // pFeederTemp null, so a new feeder kind needs its own branch.
                        if (pIFeeder is ServiceObjectsData.TapeFeeder)
                        {
                            // Find local object in cache. If no local object is found in client cache clone it from parent object.
                                pFeederTemp = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeeder, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TapeFeeder>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeeder)pIFeeder, this, true);
                        } 
                        else if (pIFeeder is ServiceObjectsData.LinearFeeder)
                        {
                            // Find local object in cache. If no local object is found in client cache clone it from parent object.
                                pFeederTemp = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeeder, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearFeeder>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeeder)pIFeeder, this, true);
                        } 
                        else if (pIFeeder is ServiceObjectsData.TrayFeeder)
                        {
                            // Find local object in cache. If no local object is found in client cache clone it from parent object.
                                pFeederTemp = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayFeeder>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder)pIFeeder, this, true);
                        } 
                        else if (pIFeeder is ServiceObjectsData.MatrixTrayFeeder)
                        {
                            // Find local object in cache. If no local object is found in client cache clone it from parent object.
                                pFeederTemp = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeeder, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.MatrixTrayFeeder>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeeder)pIFeeder, this, true);
                        } 
                        else if (pIFeeder is ServiceObjectsData.ProcessingFeeder)
                        {
                            // Find local object in cache. If no local object is found in client cache clone it from parent object.
                                pFeederTemp = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeeder, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProcessingFeeder>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeeder)pIFeeder, this, true);
                        } 
                    }

                    // Finished, data is loaded.
                    transactionScope.Commit();
                }

			    // Allow customer access after real business function was called.
                pFeederTemp = OnLoadFeederOnFirstAvailableTrackBusinessRuleCheck(pFeederTemp, feederType);

			    // Return value from local variable to mark processed.
                return pFeederTemp;
			}
			catch (Exception exception)
			{
				Logger.DoLog("Table.LoadFeederOnFirstAvailableTrack(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>
		/// This overload takes an existing feeder and calls LoadFeederOnFirstAvailableTrack2. It
		/// returns only whether the call succeeded, and
		/// OnLoadFeederOnFirstAvailableTrack2BusinessRuleCheck can replace that result.
		/// </summary>
		public   bool LoadFeederOnFirstAvailableTrack( Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder feeder)
		{
			try
            {
                // Now copy the parameters into field assigned one, so nobody gets these accidently.
                int IDFeederLocal = ((ObjectBase)feeder).OID;

                // Define return variable.
                bool bReturnLocal = false;

                // We have to use bChannelCallCompleted, else the channel helper is not able to handle
                // special client server situations, some functions return another value as bool.
			    bool bChannelCallCompleted = false;

			    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // Retry until number of attempts is reached.
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
						    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						    {
							    // If the connection is not stable we should check in first the alive state.
							    // As soon as the communication is possible again we can continue.
							    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							    continue;
						    }

							bChannelCallCompleted = GetChannel().LoadFeederOnFirstAvailableTrack2( OID
                                    , IDFeederLocal );
						    SessionInstance.IsServiceAlive = true;
						    break;
                        }
                        // Communication Problems
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            // Message will be displayed, if maximum of retries is reached.
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            // Message will be displayed, if maximum of retries is reached.
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                    }

			        // Assign result to return value.
                    bReturnLocal = bChannelCallCompleted;

			        // Finished, data is loaded.
                    transactionScope.Commit();
                }

			    // Allow customer access after real business function was called.
                bReturnLocal = OnLoadFeederOnFirstAvailableTrack2BusinessRuleCheck(bReturnLocal, feeder);

			    // Return value from local variable to mark processed.
                return bReturnLocal;
			}
			catch (Exception exception)
			{
				// The log text carries the suffix 2 so entries from the two overloads can be told
				// apart.
				Logger.DoLog("Table.LoadFeederOnFirstAvailableTrack2(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>
		/// No business rule hook follows, so the caller gets the service answer directly, or false
		/// when no call completed.
		/// </summary>
		public   bool IsFeederTypeAllowed( Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType feederType)
		{
			try
            {
                // Now copy the parameters into field assigned one, so nobody gets these accidently.
                int IDFeederTypeLocal = ((ObjectBase)feederType).OID;

                // Define return variable.
                bool bReturnLocal = false;

                // We have to use bChannelCallCompleted, else the channel helper is not able to handle
                // special client server situations, some functions return another value as bool.
			    bool bChannelCallCompleted = false;

			    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // Retry until number of attempts is reached.
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
						    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						    {
							    // If the connection is not stable we should check in first the alive state.
							    // As soon as the communication is possible again we can continue.
							    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							    continue;
						    }

							bChannelCallCompleted = GetChannel().IsFeederTypeAllowed( OID
                                    , IDFeederTypeLocal );
						    SessionInstance.IsServiceAlive = true;
						    break;
                        }
                        // Communication Problems
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            // Message will be displayed, if maximum of retries is reached.
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            // Message will be displayed, if maximum of retries is reached.
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                    }

			        // Assign result to return value.
                    bReturnLocal = bChannelCallCompleted;

			        // Finished, data is loaded.
                    transactionScope.Commit();
                }

			    // Return value from local variable to mark processed.
                return bReturnLocal;
			}
			catch (Exception exception)
			{
				Logger.DoLog("Table.IsFeederTypeAllowed(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>
		/// Same result rule as IsFeederTypeAllowed. targetStartTrack is passed to the service
		/// unchanged and is not checked here.
		/// </summary>
		public   bool AcceptFeederType( Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType feederType, int targetStartTrack)
		{
			try
            {
                // Now copy the parameters into field assigned one, so nobody gets these accidently.
                int IDFeederTypeLocal = ((ObjectBase)feederType).OID;
                int targetStartTrackLocal = targetStartTrack;

                // Define return variable.
                bool bReturnLocal = false;

                // We have to use bChannelCallCompleted, else the channel helper is not able to handle
                // special client server situations, some functions return another value as bool.
			    bool bChannelCallCompleted = false;

			    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // Retry until number of attempts is reached.
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
						    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						    {
							    // If the connection is not stable we should check in first the alive state.
							    // As soon as the communication is possible again we can continue.
							    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							    continue;
						    }

							bChannelCallCompleted = GetChannel().AcceptFeederType( OID
                                    , IDFeederTypeLocal
                                    , targetStartTrackLocal );
						    SessionInstance.IsServiceAlive = true;
						    break;
                        }
                        // Communication Problems
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            // Message will be displayed, if maximum of retries is reached.
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            // Message will be displayed, if maximum of retries is reached.
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                    }

			        // Assign result to return value.
                    bReturnLocal = bChannelCallCompleted;

			        // Finished, data is loaded.
                    transactionScope.Commit();
                }

			    // Return value from local variable to mark processed.
                return bReturnLocal;
			}
			catch (Exception exception)
			{
				Logger.DoLog("Table.AcceptFeederType(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		// Following codeblock is used to get access to service interface.
		private   ServiceObjectsServiceBusiness.Objects.ITable GetChannel()
		{
            // Each call asks SessionManager for the channel again; the "ITable" key together with
            // the interface type selects it. Every retry attempt goes through here rather than
            // holding a channel across attempts.
            return SessionManager.GetChannel<ServiceObjectsServiceBusiness.Objects.ITable>("ITable", SessionInstance);
		}

        // Following codeblock is used to access to service object from parent class.
        object IProxy.GetProxy()
        {
            // Explicit interface member; it hands out the service channel, not this proxy object.
            return GetChannel();
        }
  
        /// <summary>
        /// Process notification for subobjects, i.e. the event
        /// handler for object creation.
        /// </summary>
        /// <param name="notificationCreate">Notification data.</param>
		internal override void ProcessCreateNotification(ServiceObjectsDataArchitecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
            // Casting an int to an enum never fails, so an AID_Int outside the four listed
            // associations falls through to OnCustomProcessCreateNotification rather than
            // throwing.
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Table_m_spTrackAreas:
                    _fieldTrackAreas.ProcessCreateNotification(notificationCreate);
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Table_m_spComments:
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Table_m_spTrackInformations:
                    _fieldTrackInformations.ProcessCreateNotification(notificationCreate);
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Table_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
		}

        /// <summary>
        /// Process notification for subobjects, i.e. the event
        /// handler for object deletion.
        /// </summary>
        /// <param name="nDeleteSubObjectOid">The value of associations passed.</param>
        /// <returns>
        /// <c>true</c> if deletion notification was associated with this roots subobjects,
        /// <c>false</c> otherwise.
        /// </returns>
		internal override bool ProcessDeleteSubObjectNotification(Int32 nDeleteSubObjectOid)
		{
            // The collections are asked in a fixed order, and the first one that claims the OID
            // ends the search. OnCustomProcessDeleteSubObjectNotification runs only when none of
            // them does, and its result is returned as is.
            if (_fieldTrackAreas.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }

            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }

            if (_fieldTrackInformations.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }

            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }

            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
	}
}
