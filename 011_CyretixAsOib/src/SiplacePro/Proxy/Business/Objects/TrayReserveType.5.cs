/*
 * Makes tray reserve properties readable and writable through a remote service channel, using this
 * object's OID. Five properties are cached: their getters return a local field, and their setters
 * write to the server inside a TransactionScope on SessionInstance, record the old value with
 * RollbackManager and then update the field. The other properties hold nothing locally and call
 * the channel on every get or set. Every channel call here runs inside the same retry loop. A dead
 * service is probed first, communication and socket faults go to ReliableChannelHelper, and any
 * other exception is logged and rethrown.
 */
using System;
using System.ServiceModel;
using System.ComponentModel;
using System.Drawing;
using System.Net.Sockets;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Service;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.CoModels.Service;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.CoModels.Service.Events;
using MethodInvoker=Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Service.MethodInvoker;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using  Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using  Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using  Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  	/// <summary>
	/// Definition for TrayReserveType Proxy
	/// </summary>

	[Serializable]
	[SPIEditor(Editor="Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", Assembly="Siemens.SiplacePro.Framework")]
	public sealed  partial class TrayReserveType : ServerObjectBase,
		IReserveType
	{
		#region global constants
		#endregion
		#region declarations
		#endregion
		#region constructors
		#endregion
		#region properties
		/// <summary>
		/// Cached property: the getter returns the local field with no round trip, and only the
		/// setter talks to the server.
		/// </summary>
		[Model(true)]
		[Documentation(@"Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).               IBoardside	IPanel	IReceptacle	ITrayReserveTypeMax	480.0	480.0	999.999	                  999.999Min	-480.0	-480.0	-999.999	                 -999.999Default	0.0	0.0	0.0	                  0.0Refer to online help for more extensive offset information. Refer to OffsetZeroPointY Property for a code example.")]
		[RangeValue(-999.999, 999.999)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(0)]
		public double OffsetZeroPointY
		{
			get { return _fieldOffsetZeroPointY; }
			// The steps run in this order: resource-object guard, unchanged-value shortcut, then a
			// transaction around the retry loop. The old value is recorded and the field replaced
			// only after the server call returns.
			set {
				// Resource objects cannot be written through this proxy. The setter logs a warning
				// and returns, so the caller gets no exception and the value stays as it was.
				if(IsResourceObject) {
					Logger.DoLog("TrayReserveType.OffsetZeroPointY: " +
						"Calling setter on a Resource object will just return. " +
						"Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
					return;
				}

				// An equal value returns before any transaction or channel call. For example,
				// assigning 0.0 while the field holds 0.0 makes no round trip and adds no rollback
				// entry.
				if(_fieldOffsetZeroPointY.Equals(value)) return;
				// The scope is tied to SessionInstance and committed only after the retry loop
				// ends. An exception leaving the loop skips Commit, and the using block disposes
				// the scope.
				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					// The header has no increment, so retryCount changes only through the helpers
					// that take it by ref. The loop ends on break after success, on a rethrown
					// exception, or when retryCount reaches MaxNumberOfRetryAttempts.
					for(int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
					{
						try
						{
                            // No call is attempted while the session is flagged dead and not
                            // initializing. ForceCheckAlive probes the service and may move
                            // retryCount, and continue then repeats this check.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }
							// The server is written first, so a call that throws leaves both the
							// field and the rollback log untouched.
							GetChannel().set_OffsetZeroPointY(OID,value);
                            // The old value goes to RollbackManager before the field is
                            // overwritten. Swapping these two lines would record the new value
                            // instead, together with this property's PropertyId and this object.
                            RollbackManager.Set(_fieldOffsetZeroPointY, PropertyId.TrayReserveType_OffsetZeroPointY, this);
                            _fieldOffsetZeroPointY = value;
                            // A successful call marks the service alive, so later calls in the
                            // session skip the ForceCheckAlive branch.
                            SessionInstance.IsServiceAlive = true;
							//
							// finish try loop
							//
							break;
						}
						catch(CommunicationException commException)
						{
							// Communication faults do not leave the setter here. The helper gets
							// retryCount by ref and decides how far it advances before the loop
							// tries again.
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
						}
						catch(System.Net.Sockets.SocketException sockException) // System.Net.Sockets.SocketException
						{
                            // SocketException does not derive from CommunicationException, so it
                            // needs its own catch to get the same retry handling.
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockException, SessionInstance);
						}
						catch(Exception e)
						{
							// Any other failure is logged with the property name and rethrown with
							// its stack intact, which ends the loop and skips transaction.Commit.
							Logger.DoLog("TrayReserveType:double OffsetZeroPointY: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}	// catch
					}	// retry for
					// Reached when the loop ends, either by break or by retryCount reaching the
					// attempt limit.
					transaction.Commit();
				} //using
			} // set
		}
		/// <summary>
		/// Cached like OffsetZeroPointY, with the same guarded, transactional write path.
		/// </summary>
		[Model(true)]
		[Documentation(@"Changes an object's color in SIPLACE Pro Desk.")]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(null)]
		public Color Color
		{
			get { return _fieldColor; }
			set {
				if(IsResourceObject) {
					Logger.DoLog("TrayReserveType.Color: " +
						"Calling setter on a Resource object will just return. " +
						"Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
					return;
				}

				// System.Drawing.Color.Equals compares more than the ARGB channels. A named colour
				// and an ARGB-built colour with the same channels are not equal, so that
				// assignment still goes to the server.
				if(_fieldColor.Equals(value)) return;
				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					for(int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
					{
						try
						{
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }
							GetChannel().set_Color(OID,value);
                            RollbackManager.Set(_fieldColor, PropertyId.TrayReserveType_Color, this);
                            // The field is replaced only after the server accepted the colour and
                            // the old colour was handed to RollbackManager.
                            _fieldColor = value;
                            SessionInstance.IsServiceAlive = true;
							//
							// finish try loop
							//
							break;
						}
						catch(CommunicationException commException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
						}
						catch(System.Net.Sockets.SocketException sockException) // System.Net.Sockets.SocketException
						{
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockException, SessionInstance);
						}
						catch(Exception e)
						{
							Logger.DoLog("TrayReserveType:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}	// catch
					}	// retry for
					transaction.Commit();
				} //using
			} // set
		}
		/// <summary>
		/// Cached bool that uses the same write path, with TrayReserveType_ConsiderComponentHeight
		/// as its rollback key.
		/// </summary>
		[Model(true)]
		[Documentation(@"Read only for ILinearReserveType and  ITapeFixedReserveType.  'True' indicates if the height of a component factors into the z axis of its pick-up coordinates.   For instance, if a component would normally be picked up at x1, y1, and z1 in a feeder's reserve and ConsiderComponentHeight is True, the new pick-up coordinates are (x1,y1,z1+ the height of the component). Default: False.")]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(true)]
		public bool ConsiderComponentHeight
		{
			get { return _fieldConsiderComponentHeight; }
			set {
				if(IsResourceObject) {
					Logger.DoLog("TrayReserveType.ConsiderComponentHeight: " +
						"Calling setter on a Resource object will just return. " +
						"Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
					return;
				}

				// bool.Equals makes repeated assignments of the current value free: no transaction
				// is opened and nothing is sent.
				if(_fieldConsiderComponentHeight.Equals(value)) return;
				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					for(int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
					{
						try
						{
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }
							GetChannel().set_ConsiderComponentHeight(OID,value);
                            RollbackManager.Set(_fieldConsiderComponentHeight, PropertyId.TrayReserveType_ConsiderComponentHeight, this);
                            _fieldConsiderComponentHeight = value;
                            SessionInstance.IsServiceAlive = true;
							//
							// finish try loop
							//
							break;
						}
						catch(CommunicationException commException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
						}
						catch(System.Net.Sockets.SocketException sockException) // System.Net.Sockets.SocketException
						{
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockException, SessionInstance);
						}
						catch(Exception e)
						{
							Logger.DoLog("TrayReserveType:bool ConsiderComponentHeight: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}	// catch
					}	// retry for
					transaction.Commit();
				} //using
			} // set
		}
		/// <summary>
		/// The RangeValue of 0 to 100 is metadata only. The setter below passes any int to the
		/// server without checking it.
		/// </summary>
		[Model(true)]
		[Documentation(@"Always 0 one case of old feeders --) will be named 'default' in guiProbably 2 in case of x feeders medium")]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(0)]
		[RangeValue(0, 100)]
		public int DefaultFeederSpeedProfile
		{
			get { return _fieldDefaultFeederSpeedProfile; }
			set {
				if(IsResourceObject) {
					Logger.DoLog("TrayReserveType.DefaultFeederSpeedProfile: " +
						"Calling setter on a Resource object will just return. " +
						"Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
					return;
				}

				// An unchanged profile number returns here, before the transaction is created.
				if(_fieldDefaultFeederSpeedProfile.Equals(value)) return;
				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					for(int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
					{
						try
						{
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }
							GetChannel().set_DefaultFeederSpeedProfile(OID,value);
                            // Each cached setter passes its own PropertyId with the old value and
                            // this object, so the rollback entry names both the object and the
                            // property.
                            RollbackManager.Set(_fieldDefaultFeederSpeedProfile, PropertyId.TrayReserveType_DefaultFeederSpeedProfile, this);
                            _fieldDefaultFeederSpeedProfile = value;
                            SessionInstance.IsServiceAlive = true;
							//
							// finish try loop
							//
							break;
						}
						catch(CommunicationException commException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
						}
						catch(System.Net.Sockets.SocketException sockException) // System.Net.Sockets.SocketException
						{
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockException, SessionInstance);
						}
						catch(Exception e)
						{
							Logger.DoLog("TrayReserveType:int DefaultFeederSpeedProfile: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}	// catch
					}	// retry for
					transaction.Commit();
				} //using
			} // set
		}
		/// <summary>
		/// Cached enum property, written to the server as an int.
		/// </summary>
		[Model(true)]
		[Documentation(@"Rules required to pickup and place components based on their width (X dimensions).")]
		[DefaultValue(PickUpPlaceX.Normal)]
		public PickUpPlaceX PickUpPlaceX
		{
			get { return _fieldPickUpPlaceX; }
			set {
				if(IsResourceObject) {
					Logger.DoLog("TrayReserveType.PickUpPlaceX: " +
						"Calling setter on a Resource object will just return. " +
						"Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
					return;
				}

				if(_fieldPickUpPlaceX.Equals(value)) return;
				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					for(int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
					{
						try
						{
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }
							// The enum crosses the channel as its underlying int, so client and
							// server must share the same numbering. PickUpPlaceX.Normal, for
							// instance, is sent as its integer value, not its name.
							GetChannel().set_PickUpPlaceX_Int(OID,(int)value);
                            RollbackManager.Set(_fieldPickUpPlaceX, PropertyId.TrayReserveType_PickUpPlaceX, this);
                            _fieldPickUpPlaceX = value;
                            SessionInstance.IsServiceAlive = true;
							//
							// finish try loop
							//
							break;
						}
						catch(CommunicationException commException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
						}
						catch(System.Net.Sockets.SocketException sockException) // System.Net.Sockets.SocketException
						{
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockException, SessionInstance);
						}
						catch(Exception e)
						{
							Logger.DoLog("TrayReserveType:ProxyBizTypes.PickUpPlaceX PickUpPlaceX: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}	// catch
					}	// retry for
					transaction.Commit();
				} //using
			} // set
		}
        /// <summary>
        /// Nothing is cached for this read-only flag: every read makes a channel call through the
        /// retry loop.
        /// </summary>
        [Model(false)]
        public bool IsCustomObject
        {
            get {
                // retVal keeps false unless get_IsCustomObject returns, so a loop that ends at the
                // retry limit yields false.
                bool retVal = false;
                for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        // Same alive check as in the setters. Reads are not wrapped in a
                        // transaction, since they change nothing on the server.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            continue;
                        }

                        retVal = GetChannel().get_IsCustomObject(OID);
                        SessionInstance.IsServiceAlive = true;

                        break;
                    }
                    catch(CommunicationException commException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
                    }
                    catch(SocketException sockException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockException, SessionInstance);
                    }
                    catch(Exception e)
                    {
                        Logger.DoLog("TrayReserveType:bool IsCustomObject: Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                return retVal;
            }
        }
        [Model(false)]
        public ResourceIDs BaseResourceObjectId
        {
            get {
                // Undefined is returned unless a channel call completes within the retry loop.
                ResourceIDs retVal = ResourceIDs.Undefined;
                for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            continue;
                        }

                        // The channel returns an int, and the cast to ResourceIDs does no range
                        // check. An int with no matching member still becomes that numeric enum
                        // value.
                        retVal = (ResourceIDs)GetChannel().get_BaseResourceObjectId_Int(OID);
                        SessionInstance.IsServiceAlive = true;

                        break;
                    }
                    catch(CommunicationException commException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
                    }
                    catch(SocketException sockException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockException, SessionInstance);
                    }
                    catch(Exception e)
                    {
                        Logger.DoLog("TrayReserveType:ProxyBizTypes.ResourceIDs BaseResourceObjectId: Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                return retVal;
            }
        }
		/// <summary>
		/// Length, Width and Height keep no local copy: both get and set go to the server every
		/// time.
		/// </summary>
		[Model(false)]
		[Documentation(@"Specify the Length of the Waffle Pack Tray")]
		[DefaultValue(0)]
		public double Length
		{
			get {
				// Starts at 0, the value returned when no call completes within the retry loop.
				double retVal = 0;
				for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
				{
					try
					{
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            continue;
                        }

						// The server's value is returned as is. There is no local field to fall
						// back on or keep in sync.
						retVal = (double)GetChannel().get_Length(OID);
                        SessionInstance.IsServiceAlive = true;

                        break;
					}
					catch(CommunicationException commException)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
					}
					catch(SocketException sockException)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockException, SessionInstance);
					}
					catch(Exception e)
					{
						Logger.DoLog("TrayReserveType:double Length: Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				return retVal;
			}
			// This setter has no resource-object guard, no equal-value shortcut and no rollback
			// record, so every assignment opens a transaction and makes a server call, even when
			// the value is unchanged.
			set {
				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					for(int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
					{
						try
						{
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

							// Nothing is stored locally, so a later read of Length asks the server
							// again rather than returning this value.
							GetChannel().set_Length(OID,(double)value);
							SessionInstance.IsServiceAlive = true;
							//
							// finish try loop
							//
							break;
						}
						catch(CommunicationException commException)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
						}
						catch(SocketException sockException)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockException, SessionInstance);
						}
						catch(Exception e)
						{
							Logger.DoLog("TrayReserveType:double Length: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}	// catch
					}	// retry for
					transaction.Commit();
				} //using
			} // set
		}
		/// <summary>
		/// Uncached like Length: each read and each write is a separate round trip.
		/// </summary>
		[Model(false)]
		[Documentation(@"Specify the Width of the Waffle Pack Tray")]
		[DefaultValue(0)]
		public double Width
		{
			get {
				// As in Length, 0 is what a read returns when no call completes.
				double retVal = 0;
				for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
				{
					try
					{
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            continue;
                        }

						retVal = (double)GetChannel().get_Width(OID);
                        SessionInstance.IsServiceAlive = true;

                        break;
					}
					catch(CommunicationException commException)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
					}
					catch(SocketException sockException)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockException, SessionInstance);
					}
					catch(Exception e)
					{
						Logger.DoLog("TrayReserveType:double Width: Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				return retVal;
			}
			set {
				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					for(int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
					{
						try
						{
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

							// The same write path as Length.set, with no rollback entry and no
							// local update after the call.
							GetChannel().set_Width(OID,(double)value);
							SessionInstance.IsServiceAlive = true;
							//
							// finish try loop
							//
							break;
						}
						catch(CommunicationException commException)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
						}
						catch(SocketException sockException)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockException, SessionInstance);
						}
						catch(Exception e)
						{
							Logger.DoLog("TrayReserveType:double Width: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}	// catch
					}	// retry for
					transaction.Commit();
				} //using
			} // set
		}
		/// <summary>
		/// Uncached like Length and Width, with the same retry and transaction handling.
		/// </summary>
		[Model(false)]
		[Documentation(@"Specify the Height of the Waffle Pack Tray")]
		[DefaultValue(0)]
		public double Height
		{
			get {
				// Returned as 0 if no call completes within the retry loop.
				double retVal = 0;
				for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
				{
					try
					{
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            continue;
                        }

						retVal = (double)GetChannel().get_Height(OID);
                        SessionInstance.IsServiceAlive = true;

                        break;
					}
					catch(CommunicationException commException)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
					}
					catch(SocketException sockException)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockException, SessionInstance);
					}
					catch(Exception e)
					{
						Logger.DoLog("TrayReserveType:double Height: Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				return retVal;
			}
			set {
				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					for(int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
					{
						try
						{
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

							// The write goes straight to the server, so the next read of Height
							// reflects whatever the server now holds.
							GetChannel().set_Height(OID,(double)value);
							SessionInstance.IsServiceAlive = true;
							//
							// finish try loop
							//
							break;
						}
						catch(CommunicationException commException)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
						}
						catch(SocketException sockException)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockException, SessionInstance);
						}
						catch(Exception e)
						{
							Logger.DoLog("TrayReserveType:double Height: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}	// catch
					}	// retry for
					transaction.Commit();
				} //using
			} // set
		}
		#endregion
		#region methods
		#endregion
		#region proxy implementation
		#region other proxy methods
		#endregion
		#endregion
	}
}
