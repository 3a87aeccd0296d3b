/*
 * Keeps a local copy of five board-stop settings (two delays, a retract delay, a fiducial-adjust
 * flag and a dual-speed mode) and keeps that copy in step with a remote channel. Reads return the
 * cached fields. Each setter first sends the value through the channel, then records the old value
 * for rollback, then stores the new one, all inside a transaction and a retry loop. Change
 * notifications and undo operations write to the same fields without a remote call. The find and
 * child-listing methods check this object first and then hand off to overridable hooks in the base
 * class.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Net.Sockets;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

using SiplaceProBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using SiplaceProAdapter = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using SiplaceProAdaptObj = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using SiplaceProData = Cyretix.As.Oib.SiplacePro.Contracts.Data;
using SiplaceProDataStructure = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using SiplaceProService = Cyretix.As.Oib.SiplacePro.Contracts.Service;
using SiplaceProTypeV2 = Cyretix.As.Oib.SiplacePro.Proxy.Types;

using SiplaceProBizObj = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Sealed, serializable proxy with no server object of its own; it is always reached through a
	/// parent object, and it registers itself in the parent's sub-object cache.
	/// </summary>
	[Serializable]
	public sealed class ParameterSetBoardStop : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase , System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{
		/// <summary>
		/// The field initializers below match the DefaultValue attributes (0.5 and true; the rest
		/// use the type's default). They survive only in constructors that never call LoadData,
		/// such as the association-id constructor, or the notification constructor when no update
		/// packet sets them.
		/// </summary>
		private double _fieldBoardStopRetractDelay;
		private SiplaceProBizTypes.DualSpeedModes _fieldDualSpeed;
		private double _fieldRightFeedDelay;
		private bool _fieldBoardStopXFiducialAdjust = true;
		private double _fieldDelayTime = 0.5;

		#region Constructors
		/// <summary>
		/// Asks the remote channel to create a new object and loads the data it returns. The
		/// session comes from the parameterless base constructor, not from an argument.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ParameterSetBoardStop(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ParameterSetBoardStop()
		{
			using (Log4NetRuntimeContextScope _methodScope = new Log4NetRuntimeContextScope("ParameterSetBoardStop()"))
			{
				if (Logger.IsDebugEnabled)
					Logger.DoLog("Starting ParameterSetBoardStop()");

				// Only ReliableChannelHelper moves this counter, through the ref parameter; the
				// loop never increments it, so the retry limit depends on the helper advancing it.
				int nattempt = 0;

				lock (LockObject)
				{
					while (nattempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// While the service is marked dead and no initialization is running,
							// this pass is spent on a liveness check instead of the real call; the
							// create is tried again on a later pass.
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nattempt);
							}
							else
							{
								LoadData(GetChannel().Create());

								// A successful round trip marks the service alive again, which
								// lets later calls on the same session skip the liveness check.
								SessionInstance.IsServiceAlive = true;

								return;
							}
						}
						catch (CommunicationException commExp)
						{
							// Communication and socket failures count as retryable and go through
							// the helper. Any other exception is logged and rethrown at once.
							ReliableChannelHelper.HandleCommunicationError(ref nattempt, commExp, SessionInstance);
						}
						catch (SocketException socketExp)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nattempt, socketExp, SessionInstance);
						}
						catch (Exception exp)
						{
							Logger.DoLog("ParameterSetBoardStop(): Got exception!", Logger.LogLevel.Error, exp);
							throw;
						}
					}
					// If the retry budget runs out, the loop ends and the constructor returns
					// normally without having loaded any data.
					return;
				}
			}
		}

		/// <summary>
		/// Same create-and-load sequence as the parameterless constructor, but bound to an explicit
		/// session, so several adapters can be used side by side.
		/// </summary>
		public ParameterSetBoardStop(Session session) : base(session)
		{
			using (Log4NetRuntimeContextScope _methodScope = new Log4NetRuntimeContextScope("ParameterSetBoardStop(ProxyArch.Session session)"))
			{
				if (Logger.IsDebugEnabled)
					Logger.DoLog("Starting ParameterSetBoardStop()");

				int nattempt = 0;

				lock (LockObject)
				{
					while (nattempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nattempt);
							}
							else
							{
								LoadData(GetChannel().Create());

								SessionInstance.IsServiceAlive = true;

								return;
							}
						}
						catch (CommunicationException commExp)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nattempt, commExp, SessionInstance);
						}
						catch (SocketException socketExp)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nattempt, socketExp, SessionInstance);
						}
						catch (Exception exp)
						{
							Logger.DoLog("ParameterSetBoardStop(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exp);
							throw;
						}
					}
					return;
				}
			}
		}

		/// <summary>
		/// Wraps data already fetched by a parent. The parent link is set first, so that LoadData
		/// and the cache registration can use it.
		/// </summary>
		internal ParameterSetBoardStop(SiplaceProData.Business.Objects.ParameterSetBoardStop data, IObject parent, Session session) : base(session)
		{
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Like the data constructor, but it also stores the association id that
		/// OnUpdatedAssociation later sends to the service. It passes false instead of true as the
		/// second SetParent flag.
		/// </summary>
		internal ParameterSetBoardStop(SiplaceProData.Business.Objects.ParameterSetBoardStop data, IObject parent, SiplaceProTypeV2.AssociationId aid, Session session) : base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Builds the object from a create notification and never calls LoadData. The fields keep
		/// their initializer values unless the nested update packets overwrite them, and the object
		/// counts as loaded as soon as those packets have been applied.
		/// </summary>
		internal ParameterSetBoardStop(IObject parent, SiplaceProDataStructure.Notifications.NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			UpdateObjectType(SiplaceProTypeV2.ObjectType.ParameterSetBoardStop);
			// A create notification may have no update attached; in that case no packets are
			// processed.
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Builds an empty placeholder under a parent for a known association. Every field keeps
		/// its initializer value until a notification or a Reload fills it.
		/// </summary>
		internal ParameterSetBoardStop(IObject parent, SiplaceProTypeV2.AssociationId aid, Session session) : base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(SiplaceProTypeV2.ObjectType.ParameterSetBoardStop);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion

		#region Loading
		/// <summary>
		/// Entry point from the base class for generic data. A data object of any other type is
		/// ignored silently instead of causing an exception.
		/// </summary>
		internal override void LoadDataFromBase(SiplaceProDataStructure.BaseClasses.ObjectBase data)
		{
			SiplaceProData.Business.Objects.ParameterSetBoardStop boardStopData = data as SiplaceProData.Business.Objects.ParameterSetBoardStop;
			if (boardStopData != null)
			{
				LoadData(boardStopData);
			}
		}

		/// <summary>
		/// Copies a data object into this proxy under the lock, fixes up its OID, and registers it
		/// in the session's object cache.
		/// </summary>
		internal void LoadData(SiplaceProData.Business.Objects.ParameterSetBoardStop data)
		{
			lock (LockObject)
			{
				// A resource object is loaded only once; later loads, including the one from
				// Reload, return here without touching the fields.
				if (IsLoaded && IsResourceObject)
					return;

				Logger.DoLog("Loading ParameterSetBoardStop with OID: {0}", data.OID_Long);

				// IsLoaded stays false for the whole copy, so an exception part way through leaves
				// the object marked as not loaded.
				IsLoaded = false;

				// A negative OID that the session has already mapped is replaced before use. For
				// example, if data arrives with OID -5 and MapOids holds -5 → 1234, both the data
				// object and this proxy end up with OID 1234. A negative OID with no mapping is
				// kept as it is.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}

				SetOid(data.OID_Long);
				base.LoadData(data);
				// Every object loaded here is added to the newly-created cache under its final,
				// mapped OID, which is why SetOid has to run before this line.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				_fieldBoardStopRetractDelay = data.BoardStopRetractDelay;
				_fieldBoardStopXFiducialAdjust = data.BoardStopXFiducialAdjust;
				// The dual-speed mode arrives as a plain int and is cast without a check, so an
				// int with no matching enum member is still stored.
				_fieldDualSpeed = (SiplaceProBizTypes.DualSpeedModes)data.DualSpeed_Int;
				_fieldDelayTime = data.DelayTime;
				_fieldRightFeedDelay = data.RightFeedDelay;

				if (IsResourceObject)
				{
					// Resource objects also go into the static cache; OnDeserialization repeats
					// this step for deserialized copies.
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}

				UpdateObjectType(SiplaceProTypeV2.ObjectType.ParameterSetBoardStop);
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Fetches fresh data for this object by OID, parent id and server object id, and loads it
		/// with the same retry pattern as the constructors. For an object that is already a loaded
		/// resource, LoadData returns at once.
		/// </summary>
		public override void Reload()
		{
			using (Log4NetRuntimeContextScope _methodScope = new Log4NetRuntimeContextScope("Reload"))
			{
				if (Logger.IsDebugEnabled)
					Logger.DoLog("Starting ParameterSetBoardStop.Reload()");

				int nattempt = 0;

				lock (LockObject)
				{
					while (nattempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nattempt);
							}
							else
							{
								SiplaceProData.Business.Objects.ParameterSetBoardStop data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
								LoadData(data);

								SessionInstance.IsServiceAlive = true;

								return;
							}
						}
						catch (CommunicationException commExp)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nattempt, commExp, SessionInstance);
						}
						catch (SocketException socketExp)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nattempt, socketExp, SessionInstance);
						}
						catch (Exception exp)
						{
							Logger.DoLog("ParameterSetBoardStop.Reload(): Got exception!", Logger.LogLevel.Error, exp);
							throw;
						}
					}
					// When every retry is used up, Reload returns without an error and the cached
					// values stay unchanged.
					return;
				}
			}
		}
		#endregion

		#region Properties
		/// <summary>
		/// The range, default and model attributes are metadata for the code that reads them; the
		/// setter itself does not enforce the 0–1 range and forwards any value.
		/// </summary>
		[SiplaceProAdapter.Attributes.RangeValue(0, 1)]
		[DefaultValue(0)]
		[SiplaceProAdapter.Attributes.Documentation("")]
		[SiplaceProAdapter.Attributes.Model(true)]
		[SiplaceProAdapter.Attributes.PropertyStereoType(SiplaceProAdapter.Types.PropertyType.Primitive)]
		public double BoardStopRetractDelay
		{
			get
			{
				return _fieldBoardStopRetractDelay;
			}
			set
			{
				using (Log4NetRuntimeContextScope _methodScope = new Log4NetRuntimeContextScope("set_double BoardStopRetractDelay"))
				{
					// Assigning the current value returns here, so no remote call, transaction or
					// rollback entry is made. double.Equals treats NaN as equal to NaN.
					if (_fieldBoardStopRetractDelay.Equals(value))
						return;

					// The transaction is committed only after the lock is released. If an
					// exception escapes the loop, the using block disposes the transaction without
					// committing it.
					using (TransactionScope transaction = new TransactionScope(SessionInstance))
					{
						int nattempt = 0;

						lock (LockObject)
						{
							while (nattempt < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nattempt);
									}
									else
									{
										// The order matters: the remote set goes first, so a
										// failed call leaves both the field and the rollback log
										// untouched. The old value is logged before the field is
										// overwritten, so the rollback entry holds the value that
										// was replaced.
										GetChannel().set_BoardStopRetractDelay_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										RollbackManager.Set(_fieldBoardStopRetractDelay, SiplaceProTypeV2.PropertyId.ParameterSetBoardStop_BoardStopRetractDelay, this);
										_fieldBoardStopRetractDelay = value;

										SessionInstance.IsServiceAlive = true;

										// Unlike the constructors, a setter uses break instead of
										// return, so that the transaction commit below still runs.
										break;
									}
								}
								catch (CommunicationException commExp)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nattempt, commExp, SessionInstance);
								}
								catch (SocketException socketExp)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nattempt, socketExp, SessionInstance);
								}
								catch (Exception exp)
								{
									Logger.DoLog("ParameterSetBoardStop:double BoardStopRetractDelay: Got exception!", Logger.LogLevel.Error, exp);
									throw;
								}
							}
						}

						// This line is also reached when the retry budget runs out without a
						// successful call. In that case the field keeps its old value and the
						// transaction is committed anyway.
						transaction.Commit();
					}
				}
			}
		}

		[DefaultValue(true)]
		[SiplaceProAdapter.Attributes.Documentation("")]
		[SiplaceProAdapter.Attributes.Model(true)]
		[SiplaceProAdapter.Attributes.PropertyStereoType(SiplaceProAdapter.Types.PropertyType.Primitive)]
		public bool BoardStopXFiducialAdjust
		{
			get
			{
				return _fieldBoardStopXFiducialAdjust;
			}
			set
			{
				using (Log4NetRuntimeContextScope _methodScope = new Log4NetRuntimeContextScope("set_bool BoardStopXFiducialAdjust"))
				{
					// Same send-record-store sequence as BoardStopRetractDelay, applied to the
					// fiducial-adjust flag.
					if (_fieldBoardStopXFiducialAdjust.Equals(value))
						return;

					using (TransactionScope transaction = new TransactionScope(SessionInstance))
					{
						int nattempt = 0;

						lock (LockObject)
						{
							while (nattempt < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nattempt);
									}
									else
									{
										GetChannel().set_BoardStopXFiducialAdjust_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										RollbackManager.Set(_fieldBoardStopXFiducialAdjust, SiplaceProTypeV2.PropertyId.ParameterSetBoardStop_BoardStopXFiducialAdjust, this);
										_fieldBoardStopXFiducialAdjust = value;

										SessionInstance.IsServiceAlive = true;

										break;
									}
								}
								catch (CommunicationException commExp)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nattempt, commExp, SessionInstance);
								}
								catch (SocketException socketExp)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nattempt, socketExp, SessionInstance);
								}
								catch (Exception exp)
								{
									Logger.DoLog("ParameterSetBoardStop:bool BoardStopXFiducialAdjust: Got exception!", Logger.LogLevel.Error, exp);
									throw;
								}
							}
						}

						transaction.Commit();
					}
				}
			}
		}

		[DefaultValue(SiplaceProBizTypes.DualSpeedModes.Disabled)]
		[SiplaceProAdapter.Attributes.Documentation("")]
		[SiplaceProAdapter.Attributes.Model(true)]
		[SiplaceProAdapter.Attributes.PropertyStereoType(SiplaceProAdapter.Types.PropertyType.Primitive)]
		public SiplaceProBizTypes.DualSpeedModes DualSpeed
		{
			get
			{
				return _fieldDualSpeed;
			}
			set
			{
				using (Log4NetRuntimeContextScope _methodScope = new Log4NetRuntimeContextScope("set_ProxyBizTypes.DualSpeedModes DualSpeed"))
				{
					// Enum comparison; assigning the current mode makes no remote call.
					if (_fieldDualSpeed.Equals(value))
						return;

					using (TransactionScope transaction = new TransactionScope(SessionInstance))
					{
						int nattempt = 0;

						lock (LockObject)
						{
							while (nattempt < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nattempt);
									}
									else
									{
										// The service takes the mode as its underlying int, which
										// mirrors the cast LoadData makes in the other direction.
										GetChannel().set_DualSpeed_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
										RollbackManager.Set(_fieldDualSpeed, SiplaceProTypeV2.PropertyId.ParameterSetBoardStop_DualSpeed, this);
										_fieldDualSpeed = value;

										SessionInstance.IsServiceAlive = true;

										break;
									}
								}
								catch (CommunicationException commExp)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nattempt, commExp, SessionInstance);
								}
								catch (SocketException socketExp)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nattempt, socketExp, SessionInstance);
								}
								catch (Exception exp)
								{
									Logger.DoLog("ParameterSetBoardStop:ProxyBizTypes.DualSpeedModes DualSpeed: Got exception!", Logger.LogLevel.Error, exp);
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
		/// The declared range 0.1–3 and the default of 0.5 are metadata only; the setter forwards
		/// whatever value it gets.
		/// </summary>
		[SiplaceProAdapter.Attributes.RangeValue(0.1, 3d)]
		[DefaultValue(0.5)]
		[SiplaceProAdapter.Attributes.Documentation("")]
		[SiplaceProAdapter.Attributes.Model(true)]
		[SiplaceProAdapter.Attributes.PropertyStereoType(SiplaceProAdapter.Types.PropertyType.Primitive)]
		public double DelayTime
		{
			get
			{
				return _fieldDelayTime;
			}
			set
			{
				using (Log4NetRuntimeContextScope _methodScope = new Log4NetRuntimeContextScope("set_double DelayTime"))
				{
					if (_fieldDelayTime.Equals(value))
						return;

					using (TransactionScope transaction = new TransactionScope(SessionInstance))
					{
						int nattempt = 0;

						lock (LockObject)
						{
							while (nattempt < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nattempt);
									}
									else
									{
										GetChannel().set_DelayTime_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										RollbackManager.Set(_fieldDelayTime, SiplaceProTypeV2.PropertyId.ParameterSetBoardStop_DelayTime, this);
										_fieldDelayTime = value;

										SessionInstance.IsServiceAlive = true;

										break;
									}
								}
								catch (CommunicationException commExp)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nattempt, commExp, SessionInstance);
								}
								catch (SocketException socketExp)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nattempt, socketExp, SessionInstance);
								}
								catch (Exception exp)
								{
									Logger.DoLog("ParameterSetBoardStop:double DelayTime: Got exception!", Logger.LogLevel.Error, exp);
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
		/// The setter does not check the 0–3 range either; validation, if any, happens on the
		/// remote side of the channel.
		/// </summary>
		[SiplaceProAdapter.Attributes.RangeValue(0, 3)]
		[DefaultValue(0)]
		[SiplaceProAdapter.Attributes.Documentation("")]
		[SiplaceProAdapter.Attributes.Model(true)]
		[SiplaceProAdapter.Attributes.PropertyStereoType(SiplaceProAdapter.Types.PropertyType.Primitive)]
		public double RightFeedDelay
		{
			get
			{
				return _fieldRightFeedDelay;
			}
			set
			{
				using (Log4NetRuntimeContextScope _methodScope = new Log4NetRuntimeContextScope("set_double RightFeedDelay"))
				{
					if (_fieldRightFeedDelay.Equals(value))
						return;

					using (TransactionScope transaction = new TransactionScope(SessionInstance))
					{
						int nattempt = 0;

						lock (LockObject)
						{
							while (nattempt < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nattempt);
									}
									else
									{
										GetChannel().set_RightFeedDelay_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										RollbackManager.Set(_fieldRightFeedDelay, SiplaceProTypeV2.PropertyId.ParameterSetBoardStop_RightFeedDelay, this);
										_fieldRightFeedDelay = value;

										SessionInstance.IsServiceAlive = true;

										break;
									}
								}
								catch (CommunicationException commExp)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nattempt, commExp, SessionInstance);
								}
								catch (SocketException socketExp)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nattempt, socketExp, SessionInstance);
								}
								catch (Exception exp)
								{
									Logger.DoLog("ParameterSetBoardStop:double RightFeedDelay: Got exception!", Logger.LogLevel.Error, exp);
									throw;
								}
							}
						}

						transaction.Commit();
					}
				}
			}
		}
		#endregion

		#region Protected functions
		/// <summary>
		/// After deserialization the object has no live session, so it takes the session that is
		/// being initialized for deserialization. It then re-registers in the static cache as
		/// LoadData would, and finally restores its parent links.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			// The null check allows deserialization when no initializing session is available; in
			// that case the cache registration is skipped.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			SetParentsAfterDeserialization();
		}
		/// <summary>
		/// Tells the service that the association held in _aid has changed, using the usual retry
		/// pattern. The object's fields are not changed.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			using (Log4NetRuntimeContextScope _methodScope = new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
			{
				if (Logger.IsDebugEnabled)
					Logger.DoLog("Starting ParameterSetBoardStop.OnUpdatedAssociation()");

				int nattempt = 0;

				lock (LockObject)
				{
					while (nattempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nattempt);
							}
							else
							{
								IParameterSetBoardStop proxy = GetChannel();
								proxy.AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);

								SessionInstance.IsServiceAlive = true;

								return;
							}
						}
						catch (CommunicationException commExp)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nattempt, commExp, SessionInstance);
						}
						catch (SocketException socketExp)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nattempt, socketExp, SessionInstance);
						}
						catch (Exception exp)
						{
							Logger.DoLog("ParameterSetBoardStop.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exp);
							throw;
						}
					} 
					return;
				}
			}
		}
		#endregion

		/// <summary>
		/// The channel is looked up on every call by interface name and session, not stored in a
		/// field, so each call uses whatever channel the session manager currently holds.
		/// </summary>
		private IParameterSetBoardStop GetChannel()
		{
			return SessionManager.GetChannel<IParameterSetBoardStop>("IParameterSetBoardStop", SessionInstance);
		}

		/// <summary>
		/// Exposes the same channel that the setters and Reload use, so callers can reach the
		/// service directly.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		/// <summary>
		/// No association id has a case of its own here; every create notification goes to the
		/// custom hook.
		/// </summary>
		internal override void ProcessCreateNotification(SiplaceProDataStructure.Notifications.NotificationCreateSubObject notificationCreate)
		{
			int naid = notificationCreate.AID_Int;

			switch ((SiplaceProTypeV2.AssociationId)naid)
			{
				default:
					{
						OnCustomProcessCreateNotification(notificationCreate);
						break;
					}
			}
		}

		/// <summary>
		/// The deletion is handled entirely by the hook; its result tells the caller whether the
		/// sub-object was handled.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// ProcessUpdateNotification
		/// </summary>
		internal override void ProcessUpdateNotification(SiplaceProDataStructure.Notifications.NotificationUpdate notificationUpdate)
		{
			// Packets are applied in order, so a later packet for the same property overwrites an
			// earlier one in the same notification. The packet version is handed to
			// SetVersionAndUpdate together with the new value.
			foreach (SiplaceProDataStructure.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int version = packet.Version;
				switch ((SiplaceProTypeV2.PropertyId)packet.PropertyId_Int)
				{
					case SiplaceProTypeV2.PropertyId.ParameterSetBoardStop_BoardStopRetractDelay:
						// Unboxing needs NewValue to be boxed as exactly a Double; a boxed int or
						// float here throws InvalidCastException.
						SetVersionAndUpdate(SiplaceProTypeV2.PropertyId.ParameterSetBoardStop_BoardStopRetractDelay,version,ref _fieldBoardStopRetractDelay,(Double)packet.NewValue);
						break;
					case SiplaceProTypeV2.PropertyId.ParameterSetBoardStop_BoardStopXFiducialAdjust:
						SetVersionAndUpdate(SiplaceProTypeV2.PropertyId.ParameterSetBoardStop_BoardStopXFiducialAdjust,version,ref _fieldBoardStopXFiducialAdjust,(Boolean)packet.NewValue);
						break;
					case SiplaceProTypeV2.PropertyId.ParameterSetBoardStop_DualSpeed:
						SetVersionAndUpdate(SiplaceProTypeV2.PropertyId.ParameterSetBoardStop_DualSpeed,version,ref _fieldDualSpeed,(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DualSpeedModes)packet.NewValue);
						break;
					case SiplaceProTypeV2.PropertyId.ParameterSetBoardStop_DelayTime:
						SetVersionAndUpdate(SiplaceProTypeV2.PropertyId.ParameterSetBoardStop_DelayTime,version,ref _fieldDelayTime,(Double)packet.NewValue);
						break;
					case SiplaceProTypeV2.PropertyId.ParameterSetBoardStop_RightFeedDelay:
						SetVersionAndUpdate(SiplaceProTypeV2.PropertyId.ParameterSetBoardStop_RightFeedDelay,version,ref _fieldRightFeedDelay,(Double)packet.NewValue);
						break;
					// Property ids this class does not know go to the custom hook instead of being
					// dropped.
					default:
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}

		/// <summary>
		/// The int overloads throughout this class only widen the id to long and call the long
		/// version.
		/// </summary>
		[Obsolete ("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
		{
			return FindObject((long)nOid);
		}

		/// <summary>
		/// Logging wrapper around InternalFindObject. The finally block logs a found or not-found
		/// line on every exit; when the search throws, found is still null, so that case is logged
		/// as not found as well.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject found = null;
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting ParameterSetBoardStop[{1}]:FindObject({0})", nOid, OID_Long);
			try
			{
				found = InternalFindObject(nOid);
				return found;
			}
			catch (Exception exp)
			{
				Logger.DoLog("ParameterSetBoardStop.FindObject(): Got exception!", Logger.LogLevel.Error, exp);
				throw;
			}
			finally
			{
				if (found != null)
					Logger.DoLog("ParameterSetBoardStop[{2}].FindObject({0}) found object type: {1}", nOid, found.GetType().Name,OID_Long);
				else
					Logger.DoLog("ParameterSetBoardStop[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
			}

		}

		[Obsolete ("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Same wrapper as FindObject, but around the deep search and inside its own logging
		/// context scope.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
		{
			using (Log4NetRuntimeContextScope _methodScope = new Log4NetRuntimeContextScope("FindObjectDeep"))
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject found = null;

				if (Logger.IsDebugEnabled)
					Logger.DoLog("Starting ParameterSetBoardStop[{1}]:FindObjectDeep({0})", nOid, OID_Long);

				try
				{
					found = InternalFindObjectDeep(nOid);
					return found;
				}
				catch (Exception exp)
				{
					Logger.DoLog("ParameterSetBoardStop.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exp);
					throw;
				}
				finally
				{
					if (found != null)
						Logger.DoLog("ParameterSetBoardStop[{2}].FindObjectDeep({0}) found object type: {1}", nOid, found.GetType().Name,OID_Long);
					else
						Logger.DoLog("ParameterSetBoardStop[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}
			}
		}

		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<SiplaceProAdapter.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			using (Log4NetRuntimeContextScope _methodScope = new Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				// The null check comes before the try block because the finally block reads
				// dictServerObjects.Count and would otherwise throw a second exception.
				if (dictServerObjects == null)
					throw new ArgumentNullException("dictServerObjects");

				if (Logger.IsDebugEnabled)
					Logger.DoLog("Starting ParameterSetBoardStop[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel,OID_Long);

				try
				{
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				catch (Exception exp)
				{
					Logger.DoLog("ParameterSetBoardStop.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exp);
					throw;
				}
				finally
				{
					// Logs the dictionary's size after the call, which includes entries the caller
					// put there before.
					Logger.DoLog("ParameterSetBoardStop[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel,OID_Long, dictServerObjects.Count);
				}
			}
		}

		/// <summary>
		/// Unlike the other public wrappers, this one writes no start or result log.
		/// </summary>
		public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			if (childObjects == null)
				throw new ArgumentNullException("childObjects");

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception exp)
			{
				Logger.DoLog("ParameterSetBoardStop.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exp);
				throw;
			}
		}

		[Obsolete ("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}

		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject found = null;

			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting ParameterSetBoardStop[{1}]:FindServerObject({0})", nServerObjectId,OID_Long);

			try
			{
				found = InternalFindServerObject(nServerObjectId);
				return found;
			}
			catch (Exception exp)
			{
				Logger.DoLog("ParameterSetBoardStop.FindServerObject(): Got exception!", Logger.LogLevel.Error, exp);
				throw;
			}
			finally
			{
				if (found != null)
					Logger.DoLog("ParameterSetBoardStop[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, found.GetType().Name,OID_Long);
				else
					Logger.DoLog("ParameterSetBoardStop[{1}].FindServerObject({0}) did not find Object", nServerObjectId,OID_Long);
			}
		}

		[Obsolete ("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}

		public override bool IsReferencedInHierarchy(long nOid)
		{
			using (Log4NetRuntimeContextScope _methodScope = new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
				bool isFound = false;

				if (Logger.IsDebugEnabled)
					Logger.DoLog("Starting ParameterSetBoardStop[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);

				try
				{
					isFound = InternalIsReferencedInHierarchy(nOid);
					return isFound;
				}
				catch (Exception exp)
				{
					Logger.DoLog("ParameterSetBoardStop.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exp);
					throw;
				}
				finally
				{
					Logger.DoLog("ParameterSetBoardStop[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, isFound, OID_Long);
				}
			}
		}

		#region IUndo Members
		/// <summary>
		/// Only the first property of the undo operation is read. The field is set back to the
		/// recorded value without a remote call, so only the local copy changes.
		/// </summary>
		void IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty undoProperty = operation[0];
			SiplaceProTypeV2.PropertyId propId = undoProperty.Id;
			object origValue = undoProperty.Value;
			switch(propId)
			{
				case SiplaceProTypeV2.PropertyId.ParameterSetBoardStop_BoardStopRetractDelay:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() +
						"] PropertyId [" + propId.ToString() +
						"] Value ] [" + _fieldBoardStopRetractDelay +
						"] Orig Value = [" + ((origValue == null) ? null : origValue.ToString()) + "].", "Undo");
					object tempBoardStopRetractDelay = _fieldBoardStopRetractDelay;
					// The recorded value must be boxed as a double; RollbackManager.Set received
					// the double field, so the types match.
					_fieldBoardStopRetractDelay = (double)origValue;
					origValue = tempBoardStopRetractDelay;
					break;
				case SiplaceProTypeV2.PropertyId.ParameterSetBoardStop_BoardStopXFiducialAdjust:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() +
						"] PropertyId [" + propId.ToString() +
						"] Value ] [" + _fieldBoardStopXFiducialAdjust +
						"] Orig Value = [" + ((origValue == null) ? null : origValue.ToString()) + "].", "Undo");
					object tempBoardStopXFiducialAdjust = _fieldBoardStopXFiducialAdjust;
					_fieldBoardStopXFiducialAdjust = (bool)origValue;
					origValue = tempBoardStopXFiducialAdjust;
					break;
				case SiplaceProTypeV2.PropertyId.ParameterSetBoardStop_DualSpeed:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() +
						"] PropertyId [" + propId.ToString() +
						"] Value ] [" + _fieldDualSpeed +
						"] Orig Value = [" + ((origValue == null) ? null : origValue.ToString()) + "].", "Undo");
					object tempDualSpeed = _fieldDualSpeed;
					_fieldDualSpeed = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DualSpeedModes)origValue;
					origValue = tempDualSpeed;
					break;
				case SiplaceProTypeV2.PropertyId.ParameterSetBoardStop_DelayTime:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() +
						"] PropertyId [" + propId.ToString() +
						"] Value ] [" + _fieldDelayTime +
						"] Orig Value = [" + ((origValue == null) ? null : origValue.ToString()) + "].", "Undo");
					object tempDelayTime = _fieldDelayTime;
					_fieldDelayTime = (double)origValue;
					origValue = tempDelayTime;
					break;
				case SiplaceProTypeV2.PropertyId.ParameterSetBoardStop_RightFeedDelay:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() +
						"] PropertyId [" + propId.ToString() +
						"] Value ] [" + _fieldRightFeedDelay +
						"] Orig Value = [" + ((origValue == null) ? null : origValue.ToString()) + "].", "Undo");
					object tempRightFeedDelay = _fieldRightFeedDelay;
					_fieldRightFeedDelay = (double)origValue;
					origValue = tempRightFeedDelay;
					break;
			// Property ids not handled here go to OnCustomUndo together with the recorded value.
			default:
				origValue = OnCustomUndo(propId, origValue);
				break;
			}
		}
		#endregion
		
		#region Internal FindObject
		/// <summary>
		/// If a given object is not found in a collection or need to check a single property in an base background we
		/// can call InternalFindObject on each single object so we can move that part off the UI Thread. It is necessary for object
		/// that resides in an long running topic (i.e. can't be found in the cache.....etc).
		/// </summary>
		/// <param name="nOid">The OID of the object to find</param>
		/// <returns>Null if the object isn't found or the object if found.</returns>
		[Obsolete ("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// If a given object is not found in a collection or need to check a single property in an base background we
		/// can call InternalFindObject on each single object so we can move that part off the UI Thread. It is necessary for object
		/// that resides in an long running topic (i.e. can't be found in the cache.....etc).
		/// </summary>
		/// <param name="nOid">The OID of the object to find</param>
		/// <returns>Null if the object isn't found or the object if found.</returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
		{
			try
			{
				// An object whose own OID matches is its own result; otherwise the base-class hook
				// searches further.
				if (this.OID_Long == nOid)
					return this;

				return OnInternalFindObject(nOid);
			}
			catch (Exception exp)
			{
				Logger.DoLog("ParameterSetBoardStop.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exp);
				throw;
			}
		}
		#endregion

		#region Internal FindObjectDeep
		/// <summary>
		/// If a given object is not found in a collection or need to check a single property in an base background we
		/// can call InternalFindObjectDeep on each single object so we can move that part off the UI Thread. It is necessary
		/// for object that resides in an long running topic (i.e. can't be found in the cache.....etc). This is a very
		/// performance critical function so no logging by default is done. If you need logging enabled debug the function
		/// or call the public version of the same (e.g. FindObjectDeep).
		/// </summary>
		/// <param name="nOid">The OID of the object to find</param>
		/// <returns>Null if the object isn't found or the object if found.</returns>
		[Obsolete ("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// If a given object is not found in a collection or need to check a single property in an base background we
		/// can call InternalFindObjectDeep on each single object so we can move that part off the UI Thread. It is necessary
		/// for object that resides in an long running topic (i.e. can't be found in the cache.....etc). This is a very
		/// performance critical function so no logging by default is done. If you need logging enabled debug the function
		/// or call the public version of the same (e.g. FindObjectDeep).
		/// </summary>
		/// <param name="nOid">The OID of the object to find</param>
		/// <returns>Null if the object isn't found or the object if found.</returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				// The deep search also checks this object's OID first, then calls the deep hook.
				if (this.OID_Long == nOid)
					return this;

				return OnInternalFindObjectDeep(nOid);
			}
			catch (Exception exp)
			{
				Logger.DoLog("ParameterSetBoardStop.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exp);
				throw;
			}
		}
		#endregion

		#region Internal FindServerObject
		/// <summary>
		/// If a given server object is not found in a collection or need to check a single property in an base background we
		/// can call InternalFindServerObject on each single object so we can move that part off the UI Thread. It is necessary
		/// for object that resides in an long running topic (i.e. can't be found in the cache.....etc).
		/// </summary>
		/// <param name="nServerObjectId">The server object id of the object to find.</param>
		/// <returns>Null if the object isn't found or the object if found.</returns>
		[Obsolete ("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// If a given server object is not found in a collection or need to check a single property in an base background we
		/// can call InternalFindServerObject on each single object so we can move that part off the UI Thread. It is necessary
		/// for object that resides in an long running topic (i.e. can't be found in the cache.....etc).
		/// </summary>
		/// <param name="nServerObjectId">The server object id of the object to find.</param>
		/// <returns>Null if the object isn't found or the object if found.</returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				// No self-check is made here, since this is a non-server object; the hook alone
				// decides.
				return OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception exp)
			{
				Logger.DoLog("ParameterSetBoardStop.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exp);
				throw;
			}
		}
		#endregion

		#region Internal GetChildServerObjects
		/// <summary>
		/// GetChildServerObjects
		/// </summary>
		/// <param name="nHierarchyLevel">The current hierarchy Level (Start with 0)</param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is increased before the hook is called, so each nesting step adds one.
				// For example, a caller passing 0 makes the hook see 1.
				nHierarchyLevel++;
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception exp)
			{
				Logger.DoLog("ParameterSetBoardStop.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exp);
				throw;
			}
		}
		#endregion

		#region Internal GetChildSubObjects
		/// <summary>
		/// GetChildSubObjects
		/// </summary>
		public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			try
			{
				// This object adds itself before its children, so the list always starts with
				// itself followed by whatever the hook adds.
				childObjects.Add((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this);

				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception exp)
			{
				Logger.DoLog("ParameterSetBoardStop.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exp);
				throw;
			}

		}
		#endregion

		#region Internal IsReferenced

		[Obsolete ("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// A match on this object's own OID counts as a reference without asking the hook.
				if (this.OID_Long == nOid)
					return true;

				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception exp)
			{
				Logger.DoLog("ParameterSetBoardStop.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exp);
				throw;
			}
		}
		#endregion //Internal IsReferenced
	}
}
