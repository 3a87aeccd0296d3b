/*
 * Exposes GridBoard fiducial, weight-class, height-measurement and vacuum-tool settings as a
 * client-side proxy over a remote service reached through GetChannel(). Each value setter skips
 * unchanged values, then opens a TransactionScope on SessionInstance, takes LockObject and loops
 * up to SessionInstance.MaxNumberOfRetryAttempts. In that loop it sends the value to the server by
 * OID_Long, records the old value with RollbackManager, stores the new value locally and marks the
 * service alive. Collection properties only hand out fields that are held locally. BarcodeFiducial
 * is loaded lazily, first from the session object cache and otherwise from the server.
 */
using System;
using System.ComponentModel;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class GridBoard : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Properties

		/// <summary>
		/// The setter below sets the pattern that the other value setters repeat; only the channel
		/// method, the PropertyId and the cast differ.
		/// </summary>
		[DefaultValue(ProxyBizTypes.EnforcedFiducialCount.Undefined)]
		[Documentation("Determines the minimum number of fiducials, which have to measured for position correction. Default is undefined, which means three are measured if available but two are also allowed.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public ProxyBizTypes.EnforcedFiducialCount EnforcedFiducialCount
		{
			get { return _fieldEnforcedFiducialCount; }
			set
			{
				// The scope names this setter, so log output written during the server call and
				// the retries can be traced back to this property.
				using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.EnforcedFiducialCount EnforcedFiducialCount"))
				{
					// An unchanged value returns at once, so no transaction, lock or server round
					// trip happens and RollbackManager records nothing.
					if (_fieldEnforcedFiducialCount.Equals(value))
					{
						return;
					}
					// The scope covers the whole retry loop. Commit is reached only when the loop
					// ends without an exception escaping; a rethrown exception leaves through
					// Dispose without Commit.
					using (TransactionScope transaction = new TransactionScope(SessionInstance))
					{
						int retryCount = 0;
						// LockObject is held for all retries and network calls, so two threads
						// setting properties on the same object run one after the other.
						lock (LockObject)
						{
							// retryCount is passed by ref to ForceCheckAlive and
							// HandleCommunicationError, and only those calls change it. The loop
							// therefore ends either at a break after success or when those helpers
							// raise the count to the limit.
							while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									// During initialization the service may not be flagged alive
									// yet, so the call goes ahead anyway; otherwise the liveness
									// check runs first and the loop starts again with the updated
									// retryCount.
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
										continue;
									}
									// The enum crosses the channel as its int value, so the server
									// must read it with the same numbering as
									// EnforcedFiducialCount.
									GetChannel().set_EnforcedFiducialCount_Int_Long(OID_Long, (int)value);
									// The server is updated before the old value is recorded and
									// the field is overwritten. If the call throws, neither the
									// rollback record nor the local field has changed, and a retry
									// starts from the same state.
									RollbackManager.Set(_fieldEnforcedFiducialCount, PropertyId.GridBoard_EnforcedFiducialCount, this);
									_fieldEnforcedFiducialCount = value;
									// A call that succeeds proves the connection, so the flag is
									// set and later accessors skip ForceCheckAlive.
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException ex)
								{
									// Communication and socket failures are caught and handed to
									// the helper. The loop continues unless the helper throws or
									// raises retryCount to the limit.
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
								}
								catch (SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									// Any other exception is logged and rethrown. This ends the
									// loop and skips Commit, and the local field keeps its old
									// value.
									Logger.DoLog("GridBoard:ProxyBizTypes.EnforcedFiducialCount EnforcedFiducialCount: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
									throw;
								}
							}
						}
						// Commit also runs when the loop ends because retryCount reached the limit
						// without a successful call; in that case the field was not changed.
						transaction.Commit();
					}
				}
			}
		}

		[DefaultValue(false)]
		[Documentation("If True, the optimizer chooses initial (locator) fiducials from all fiducials on the board, regardless if these are belonging to panels, that don't have a component placement position.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool UseExtendedFiducialSet
		{
			get { return _fieldUseExtendedFiducialSet; }
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool UseExtendedFiducialSet"))
				{
					if (_fieldUseExtendedFiducialSet.Equals(value))
					{
						return;
					}
					using (TransactionScope transaction = new TransactionScope(SessionInstance))
					{
						int retryCount = 0;
						lock (LockObject)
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
									// A bool is sent as it is, so this channel method takes no int
									// conversion, unlike the enum setters.
									GetChannel().set_UseExtendedFiducialSet_Long(OID_Long, value);
									RollbackManager.Set(_fieldUseExtendedFiducialSet, PropertyId.GridBoard_UseExtendedFiducialSet, this);
									_fieldUseExtendedFiducialSet = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
								}
								catch (SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("GridBoard:bool UseExtendedFiducialSet: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
									throw;
								}
							}
						}
						transaction.Commit();
					}
				}
			}
		}

		[Documentation("Collection which contains references to external documents.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
		[PropertyStereoType(PropertyType.Collection)]
		public ListProxy<ExternalLink> ExternalLinks
		{
			// The property has no setter, so the list instance cannot be replaced. Callers change
			// links through the returned ListProxy, and reading it makes no server call.
			get { return _fieldExternalLinks; }
		}

		[DefaultValue(ProxyBizTypes.BoardWeightClass.Undefined)]
		[Documentation("Determines the weight class of the board")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public ProxyBizTypes.BoardWeightClass BoardWeightClass
		{
			get { return _fieldBoardWeightClass; }
			set
			{
				using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.BoardWeightClass BoardWeightClass"))
				{
					if (_fieldBoardWeightClass.Equals(value))
					{
						return;
					}
					using (TransactionScope transaction = new TransactionScope(SessionInstance))
					{
						int retryCount = 0;
						lock (LockObject)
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
									// The enum is cast to int for the channel, in the same way as
									// EnforcedFiducialCount.
									GetChannel().set_BoardWeightClass_Int_Long(OID_Long, (int)value);
									RollbackManager.Set(_fieldBoardWeightClass, PropertyId.GridBoard_BoardWeightClass, this);
									_fieldBoardWeightClass = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
								}
								catch (SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("GridBoard:ProxyBizTypes.BoardWeightClass BoardWeightClass: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
									throw;
								}
							}
						}
						transaction.Commit();
					}
				}
			}
		}

		/// <summary>
		/// The setter does not check the value against the declared 0 to 9999 range; a value such
		/// as 10000 is passed to the channel unchanged.
		/// </summary>
		[RangeValue(0, 9999)]
		[DefaultValue(0)]
		[Documentation("Defines the period in seconds after which time the fiducial has to be measured again by the station. 0 means never.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int FiducialMeasurementExpirationTime
		{
			get { return _fieldFiducialMeasurementExpirationTime; }
			set
			{
				using (new Log4NetRuntimeContextScope("set_int FiducialMeasurementExpirationTime"))
				{
					if (_fieldFiducialMeasurementExpirationTime.Equals(value))
					{
						return;
					}
					using (TransactionScope transaction = new TransactionScope(SessionInstance))
					{
						int retryCount = 0;
						lock (LockObject)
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
									// The int is sent unconverted; 0 is stored like any other
									// value, and the meaning given by the attribute text is
									// applied elsewhere.
									GetChannel().set_FiducialMeasurementExpirationTime_Long(OID_Long, value);
									RollbackManager.Set(_fieldFiducialMeasurementExpirationTime, PropertyId.GridBoard_FiducialMeasurementExpirationTime, this);
									_fieldFiducialMeasurementExpirationTime = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
								}
								catch (SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("GridBoard:int FiducialMeasurementExpirationTime: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
									throw;
								}
							}
						}
						transaction.Commit();
					}
				}
			}
		}

		[Documentation("List of fiducial placements which are used for height measurement and not for vision system.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Composite)]
		public FiducialList HeightMeasurementPoints
		{
			// The list object is returned directly from the field, with no lazy loading and no
			// server round trip.
			get { return _fieldHeightMeasurementPoints; }
		}

		[DefaultValue(false)]
		[Documentation("If switched on all measurement points of the board side (including these on the subpanels) are measured even if no touchless placement is used.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool EnforceMeasureOfHeightMeasurementPoints
		{
			get { return _fieldEnforceMeasureOfHeightMeasurementPoints; }
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool EnforceMeasureOfHeightMeasurementPoints"))
				{
					if (_fieldEnforceMeasureOfHeightMeasurementPoints.Equals(value))
					{
						return;
					}
					using (TransactionScope transaction = new TransactionScope(SessionInstance))
					{
						int retryCount = 0;
						lock (LockObject)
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
									// This follows the same order as the other setters: server
									// first, then the rollback record, then the local field.
									GetChannel().set_EnforceMeasureOfHeightMeasurementPoints_Long(OID_Long, value);
									RollbackManager.Set(_fieldEnforceMeasureOfHeightMeasurementPoints, PropertyId.GridBoard_EnforceMeasureOfHeightMeasurementPoints, this);
									_fieldEnforceMeasureOfHeightMeasurementPoints = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
								}
								catch (SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("GridBoard:bool EnforceMeasureOfHeightMeasurementPoints: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
									throw;
								}
							}
						}
						transaction.Commit();
					}
				}
			}
		}

		[Documentation("List of vacuum tools, where one of those has to be used in each production area where the board side is produced.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("VacuumToolSettings", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.VacuumToolSettingsCollection_Token1)]
		[PropertyStereoType(PropertyType.Collection)]
		public ListProxy<VacuumToolSettings> VacuumToolList
		{
			// Like ExternalLinks, this read-only collection is changed through its contents, never
			// by replacing it.
			get { return _fieldVacuumToolList; }
		}

		[DefaultValue(ProxyBizTypes.DualGantryPositionCorrectionAlignmentMode.Default)]
		[Documentation("Determines how the dual gantry alignment has to be done.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public ProxyBizTypes.DualGantryPositionCorrectionAlignmentMode DualGantryAlignmentPositionCorrectionMode
		{
			get { return _fieldDualGantryAlignmentPositionCorrectionMode; }
			set
			{
				using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.DualGantryPositionCorrectionAlignmentMode DualGantryAlignmentPositionCorrectionMode"))
				{
					if (_fieldDualGantryAlignmentPositionCorrectionMode.Equals(value))
					{
						return;
					}
					using (TransactionScope transaction = new TransactionScope(SessionInstance))
					{
						int retryCount = 0;
						lock (LockObject)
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
									// The alignment mode enum is sent as its int value.
									GetChannel().set_DualGantryAlignmentPositionCorrectionMode_Int_Long(OID_Long, (int)value);
									RollbackManager.Set(_fieldDualGantryAlignmentPositionCorrectionMode, PropertyId.GridBoard_DualGantryAlignmentPositionCorrectionMode, this);
									_fieldDualGantryAlignmentPositionCorrectionMode = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
								}
								catch (SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("GridBoard:ProxyBizTypes.DualGantryPositionCorrectionAlignmentMode DualGantryAlignmentPositionCorrectionMode: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
									throw;
								}
							}
						}
						transaction.Commit();
					}
				}
			}
		}

		[Documentation("Defines a barcode which can be read by the vision system. Null in case no barcode is defined.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Aggregate)]
		public FiducialPlacement BarcodeFiducial
		{
			get
			{
				// The getter opens no TransactionScope, because on success it changes only local
				// cache state: the field and its OID holder.
				using (new Log4NetRuntimeContextScope("get_ProxyBiz.FiducialPlacement BarcodeFiducial"))
				{
					int retryCount = 0;
					lock (LockObject)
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
								// A non-null cached field is returned without any server contact;
								// loading happens only while the field is still null.
								if (_fieldBarcodeFiducial == null)
								{
									// When an OID is already known, the object is first looked up
									// in the session ObjectCache, which avoids a server call when
									// another proxy has already loaded it.
									if (_fieldBarcodeFiducialId.IsLoaded)
									{
										_fieldBarcodeFiducial = SessionInstance.ObjectCache.GetSubObject<FiducialPlacement>(_fieldBarcodeFiducialId.OID, false);
									}
									// The server is asked when no OID is known or when the cache
									// lookup returned null. For example, a loaded OID whose object
									// is not in the cache still leads to a server fetch.
									if (_fieldBarcodeFiducialId.IsEmpty || _fieldBarcodeFiducial == null)
									{
										// The "Ni" server getter returns the whole fiducial data
										// object, not just a reference, so a proxy can be built
										// from it right away.
										Contracts.Data.Business.Objects.FiducialPlacement serverFiducial = GetChannel().get_BarcodeFiducialNi_Long(OID_Long);
										SessionInstance.IsServiceAlive = true;
										// A null reply means the board has no barcode fiducial.
										// The field and OID then stay as they were, and the getter
										// returns null.
										if (serverFiducial != null)
										{
											_fieldBarcodeFiducialId.SetOID(serverFiducial.OID_Long, SessionInstance);
											// The OID is stored first. The proxy is then taken
											// from an existing instance or created, with this
											// board as its owner and ServerParentNamed as its
											// parent.
											_fieldBarcodeFiducial = ObjectInstanceHelper.GetOrCreateNonserverReference<Contracts.Data.Business.Objects.FiducialPlacement, FiducialPlacement>(SessionInstance, serverFiducial, this, ServerParentNamed);
										}
									}
								}
								// A break also occurs when nothing had to be loaded, so a cached
								// value ends the loop after one pass.
								break;
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
							}
							catch (SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("GridBoard:ProxyBiz.FiducialPlacement BarcodeFiducial: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
								throw;
							}
						}
					}
					// The return is outside the lock, so the reference it gives back may be
					// replaced by a concurrent setter right after it is read.
					return _fieldBarcodeFiducial;
				}
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_ProxyBiz.FiducialPlacement BarcodeFiducial"))
				{
					// A value equal to the cached object returns early. So does null when no OID
					// is loaded, since there is nothing to clear. If the field is null but an OID
					// is loaded, a null value still goes on to clear the link on the server.
					if ((_fieldBarcodeFiducial != null && _fieldBarcodeFiducial.Equals(value)) || (!_fieldBarcodeFiducialId.IsLoaded && value == null))
					{
						return;
					}
					// The session check on the value runs before the transaction and the lock are
					// taken; it also runs when value is null.
					ValidateObjectSessionInstances(value);
					using (TransactionScope transaction = new TransactionScope(SessionInstance))
					{
						int retryCount = 0;
						lock (LockObject)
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
									if (value != null)
									{
										// A non-null value is linked on the server by its OID
										// through the "Ref" channel method, without sending the
										// object's data.
										GetChannel().set_BarcodeFiducialRef_Long(OID_Long, value.OID_Long);
										_fieldBarcodeFiducialId.SetOID(value.OID_Long, SessionInstance);
										// The old proxy, which may be null if it was never loaded,
										// is recorded before the field is replaced, so
										// RollbackManager can restore the previous link.
										RollbackManager.Set(_fieldBarcodeFiducial, PropertyId.GridBoard_BarcodeFiducial, this);
										_fieldBarcodeFiducial = value;
									}
									else
									{
										// Clearing uses a separate channel method that takes null.
										// The local OID is then reset to 0L, so later reads treat
										// the link as unset.
										GetChannel().set_BarcodeFiducial_Long(OID_Long, null);
										_fieldBarcodeFiducialId.SetOID(0L, SessionInstance);
										RollbackManager.Set(_fieldBarcodeFiducial, PropertyId.GridBoard_BarcodeFiducial, this);
										// The removed fiducial is also taken out of the parent's
										// sub-objects, so the parent no longer keeps a reference
										// to a placement that is no longer linked.
										if (ServerParentNamed != null)
										{
											ServerParentNamed.RemoveSubObject(_fieldBarcodeFiducial);
										}
										_fieldBarcodeFiducial = null;
									}
									// This line is reached only after the assign branch or the
									// clear branch has completed, so the liveness flag reflects a
									// successful call.
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
								}
								catch (SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("GridBoard:ProxyBiz.FiducialPlacement BarcodeFiducial: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
									throw;
								}
							}
						}
						// Commit follows the same rule as the value setters: an escaping exception
						// skips it.
						transaction.Commit();
					}
				}
			}
		}

		#endregion Properties
	}
}
