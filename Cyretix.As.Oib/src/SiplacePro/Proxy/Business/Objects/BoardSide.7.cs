/*
 * Exposes part of a board side as a remote proxy: each property and method forwards to a server
 * channel obtained from GetChannel(), passing the object's OID_Long, ParentId_Long and
 * ServerObjectId. Every server call runs inside a retry loop under LockObject that skips the call
 * while the session's service is marked dead, hands CommunicationException and SocketException to
 * ReliableChannelHelper, and logs and rethrows any other exception. Operations that change server
 * state are wrapped in a TransactionScope that is committed only after the loop ends. The
 * PlacementList coupler caches a resolved proxy next to a loaded id, and records the previous
 * value with RollbackManager before replacing it. Methods that create child objects reload this
 * object, wrap the returned data contract in a proxy, then pass it through an
 * On...BusinessRuleCheck hook.
 */
using System;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Business.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Constants;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Interface.Business.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Interface.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Interface.Business.Objects;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using log = Cyretix.As.Oib.Common.Proxy.Logging.Logger;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class BoardSide : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
	{
		/// <summary>
		/// Read-only count that is fetched from the server on every read and never cached locally.
		/// </summary>
		[Model(false)]
		public int TotalPanelCount
		{
			get
			{
				// LockObject serializes this object's server calls, so two threads never drive the
				// retry loop or the channel at the same time.
				lock (LockObject)
				{
					#region RetryLoop
					// Stays 0 when there is no session or no attempt succeeds, so callers cannot
					// tell a real zero from a failed read.
					var result = default(int);
					var retryCount = 0;
					// With no SessionInstance the getter makes no server call and returns 0.
					if (SessionInstance != null)
					{
						// The loop ends on a successful call (break) or when retryCount reaches
						// MaxNumberOfRetryAttempts; retryCount changes only through the helpers
						// that take it by ref.
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// While the service is marked dead, no call is attempted;
								// ForceCheckAlive probes the session and may advance retryCount,
								// and continue re-tests the loop bound. During initialization the
								// call goes ahead regardless.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									continue;
								}
#region GET CHANNELSWITCH
								result = GetChannel().get_TotalPanelCount_Long(OID_Long, ParentId_Long, ServerObjectId);
				
#endregion
								// A successful round trip marks the service alive again, so later
								// calls skip the ForceCheckAlive path.
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								// Transport failures are handed to the helper instead of
								// propagating, which lets the loop try again with the count it
								// updates.
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex2)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex2, SessionInstance);
							}
							catch (Exception exception)
							{
								// Any other exception is not retried: it is logged and rethrown
								// with its original stack, ending the loop.
								log.DoLog("BoardSide:int TotalPanelCount: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					// If the loop ran out of attempts without a break, this is still the default
					// value.
					return result;
					#endregion
				}
			}
		} // End read-only property TotalPanelCount
	
	
		/// <summary>
		/// Read works like TotalPanelCount; the setter pushes the new flag to the server inside a
		/// transaction.
		/// </summary>
		[Model(false)]
		public bool IsRigidBodyPositionCorrection
		{
			get
			{
				lock (LockObject)
				{
					#region RetryLoop
					var result = default(bool);
					var retryCount = 0;
					if (SessionInstance != null)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									continue;
								}
#region GET CHANNELSWITCH
								result = GetChannel().get_IsRigidBodyPositionCorrection_Long(OID_Long, ParentId_Long, ServerObjectId);
				
#endregion
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex2)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex2, SessionInstance);
							}
							catch (Exception exception)
							{
								log.DoLog("BoardSide:bool IsRigidBodyPositionCorrection: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					return result;
					#endregion
				}
			}
			// The setter has no SessionInstance null check, unlike the getter, so it needs a live
			// session before the transaction is created.
			set
			{
				// The transaction is opened before the lock is taken; if the loop throws, Commit
				// is skipped and disposing the scope ends it uncommitted.
				using(var transaction = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						#region RetryLoop
						var retryCount = 0;
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									continue;
								}
#region GET CHANNELSWITCH
								// No local field is written; the server is the only copy of this
								// flag, so the next read fetches it back.
								GetChannel().set_IsRigidBodyPositionCorrection_Long(OID_Long, ParentId_Long, ServerObjectId, value);
				
#endregion
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex2)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex2, SessionInstance);
							}
							catch (Exception exception)
							{
								log.DoLog("BoardSide:bool IsRigidBodyPositionCorrection: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
						#endregion
					}
					// Commit runs even if the loop ran out of attempts without reaching the
					// server.
					transaction.Commit();
				} // end using
			} // End property set IsRigidBodyPositionCorrection
		} // End property IsRigidBodyPositionCorrection
		/// <summary>
		/// A Placement list contains all the necessary component placement data to
		///             place components on a board (via board sides and panels).
		///              Use this type of link to maintain a live connection to
		///             a placement list.
		/// </summary>
		[Documentation("A Placement list contains all the necessary component placement data to place components on a board (via board sides and panels).  Use this type of link to maintain a live connection to a placement list.")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[System.ComponentModel.DefaultValue(null)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Coupler)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1721:PropertyNamesShouldNotMatchGetMethods")]
		public ProxyBiz.PlacementList PlacementList
		{
			// Resolves the linked placement list lazily: the proxy is built from the stored id on
			// the first read after the id is loaded, then the cached object is returned.
			get
			{
				try
				{
					// An id that is not loaded leaves the field null, so the getter returns null
					// without a server lookup.
					if (_fieldPlacementList == null && _fieldPlacementListId.IsLoaded)
					{
						_fieldPlacementList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.PlacementList>(SessionInstance, _fieldPlacementListId);
					
					}
					return _fieldPlacementList;
				}
				catch (Exception exception)
				{
					log.DoLog("BoardSide:ProxyBiz.PlacementList PlacementList: Got exception!", Logger.LogLevel.Error, exception);
					throw;
				}
			}
			set
			{
				// Nothing is sent when value equals the cached list, or when clearing a link that
				// was never loaded. Example: with no loaded id and value null, the setter returns
				// at once.
				if ((_fieldPlacementList != null && _fieldPlacementList.Equals(value)) || (_fieldPlacementListId.IsLoaded == false && value == null))
					return;
			   // Checks value against this object's session before any transaction or server call
			   // begins.
			   ValidateObjectSessionInstances(value);
				using(var transaction = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						#region RetryLoop
						var retryCount = 0;
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									continue;
								}
								// A non-null value is linked by its OID through the Ref call; null
								// goes through a separate clearing call.
								if (value != null)
								{
#region GET CHANNELSWITCH
									GetChannel().set_PlacementListRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
				
#endregion
									// The stored id is updated only after the server call returns,
									// so a failed call leaves the local state unchanged.
									_fieldPlacementListId.SetOID(value.OID_Long, SessionInstance);
									// The old cached list is handed to RollbackManager before the
									// field is overwritten, so an undo can restore the previous
									// link.
									RollbackManager.Set(_fieldPlacementList, PropertyId.BoardSide_PlacementListRef, this);
									_fieldPlacementList = value;
								}
								else
								{
#region GET CHANNELSWITCH
									GetChannel().set_PlacementList_Long(OID_Long, ParentId_Long, ServerObjectId, null);
				
#endregion
									// Clearing stores OID 0 in the id holder in place of the
									// removed list.
									_fieldPlacementListId.SetOID(0, SessionInstance);
									RollbackManager.Set(_fieldPlacementList, PropertyId.BoardSide_PlacementListRef, this);
									_fieldPlacementList = null;
								}
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex2)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex2, SessionInstance);
							}
							catch (Exception exception)
							{
								// Non-transport errors abort the setter before Commit; the id and
								// field keep whatever values were set before the throw.
								log.DoLog("BoardSide:ProxyBiz.PlacementList PlacementList: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
						#endregion
					}
					transaction.Commit();
				} // end using
			} // End property set PlacementList
		} // End property PlacementList
	
	
		/// <summary>
		/// Server-backed flag with the same read and write pattern as
		/// IsRigidBodyPositionCorrection.
		/// </summary>
		[Model(false)]
		public bool IsBoardSideHeavy
		{
			// Returns false with no server call when there is no session.
			get
			{
				lock (LockObject)
				{
					#region RetryLoop
					var result = default(bool);
					var retryCount = 0;
					if (SessionInstance != null)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									continue;
								}
#region GET CHANNELSWITCH
								result = GetChannel().get_IsBoardSideHeavy_Long(OID_Long, ParentId_Long, ServerObjectId);
				
#endregion
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex2)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex2, SessionInstance);
							}
							catch (Exception exception)
							{
								log.DoLog("BoardSide:bool IsBoardSideHeavy: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					return result;
					#endregion
				}
			}
			set
			{
				using(var transaction = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						#region RetryLoop
						var retryCount = 0;
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									continue;
								}
#region GET CHANNELSWITCH
								// Only the server holds this flag; nothing is cached here.
								GetChannel().set_IsBoardSideHeavy_Long(OID_Long, ParentId_Long, ServerObjectId, value);
				
#endregion
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex2)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex2, SessionInstance);
							}
							catch (Exception exception)
							{
								log.DoLog("BoardSide:bool IsBoardSideHeavy: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
						#endregion
					}
					transaction.Commit();
				} // end using
			} // End property set IsBoardSideHeavy
		} // End property IsBoardSideHeavy
	
	
		/// <summary>
		/// Queries the server each time; the result is not cached.
		/// </summary>
		public bool IsLeftCoordSys()
		{
			// The outer try logs and rethrows every exception, including any raised by the retry
			// helpers; only transport errors are caught inside the loop.
			try
			{
				lock (LockObject)
				{
					#region RetryLoop
					var result = default(bool);
					var retryCount = 0;
					// There is no SessionInstance null check here, unlike in the property getters.
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								continue;
							}
#region GET CHANNELSWITCH
				result = GetChannel().IsLeftCoordSys_Long(OID_Long, ParentId_Long, ServerObjectId);
				
#endregion
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex2)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex2, SessionInstance);
						}
					}
					// Returns false if every attempt failed without an exception escaping.
					return result;
					#endregion
				}
			}
			catch (Exception exception)
			{
				log.DoLog("BoardSide.IsLeftCoordSys(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		} // End method IsLeftCoordSys()
		
		/// <summary>
		/// Asks the server to create a detection ink spot of the given fiducial type and returns it
		/// as a proxy owned by this board side.
		/// </summary>
		public ProxyBiz.FiducialPlacement AddNewDetectionInkspot(ProxyBiz.FiducialType fiducialType)
		{
			try
			{
				// A null fiducialType is sent as a null id instead of being rejected on the
				// client.
				long? fiducialType_loc = fiducialType == null ? (long?)null : fiducialType.OID_Long;
				var result = default(ProxyBiz.FiducialPlacement);
				using(var transaction = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						#region RetryLoop
						// Holds the raw data contract from the server; it stays null if no attempt
						// succeeds.
						var returnValue = default(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement);
						var retryCount = 0;
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									continue;
								}
#region GET CHANNELSWITCH
				returnValue = GetChannel().AddNewDetectionInkspot_Long(OID_Long, ParentId_Long, ServerObjectId, fiducialType_loc);
				
#endregion
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex2)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex2, SessionInstance);
							}
						}
						// Reload runs after the loop whether or not the call succeeded, refreshing
						// this object's state after the server-side change.
						Reload();
#region Nonserver
						if (returnValue != null)
						{
                            // The data contract is turned into a proxy through
                            // ObjectInstanceHelper with this object as parent; a null return
                            // leaves result null.
                            result = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement, ProxyBiz.FiducialPlacement>(SessionInstance, returnValue, this, true);
						}
#endregion
						#endregion
					}
					// The commit happens before the business rule hook, so the hook runs outside
					// both the transaction and the lock.
					transaction.Commit();
			} // end using (transaction)
				// The hook receives the created proxy and the original argument, and its return
				// value replaces the result.
				result = OnAddNewDetectionInkspotBusinessRuleCheck(result, fiducialType);
				return result;
			}
			catch (Exception exception)
			{
				log.DoLog("BoardSide.AddNewDetectionInkspot(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		} // End method AddNewDetectionInkspot()
		
	    /// <summary>
	    /// Counts the representative panels. Panels that are sub panels and have the Produce
	    /// placements flag cleared are ignored
	    /// </summary>
		public int CalculateCountOfRepresentativePanels()
		{
			// The count comes from the server in a single call; no panels are enumerated on the
			// client.
			try
			{
				lock (LockObject)
				{
					#region RetryLoop
					var result = default(int);
					var retryCount = 0;
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								continue;
							}
#region GET CHANNELSWITCH
				result = GetChannel().CalculateCountOfRepresentativePanels_Long(OID_Long, ParentId_Long, ServerObjectId);
				
#endregion
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex2)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex2, SessionInstance);
						}
					}
					// Returns 0 if no attempt succeeded, which is the same as a real count of
					// zero.
					return result;
					#endregion
				}
			}
			catch (Exception exception)
			{
				log.DoLog("BoardSide.CalculateCountOfRepresentativePanels(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		} // End method CalculateCountOfRepresentativePanels()
		
		/// <summary>
		/// Asks the server to create a sub panel from a size and an offset and returns it as a
		/// PanelMatrix proxy parented to this side.
		/// </summary>
		public ProxyBiz.PanelMatrix CreateSubPanel(double dSizeX, double dSizeY, double dOffsetX, double dOffsetY)
		{
			try
			{
				// These casts are identity conversions; the values are forwarded unchanged.
				var dSizeX_loc = (System.Double)dSizeX;
				var dSizeY_loc = (System.Double)dSizeY;
				var dOffsetX_loc = (System.Double)dOffsetX;
				var dOffsetY_loc = (System.Double)dOffsetY;
				var result = default(ProxyBiz.PanelMatrix);
				using(var transaction = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						#region RetryLoop
						var returnValue = default(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix);
						var retryCount = 0;
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									continue;
								}
#region GET CHANNELSWITCH
				returnValue = GetChannel().CreateSubPanel_Long(OID_Long, ParentId_Long, ServerObjectId, dSizeX_loc, dSizeY_loc, dOffsetX_loc, dOffsetY_loc);
				
#endregion
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex2)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex2, SessionInstance);
							}
						}
						// Refreshes this object after the server adds the sub panel, even when the
						// call never succeeded.
						Reload();
#region Nonserver
						if (returnValue != null)
						{
                            result = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix, ProxyBiz.PanelMatrix>(SessionInstance, returnValue, this, true);
						}
#endregion
						#endregion
					}
					transaction.Commit();
			} // end using (transaction)
				// The hook receives the original double arguments and may replace the returned
				// panel matrix.
				result = OnCreateSubPanelBusinessRuleCheck(result, dSizeX, dSizeY, dOffsetX, dOffsetY);
				return result;
			}
			catch (Exception exception)
			{
				log.DoLog("BoardSide.CreateSubPanel(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		} // End method CreateSubPanel()
		
		/// <summary>
		/// Asks the server whether the reference designator names a panel ink spot on this side.
		/// </summary>
		public bool IsPanelInkSpot(string strRefDes)
		{
			try
			{
				// The string is forwarded as is; null or empty values are not checked here.
				var strRefDes_loc = strRefDes;
				lock (LockObject)
				{
					#region RetryLoop
					var result = default(bool);
					var retryCount = 0;
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								continue;
							}
#region GET CHANNELSWITCH
				result = GetChannel().IsPanelInkSpot_Long(OID_Long, ParentId_Long, ServerObjectId, strRefDes_loc);
				
#endregion
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex2)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex2, SessionInstance);
						}
					}
					// False means either a negative answer or that no attempt succeeded.
					return result;
					#endregion
				}
			}
			catch (Exception exception)
			{
				log.DoLog("BoardSide.IsPanelInkSpot(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		} // End method IsPanelInkSpot()
		
	    /// <summary>
	    /// Checks if the given component placement is on this side.
	    /// </summary>
		public bool IsComponentPlacementOnSide(ProxyBiz.ComponentPlacement cp)
		{
			try
			{
				// A null placement is sent as a null id; the server decides the answer for that
				// case.
				long? cp_loc = cp == null ? (long?)null : cp.OID_Long;
				lock (LockObject)
				{
					#region RetryLoop
					var result = default(bool);
					var retryCount = 0;
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								continue;
							}
#region GET CHANNELSWITCH
				result = GetChannel().IsComponentPlacementOnSide_Long(OID_Long, ParentId_Long, ServerObjectId, cp_loc);
				
#endregion
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex2)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex2, SessionInstance);
						}
					}
					return result;
					#endregion
				}
			}
			catch (Exception exception)
			{
				log.DoLog("BoardSide.IsComponentPlacementOnSide(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		} // End method IsComponentPlacementOnSide()
		
		/// <summary>
		/// Creates a fiducial placement of the given type and key reference on the server, then
		/// returns its proxy after the business rule hook.
		/// </summary>
		public ProxyBiz.FiducialPlacement AddNewFiducial(ProxyBiz.FiducialType fiducialType, string strKeyRef)
		{
			try
			{
				// A null fiducialType becomes a null id and strKeyRef is passed through unchanged,
				// so argument checks are left to the server and the hook.
				long? fiducialType_loc = fiducialType == null ? (long?)null : fiducialType.OID_Long;
				var strKeyRef_loc = strKeyRef;
				var result = default(ProxyBiz.FiducialPlacement);
				using(var transaction = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						#region RetryLoop
						var returnValue = default(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement);
						var retryCount = 0;
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									continue;
								}
#region GET CHANNELSWITCH
				returnValue = GetChannel().AddNewFiducial_Long(OID_Long, ParentId_Long, ServerObjectId, fiducialType_loc, strKeyRef_loc);
				
#endregion
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex2)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex2, SessionInstance);
							}
						}
						// Reload runs inside the lock and transaction before the new fiducial is
						// wrapped.
						Reload();
#region Nonserver
						if (returnValue != null)
						{
                            result = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement, ProxyBiz.FiducialPlacement>(SessionInstance, returnValue, this, true);
						}
#endregion
						#endregion
					}
					transaction.Commit();
			} // end using (transaction)
				// Runs after the commit, so a hook that throws cannot undo the server-side
				// creation; the throw still reaches the outer catch for logging.
				result = OnAddNewFiducialBusinessRuleCheck(result, fiducialType, strKeyRef);
				return result;
			}
			catch (Exception exception)
			{
				log.DoLog("BoardSide.AddNewFiducial(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		} // End method AddNewFiducial()
		
		
	} // End public sealed partial class BoardSide
} // End namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
