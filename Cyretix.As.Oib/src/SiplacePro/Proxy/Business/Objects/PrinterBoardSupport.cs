/*
 * Client-side proxy for a board-support settings object that lives on a remote service, keeping a
 * local copy of fifteen values (rail land/lift distances, speeds and switches, vacuum delays and
 * levels, grid mode and module count). Each property setter pushes the new value through a service
 * channel inside a session transaction and a retry loop. Only after the call succeeds does it
 * record the old value with the rollback manager and overwrite the local field. Constructors
 * create the object on the server, load already-fetched contract data, or build it from a create
 * notification or an association id. Server update notifications and IUndo.Undo write the fields
 * directly, and the lookup methods add logging around Internal* methods that test this object's
 * own OID before handing off to On* hooks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ObjectBaseData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;
using PrinterBoardSupportData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBoardSupport;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Class <c>PrinterBoardSupport</c>.
	/// </summary>
	[Serializable]
	public sealed partial class PrinterBoardSupport : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Fields

		/// <summary>
		/// The initializers match each property's DefaultValue attribute. LoadData overwrites them
		/// all, so they only survive on objects built by the notification or association
		/// constructors, which never call LoadData.
		/// </summary>
		private double _fieldSoftRailLandDistance = 0.1;
		private double _fieldSoftRailLandSpeed = 10;
		private double _fieldSoftRailLiftDistance = 0.1;
		private double _fieldSoftRailLiftSpeed = 10;
		private bool _fieldSoftRailLandEnabled;
		private bool _fieldSoftRailLiftEnabled;
		private double _fieldFlattenVacDelay = 1;
		private double _fieldVacuumSensorDelay = 1.5;
		private double _fieldSeparateVacDelay;
		private double _fieldVacuumDecayDelay;
		private PowerLevel _fieldVenturiVacuumLevel = PowerLevel.High;
		/// <summary>
		/// Starts at the enum's zero value, since it has no initializer; the notification and
		/// association constructors leave it there unless an update packet sets it.
		/// </summary>
		private GridLokMode _fieldGridLokMode;
		/// <summary>
		/// Starts at 1, the bottom of the RangeValue(1, 6) declared on GridLokModules.
		/// </summary>
		private int _fieldGridLokModules = 1;
		private bool _fieldVacuumSupportSensor;
		private HighFlowVacLevel _fieldHighFlowVacLevel = HighFlowVacLevel.High;

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the Proxy SoftRailLandDistance.
		/// </summary>
		[RangeValue(0.1, 30.0)]
		[DefaultValue(0.1)]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double SoftRailLandDistance
		{
			// Returns the cached local copy with no server round trip, so it reflects the last
			// successful set, load, update notification or undo.
			get => _fieldSoftRailLandDistance;

			set
			{
				// Names this operation in the logging context for everything logged inside,
				// including retry handling.
				using (new Log4NetRuntimeContextScope("set_double SoftRailLandDistance"))
				{
					// An unchanged value returns before any transaction, channel call or rollback
					// entry. double.Equals treats NaN as equal to NaN, unlike ==, so setting NaN
					// twice is also a no-op.
					if (_fieldSoftRailLandDistance.Equals(value))
					{
						return;
					}

					// The scope is disposed without Commit if a non-communication exception
					// escapes the loop below. Commit runs whenever the loop ends without an
					// exception leaving it, whether by break after success or by attempts reaching
					// the limit.
					using (var transactionScope = new TransactionScope(SessionInstance))
					{
						// This method never increments the counter; it is passed by ref to
						// ReliableChannelHelper, whose calls are what move it toward
						// MaxNumberOfRetryAttempts.
						var attempts = 0;
						// The same LockObject guards LoadData, Reload and the constructors, so a
						// set cannot interleave with a reload. The lock is held across the remote
						// call and all retries.
						lock (LockObject)
						{
							while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									// While the session believes the service is down, and is not
									// in its initializing phase, no call is sent: ForceCheckAlive
									// probes the service with the shared counter and the loop
									// starts over.
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
										continue;
									}

									// The server is updated first. If this call throws, neither
									// the rollback entry nor the local field changes, so the proxy
									// keeps matching the server.
									GetChannel()
										.set_SoftRailLandDistance_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// The value recorded is the old field value, read before the
									// assignment below; IUndo.Undo later swaps it back into the
									// field.
									RollbackManager.Set(_fieldSoftRailLandDistance, PropertyId.PrinterBoardSupport_SoftRailLandDistance, this);

									_fieldSoftRailLandDistance = value;
									// A successful call marks the service alive for the whole
									// session, so other proxies stop taking the ForceCheckAlive
									// path.
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException ex)
								{
									// Communication and socket failures are handed to the helper
									// with the attempt counter and the loop then retries, calling
									// GetChannel again for a fresh channel.
									ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
								}
								catch (SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									// Any other exception is logged and rethrown at once with no
									// retry. The transaction scope is then disposed uncommitted.
									Logger.DoLog("PrinterBoardSupport:double SoftRailLandDistance: Got exception!",
										Logger.LogLevel.Error, ex);
									throw;
								}
							}

						}
						// Reached after a successful break, or if the attempt limit ends the loop
						// without the helper throwing; in that case the local value stays
						// unchanged.
						transactionScope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the Proxy SoftRailLandSpeed.
		/// </summary>
		[RangeValue(0.1, 20.0)]
		[DefaultValue(10)]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double SoftRailLandSpeed
		{
			get => _fieldSoftRailLandSpeed;

			// Follows the same send, record, assign order as SoftRailLandDistance. No range check
			// happens here, so a value outside RangeValue(0.1, 20.0), such as 25, is passed
			// straight to the channel.
			set
			{
				using (new Log4NetRuntimeContextScope("set_double SoftRailLandSpeed"))
				{
					if (_fieldSoftRailLandSpeed.Equals(value))
					{
						return;
					}

					using (var transactionScope = new TransactionScope(SessionInstance))
					{
						var attempts = 0;
						lock (LockObject)
						{
							while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
										continue;
									}

									// The double goes to the channel unchanged, together with this
									// object's OID, its parent id and the server object id that
									// identify it remotely.
									GetChannel()
										.set_SoftRailLandSpeed_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldSoftRailLandSpeed, PropertyId.PrinterBoardSupport_SoftRailLandSpeed, this);

									_fieldSoftRailLandSpeed = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
								}
								catch (SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("PrinterBoardSupport:double SoftRailLandSpeed: Got exception!",
										Logger.LogLevel.Error, ex);
									throw;
								}
							}

						}
						transactionScope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the Proxy SoftRailLiftDistance.
		/// </summary>
		[RangeValue(0.1, 30.0)]
		[DefaultValue(0.1)]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double SoftRailLiftDistance
		{
			get => _fieldSoftRailLiftDistance;

			// Uses the same retrying, transactional set pattern. RangeValue(0.1, 30.0) is declared
			// as an attribute but is not checked in this setter.
			set
			{
				using (new Log4NetRuntimeContextScope("set_double SoftRailLiftDistance"))
				{
					if (_fieldSoftRailLiftDistance.Equals(value))
					{
						return;
					}

					using (var transactionScope = new TransactionScope(SessionInstance))
					{
						var attempts = 0;
						lock (LockObject)
						{
							while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
										continue;
									}

									GetChannel()
										.set_SoftRailLiftDistance_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// The rollback entry is keyed by
									// PropertyId.PrinterBoardSupport_SoftRailLiftDistance. That
									// same id selects the branch in IUndo.Undo and in
									// ProcessUpdateNotification.
									RollbackManager.Set(_fieldSoftRailLiftDistance, PropertyId.PrinterBoardSupport_SoftRailLiftDistance, this);

									_fieldSoftRailLiftDistance = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
								}
								catch (SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("PrinterBoardSupport:double SoftRailLiftDistance: Got exception!",
										Logger.LogLevel.Error, ex);
									throw;
								}
							}

						}
						transactionScope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the Proxy SoftRailLiftSpeed.
		/// </summary>
		[RangeValue(0.1, 20.0)]
		[DefaultValue(10)]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double SoftRailLiftSpeed
		{
			get => _fieldSoftRailLiftSpeed;

			// Same pattern as the other double setters. Setting 10 on a freshly constructed object
			// returns at the Equals check without contacting the server, because the field already
			// starts at 10.
			set
			{
				using (new Log4NetRuntimeContextScope("set_double SoftRailLiftSpeed"))
				{
					if (_fieldSoftRailLiftSpeed.Equals(value))
					{
						return;
					}

					using (var transactionScope = new TransactionScope(SessionInstance))
					{
						var attempts = 0;
						lock (LockObject)
						{
							while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
										continue;
									}

									GetChannel()
										.set_SoftRailLiftSpeed_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// Stores the previous speed before the field is overwritten
									// below. Swapping these two lines would record the new value
									// and make undo a no-op.
									RollbackManager.Set(_fieldSoftRailLiftSpeed, PropertyId.PrinterBoardSupport_SoftRailLiftSpeed, this);

									_fieldSoftRailLiftSpeed = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
								}
								catch (SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("PrinterBoardSupport:double SoftRailLiftSpeed: Got exception!",
										Logger.LogLevel.Error, ex);
									throw;
								}
							}

						}
						transactionScope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the Proxy SoftRailLandEnabled.
		/// </summary>
		[DefaultValue(false)]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool SoftRailLandEnabled
		{
			get => _fieldSoftRailLandEnabled;

			// Boolean property with the same pattern. Both fields start false, so setting false on
			// a new object is skipped before any transaction opens.
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool SoftRailLandEnabled"))
				{
					if (_fieldSoftRailLandEnabled.Equals(value))
					{
						return;
					}

					using (var transactionScope = new TransactionScope(SessionInstance))
					{
						var attempts = 0;
						lock (LockObject)
						{
							while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
										continue;
									}

									GetChannel()
										.set_SoftRailLandEnabled_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// The boxed bool recorded here must come back as a bool,
									// because IUndo.Undo unboxes it with (bool).
									RollbackManager.Set(_fieldSoftRailLandEnabled, PropertyId.PrinterBoardSupport_SoftRailLandEnabled, this);

									_fieldSoftRailLandEnabled = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
								}
								catch (SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("PrinterBoardSupport:bool SoftRailLandEnabled: Got exception!",
										Logger.LogLevel.Error, ex);
									throw;
								}
							}

						}
						transactionScope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the Proxy SoftRailLiftEnabled.
		/// </summary>
		[DefaultValue(false)]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool SoftRailLiftEnabled
		{
			get => _fieldSoftRailLiftEnabled;

			// Lift-side switch, handled the same way as SoftRailLandEnabled. Nothing here ties it
			// to the land switch, so each is sent and rolled back on its own.
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool SoftRailLiftEnabled"))
				{
					if (_fieldSoftRailLiftEnabled.Equals(value))
					{
						return;
					}

					using (var transactionScope = new TransactionScope(SessionInstance))
					{
						var attempts = 0;
						lock (LockObject)
						{
							while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
										continue;
									}

									GetChannel()
										.set_SoftRailLiftEnabled_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// Records the old switch state only after the channel accepted
									// the new one.
									RollbackManager.Set(_fieldSoftRailLiftEnabled, PropertyId.PrinterBoardSupport_SoftRailLiftEnabled, this);

									_fieldSoftRailLiftEnabled = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
								}
								catch (SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("PrinterBoardSupport:bool SoftRailLiftEnabled: Got exception!",
										Logger.LogLevel.Error, ex);
									throw;
								}
							}

						}
						transactionScope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the Proxy FlattenVacDelay.
		/// </summary>
		[RangeValue(0, 5)]
		[DefaultValue(1)]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double FlattenVacDelay
		{
			get => _fieldFlattenVacDelay;

			// Delay in the declared range 0 to 5, starting at 1. Zero is allowed by the range and
			// is sent like any other value.
			set
			{
				using (new Log4NetRuntimeContextScope("set_double FlattenVacDelay"))
				{
					if (_fieldFlattenVacDelay.Equals(value))
					{
						return;
					}

					using (var transactionScope = new TransactionScope(SessionInstance))
					{
						var attempts = 0;
						lock (LockObject)
						{
							while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
										continue;
									}

									// One channel call per attempt. A retry after a communication
									// error resends the same value rather than reading the field
									// again.
									GetChannel()
										.set_FlattenVacDelay_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldFlattenVacDelay, PropertyId.PrinterBoardSupport_FlattenVacDelay, this);

									_fieldFlattenVacDelay = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
								}
								catch (SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("PrinterBoardSupport:double FlattenVacDelay: Got exception!",
										Logger.LogLevel.Error, ex);
									throw;
								}
							}

						}
						transactionScope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the Proxy VacuumSensorDelay.
		/// </summary>
		[RangeValue(0.1, 3.0)]
		[DefaultValue(1.5)]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double VacuumSensorDelay
		{
			get => _fieldVacuumSensorDelay;

			// Declared range 0.1 to 3.0 with a starting value of 1.5; the setter sends whatever it
			// receives.
			set
			{
				using (new Log4NetRuntimeContextScope("set_double VacuumSensorDelay"))
				{
					if (_fieldVacuumSensorDelay.Equals(value))
					{
						return;
					}

					using (var transactionScope = new TransactionScope(SessionInstance))
					{
						var attempts = 0;
						lock (LockObject)
						{
							while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
										continue;
									}

									GetChannel()
										.set_VacuumSensorDelay_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// The rollback entry is only written after a successful remote
									// call, so failed attempts leave nothing to undo.
									RollbackManager.Set(_fieldVacuumSensorDelay, PropertyId.PrinterBoardSupport_VacuumSensorDelay, this);

									_fieldVacuumSensorDelay = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
								}
								catch (SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("PrinterBoardSupport:double VacuumSensorDelay: Got exception!",
										Logger.LogLevel.Error, ex);
									throw;
								}
							}

						}
						transactionScope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the Proxy SeparateVacDelay.
		/// </summary>
		[RangeValue(0, 5)]
		[DefaultValue(0)]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double SeparateVacDelay
		{
			get => _fieldSeparateVacDelay;

			// The field starts at the double default 0, matching DefaultValue(0); setting 0 on a
			// fresh object is therefore a no-op.
			set
			{
				using (new Log4NetRuntimeContextScope("set_double SeparateVacDelay"))
				{
					if (_fieldSeparateVacDelay.Equals(value))
					{
						return;
					}

					using (var transactionScope = new TransactionScope(SessionInstance))
					{
						var attempts = 0;
						lock (LockObject)
						{
							while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
										continue;
									}

									GetChannel()
										.set_SeparateVacDelay_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// Records the previous delay for undo before the local copy
									// changes.
									RollbackManager.Set(_fieldSeparateVacDelay, PropertyId.PrinterBoardSupport_SeparateVacDelay, this);

									_fieldSeparateVacDelay = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
								}
								catch (SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("PrinterBoardSupport:double SeparateVacDelay: Got exception!",
										Logger.LogLevel.Error, ex);
									throw;
								}
							}

						}
						transactionScope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the Proxy VacuumDecayDelay.
		/// </summary>
		[RangeValue(0, 8)]
		[DefaultValue(0)]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double VacuumDecayDelay
		{
			get => _fieldVacuumDecayDelay;

			// Declared range 0 to 8; the value goes to the channel unvalidated, like the other
			// double setters.
			set
			{
				using (new Log4NetRuntimeContextScope("set_double VacuumDecayDelay"))
				{
					if (_fieldVacuumDecayDelay.Equals(value))
					{
						return;
					}

					using (var transactionScope = new TransactionScope(SessionInstance))
					{
						var attempts = 0;
						lock (LockObject)
						{
							while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
										continue;
									}

									GetChannel()
										.set_VacuumDecayDelay_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// The recorded old value is unboxed as double in IUndo.Undo,
									// so it must stay a double.
									RollbackManager.Set(_fieldVacuumDecayDelay, PropertyId.PrinterBoardSupport_VacuumDecayDelay, this);

									_fieldVacuumDecayDelay = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
								}
								catch (SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("PrinterBoardSupport:double VacuumDecayDelay: Got exception!",
										Logger.LogLevel.Error, ex);
									throw;
								}
							}

						}
						transactionScope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the Proxy VenturiVacuumLevel.
		/// </summary>
		[DefaultValue(PowerLevel.High)]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public PowerLevel VenturiVacuumLevel
		{
			get => _fieldVenturiVacuumLevel;

			set
			{
				// Enum property. The logging context text uses a namespace alias that does not
				// appear in this file's using directives; it is only a label.
				using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.PowerLevel VenturiVacuumLevel"))
				{
					if (_fieldVenturiVacuumLevel.Equals(value))
					{
						return;
					}

					using (var transactionScope = new TransactionScope(SessionInstance))
					{
						var attempts = 0;
						lock (LockObject)
						{
							while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
										continue;
									}

									// The channel takes the enum as its underlying int, hence the
									// _Int_ method variant and the (int) cast. LoadData casts the
									// contract's int back.
									GetChannel()
										.set_VenturiVacuumLevel_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
									// The enum value itself, not its int, is recorded, so the
									// (PowerLevel) cast in IUndo.Undo unboxes a matching type.
									RollbackManager.Set(_fieldVenturiVacuumLevel, PropertyId.PrinterBoardSupport_VenturiVacuumLevel, this);

									_fieldVenturiVacuumLevel = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
								}
								catch (SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("PrinterBoardSupport:ProxyBizTypes.PowerLevel VenturiVacuumLevel: Got exception!",
										Logger.LogLevel.Error, ex);
									throw;
								}
							}

						}
						transactionScope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the Proxy GridLokMode.
		/// </summary>
		[DefaultValue(GridLokMode.Auto)]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public GridLokMode GridLokMode
		{
			get => _fieldGridLokMode;

			set
			{
				using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.GridLokMode GridLokMode"))
				{
					// Compares against the field's starting value, the enum's zero member, so
					// setting that member on a notification-built object sends nothing.
					if (_fieldGridLokMode.Equals(value))
					{
						return;
					}

					using (var transactionScope = new TransactionScope(SessionInstance))
					{
						var attempts = 0;
						lock (LockObject)
						{
							while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
										continue;
									}

									// Sent as an int, just like VenturiVacuumLevel; any int-valued
									// enum, including an undefined member, would be sent as its
									// number.
									GetChannel()
										.set_GridLokMode_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
									RollbackManager.Set(_fieldGridLokMode, PropertyId.PrinterBoardSupport_GridLokMode, this);

									_fieldGridLokMode = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
								}
								catch (SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("PrinterBoardSupport:ProxyBizTypes.GridLokMode GridLokMode: Got exception!",
										Logger.LogLevel.Error, ex);
									throw;
								}
							}

						}
						transactionScope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the Proxy GridLokModules.
		/// </summary>
		[RangeValue(1, 6)]
		[DefaultValue(1)]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int GridLokModules
		{
			get => _fieldGridLokModules;

			// Module count with a declared range of 1 to 6, starting at 1. A value such as 0 or 7
			// is not rejected here.
			set
			{
				using (new Log4NetRuntimeContextScope("set_int GridLokModules"))
				{
					if (_fieldGridLokModules.Equals(value))
					{
						return;
					}

					using (var transactionScope = new TransactionScope(SessionInstance))
					{
						var attempts = 0;
						lock (LockObject)
						{
							while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
										continue;
									}

									// The int goes straight through the _Long channel method with
									// no conversion, unlike the enum setters.
									GetChannel()
										.set_GridLokModules_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldGridLokModules, PropertyId.PrinterBoardSupport_GridLokModules, this);

									_fieldGridLokModules = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
								}
								catch (SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("PrinterBoardSupport:int GridLokModules: Got exception!",
										Logger.LogLevel.Error, ex);
									throw;
								}
							}

						}
						transactionScope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the Proxy VacuumSupportSensor.
		/// </summary>
		[DefaultValue(false)]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool VacuumSupportSensor
		{
			get => _fieldVacuumSupportSensor;

			// Boolean flag, starting false; uses the same retry and transaction sequence as the
			// other setters.
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool VacuumSupportSensor"))
				{
					if (_fieldVacuumSupportSensor.Equals(value))
					{
						return;
					}

					using (var transactionScope = new TransactionScope(SessionInstance))
					{
						var attempts = 0;
						lock (LockObject)
						{
							while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
										continue;
									}

									GetChannel()
										.set_VacuumSupportSensor_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// The boxed bool stored here is read back with a (bool) cast
									// during undo.
									RollbackManager.Set(_fieldVacuumSupportSensor, PropertyId.PrinterBoardSupport_VacuumSupportSensor, this);

									_fieldVacuumSupportSensor = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
								}
								catch (SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("PrinterBoardSupport:bool VacuumSupportSensor: Got exception!",
										Logger.LogLevel.Error, ex);
									throw;
								}
							}

						}
						transactionScope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the Proxy HighFlowVacLevel.
		/// </summary>
		[DefaultValue(HighFlowVacLevel.High)]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public HighFlowVacLevel HighFlowVacLevel
		{
			get => _fieldHighFlowVacLevel;

			set
			{
				// Third enum-valued property, starting at High to match its DefaultValue
				// attribute.
				using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.HighFlowVacLevel HighFlowVacLevel"))
				{
					if (_fieldHighFlowVacLevel.Equals(value))
					{
						return;
					}

					using (var transactionScope = new TransactionScope(SessionInstance))
					{
						var attempts = 0;
						lock (LockObject)
						{
							while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
										continue;
									}

									// Cast to int for the channel's _Int_Long method, like the
									// other enum setters.
									GetChannel()
										.set_HighFlowVacLevel_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
									RollbackManager.Set(_fieldHighFlowVacLevel, PropertyId.PrinterBoardSupport_HighFlowVacLevel, this);

									_fieldHighFlowVacLevel = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
								}
								catch (SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("PrinterBoardSupport:ProxyBizTypes.HighFlowVacLevel HighFlowVacLevel: Got exception!",
										Logger.LogLevel.Error, ex);
									throw;
								}
							}

						}
						transactionScope.Commit();
					}
				}
			}
		}

		#endregion

		/// <summary>
		/// Runs after binary deserialization has restored the fields. It attaches a session first,
		/// because the cache registration and parent fix-up below both need one.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			SetSessionInstance(Session.InitializingSessionForDeserialization);

			// Only resource objects go into the static non-server cache; other objects are
			// restored without any cache entry here.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}

			// Parent links are rebuilt last, after the session and cache entry exist.
			SetParentsAfterDeserialization();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PrinterBoardSupport"/> class.
		/// This constructor only works when connecting to one SPI adapter.
		/// Please use PrinterBoardSupport(ProxyArch.Session session) if you are
		/// connecting to more than one adapter.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. "
		+ "Please use PrinterBoardSupport(ProxyArch.Session session) if you are connecting "
		+ "to more than one adapter.")]
		public PrinterBoardSupport()
		{ 
			// Uses whatever session the parameterless base constructor provides, which is why it
			// is marked obsolete for setups with more than one adapter.
			using (new Log4NetRuntimeContextScope("PrinterBoardSupport()"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting PrinterBoardSupport()");
				}
				
				// There is no transaction scope here, unlike the setters. If the limit is reached
				// without an exception, the constructor returns with no data loaded.
				var attempts = 0;
				lock (LockObject)
				{
					while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
								continue;
							}

							// Create makes a new object on the server and returns its contract
							// data. LoadData then fills the OID, registers the cache entries and
							// copies every field.
							LoadData(GetChannel().Create());
						
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("PrinterBoardSupport(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PrinterBoardSupport"/> class. The new instance
		/// will use the returned session object from DLL interface.
		/// </summary>
		/// <param name="session">Session object.</param>
		public PrinterBoardSupport(Session session) : base(session)
		{
			// Same creation sequence as the parameterless constructor, but the base class is bound
			// to the given session first, so SessionInstance and GetChannel use it.
			using (new Log4NetRuntimeContextScope("PrinterBoardSupport(ProxyArch.Session session)"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting PrinterBoardSupport()");
				}
				
				var attempts = 0;
				lock (LockObject)
				{
					while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
								continue;
							}

							// Each retry calls Create again, so a failure after the server already
							// created the object would lead to a second create request.
							LoadData(GetChannel().Create());
						
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("PrinterBoardSupport(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// Constructor that will create a <see cref="PrinterBoardSupport"/> object with an already identified
		/// parent object.
		/// </summary>
		/// <param name="data">Interface that exposes a PrinterBoardSupport object from the business layer.</param>
		/// <param name="parent">The objects parent object.</param>
		/// <param name="session">Session object.</param>
		internal PrinterBoardSupport(PrinterBoardSupportData data, IObject parent, Session session)
			: base(session)
		{
			// Builds a proxy for data already fetched, so no channel call is made. The parent is
			// set before loading, and the object is registered in the parent's sub-object cache
			// last.
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Constructor that will create a <see cref="PrinterBoardSupport"/> object with an already identified
		/// parent object.
		/// </summary>
		/// <param name="data">Contract object that exposes a PrinterBoardSupport object from the business layer.</param>
		/// <param name="parent">The objects parent object.</param>
		/// <param name="aid">The objects association id.</param>
		/// <param name="session">Session object.</param>
		internal PrinterBoardSupport(PrinterBoardSupportData data, IObject parent, AssociationId aid, Session session)
			: base(session)
		{
			// Unlike the three-argument data constructor, the first flag passed to SetParent is
			// false here.
			SetParent(parent, false, true);
			LoadData(data);
			// The association id is stored after loading. OnUpdatedAssociation later sends it to
			// the server as an int.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Constructor that will create a <see cref="PrinterBoardSupport"/> object from a notification object.
		/// </summary>
		/// <param name="parent">The already constructed parent object.</param>
		/// <param name="notificationCreate">The notification create object.</param>
		/// <param name="session">Session object.</param>
		internal PrinterBoardSupport(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
			: base(session, notificationCreate)
		{
			// No contract data exists on this path, so fields start from their initializers and
			// only the properties present in an attached update notification are overwritten.
			SetParent(parent, false, true);
			UpdateObjectType(ProxyTypes.ObjectType.PrinterBoardSupport);

			if (notificationCreate.NotificationUpdate != null)
			{
				// Applies the bundled property values through the same versioned update path used
				// for later server notifications.
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			// Set by hand because LoadData, which normally sets IsLoaded, is never called on this
			// path.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Constructor that will create a <see cref="PrinterBoardSupport"/> object from an association change.
		/// </summary>
		/// <param name="parent">The already constructed components parent.</param>
		/// <param name="aid">The objects association id.</param>
		/// <param name="session">Session object.</param>
		internal PrinterBoardSupport(IObject parent, AssociationId aid, Session session)
	   : base(session)
		{
			// Only the parent, type and association id are set. All fifteen settings keep their
			// initial values until an update notification or Reload arrives.
			SetParent(parent, false, true);
			UpdateObjectType(ProxyTypes.ObjectType.PrinterBoardSupport);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Called when [load data from base].
		/// </summary>
		/// <param name="data">Object containing the data.</param>
		internal override void LoadDataFromBase(ObjectBaseData data)
		{
			// Data of any other contract type leaves 'o' null and is silently ignored, with no
			// exception.
			var o = data as PrinterBoardSupportData;
			if (o != null)
			{
				LoadData(o);
			}
		}

		/// <summary>
		/// Loads the specified data.
		/// </summary>
		/// <param name="data">Object containing the data.</param>
		internal void LoadData(PrinterBoardSupportData data)
		{
			// Holds LockObject for the whole load, so setters and Reload wait until every field is
			// consistent.
			lock (LockObject)
			{
				// A resource object is loaded only once. Later calls, including the one inside
				// Reload, return here without touching any field.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}

				Logger.DoLog("Loading PrinterBoardSupport with OID: {0}", data.OID_Long);
				// Cleared during the load and set true only at the end, so a failure part-way
				// leaves the object marked as not loaded.
				IsLoaded = false;

				// Negative OIDs are looked up in the session's map and replaced. For example,
				// data.OID_Long -5 with MapOids[-5] = 1234 becomes 1234, and the passed data
				// object is changed too.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}

				// The OID is set before base.LoadData and the cache registration, which both key
				// on it.
				SetOid(data.OID_Long);
				base.LoadData(data);

				// Registered in the newly-created cache on every load, including reloads of
				// non-resource objects.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				_fieldSoftRailLandDistance = data.SoftRailLandDistance;
				_fieldSoftRailLandSpeed = data.SoftRailLandSpeed;
				_fieldSoftRailLiftDistance = data.SoftRailLiftDistance;
				_fieldSoftRailLiftSpeed = data.SoftRailLiftSpeed;
				_fieldSoftRailLandEnabled = data.SoftRailLandEnabled;
				_fieldSoftRailLiftEnabled = data.SoftRailLiftEnabled;
				_fieldFlattenVacDelay = data.FlattenVacDelay;
				_fieldVacuumSensorDelay = data.VacuumSensorDelay;
				_fieldSeparateVacDelay = data.SeparateVacDelay;
				_fieldVacuumDecayDelay = data.VacuumDecayDelay;
				// The contract carries enums as ints. The cast does not check that the int is a
				// defined member, so an unknown number is kept as is.
				_fieldVenturiVacuumLevel = (PowerLevel)data.VenturiVacuumLevel_Int;
				_fieldGridLokMode = (GridLokMode)data.GridLokMode_Int;
				_fieldGridLokModules = data.GridLokModules;
				_fieldVacuumSupportSensor = data.VacuumSupportSensor;
				_fieldHighFlowVacLevel = (HighFlowVacLevel)data.HighFlowVacLevel_Int;

				// Resource objects also go into the static cache, which is the same one
				// OnDeserialization fills.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}

				UpdateObjectType(ProxyTypes.ObjectType.PrinterBoardSupport);

				// The hook runs after all fields and caches are set but before IsLoaded becomes
				// true.
				OnLoadDataComplete(data);

				IsLoaded = true;
			}
		}

		/// <summary>
		/// Reloads the object from the data layer. Pending changes will be lost.
		/// </summary>
		public override void Reload()
		{
			// Overwrites every local field with the server's current values. Resource objects that
			// are already loaded are skipped by LoadData.
			using (new Log4NetRuntimeContextScope("Reload"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting PrinterBoardSupport.Reload()");
				}

				var attempts = 0;
				lock (LockObject)
				{
					while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
								continue;
							}

							// Identifies the object by OID, parent id and server object id, the
							// same three values the setters send.
							var data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
							LoadData(data);

							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("PrinterBoardSupport.Reload(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// Notifies the server that the association of this object has changed.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting PrinterBoardSupport.OnUpdatedAssociation()");
				}

				var attempts = 0;
				lock (LockObject)
				{
					while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
								continue;
							}

							// Sends the stored association id as an int. Unlike the setters, the
							// first argument here is ServerObjectId, not OID_Long.
							GetChannel()
								.AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);

							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("PrinterBoardSupport.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// Looks up the channel by interface name for this session on every call, so each retry
		/// attempt gets whatever channel SessionManager currently holds.
		/// </summary>
		private IPrinterBoardSupport GetChannel()
		{
			return SessionManager.GetChannel<IPrinterBoardSupport>("IPrinterBoardSupport", SessionInstance);
		}

		/// <summary>
		/// Gets the proxy.
		/// </summary>
		/// <returns>Object containing the proxy.</returns>
		object ProxyArch.Interfaces.IProxy.GetProxy()
		{
			// Exposes the same channel GetChannel returns, as an untyped object, through the
			// IProxy interface.
			return GetChannel();
		}

		/// <summary>
		/// Processes the create notification.
		/// </summary>
		/// <param name="notificationCreate">The notification create object.</param>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			var aid = notificationCreate.AID_Int;
			// Everything about child creation is left to the custom hook; this object adds nothing
			// itself.
			OnCustomProcessCreateNotification(notificationCreate);
		}

		/// <summary>
		/// Processes the delete sub object notification.
		/// </summary>
		/// <param name="nDeleteSubObjectOid">The child object OID to delete.</param>
		/// <returns>True if found and delete, false otherwise.</returns>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			// Returns whatever the custom hook reports; this class has no child collections of its
			// own to search.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Processes the update notification.
		/// </summary>
		/// <param name="notificationUpdate">The notification update object.</param>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			// Packets are applied in order. When one packet list carries two updates for the same
			// property, SetVersionAndUpdate receives both in that order with their versions.
			foreach (var packet in notificationUpdate.Packets)
			{
				var version = packet.Version;
				// The packet's int id selects the field, and the same PropertyId values key the
				// rollback entries and undo branches.
				switch ((PropertyId)packet.PropertyId_Int)
				{
					case PropertyId.PrinterBoardSupport_SoftRailLandDistance:
						// The field is passed by ref so SetVersionAndUpdate can decide, from the
						// version, whether to write the new value. NewValue must box a double; any
						// other boxed type makes this unboxing cast throw InvalidCastException.
						SetVersionAndUpdate(PropertyId.PrinterBoardSupport_SoftRailLandDistance, version, ref _fieldSoftRailLandDistance, (double)packet.NewValue);
						break;

					case PropertyId.PrinterBoardSupport_SoftRailLandSpeed:
						SetVersionAndUpdate(PropertyId.PrinterBoardSupport_SoftRailLandSpeed, version, ref _fieldSoftRailLandSpeed, (double)packet.NewValue);
						break;

					case PropertyId.PrinterBoardSupport_SoftRailLiftDistance:
						SetVersionAndUpdate(PropertyId.PrinterBoardSupport_SoftRailLiftDistance, version, ref _fieldSoftRailLiftDistance, (double)packet.NewValue);
						break;

					case PropertyId.PrinterBoardSupport_SoftRailLiftSpeed:
						SetVersionAndUpdate(PropertyId.PrinterBoardSupport_SoftRailLiftSpeed, version, ref _fieldSoftRailLiftSpeed, (double)packet.NewValue);
						break;

					case PropertyId.PrinterBoardSupport_SoftRailLandEnabled:
						SetVersionAndUpdate(PropertyId.PrinterBoardSupport_SoftRailLandEnabled, version, ref _fieldSoftRailLandEnabled, (bool)packet.NewValue);
						break;

					case PropertyId.PrinterBoardSupport_SoftRailLiftEnabled:
						SetVersionAndUpdate(PropertyId.PrinterBoardSupport_SoftRailLiftEnabled, version, ref _fieldSoftRailLiftEnabled, (bool)packet.NewValue);
						break;

					case PropertyId.PrinterBoardSupport_FlattenVacDelay:
						SetVersionAndUpdate(PropertyId.PrinterBoardSupport_FlattenVacDelay, version, ref _fieldFlattenVacDelay, (double)packet.NewValue);
						break;

					case PropertyId.PrinterBoardSupport_VacuumSensorDelay:
						SetVersionAndUpdate(PropertyId.PrinterBoardSupport_VacuumSensorDelay, version, ref _fieldVacuumSensorDelay, (double)packet.NewValue);
						break;

					case PropertyId.PrinterBoardSupport_SeparateVacDelay:
						SetVersionAndUpdate(PropertyId.PrinterBoardSupport_SeparateVacDelay, version, ref _fieldSeparateVacDelay, (double)packet.NewValue);
						break;

					case PropertyId.PrinterBoardSupport_VacuumDecayDelay:
						SetVersionAndUpdate(PropertyId.PrinterBoardSupport_VacuumDecayDelay, version, ref _fieldVacuumDecayDelay, (double)packet.NewValue);
						break;

					case PropertyId.PrinterBoardSupport_VenturiVacuumLevel:
						SetVersionAndUpdate(PropertyId.PrinterBoardSupport_VenturiVacuumLevel, version, ref _fieldVenturiVacuumLevel, (PowerLevel)packet.NewValue);
						break;

					case PropertyId.PrinterBoardSupport_GridLokMode:
						SetVersionAndUpdate(PropertyId.PrinterBoardSupport_GridLokMode, version, ref _fieldGridLokMode, (GridLokMode)packet.NewValue);
						break;

					case PropertyId.PrinterBoardSupport_GridLokModules:
						// Unboxed as int to match the field. The declared range 1 to 6 is not
						// checked here either.
						SetVersionAndUpdate(PropertyId.PrinterBoardSupport_GridLokModules, version, ref _fieldGridLokModules, (int)packet.NewValue);
						break;

					case PropertyId.PrinterBoardSupport_VacuumSupportSensor:
						SetVersionAndUpdate(PropertyId.PrinterBoardSupport_VacuumSupportSensor, version, ref _fieldVacuumSupportSensor, (bool)packet.NewValue);
						break;

					case PropertyId.PrinterBoardSupport_HighFlowVacLevel:
						SetVersionAndUpdate(PropertyId.PrinterBoardSupport_HighFlowVacLevel, version, ref _fieldHighFlowVacLevel, (HighFlowVacLevel)packet.NewValue);
						break;

					default:
						// Ids not handled above go to the custom hook rather than being dropped,
						// so added properties can be handled there.
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}

		/// <summary>
		/// Finds the PrinterBoardSupport object.
		/// </summary>
		/// <param name="nOid">The Object ID to search for.</param>
		/// <returns>The object or null if not found.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			// Widens the int OID to long and uses the long overload; every int value fits.
			return FindObject((long)nOid);
		}

		/// <summary>
		/// Finds the PrinterBoardSupport object.
		/// </summary>
		/// <param name="nOid">The Object ID to search for.</param>
		/// <returns>The object or null if not found.</returns>
		public override IObject FindObject(long nOid)
		{
			IObject resultObject = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PrinterBoardSupport[{1}]:FindObject({0})", nOid, OID_Long);
			}

			try
			{
				// Delegates to InternalFindObject, which returns this object on an exact OID match
				// and otherwise asks the hook.
				resultObject = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrinterBoardSupport.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// Runs on both paths. After an exception resultObject is still null, so "did not
				// find" is logged before the exception is rethrown.
				if (resultObject != null)
				{
					Logger.DoLog("PrinterBoardSupport[{2}].FindObject({0}) found object type: {1}", nOid, resultObject.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("PrinterBoardSupport[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}

			return resultObject;
		}

		/// <summary>
		/// Finds the object based on the OID. This will check the complete hierarchy.
		/// </summary>
		/// <param name="nOid">The Object ID to search for.</param>
		/// <returns>The object or null if not found.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			// Same widening forward as FindObject.
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Finds the object based on the OID. This will check the complete hierarchy.
		/// </summary>
		/// <param name="nOid">The Object ID to search for.</param>
		/// <returns>The object or null if not found.</returns>
		public override IObject FindObjectDeep(long nOid)
		{
			using (new Log4NetRuntimeContextScope("FindObjectDeep"))
			{
				IObject resultObject = null;
			
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting PrinterBoardSupport[{1}]:FindObjectDeep({0})", nOid, OID_Long);
				}

				try
				{
					// Like FindObject, but through the deep variant, which the summary describes
					// as searching the whole hierarchy.
					resultObject = InternalFindObjectDeep(nOid);
				}
				catch (Exception ex)
				{
					Logger.DoLog("PrinterBoardSupport.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					if (resultObject != null)
					{
						Logger.DoLog("PrinterBoardSupport[{2}].FindObjectDeep({0}) found object type: {1}", nOid, resultObject.GetType().Name, OID_Long);
					}
					else
					{
						Logger.DoLog("PrinterBoardSupport[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
					}
				}

				return resultObject;
			}
		}

		/// <summary>
		/// Gets the child server objects.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">If true only get the child server objects that are loaded.</param>
		/// <param name="nHierarchyLevel">Specifies the number of levels down this method should recurse when
		/// finding server objects.</param>
		/// <param name="dictServerObjects">The dictionary that stores the objects.</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				// Checked before anything else, because the finally block below reads
				// dictServerObjects.Count.
				if (dictServerObjects == null)
				{
					throw new ArgumentNullException(nameof(dictServerObjects));
				}

				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting PrinterBoardSupport[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
				}

				try
				{
					// Passes the caller's level unchanged; InternalGetChildServerObjects adds one
					// before calling the hook.
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				catch (Exception ex)
				{
					Logger.DoLog("PrinterBoardSupport.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					// The count logged is the dictionary's total size, including any entries the
					// caller put in before this call.
					Logger.DoLog("PrinterBoardSupport[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
				}
			}
		}

		/// <summary>
		/// Gets the child sub objects.
		/// </summary>
		/// <param name="childObjects">The list that will store the objects.</param>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// The public entry point rejects null here because InternalGetChildSubObjects calls
			// Add on the list without checking it.
			if (childObjects == null)
			{
				throw new ArgumentNullException(nameof(childObjects));
			}

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrinterBoardSupport.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Finds the ServerObject object.
		/// </summary>
		/// <param name="nServerObjectId">The ServerObject ID to search for.</param>
		/// <returns>The object or null if not found.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Finds the ServerObject object.
		/// </summary>
		/// <param name="nServerObjectId">The ServerObject ID to search for.</param>
		/// <returns>The object or null if not found.</returns>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject resultObject = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PrinterBoardSupport[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}

			try
			{
				// Unlike FindObject, the internal call never compares against this object's own
				// id; the result comes wholly from the hook.
				resultObject = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrinterBoardSupport.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (resultObject != null)
				{
					Logger.DoLog("PrinterBoardSupport[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, resultObject.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("PrinterBoardSupport[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}

			return resultObject;
		}

		/// <summary>
		/// Determines whether [is referenced in hierarchy] [the specified n oid].
		/// </summary>
		/// <param name="nOid">The Object ID to search for.</param>
		/// <returns>True if [is referenced in hierarchy] [the specified n oid], otherwise false.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Determines whether [is referenced in hierarchy] [the specified n oid].
		/// </summary>
		/// <param name="nOid">The Object ID to search for.</param>
		/// <returns>True if [is referenced in hierarchy] [the specified n oid], otherwise false.</returns>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
				var bReturn = false;

				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting PrinterBoardSupport[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
				}

				try
				{
					// True when nOid equals this object's OID, otherwise the hook's answer.
					bReturn = InternalIsReferencedInHierarchy(nOid);
				}
				catch (Exception ex)
				{
					Logger.DoLog("PrinterBoardSupport.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					Logger.DoLog("PrinterBoardSupport[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReturn, OID_Long);
				}

				return bReturn;
			}
		}

		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property of the operation is read; an operation carrying several
			// entries has just its first one undone here.
			var undoProperty = operation[0];
			var p = undoProperty.Id;
			object v = undoProperty.Value;
			// Each branch writes the recorded value straight into the field. No channel call,
			// transaction or retry happens, so only the local copy changes.
			switch (p)
			{
				case PropertyId.PrinterBoardSupport_SoftRailLandDistance:
					// Logs the current and recorded values before the swap, with the current field
					// value first.
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + p.ToString() + "] Value ] [" + _fieldSoftRailLandDistance + "] Orig Value = [" + (v != null ? v.ToString() : null) + "].", "Undo");
					{
						var tmp = _fieldSoftRailLandDistance;
						// For example, with the field at 2.5 and 0.1 recorded before a set, the
						// field returns to 0.1. A recorded value of any type other than double
						// throws InvalidCastException.
						_fieldSoftRailLandDistance = (double)v;
						v = tmp;
					}

					break;

				case PropertyId.PrinterBoardSupport_SoftRailLandSpeed:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + p.ToString() + "] Value ] [" + _fieldSoftRailLandSpeed + "] Orig Value = [" + (v != null ? v.ToString() : null) + "].", "Undo");
					{
						var tmp = _fieldSoftRailLandSpeed;
						_fieldSoftRailLandSpeed = (double)v;
						v = tmp;
					}

					break;

				case PropertyId.PrinterBoardSupport_SoftRailLiftDistance:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + p.ToString() + "] Value ] [" + _fieldSoftRailLiftDistance + "] Orig Value = [" + (v != null ? v.ToString() : null) + "].", "Undo");
					{
						var tmp = _fieldSoftRailLiftDistance;
						_fieldSoftRailLiftDistance = (double)v;
						v = tmp;
					}

					break;

				case PropertyId.PrinterBoardSupport_SoftRailLiftSpeed:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + p.ToString() + "] Value ] [" + _fieldSoftRailLiftSpeed + "] Orig Value = [" + (v != null ? v.ToString() : null) + "].", "Undo");
					{
						var tmp = _fieldSoftRailLiftSpeed;
						_fieldSoftRailLiftSpeed = (double)v;
						v = tmp;
					}

					break;

				case PropertyId.PrinterBoardSupport_SoftRailLandEnabled:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + p.ToString() + "] Value ] [" + _fieldSoftRailLandEnabled + "] Orig Value = [" + (v != null ? v.ToString() : null) + "].", "Undo");
					{
						var tmp = _fieldSoftRailLandEnabled;
						_fieldSoftRailLandEnabled = (bool)v;
						v = tmp;
					}

					break;

				case PropertyId.PrinterBoardSupport_SoftRailLiftEnabled:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + p.ToString() + "] Value ] [" + _fieldSoftRailLiftEnabled + "] Orig Value = [" + (v != null ? v.ToString() : null) + "].", "Undo");
					{
						var tmp = _fieldSoftRailLiftEnabled;
						_fieldSoftRailLiftEnabled = (bool)v;
						v = tmp;
					}

					break;

				case PropertyId.PrinterBoardSupport_FlattenVacDelay:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + p.ToString() + "] Value ] [" + _fieldFlattenVacDelay + "] Orig Value = [" + (v != null ? v.ToString() : null) + "].", "Undo");
					{
						var tmp = _fieldFlattenVacDelay;
						_fieldFlattenVacDelay = (double)v;
						v = tmp;
					}

					break;

				case PropertyId.PrinterBoardSupport_VacuumSensorDelay:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + p.ToString() + "] Value ] [" + _fieldVacuumSensorDelay + "] Orig Value = [" + (v != null ? v.ToString() : null) + "].", "Undo");
					{
						var tmp = _fieldVacuumSensorDelay;
						_fieldVacuumSensorDelay = (double)v;
						v = tmp;
					}

					break;

				case PropertyId.PrinterBoardSupport_SeparateVacDelay:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + p.ToString() + "] Value ] [" + _fieldSeparateVacDelay + "] Orig Value = [" + (v != null ? v.ToString() : null) + "].", "Undo");
					{
						var tmp = _fieldSeparateVacDelay;
						_fieldSeparateVacDelay = (double)v;
						v = tmp;
					}

					break;

				case PropertyId.PrinterBoardSupport_VacuumDecayDelay:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + p.ToString() + "] Value ] [" + _fieldVacuumDecayDelay + "] Orig Value = [" + (v != null ? v.ToString() : null) + "].", "Undo");
					{
						var tmp = _fieldVacuumDecayDelay;
						_fieldVacuumDecayDelay = (double)v;
						v = tmp;
					}

					break;

				case PropertyId.PrinterBoardSupport_VenturiVacuumLevel:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + p.ToString() + "] Value ] [" + _fieldVenturiVacuumLevel + "] Orig Value = [" + (v != null ? v.ToString() : null) + "].", "Undo");
					{
						var tmp = _fieldVenturiVacuumLevel;
						// The recorded value was stored as a PowerLevel by the setter, so this
						// unboxing cast matches.
						_fieldVenturiVacuumLevel = (PowerLevel)v;
						v = tmp;
					}

					break;

				case PropertyId.PrinterBoardSupport_GridLokMode:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + p.ToString() + "] Value ] [" + _fieldGridLokMode + "] Orig Value = [" + (v != null ? v.ToString() : null) + "].", "Undo");
					{
						var tmp = _fieldGridLokMode;
						_fieldGridLokMode = (GridLokMode)v;
						v = tmp;
					}

					break;

				case PropertyId.PrinterBoardSupport_GridLokModules:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + p.ToString() + "] Value ] [" + _fieldGridLokModules + "] Orig Value = [" + (v != null ? v.ToString() : null) + "].", "Undo");
					{
						var tmp = _fieldGridLokModules;
						_fieldGridLokModules = (int)v;
						v = tmp;
					}

					break;

				case PropertyId.PrinterBoardSupport_VacuumSupportSensor:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + p.ToString() + "] Value ] [" + _fieldVacuumSupportSensor + "] Orig Value = [" + (v != null ? v.ToString() : null) + "].", "Undo");
					{
						var tmp = _fieldVacuumSupportSensor;
						_fieldVacuumSupportSensor = (bool)v;
						v = tmp;
					}

					break;

				case PropertyId.PrinterBoardSupport_HighFlowVacLevel:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + p.ToString() + "] Value ] [" + _fieldHighFlowVacLevel + "] Orig Value = [" + (v != null ? v.ToString() : null) + "].", "Undo");
					{
						var tmp = _fieldHighFlowVacLevel;
						_fieldHighFlowVacLevel = (HighFlowVacLevel)v;
						v = tmp;
					}

					break;

				default:
					// Unknown property ids go to the custom undo hook, which receives the recorded
					// value.
					v = OnCustomUndo(p, v);
					break;
			}
		}

		/// <summary>
		/// Internals the find object.
		/// </summary>
		/// <param name="nOid">The n oid.</param>
		/// <returns>IObject.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Internals the find object.
		/// </summary>
		/// <param name="nOid">The n oid.</param>
		/// <returns>IObject.</returns>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				// For example, with OID_Long 42, nOid 42 returns this, and nOid 7 returns whatever
				// OnInternalFindObject finds or null.
				return OID_Long == nOid ? this : OnInternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrinterBoardSupport.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Internals the find object deep.
		/// </summary>
		/// <param name="nOid">The n oid.</param>
		/// <returns>IObject.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Internals the find object deep.
		/// </summary>
		/// <param name="nOid">The n oid.</param>
		/// <returns>IObject.</returns>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				// The same self-match first, then the deep hook for anything else.
				return OID_Long == nOid ? this : OnInternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrinterBoardSupport.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Internals the find server object.
		/// </summary>
		/// <param name="nServerObjectId">The n server object identifier.</param>
		/// <returns>IObject.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Internals the find server object.
		/// </summary>
		/// <param name="nServerObjectId">The n server object identifier.</param>
		/// <returns>IObject.</returns>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				// Always delegates to the hook; there is no self test, because this object is
				// matched by OID elsewhere, not by server object id.
				return OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrinterBoardSupport.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Internals the get child server objects.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">if set to <c>true</c> [b only include loaded].</param>
		/// <param name="nHierarchyLevel">The n hierarchy level.</param>
		/// <param name="dictServerObjects">The dictionary of ServerObjects.</param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The parameter is a copy, so the caller's level is unchanged. A call with 0 hands
				// 1 to the hook.
				nHierarchyLevel++;
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrinterBoardSupport.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Internals the get child sub objects.
		/// </summary>
		/// <param name="childObjects">The list of child objects.</param>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object is appended before its descendants. An empty list therefore becomes
				// [this, then whatever the hook adds].
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrinterBoardSupport.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Internals the is referenced in hierarchy.
		/// </summary>
		/// <param name="nOid">The n oid.</param>
		/// <returns><c>True</c> if the object is referenced, <c>False</c> otherwise.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Internals the is referenced in hierarchy.
		/// </summary>
		/// <param name="nOid">The n oid.</param>
		/// <returns><c>True</c> if the object is referenced, <c>False</c> otherwise.</returns>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// Short-circuits: when nOid equals this object's OID the hook is never called.
				return OID_Long == nOid || OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrinterBoardSupport.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
	}
}
