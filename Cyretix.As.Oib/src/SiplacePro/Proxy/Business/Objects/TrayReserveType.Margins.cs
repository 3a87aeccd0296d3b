/*
 * Exposes eight TrayReserveType settings, each read or written through the remote channel returned
 * by GetChannel and keyed by OID_Long. Five of them (Color, AsymmetricDefaultMarginX,
 * AsymmetricDefaultMarginY, DefaultFeederSpeedProfile and ConsiderComponentHeight) are read from
 * backing fields. Writing one of those five skips resource objects and unchanged values, pushes
 * the new value to the server, records the old one with RollbackManager, then updates the field.
 * The three margins hold no local copy, so every get and set goes to the server. All remote calls
 * share one shape: take LockObject, loop while counter is below
 * SessionInstance.MaxNumberOfRetryAttempts, call ReliableChannelHelper.ForceCheckAlive while the
 * service is marked down and not initializing, pass communication and socket faults to
 * HandleCommunicationError, and log and rethrow anything else; setters that reach the server wrap
 * this in a TransactionScope and commit after the loop.
 */
using System;
using System.Drawing;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Common.Proxy.Logging;
using System.ComponentModel;
using System.Linq.Expressions;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class TrayReserveType : ServerObjectBase, ITrayReserveType
	{
		#region

		/// <summary>
		/// Changes an object's color in SIPLACE Pro Desk.
		/// </summary>
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue((string)null)]
		[Documentation("Changes an object's color in SIPLACE Pro Desk.")]
		public System.Drawing.Color Color
		{
			// Returns the backing field only. No server call is made, so the result is whatever
			// this proxy last stored in _fieldColor.
			get
			{
				return _fieldColor;
			}
			// Setting follows a fixed order: reject resource objects, skip unchanged values, open
			// a transaction, send the value, record rollback data, update the cache, then commit.
			set
			{
				// On a resource object the setter logs a warning and returns, leaving both the
				// server and the cached field unchanged. Callers are expected to check
				// IsResourceObject first.
				if (IsResourceObject)
				{
					Logger.DoLog("TrayReserveType.Color: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
					return;
				}
				// The if governs the whole using statement, so an equal value creates no
				// TransactionScope and makes no server call. For example, assigning the colour
				// already held in _fieldColor does nothing.
				if (!_fieldColor.Equals(value))
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
			// counter is changed only through the ref arguments passed to ReliableChannelHelper.
			// The loop therefore ends by break after success, by a rethrown exception, or when
			// those helpers bring counter up to MaxNumberOfRetryAttempts.
			int counter = 0;
			// Holding LockObject across the whole retry loop keeps the remote call, the rollback
			// record and the field update together for every caller that locks the same object.
			lock (LockObject)
			{
				while (counter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// While the session is marked down and not initializing, no remote call is
						// tried on this pass. ForceCheckAlive receives counter by reference, and
						// the loop re-tests the same condition on the next pass.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref counter);
						}
						else
						{
							// The server is updated before any local state. If this call throws,
							// neither the rollback record nor _fieldColor is touched.
							GetChannel().set_Color_Long(OID_Long, value);
							// The old value must be recorded before _fieldColor is overwritten,
							// because afterwards it is gone. PropertyId.TrayReserveType_Color
							// tells RollbackManager which property the value belongs to.
							RollbackManager.Set(_fieldColor, PropertyId.TrayReserveType_Color, this);
							_fieldColor = value;
							// A successful call marks the session alive, so later calls take the
							// remote branch directly instead of going through ForceCheckAlive.
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ex)
					{
						// WCF communication faults and socket errors are not rethrown in this
						// block. They are handed to HandleCommunicationError together with
						// counter, and the loop continues from there.
						ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
					}
					catch (Exception exception)
					{
						// Any other exception is logged with the property name and rethrown
						// unchanged. Commit is then skipped, and the using block disposes the
						// scope.
						Logger.DoLog("TrayReserveType:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
			}
					// Commit runs whenever the loop ends without an exception, whether it ended by
					// break after a successful call or by counter reaching the limit.
					transactionScope.Commit();
				}
			}
		}
		#endregion


		#region

		/// <summary>
		/// Gets/Sets the right margin of a waffle pack tray (in mm's).Note: A margin is the portion of a waffle pack tray that measures from the outside edge of the tray to the outside edge of a receptacle; there are four types of margins: top, bottom, left, and right.
		/// </summary>
        [Model(false)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(2.5)]
		[RangeValue(0,999.999)]
		[Documentation("Gets/Sets the top margin of a waffle pack tray (in mm's).Note: A margin is the portion of a waffle pack tray that measures from the outside edge of the tray to the outside edge of a receptacle; there are four types of margins: top, bottom, left, and right.")]
		public double RightMargin
		{
			// Unlike Color, the margins keep no local copy. Each read is a synchronous server call
			// inside the same lock-and-retry loop.
			get
			{
				// 0 is what the caller gets when SessionInstance is null or the loop ends without
				// a successful call. Such a result looks the same as a real margin of 0.
				double returnValue=0;
				int counter = 0;
				// A null session skips the lock and the loop entirely, so the getter returns the 0
				// set above.
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (counter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref counter);
								}
								else
								{
									// The double is returned exactly as the channel sends it, with
									// no rounding or range check on this side.
									returnValue = GetChannel().get_RightMargin_Long(OID_Long);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
							}
							catch (Exception exception)
							{
								Logger.DoLog("TrayReserveType:double RightMargin: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
				}
				return returnValue;
			}
			// The margin setters have no resource-object guard, no equality check and no
			// RollbackManager entry. Every assignment, even of the current value, opens a
			// transaction and sends the value to the server.
			set
			{
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
			int counter = 0;
			lock (LockObject)
			{
				while (counter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref counter);
						}
						else
						{
							// The RangeValue(0,999.999) metadata is not applied here, so the
							// double goes to the server as given. No local field is updated,
							// because reads always fetch from the server.
							GetChannel().set_RightMargin_Long(OID_Long, value);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
					}
					catch (Exception exception)
					{
						Logger.DoLog("TrayReserveType:double RightMargin: Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
			}
					// As with Color, Commit runs after the loop ends without an exception,
					// including when the counter ran out.
					transactionScope.Commit();
				}
			}
		}
		#endregion


		#region

		/// <summary>
		/// Gets/Sets the top margin of a waffle pack tray (in mm's).Note: A margin is the portion of a waffle pack tray that measures from the outside edge of the tray to the outside edge of a receptacle; there are four types of margins: top, bottom, left, and right.
		/// </summary>
        [Model(false)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(2.5)]
		[RangeValue(0,999.999)]
		[Documentation("Gets/Sets the top margin of a waffle pack tray (in mm's).Note: A margin is the portion of a waffle pack tray that measures from the outside edge of the tray to the outside edge of a receptacle; there are four types of margins: top, bottom, left, and right.")]
		public double TopMargin
		{
			// Same flow as the RightMargin getter, but it reads through get_TopMargin_Long. A null
			// session or an exhausted retry count again yields 0.
			get
			{
				double returnValue=0;
				int counter = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (counter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref counter);
								}
								else
								{
									returnValue = GetChannel().get_TopMargin_Long(OID_Long);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
							}
							catch (Exception exception)
							{
								Logger.DoLog("TrayReserveType:double TopMargin: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
				}
				return returnValue;
			}
			// Same flow as the RightMargin setter: no guard, no equality check and no rollback
			// entry. The value goes straight to set_TopMargin_Long.
			set
			{
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
			int counter = 0;
			lock (LockObject)
			{
				while (counter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref counter);
						}
						else
						{
							GetChannel().set_TopMargin_Long(OID_Long, value);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
					}
					catch (Exception exception)
					{
						Logger.DoLog("TrayReserveType:double TopMargin: Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
			}
					transactionScope.Commit();
				}
			}
		}
		#endregion


		#region

		/// <summary>
		/// Gets/Sets the bottom margin of a waffle pack tray (in mm's).Note: A margin is the portion of a waffle pack tray that measures from the outside edge of the tray to the outside edge of a receptacle; there are four types of margins: top, bottom, left, and right.
		/// </summary>
        [Model(false)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(2.5)]
		[RangeValue(0,999.999)]
		[Documentation("Gets/Sets the bottom margin of a waffle pack tray (in mm's).Note: A margin is the portion of a waffle pack tray that measures from the outside edge of the tray to the outside edge of a receptacle; there are four types of margins: top, bottom, left, and right.")]
		public double BottomMargin
		{
			// Same flow as the RightMargin getter, reading through get_BottomMargin_Long. A null
			// session or an exhausted retry count yields 0.
			get
			{
				double returnValue=0;
				int counter = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (counter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref counter);
								}
								else
								{
									returnValue = GetChannel().get_BottomMargin_Long(OID_Long);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
							}
							catch (Exception exception)
							{
								Logger.DoLog("TrayReserveType:double BottomMargin: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
				}
				return returnValue;
			}
			// Same flow as the RightMargin setter. Every assignment reaches set_BottomMargin_Long,
			// and nothing is cached locally.
			set
			{
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
			int counter = 0;
			lock (LockObject)
			{
				while (counter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref counter);
						}
						else
						{
							GetChannel().set_BottomMargin_Long(OID_Long, value);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
					}
					catch (Exception exception)
					{
						Logger.DoLog("TrayReserveType:double BottomMargin: Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
			}
					transactionScope.Commit();
				}
			}
		}
		#endregion


		#region

		/// <summary>
		/// AsymmetricDefaultMarginX returns whether a selected waffle pack tray will contain a left or right margin whose measurements. are inconsistent with the other margins.Note: A margin is the portion of a waffle pack tray that measures from the outside edge of the tray to the outside edge of a receptacle; there are four types of margins: top, bottom, left, and right.
		/// </summary>
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(MarginX.Left)]
		[Documentation("AsymmetricDefaultMarginX returns whether a selected waffle pack tray will contain a left or right margin whose measurements. are inconsistent with the other margins.Note: A margin is the portion of a waffle pack tray that measures from the outside edge of the tray to the outside edge of a receptacle; there are four types of margins: top, bottom, left, and right.")]
		public MarginX AsymmetricDefaultMarginX
		{
			// Returns the cached MarginX field without a server call.
			get
			{
				return _fieldAsymmetricDefaultMarginX;
			}
			set
			{
				// This setter uses the same guard and the same order as the Color setter. Only the
				// channel method, the PropertyId and the backing field differ.
				if (IsResourceObject)
				{
					Logger.DoLog("TrayReserveType.AsymmetricDefaultMarginX: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
					return;
				}
				// The enum values are compared directly, so assigning the member already stored
				// sends nothing and opens no transaction.
				if (!_fieldAsymmetricDefaultMarginX.Equals(value))
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
			int counter = 0;
			lock (LockObject)
			{
				while (counter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref counter);
						}
						else
						{
							// The enum crosses the channel as its underlying int, so the server
							// receives the numeric value of the MarginX member, not its name.
							GetChannel().set_AsymmetricDefaultMarginX_Int_Long(OID_Long, (int)value);
							// The previous MarginX is recorded under
							// PropertyId.TrayReserveType_AsymmetricDefaultMarginX before the field
							// changes. This lets RollbackManager restore the value the proxy held
							// before the change.
							RollbackManager.Set(_fieldAsymmetricDefaultMarginX, PropertyId.TrayReserveType_AsymmetricDefaultMarginX, this);
							_fieldAsymmetricDefaultMarginX = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
					}
					catch (Exception exception)
					{
						Logger.DoLog("TrayReserveType:ProxyBizTypes.MarginX AsymmetricDefaultMarginX: Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
			}
					transactionScope.Commit();
				}
			}
		}
		#endregion


		#region

		/// <summary>
		/// AsymmetricDefaultMarginY returns whether a selected waffle pack tray will contain a top or bottom margin whose measurements. are inconsistent with the other margins.Note: A margin is the portion of a waffle pack tray that measures from the outside edge of the tray to the outside edge of a receptacle; there are four types of margins: top, bottom, left, and right.
		/// </summary>
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(MarginY.Top)]
		[Documentation("AsymmetricDefaultMarginY returns whether a selected waffle pack tray will contain a top or bottom margin whose measurements. are inconsistent with the other margins.Note: A margin is the portion of a waffle pack tray that measures from the outside edge of the tray to the outside edge of a receptacle; there are four types of margins: top, bottom, left, and right.")]
		public MarginY AsymmetricDefaultMarginY
		{
			// Returns the cached MarginY field without a server call.
			get
			{
				return _fieldAsymmetricDefaultMarginY;
			}
			set
			{
				// Same guard as the other cached setters: on a resource object it only logs a
				// warning, and nothing is sent or stored.
				if (IsResourceObject)
				{
					Logger.DoLog("TrayReserveType.AsymmetricDefaultMarginY: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
					return;
				}
				if (!_fieldAsymmetricDefaultMarginY.Equals(value))
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
			int counter = 0;
			lock (LockObject)
			{
				while (counter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref counter);
						}
						else
						{
							// Same int conversion as AsymmetricDefaultMarginX, here using the
							// numeric value of the MarginY member.
							GetChannel().set_AsymmetricDefaultMarginY_Int_Long(OID_Long, (int)value);
							// The old MarginY is recorded only after the server call has succeeded
							// and before the field is overwritten, matching the order used for
							// Color.
							RollbackManager.Set(_fieldAsymmetricDefaultMarginY, PropertyId.TrayReserveType_AsymmetricDefaultMarginY, this);
							_fieldAsymmetricDefaultMarginY = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
					}
					catch (Exception exception)
					{
						Logger.DoLog("TrayReserveType:ProxyBizTypes.MarginY AsymmetricDefaultMarginY: Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
			}
					transactionScope.Commit();
				}
			}
		}
		#endregion


		#region

		/// <summary>
		/// Always 0 one case of old feeders --) will be named 'default' in guiProbably 2 in case of x feeders medium
		/// </summary>
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(0)]
		[RangeValue(0,100)]
		[Documentation("Always 0 one case of old feeders --) will be named 'default' in guiProbably 2 in case of x feeders medium")]
		public int DefaultFeederSpeedProfile
		{
			// Returns the cached profile number without a server call.
			get
			{
				return _fieldDefaultFeederSpeedProfile;
			}
			// Same guarded, cached flow as Color. The RangeValue(0,100) metadata is not checked
			// before the int is sent.
			set
			{
				if (IsResourceObject)
				{
					Logger.DoLog("TrayReserveType.DefaultFeederSpeedProfile: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
					return;
				}
				// Equals on int compares values. For example, assigning 0 while the field already
				// holds 0 sends nothing to the server.
				if (!_fieldDefaultFeederSpeedProfile.Equals(value))
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
			int counter = 0;
			lock (LockObject)
			{
				while (counter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref counter);
						}
						else
						{
							// The int is passed to set_DefaultFeederSpeedProfile_Long as is; no
							// conversion is needed, unlike the enum properties.
							GetChannel().set_DefaultFeederSpeedProfile_Long(OID_Long, value);
							// Recorded under PropertyId.TrayReserveType_DefaultFeederSpeedProfile
							// so that RollbackManager keeps the previous profile number.
							RollbackManager.Set(_fieldDefaultFeederSpeedProfile, PropertyId.TrayReserveType_DefaultFeederSpeedProfile, this);
							_fieldDefaultFeederSpeedProfile = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
					}
					catch (Exception exception)
					{
						Logger.DoLog("TrayReserveType:int DefaultFeederSpeedProfile: Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
			}
					transactionScope.Commit();
				}
			}
		}
		#endregion


		#region

		/// <summary>
		/// Read only for ILinearReserveType and  ITapeFixedReserveType.  'True' indicates if the height of a component factors into the z axis of its pick-up coordinates.   For instance, if a component would normally be picked up at x1, y1, and z1 in a feeder's reserve and ConsiderComponentHeight is True, the new pick-up coordinates are (x1,y1,z1+ the height of the component). Default: False.
		/// </summary>
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(true)]
		[Documentation("Read only for ILinearReserveType and  ITapeFixedReserveType.  'True' indicates if the height of a component factors into the z axis of its pick-up coordinates.   For instance, if a component would normally be picked up at x1, y1, and z1 in a feeder's reserve and ConsiderComponentHeight is True, the new pick-up coordinates are (x1,y1,z1+ the height of the component). Default: False.")]
		public bool ConsiderComponentHeight
		{
			// Returns the cached flag without a server call.
			get
			{
				return _fieldConsiderComponentHeight;
			}
			// Same guarded, cached flow as Color, using set_ConsiderComponentHeight_Long and its
			// own PropertyId.
			set
			{
				if (IsResourceObject)
				{
					Logger.DoLog("TrayReserveType.ConsiderComponentHeight: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
					return;
				}
				// For a bool, only a real change (false to true, or true to false) reaches the
				// server and opens a transaction.
				if (!_fieldConsiderComponentHeight.Equals(value))
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
			int counter = 0;
			lock (LockObject)
			{
				while (counter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref counter);
						}
						else
						{
							GetChannel().set_ConsiderComponentHeight_Long(OID_Long, value);
							// The previous flag is stored before _fieldConsiderComponentHeight is
							// overwritten, as in every cached setter in this class.
							RollbackManager.Set(_fieldConsiderComponentHeight, PropertyId.TrayReserveType_ConsiderComponentHeight, this);
							_fieldConsiderComponentHeight = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
					}
					catch (Exception exception)
					{
						Logger.DoLog("TrayReserveType:bool ConsiderComponentHeight: Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
			}
					// Committed after the loop as in the other setters. The cached field changed
					// inside the loop only if the server call succeeded.
					transactionScope.Commit();
				}
			}
		}
		#endregion

	}
}
