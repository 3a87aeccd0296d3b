using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	///	<summary>
	///	Wrapper class for Type Table.
	///	For further information see the description of the C# class.
	///	</summary>
	///	<remarks>
	/// </remarks>
	public sealed partial class Table : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region methods
		/// <summary>
		/// Assign tape to machine
		/// </summary>
		/// <returns>true if the calculation was successful.</returns>
		/// <param name="pFeeder">the pFeeder</param>
		/// <param name="lStartTrack">the lStartTrack</param>
		/// <param name="bIsFixed">the bIsFixed</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "1#")]
		public bool AssignFeeder( Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder pFeeder,int lStartTrack,bool bIsFixed )
		{
			// The scope name matches the service operation called below, so log lines from this
			// call can be grouped by operation.
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("AssignFeeder_Long"))
			{
				try
				{
					// copy input parameters
					long oidpFeederOidAsLong = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)pFeeder).OID_Long;
					int lStartTracklStartTrack = lStartTrack;
					bool bIsFixedbIsFixed = bIsFixed;
					bool returnValuebRet = false;
					bool bRet = false;

					// Call service interface
					using(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
					{
						int nRetryCounter = 0;
						// The lock is held for the whole retry loop, so other calls on this object
						// that use LockObject wait until this call has succeeded or used up its
						// retries.
						lock (LockObject)
						{
							// This loop never increments nRetryCounter itself; only the two
							// helpers can change it through ref, and the loop ends only through
							// them or through the break after a successful call.
							while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									// While the service is marked dead and the session is not
									// initializing, no service call is made; the helper checks
									// liveness instead.
									if ((SessionInstance.IsServiceAlive || SessionInstance.IsInitializing) != true)
									{
										Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
									}
									else
									{
										// If MaxNumberOfRetryAttempts is zero or less, this call
										// is never made and bRet keeps its initial false value.
										bRet = GetChannel().AssignFeeder_Long(this.OID_Long, oidpFeederOidAsLong, lStartTracklStartTrack, bIsFixedbIsFixed);
										
										// A successful call marks the service alive again, so the
										// next call goes straight to the service.
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ex)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException ex)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
								}
							}
						}
						// If the retries run out without a successful call, bRet is still false
						// and the commit below still runs.
						returnValuebRet = bRet;
						scope.Commit();
					}
					// The rule check runs after the scope is disposed, and it receives the
					// caller's original arguments and the service result.
					returnValuebRet = OnAssignFeederBusinessRuleCheck(returnValuebRet, pFeeder, lStartTrack, bIsFixed);
					return returnValuebRet;
				}
				catch (Exception ex)
				{
					// The exception is logged and then rethrown unchanged, so callers still see
					// the original exception.
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.AssignFeeder(): Got exception!",
					                                             Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Get the possible start track for tape type
		/// </summary>
		/// <remarks>
		/// </remarks>
		/// <returns>true if the calculation was successful.</returns>
		/// <param name="pFeederType">the pFeederType</param>
		/// <param name="plStartTrack">the plStartTrack</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "1#")]
		public bool GetFirstPossibleStartTrack( Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType pFeederType,out int plStartTrack )
		{
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GetFirstPossibleStartTrack2_Long"))
			{
				try
				{
					// copy input parameters
					long oidpFeederTypeOidAsLong = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)pFeederType).OID_Long;
					// The temporary receives the service's out value, so plStartTrack changes only
					// once, after the loop.
					int plStartTrackTemp = 0;
					// The out parameter must be assigned before any normal return, so the caller
					// gets 0 if no service call succeeds.
					plStartTrack = 0;
					bool returnValue = false;

					// Call service interface
					int nRetryCounter = 0;
					// Unlike the other service methods here, this lookup runs without a
					// transaction scope.
					lock (LockObject)
					{
						while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((SessionInstance.IsServiceAlive || SessionInstance.IsInitializing) != true)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
								}
								else
								{
									returnValue = GetChannel().GetFirstPossibleStartTrack2_Long(this.OID_Long, oidpFeederTypeOidAsLong, out plStartTrackTemp);
									
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
							}
						}
					}
					// If no call succeeded, this copies 0 and the method returns false.
					plStartTrack = plStartTrackTemp;

					return returnValue;
				}
				catch (Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.GetFirstPossibleStartTrack2(): Got exception!",
					                                             Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Loads feeder from Production Data folder using specific start track as starting point
		/// </summary>
		/// <remarks>
		/// Feeder will be loaded from Production Data folder, will be checked and assigned to Table at specified feeder track position
		/// </remarks>
		/// <returns>true if the calculation was successful.</returns>
		/// <param name="feederType">the feederType</param>
		/// <param name="lStartTrack">the lStartTrack</param>
		/// <param name="bIsFixed">the bIsFixed</param>
		public bool LoadFeeder( Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType feederType,int lStartTrack,bool bIsFixed )
		{
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("LoadFeeder2_Long"))
			{
				try
				{
					// copy input parameters
					long oidfeederTypeOidAsLong = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)feederType).OID_Long;
					int lStartTracklStartTrack = lStartTrack;
					bool bIsFixedbIsFixed = bIsFixed;
					bool returnValuebRet = false;
					bool bRet = false;

					// Call service interface
					using(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
					{
						int nRetryCounter = 0;
						// This retry loop follows the same rules as the one in AssignFeeder.
						lock (LockObject)
						{
							while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if ((SessionInstance.IsServiceAlive || SessionInstance.IsInitializing) != true)
									{
										Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
									}
									else
									{
										bRet = GetChannel().LoadFeeder2_Long(this.OID_Long, oidfeederTypeOidAsLong, lStartTracklStartTrack, bIsFixedbIsFixed);
										
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ex)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException ex)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
								}
							}
						}
						// If the retries run out, bRet stays false and the scope is still
						// committed.
						returnValuebRet = bRet;
						scope.Commit();
					}
					// The rule check receives the feeder type and track that the caller passed in.
					returnValuebRet = OnLoadFeeder2BusinessRuleCheck(returnValuebRet, feederType, lStartTrack, bIsFixed);
					return returnValuebRet;
				}
				catch (Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.LoadFeeder2(): Got exception!",
					                                             Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Loads feeder from Production Data folder on the first available track
		/// </summary>
		/// <remarks>
		/// Feeder will be loaded from Production Data folder, will be checked and assigned to Table on the first available track
		/// </remarks>
		/// <returns>return value is set to the actual value</returns>
		/// <param name="feederType">the feederType</param>
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder LoadFeederOnFirstAvailableTrack( Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType feederType )
		{
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("LoadFeederOnFirstAvailableTrack_Long"))
			{
				try
				{
					// copy input parameters
					long oidfeederTypeOidAsLong = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)feederType).OID_Long;
					Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder returnValue = null;
					// The service returns a contract-side feeder, which is mapped to a proxy
					// object further down.
					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IFeeder contractReturnValue = null;

					// Call service interface
					using(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
					{
						int nRetryCounter = 0;
						lock (LockObject)
						{
							while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if ((SessionInstance.IsServiceAlive || SessionInstance.IsInitializing) != true)
									{
										Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
									}
									else
									{
										contractReturnValue = GetChannel().LoadFeederOnFirstAvailableTrack_Long(this.OID_Long, oidfeederTypeOidAsLong);
										
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ex)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException ex)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
								}
							}
							// Reload runs while the lock is still held and after the loop, whether
							// or not the service call succeeded.
							Reload();
						}
						// The null test is made on the contract ObjectBase type rather than on the
						// interface.
						if ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase)contractReturnValue != null)
						{
							// Only these five contract types are mapped; any other type leaves
							// returnValue null, as does a null result.
							if (contractReturnValue is Contracts.Data.Business.Objects.TapeFeeder)
							{
								// The proxy instance for the returned feeder is looked up or
								// created with this table passed as an argument.
								returnValue = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeeder, TapeFeeder>(SessionInstance, (Contracts.Data.Business.Objects.TapeFeeder)contractReturnValue, this, true);
							}
							else
							if (contractReturnValue is Contracts.Data.Business.Objects.LinearFeeder)
							{
								returnValue = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeeder, LinearFeeder>(SessionInstance, (Contracts.Data.Business.Objects.LinearFeeder)contractReturnValue, this, true);
							}
							else
							if (contractReturnValue is Contracts.Data.Business.Objects.TrayFeeder)
							{
								returnValue = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder, TrayFeeder>(SessionInstance, (Contracts.Data.Business.Objects.TrayFeeder)contractReturnValue, this, true);
							}
							else
							if (contractReturnValue is Contracts.Data.Business.Objects.MatrixTrayFeeder)
							{
								returnValue = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeeder, MatrixTrayFeeder>(SessionInstance, (Contracts.Data.Business.Objects.MatrixTrayFeeder)contractReturnValue, this, true);
							}
							else
							if (contractReturnValue is Contracts.Data.Business.Objects.ProcessingFeeder)
							{
								returnValue = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeeder, ProcessingFeeder>(SessionInstance, (Contracts.Data.Business.Objects.ProcessingFeeder)contractReturnValue, this, true);
							}
						}
						scope.Commit();
					}
					// The rule check can replace the proxy feeder, including the null one.
					returnValue = OnLoadFeederOnFirstAvailableTrackBusinessRuleCheck(returnValue, feederType);
					return returnValue;
				}
				catch (Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.LoadFeederOnFirstAvailableTrack(): Got exception!",
					                                             Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Loads feeder from file on the first available track
		/// </summary>
		/// <remarks>
		/// Feeder will be saved to a file, deleted from Production Data and reloaded on the first available position on table
		/// </remarks>
		/// <returns>true if the calculation was successful.</returns>
		/// <param name="feeder">the feeder</param>
		public bool LoadFeederOnFirstAvailableTrack( Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder feeder )
		{
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("LoadFeederOnFirstAvailableTrack2_Long"))
			{
				try
				{
					// copy input parameters
					long oidfeederOidAsLong = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)feeder).OID_Long;
					bool returnValue = false;
					bool returnValueTemp = false;

					// Call service interface
					using(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
					{
						int nRetryCounter = 0;
						lock (LockObject)
						{
							while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if ((SessionInstance.IsServiceAlive || SessionInstance.IsInitializing) != true)
									{
										Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
									}
									else
									{
										// The service reports success as a bool; it stays false if
										// no call succeeds.
										returnValueTemp = GetChannel().LoadFeederOnFirstAvailableTrack2_Long(this.OID_Long, oidfeederOidAsLong);
										
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException ex)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException ex)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
								}
							}
						}
						// The service result is copied out only after the lock has been released.
						returnValue = returnValueTemp;
						scope.Commit();
					}
					returnValue = OnLoadFeederOnFirstAvailableTrack2BusinessRuleCheck(returnValue, feeder);
					return returnValue;
				}
				catch (Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.LoadFeederOnFirstAvailableTrack2(): Got exception!",
					                                             Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		#endregion

		#region Channels

		///	<summary>
		///	Gets the communication channel to access the C+ server instance of this object.
		///	</summary>
		///	<returns>The communication channel.</returns>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITable GetChannel()
		{
			// The channel is fetched on every call, so each retry asks the session for the ITable
			// channel again.
			return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.ITable>("ITable", SessionInstance);
		}

		///	<summary>
		///	Gets the communication channel to access the C+ server instance of this object.
		///	</summary>
		///	<returns>The communication channel.</returns>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		#endregion

		#region Notifications

		///	<summary>
		///	Processes the create notification.
		///	</summary>
		///	<param name="notificationCreate">The notification.</param>
		internal override void ProcessCreateNotification(
			NotificationCreateSubObject notificationCreate)
		{
			// AID_Int is cast to AssociationId; a value with no case here goes to the custom hook.
			switch ((AssociationId)notificationCreate.AID_Int)
			{
				case AssociationId.Table_m_spTrackAreas:
					_fieldTrackAreas.ProcessCreateNotification(notificationCreate);
					break;
                case AssociationId.Table_m_spComments:
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.Table_m_spTrackInformations:
                    _fieldTrackInformations.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.Table_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;
                default:
                    // Associations not handled above are passed to the custom hook, so the
                    // notification still reaches a handler.
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
			}
		}

		/// <summary>
		/// Method processes a delete notification
		/// </summary>
		/// <param name="nDeleteSubObjectOid">Local oid of the subobject</param>
		/// <returns>True if the Subobject is handled here</returns>
		internal override Boolean ProcessDeleteSubObjectNotification(
			Int64 nDeleteSubObjectOid)
		{
			// The collections are tried in this order; the first one that reports the object as
			// handled ends the search.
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

			// The custom hook is asked only when none of the four collections handled the object.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		///	<summary>
		///	Processes the update notification.
		///	</summary>
		///	<param name="notificationUpdate">The notification.</param>
		internal override void ProcessUpdateNotification(
			NotificationUpdate notificationUpdate)
		{
			// Each packet carries its own version, so the packets of one notification are applied
			// one by one with their own versions.
			foreach (NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
			{
				int nCurrentVersion = updatePacket.Version;

				switch ((PropertyId)updatePacket.PropertyId_Int)
				{
					case PropertyId.Table_OffsetX:
                        // NewValue must be a boxed double; unboxing a value of any other type
                        // throws InvalidCastException.
                        SetVersionAndUpdate(PropertyId.Table_OffsetX, nCurrentVersion, 
                            ref _fieldOffsetX, (double)updatePacket.NewValue);
						break;
					case PropertyId.Table_OffsetY:
                        SetVersionAndUpdate(PropertyId.Table_OffsetY, nCurrentVersion, 
                            ref _fieldOffsetY, (double)updatePacket.NewValue);
						break;
					case PropertyId.Table_OffsetZ:
                        SetVersionAndUpdate(PropertyId.Table_OffsetZ, nCurrentVersion, 
                            ref _fieldOffsetZ, (double)updatePacket.NewValue);
						break;
					case PropertyId.Table_Frozen:
                        // NewValue must be a boxed bool for this property.
                        SetVersionAndUpdate(PropertyId.Table_Frozen, nCurrentVersion, 
                            ref _fieldFrozen, (bool)updatePacket.NewValue);
						break;
					case PropertyId.Table_SplitLevel:
                        // NewValue must be a boxed int for this property.
                        SetVersionAndUpdate(PropertyId.Table_SplitLevel, nCurrentVersion, 
                            ref _fieldSplitLevel, (int)updatePacket.NewValue);
						break;
					case PropertyId.Table_TypeRef:
                        // A type reference update carries the referenced object's id as a boxed
                        // Int64.
                        SetVersionAndUpdateReference(PropertyId.Table_TypeRef, nCurrentVersion, 
                            ref _fieldType, _fieldTypeId, (Int64)updatePacket.NewValue);
						break;
					default:
                        // Properties not listed above are passed to the custom hook.
                        OnCustomProcessUpdateNotification(updatePacket);
						break;
				}
			}
		}

		#endregion

		#region local objects search

		///	<summary>
		///	Finds local object.
		///	</summary>
		///	<param name="nOid">Oid of the object to find.</param>
		///	<returns>The object.
		///	<para>Returns null if the searched object is not found.</para>
		///	</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject (Int32 nOid)
		{
			// Widening Int32 to Int64 never loses information, so an OID of 42 is searched as 42L.
			return FindObject((Int64)nOid);
		}

		///	<summary>
		///	Finds local object.
		///	</summary>
		///	<param name="nOid">Oid of the object to find.</param>
		///	<returns>The object.
		///	<para>Returns null if the searched object is not found.</para>
		///	</returns>
		public override IObject FindObject (Int64 nOid)
		{
			IObject result = null;

			// The start message is written only at debug level, while the result message in
			// finally is always written.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindObject({0})", nOid, this);
			}

			try
			{
				// If this throws, result stays null and the finally block logs that nothing was
				// found before the exception is rethrown.
				result = InternalFindObject(nOid);
			}
			catch (System.Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.FindObject(): Got exception!",
				                                             Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (result != null)
				{
					Logger.DoLog("{2}.FindObject({0}) found object type: {1}",
					             nOid, result.GetType().Name, this);
				}
				else
				{
					Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this);
				}
			}
			return result;
		}

		///	<summary>
		///	Finds local object including children.
		///	</summary>
		///	<param name="nOid">Oid of the object to find.</param>
		///	<returns>The object.
		///	<para>Returns null if the searched object is not found.</para>
		///	</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep (Int32 nOid)
		{
			// The Int32 value is widened to Int64 without loss.
			return FindObjectDeep((Int64)nOid);
		}

		///	<summary>
		///	Finds local object including children.
		///	</summary>
		///	<param name="nOid">Oid of the object to find.</param>
		///	<returns>The object.
		///	<para>Returns null if the searched object is not found.</para>
		///	</returns>
		public override IObject FindObjectDeep (Int64 nOid)
		{
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("FindObjectDeep"))
			{
				IObject result = null;

				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this);
				}

				try
				{
					// The deep search also covers child objects, while FindObject searches only
					// local objects.
					result = InternalFindObjectDeep(nOid);
				}
				catch (System.Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.FindObjectDeep(): Got exception!",
					                                             Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					if (result != null)
					{
						Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}",
						             nOid, result.GetType().Name, this);
					}
					else
					{
						Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object",
						             nOid, this);
					}
				}
				return result;
			}
		}

		///	<summary>
		///	Gets local server objects.
		///	</summary>
		///	<param name="bOnlyIncludeLoaded">Only include loaded objects.</param>
		///	<param name="nHierarchyLevel">Hierarchy Level beginning from 0 (-1 = everything).</param>
		///	<param name="dictServerObjects">Child objects found; KEY = server object, VALUE = highest hierarchy level at which this server found</param>
		public override void GetChildServerObjects (Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase,Int32> dictServerObjects)
		{
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				// This check has to come first, because the finally block below reads
				// dictServerObjects.Count.
				if (dictServerObjects == null)
				{
                    throw new ArgumentNullException("dictServerObjects");
				}

				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})",
					             bOnlyIncludeLoaded, nHierarchyLevel, this);
				}

				try
				{
					// A nHierarchyLevel of -1 collects every level; the dictionary keeps the
					// highest level at which each server object was found.
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				catch (System.Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.GetChildServerObjects(): Got exception!",
					                                             Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					// The count includes any entries the caller put in the dictionary beforehand,
					// not only those added by this call.
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.",
					                                     bOnlyIncludeLoaded, nHierarchyLevel, this, dictServerObjects.Count);
				}
			}
		}

		///	<summary>
		///	Gets local child sub objects.
		///	</summary>
		///	<param name="childObjects">Child objects found so far (incl. this one)</param>
		public override void GetChildSubObjects (List<IObject> childObjects)
		{
			// A null list is rejected before the internal search, which adds to the list.
			if (childObjects == null)
			{
                throw new ArgumentNullException("childObjects");
			}

			try
			{
				// The caller's list is expected to already contain this object and the child
				// objects found so far.
				InternalGetChildSubObjects(childObjects);
			}
			catch (System.Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.GetChildSubObjects(): Got exception!",
				                                             Logger.LogLevel.Error, ex);
				throw;
			}
		}

		///	<summary>
		///	Finds local server object.
		///	</summary>
		///	<param name="nServerObjectId">Server object id of the object to find.</param>
		///	<returns>The object.
		///	<para>Returns null if the searched object is not found.</para>
		///	</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject (Int32 nServerObjectId)
		{
			// The Int32 id is widened to Int64 without loss.
			return FindServerObject((Int64)nServerObjectId);
		}

		///	<summary>
		///	Finds local server object.
		///	</summary>
		///	<param name="nServerObjectId">Server object id of the object to find.</param>
		///	<returns>The object.
		///	<para>Returns null if the searched object is not found.</para>
		///	</returns>
		public override IObject FindServerObject (Int64 nServerObjectId)
		{
			IObject result = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this);
			}

			try
			{
				// If this throws, result stays null, so the finally block logs that nothing was
				// found before the exception is rethrown.
				result = InternalFindServerObject(nServerObjectId);
			}
			catch (System.Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.FindServerObject(): Got exception!",
				                                             Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (result != null)
				{
					Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}",
					             nServerObjectId, result.GetType().Name, this);
				}
				else
				{
					Logger.DoLog("{1}.FindServerObject({0}) did not find Object", 
					             nServerObjectId, this);
				}
			}
			return result;
		}

		///	<summary>
		///	Checks if the given OID is referenced by this object or one of it's child objects.
		///	</summary>
		///	<param name="nOid">Oid of the object to find.</param>
		///	<returns>True if an object with the given OID is referenced by this object.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy (Int32 nOid)
		{
			// The Int32 OID is widened to Int64 without loss.
			return IsReferencedInHierarchy((Int64)nOid);
		}

		///	<summary>
		///	Checks if the given OID is referenced by this object or one of it's child objects.
		///	</summary>
		///	<param name="nOid">Oid of the object to find.</param>
		///	<returns>True if an object with the given OID is referenced by this object.</returns>
		public override bool IsReferencedInHierarchy (Int64 nOid)
		{
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
				bool result = false;

				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this);
				}

				try
				{
					// If this throws, result is still false and the finally block logs false
					// before the exception is rethrown.
					result = InternalIsReferencedInHierarchy(nOid);
				}
				catch (System.Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.IsReferencedInHierarchy(): Got exception!",
					                                             Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}",
					                                     nOid, result, this);
				}
				return result;
			}
		}
      
		#endregion
	}
}
