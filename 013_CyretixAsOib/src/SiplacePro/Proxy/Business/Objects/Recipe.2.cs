/*
 * Keeps recipe settings in local fields and mirrors every change to a remote service. Each getter
 * returns its cached field, and each setter returns early on an unchanged value. Otherwise a
 * setter opens a TransactionScope on the session, takes LockObject and loops up to
 * MaxNumberOfRetryAttempts. In the loop it either asks ReliableChannelHelper to check the service
 * or sends the value through GetChannel() keyed by OID_Long, then records the old value with
 * RollbackManager and stores the new one. The two printer board references are loaded on first
 * read from their stored id fields, and clearing one sends null and resets the id to zero.
 */
using System;
using System.ComponentModel;
using System.Net.Sockets;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Helpers;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Log = Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class Recipe : ServerObjectBase, IReferableNamedObject
	{
		/// <summary>
		/// Special handling attributes of the recipe
		/// </summary>
		[DefaultValue(Business.Types.RecipeHandling.None)]
		[Documentation("Special handling attributes of the recipe")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public RecipeHandling SpecialHandling
		{
			get
			{
				// Reading makes no service call; it returns whatever the field holds after the
				// last successful set.
				return _fieldSpecialHandling;
			}
			set
			{
				// An unchanged value returns here, before any transaction, lock or remote call is
				// made.
				if (_fieldSpecialHandling.Equals(value))
					return;
				// The scope spans the whole retry loop. If an exception leaves the block, the
				// using statement disposes the scope without reaching Commit.
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					// This code never increments attempts itself; it changes only through the ref
					// arguments passed to ReliableChannelHelper, and the loop depends on that to
					// end.
					Int32 attempts = 0;
					// The lock is taken after the scope is opened, so setters that share
					// LockObject send their changes one at a time.
					lock (LockObject)
					{
						// The loop ends on break after a successful send, on a rethrown exception,
						// or when attempts reaches the session limit.
						while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// While the session is initializing, the send is tried even if the
								// service is not marked alive. Otherwise a service marked dead is
								// checked first and the send waits for a later pass.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
								else
								{
									// The enum is cast to Int32 because this channel setter takes
									// an integer, and OID_Long identifies this recipe on the
									// service side.
									GetChannel().set_SpecialHandling_Int_Long(OID_Long, (Int32)value);
									// Sending comes first so that a failed remote call leaves no
									// rollback entry and no local change. RollbackManager.Set runs
									// before the assignment, so it receives the old value.
									RollbackManager.Set(_fieldSpecialHandling, PropertyId.Recipe_SpecialHandling, this);
									_fieldSpecialHandling = value;
									// A successful call marks the service alive, so the next
									// setter sends directly without a check.
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								// Communication failures are handed to the helper with the counter
								// by ref, and the loop then makes another pass.
								ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
							}
							catch (SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								// Any other exception is logged and rethrown with its stack kept.
								// It is not retried, and Commit is skipped.
								Log.Logger.DoLog("Recipe:ProxyBizTypes.RecipeHandling SpecialHandling: Got exception!", Log.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					// Commit is reached whenever the loop ends without an exception.
					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// In case this is a recipe with fractional headschedules this is the index of the fraction.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("In case this is a recipe with fractional headschedules this is the index of the fraction.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[RangeValue(0, 999)]
		public Int32 FractionNumber
		{
			get
			{
				return _fieldFractionNumber;
			}
			set
			{
				// For example, setting 2 while the field already holds 2 returns here without any
				// transaction.
				if (_fieldFractionNumber.Equals(value))
					return;
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					Int32 attempts = 0;
					lock (LockObject)
					{
						while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
								else
								{
									// The int is sent unchanged. RangeValue declares 0 to 999, and
									// this setter passes the value as it is.
									GetChannel().set_FractionNumber_Long(OID_Long, value);
									RollbackManager.Set(_fieldFractionNumber, PropertyId.Recipe_FractionNumber, this);
									_fieldFractionNumber = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								// Same handling as the other setters: the helper updates attempts,
								// which bounds the number of retries.
								ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
							}
							catch (SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Log.Logger.DoLog("Recipe:int FractionNumber: Got exception!", Log.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// In case this is a recipe which contains fractional head schedules the value contains the count of the fractions. Can be used with the FractionNumber attribute.
		/// </summary>
		[DefaultValue(1)]
		[Documentation("In case this is a recipe which contains fractional head schedules the value contains the count of the fractions. Can be used with the FractionNumber attribute.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[RangeValue(1, 999)]
		public Int32 FractionCount
		{
			get
			{
				return _fieldFractionCount;
			}
			set
			{
				// With the default of 1, assigning 1 returns immediately; assigning 4 opens a
				// transaction and sends 4.
				if (_fieldFractionCount.Equals(value))
					return;
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					Int32 attempts = 0;
					lock (LockObject)
					{
						while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
								else
								{
									// RangeValue declares 1 to 999 for this count. The value goes
									// to the channel as given, and the field changes only after
									// the call returns.
									GetChannel().set_FractionCount_Long(OID_Long, value);
									RollbackManager.Set(_fieldFractionCount, PropertyId.Recipe_FractionCount, this);
									_fieldFractionCount = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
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
								Log.Logger.DoLog("Recipe:int FractionCount: Got exception!", Log.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Make sure that the recipe can be produced on all (both) conveyor lanes of the line.
		/// </summary>
		[DefaultValue(true)]
		[Documentation("Make sure that the recipe can be produced on all (both) conveyor lanes of the line.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Boolean CheckIntegrityForAllConveyorLanes
		{
			get
			{
				return _fieldCheckIntegrityForAllConveyorLanes;
			}
			set
			{
				// A bool compared with Equals. Assigning the default true to a field that already
				// holds true does nothing.
				if (_fieldCheckIntegrityForAllConveyorLanes.Equals(value))
					return;
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					Int32 attempts = 0;
					lock (LockObject)
					{
						while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
								else
								{
									// The bool is passed directly; only the enum properties need
									// an Int32 cast.
									GetChannel().set_CheckIntegrityForAllConveyorLanes_Long(OID_Long, value);
									RollbackManager.Set(_fieldCheckIntegrityForAllConveyorLanes, PropertyId.Recipe_CheckIntegrityForAllConveyorLanes, this);
									_fieldCheckIntegrityForAllConveyorLanes = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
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
								Log.Logger.DoLog("Recipe:bool CheckIntegrityForAllConveyorLanes: Got exception!", Log.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Determines the optimization mode in case the board element 2 collection has content.
		/// </summary>
		[DefaultValue(Business.Types.RecipeBoard2OptimizationMode.SynchronousConveyorMode)]
		[Documentation("Determines the optimization mode in case the board element 2 collection has content.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public RecipeBoard2OptimizationMode BoardElement2OptimzationMode
		{
			get
			{
				return _fieldBoardElement2OptimzationMode;
			}
			set
			{
				if (_fieldBoardElement2OptimzationMode.Equals(value))
					return;
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					Int32 attempts = 0;
					lock (LockObject)
					{
						while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
								else
								{
									// The enum is sent as its underlying integer, the same way as
									// SpecialHandling.
									GetChannel().set_BoardElement2OptimzationMode_Int_Long(OID_Long, (Int32)value);
									RollbackManager.Set(_fieldBoardElement2OptimzationMode, PropertyId.Recipe_BoardElement2OptimzationMode, this);
									_fieldBoardElement2OptimzationMode = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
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
								Log.Logger.DoLog("Recipe:ProxyBizTypes.RecipeBoard2OptimizationMode BoardElement2OptimzationMode: Got exception!", Log.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Reference to the PrinterBoard which is used on one conveyor lane.
		/// </summary>
		[Documentation("Reference to the PrinterBoard which is used on one conveyor lane.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[DefaultValue(null)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Coupler)]
		public PrinterBoard PrinterBoard
		{
			get
			{
				try
				{
					// The board is loaded once: only when nothing is cached and the id field
					// reports IsLoaded. After that, the cached object is returned without another
					// lookup.
					if (_fieldPrinterBoard == null && _fieldPrinterBoardId.IsLoaded)
						_fieldPrinterBoard = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterBoard>(SessionInstance, _fieldPrinterBoardId);
					return _fieldPrinterBoard;
				}
				catch (Exception ex)
				{
					// A lookup failure is logged and rethrown, so a caller reading the property
					// gets the exception.
					Log.Logger.DoLog("Recipe:ProxyBiz.PrinterBoard PrinterBoard: Got exception!", Log.Logger.LogLevel.Error, ex);
					throw;
				}
			}
			set
			{
				// && binds before ||, so this returns when the cached board equals value, or when
				// no id is loaded and value is null. If the board is not cached yet but its id is
				// loaded, the equality test is skipped and the send goes ahead.
				if (_fieldPrinterBoard != null && _fieldPrinterBoard.Equals(value) || (!_fieldPrinterBoardId.IsLoaded && value == null))
					return;
				// This runs before the transaction opens and outside the lock. It is also called
				// when value is null.
				ValidateObjectSessionInstances(value);
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					Int32 attempts = 0;
					lock (LockObject)
					{
						while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
								else
								{
									// Setting and clearing use different channel methods, and the
									// id field must be kept in step with the cached object in both
									// cases.
									if (value != null)
									{
										// The channel receives the other object's OID_Long. SetOID
										// then stores the same id locally, so later reads and
										// rollback refer to the same board.
										GetChannel().set_PrinterBoardRef_Long(OID_Long, value.OID_Long);
										_fieldPrinterBoardId.SetOID(value.OID_Long, SessionInstance);
										// The previous board object, possibly null, is recorded
										// under the Ref property id before the cache is replaced.
										RollbackManager.Set(_fieldPrinterBoard, PropertyId.Recipe_PrinterBoardRef, this);
										_fieldPrinterBoard = value;
									}
									else
									{
										// Clearing sends null through the non-Ref channel method
										// and then sets the stored id to 0.
										GetChannel().set_PrinterBoard_Long(OID_Long, null);
										_fieldPrinterBoardId.SetOID(0, SessionInstance);
										RollbackManager.Set(_fieldPrinterBoard, PropertyId.Recipe_PrinterBoardRef, this);
										_fieldPrinterBoard = null;
									}
									// Either branch marks the service alive and leaves the retry
									// loop.
									SessionInstance.IsServiceAlive = true;
									break;
								}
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
								Log.Logger.DoLog("Recipe:ProxyBiz.PrinterBoard PrinterBoard: Got exception!", Log.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Boardside of the PrinterBoard which should be produced.
		/// </summary>
		[DefaultValue(Business.Types.BoardSide.Top)]
		[Documentation("Boardside of the PrinterBoard which should be produced.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public BoardSide PrinterBoardSide
		{
			get
			{
				return _fieldPrinterBoardSide;
			}
			set
			{
				if (_fieldPrinterBoardSide.Equals(value))
					return;
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					Int32 attempts = 0;
					lock (LockObject)
					{
						while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
								else
								{
									// BoardSide is cast to Int32 for the channel; the default
									// declared on the property is Top.
									GetChannel().set_PrinterBoardSide_Int_Long(OID_Long, (Int32)value);
									RollbackManager.Set(_fieldPrinterBoardSide, PropertyId.Recipe_PrinterBoardSide, this);
									_fieldPrinterBoardSide = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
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
								Log.Logger.DoLog("Recipe:ProxyBizTypes.BoardSide PrinterBoardSide: Got exception!", Log.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Reference to the PrinterBoard which is used on the second conveyor lane..e.g. in case of synchronous dual conveyor mode.
		/// </summary>
		[Documentation("Reference to the PrinterBoard which is used on the second conveyor lane..e.g. in case of synchronous dual conveyor mode.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[DefaultValue(null)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Coupler)]
		public PrinterBoard PrinterBoard2
		{
			get
			{
				try
				{
					// This follows the same lazy-load rule as PrinterBoard, but uses its own id
					// and cache fields, so the two lanes resolve independently.
					if (_fieldPrinterBoard2 == null && _fieldPrinterBoard2Id.IsLoaded)
						_fieldPrinterBoard2 = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterBoard>(SessionInstance, _fieldPrinterBoard2Id);
					return _fieldPrinterBoard2;
				}
				catch (Exception ex)
				{
					Log.Logger.DoLog("Recipe:ProxyBiz.PrinterBoard PrinterBoard2: Got exception!", Log.Logger.LogLevel.Error, ex);
					throw;
				}
			}
			set
			{
				// The early return mirrors PrinterBoard. Assigning null when no id is loaded does
				// nothing.
				if (_fieldPrinterBoard2 != null && _fieldPrinterBoard2.Equals(value) || (!_fieldPrinterBoard2Id.IsLoaded && value == null))
					return;
				ValidateObjectSessionInstances(value);
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					Int32 attempts = 0;
					lock (LockObject)
					{
						while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
								else
								{
									if (value != null)
									{
										// The Ref channel method and the id update use the other
										// object's OID_Long, and the cache is replaced only after
										// both succeed.
										GetChannel().set_PrinterBoard2Ref_Long(OID_Long, value.OID_Long);
										_fieldPrinterBoard2Id.SetOID(value.OID_Long, SessionInstance);
										RollbackManager.Set(_fieldPrinterBoard2, PropertyId.Recipe_PrinterBoard2Ref, this);
										_fieldPrinterBoard2 = value;
									}
									else
									{
										// Clearing sends null, sets the id to 0 and records the
										// old board under Recipe_PrinterBoard2Ref before dropping
										// the cache.
										GetChannel().set_PrinterBoard2_Long(OID_Long, null);
										_fieldPrinterBoard2Id.SetOID(0, SessionInstance);
										RollbackManager.Set(_fieldPrinterBoard2, PropertyId.Recipe_PrinterBoard2Ref, this);
										_fieldPrinterBoard2 = null;
									}
									SessionInstance.IsServiceAlive = true;
									break;
								}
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
								Log.Logger.DoLog("Recipe:ProxyBiz.PrinterBoard PrinterBoard2: Got exception!", Log.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Defines the Board side of the PrinterBoard2 which is produced on the second conveyor lane..e.g. in case of synchronous dual conveyor mode.
		/// </summary>
		[DefaultValue(Business.Types.BoardSide.Top)]
		[Documentation("Defines the Board side of the PrinterBoard2 which is produced on the second conveyor lane..e.g. in case of synchronous dual conveyor mode.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public BoardSide PrinterBoardSide2
		{
			get
			{
				return _fieldPrinterBoardSide2;
			}
			set
			{
				if (_fieldPrinterBoardSide2.Equals(value))
					return;
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					Int32 attempts = 0;
					lock (LockObject)
					{
						while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
								else
								{
									// This is stored separately from PrinterBoardSide. Changing
									// one side value never sends or changes the other.
									GetChannel().set_PrinterBoardSide2_Int_Long(OID_Long, (Int32)value);
									RollbackManager.Set(_fieldPrinterBoardSide2, PropertyId.Recipe_PrinterBoardSide2, this);
									_fieldPrinterBoardSide2 = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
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
								Log.Logger.DoLog("Recipe:ProxyBizTypes.BoardSide PrinterBoardSide2: Got exception!", Log.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					// As in every setter, the transaction commits only after the locked retry loop
					// exits normally.
					transactionScope.Commit();
				}
			}
		}
	}
}
