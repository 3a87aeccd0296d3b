using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Net.Sockets;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using ProFlowKneadingData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProFlowKneading;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Class ProFlowKneading.
	/// </summary>
	[Serializable()]
	public sealed class ProFlowKneading : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{

		#region -------------------- member variables --------------------

		private bool _fieldAfterReplensish;
		private bool _fieldAfterDowntime;
		private  int _fieldPeriod;
		/// <summary>
		/// Matches the DefaultValue(2) of Deposits. The other fields start at their type defaults,
		/// which equal their declared DefaultValue.
		/// </summary>
		private int _fieldDeposits = 2;
		private  int _fieldPressurePercent;

		#endregion -------------------- member variables --------------------

		#region -------------------- constructors --------------------

		#region -------------------- explicit deserialization --------------------

		/// <summary>
		/// Explicit deserialization.
		/// </summary>
		/// <remarks>
		/// Will be called after the complete set of all objects in the same
		/// BinaryFormatter serialization stream is deserialized.
		/// </remarks>
		/// <param name="sender">The sender.</param>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// The session must be set first, because the cache registration below reads _session
			// and the parent fix-up needs the session.
			SetSessionInstance(Session.InitializingSessionForDeserialization);

			// Only resource objects go into the static cache, so they can be found again after
			// deserialization without a reload.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}

			// This runs only after the whole BinaryFormatter graph is rebuilt, so the parent
			// objects it links to already exist.
			SetParentsAfterDeserialization();
		}

		#endregion -------------------- explicit deserialization --------------------

		#region -------------------- ProFlowKneading --------------------

		/// <summary>
		/// Initializes a new instance of the <see cref="ProFlowKneading"/> class.
		/// </summary>
		/// <remarks>
		/// This constructor only works when connecting to one SPI adapter.
		/// Please use ProFlowKneading(ProxyArch.Session session) if you
		/// are connecting to more than one adapter.
		/// </remarks>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProFlowKneading(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ProFlowKneading()
		{
			using (new Log4NetRuntimeContextScope("ProFlowKneading()"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting ProFlowKneading()");
				}
				int nAttempts = 0;

				lock (LockObject)
				{
					// The retry loop. ForceCheckAlive and HandleCommunicationError advance
					// nAttempts by ref, so the loop ends when they give up or after a successful
					// call breaks out.
					while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// When the service is known to be down and the session is not
							// initializing, the loop probes the service instead of calling it. The
							// next pass tries the real call again.
							if ((SessionInstance.IsServiceAlive == false) &&
								(SessionInstance.IsInitializing == false))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
							}
							else
							{
								// The server creates the object and returns its data, and LoadData
								// takes the OID from that data.
								LoadData(GetChannel().Create());             // Service Layer call.
								SessionInstance.IsServiceAlive = true;

								break;
							}
						}
						catch (CommunicationException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nAttempts, exc, SessionInstance);
						}
						catch (SocketException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nAttempts, exc, SessionInstance);
						}
						catch (Exception exc)
						{
							Logger.DoLog("ProFlowKneading(): Got exception!", Logger.LogLevel.Error, exc);
							// Only communication and socket errors are retried. Any other
							// exception is logged and rethrown at once.
							throw;
						}
					}																// while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				}																	// lock (LockObject)
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ProFlowKneading"/> class.
		/// </summary>
		/// <param name="session">The session.</param>
		public ProFlowKneading(Session session) : base(session)
		{
			// This constructor does the same as the parameterless one, but uses the given session
			// instead of the default one, so it works with several adapters.
			using (new Log4NetRuntimeContextScope("ProFlowKneading(ProxyArch.Session session)"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting ProFlowKneading()");
				}
				int nAttempts = 0;

				lock (LockObject)
				{
					while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((SessionInstance.IsServiceAlive == false) &&
								(SessionInstance.IsInitializing == false))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
							}
							else
							{
								LoadData(GetChannel().Create());             // Service Layer call.
								SessionInstance.IsServiceAlive = true;

								break;
							}
						}
						catch (CommunicationException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nAttempts, exc, SessionInstance);
						}
						catch (SocketException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nAttempts, exc, SessionInstance);
						}
						catch (Exception exc)
						{
							Logger.DoLog("ProFlowKneading(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
							throw;
						}
					}																// while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				}																	// lock (LockObject)
			}
		}																		// Public instance constructor

		/// <summary>
		/// This wraps data already fetched together with the parent, so no service call is made.
		/// The object is cached under its parent's server object.
		/// </summary>
		internal ProFlowKneading(ProFlowKneadingData data, IObject parent, Session session) : base(session)
		{
			SetParent(parent);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// This is like the constructor above, but it also keeps the association id that links it
		/// to the parent. It calls SetParent with false, unlike the two-argument form above.
		/// </summary>
		internal ProFlowKneading(ProFlowKneadingData data, IObject parent, AssociationId aid, Session session) : base(session)
		{
			SetParent(parent, false);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// This builds the object from a server create notification. An update carried inside the
		/// notification is applied at once, so the fields do not stay at their defaults.
		/// </summary>
		internal ProFlowKneading(IObject parent, NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
		{
			SetParent(parent, false);
			UpdateObjectType(ObjectType.ProFlowKneading);
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			// The object counts as loaded even when no update came with the notification. In that
			// case the fields keep their initial values.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// This creates a placeholder for an association that is marked loaded without any data.
		/// All fields keep their initial values, for example Deposits = 2.
		/// </summary>
		internal ProFlowKneading(IObject parent, AssociationId aid, Session session) : base(session)
		{
			SetParent(parent, false);
			UpdateObjectType(ObjectType.ProFlowKneading);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// Data of any other type is ignored without an error.
			ProFlowKneadingData iData = data as ProFlowKneadingData;
			if (iData != null)
			{
				LoadData(iData);
			}
		}

		#endregion -------------------- ProFlowKneading --------------------

		#endregion -------------------- constructors --------------------

		#region -------------------- internal methods --------------------

		#region -------------------- data methods --------------------

		#region -------------------- LoadData --------------------

		internal void LoadData(ProFlowKneadingData data)
		{
			lock (LockObject)
			{
				// A resource object that is already loaded is never overwritten by later loads.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}

				Logger.DoLog("Loading ProFlowKneading with OID: {0}", data.OID_Long);

				// IsLoaded stays false while the fields are being replaced, and is set again only
				// at the end.
				IsLoaded = false;

				// A negative OID is a client-side id that has since been mapped to a server id.
				// The mapped id is written back into the data object itself before it is used. For
				// example, -5 mapped to 1200 makes both data.OID_Long and this object's OID 1200.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}

				SetOid(data.OID_Long);
				base.LoadData(data);
				// The object is registered under its final, mapped OID. That is why the mapping
				// above must come first.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				_fieldAfterReplensish = data.AfterReplensish;
				_fieldAfterDowntime = data.AfterDowntime;
				_fieldPeriod = data.Period;
				_fieldDeposits = data.Deposits;
				_fieldPressurePercent = data.PressurePercent;

				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}

				UpdateObjectType(ObjectType.ProFlowKneading);
				OnLoadDataComplete(data);
				IsLoaded = true;
			}																		// lock (LockObject)
		}																		// LoadData
		#endregion -------------------- LoadData --------------------

		#region -------------------- Reload --------------------

		/// <summary>
		/// Reloads this instance.
		/// </summary>
		public override void Reload()
		{
			using (new Log4NetRuntimeContextScope("Reload"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting ProFlowKneading.Reload()");
				}
				int nAttempts = 0;

				lock (LockObject)
				{
					while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((SessionInstance.IsServiceAlive == false) &&
								(SessionInstance.IsInitializing == false))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
							}
							else
							{
								// The object is addressed by its own OID, its parent and its
								// server object. The fresh data then goes through LoadData, so a
								// loaded resource object is not changed by it.
								ProFlowKneadingData data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);             // Service Layer call.
								LoadData(data);
								SessionInstance.IsServiceAlive = true;

								break;
							}
						}
						catch (CommunicationException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nAttempts, exc, SessionInstance);
						}
						catch (SocketException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nAttempts, exc, SessionInstance);
						}
						catch (Exception exc)
						{
							Logger.DoLog("ProFlowKneading.Reload(): Got exception!", Logger.LogLevel.Error, exc);
							throw;
						}
					}																// while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				}																	// lock (LockObject)
			}																		// using
		}																		// Reload
		#endregion -------------------- Reload --------------------

		#endregion -------------------- data methods --------------------

		#region -------------------- property methods --------------------

		#region -------------------- AfterReplensish --------------------

		/// <summary>
		/// AfterReplensish.
		/// </summary>
		[DefaultValue(false)]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool AfterReplensish
		{
			get
			{
				return _fieldAfterReplensish;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool AfterReplensish"))
				{
					// An unchanged value returns early. No service call, no transaction and no
					// undo entry are made.
					if (_fieldAfterReplensish.Equals(value))
					{
						return;
					}

					// The transaction covers the server call and the undo entry. If an exception
					// escapes, the using block disposes the scope without reaching Commit.
					using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
					{
						int nAttempts = 0;

						lock (LockObject)
						{
							while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if ((SessionInstance.IsServiceAlive == false) &&
										(SessionInstance.IsInitializing == false))
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
									}
									else
									{
										// The server is updated first. If this call throws, the
										// local field and the undo log stay unchanged, and the
										// loop may retry.
										GetChannel().set_AfterReplensish_Long(OID_Long, ParentId_Long, ServerObjectId, value);             // Service Layer call.

										// The old value is recorded only after the server accepted
										// the change, and before the field is overwritten.
										// Swapping these two lines would record the new value as
										// the undo value.
										RollbackManager.Set(_fieldAfterReplensish, PropertyId.ProFlowKneading_AfterReplensish, this);

										_fieldAfterReplensish = value;
										SessionInstance.IsServiceAlive = true;

										break;
									}
								}
								catch (CommunicationException exc)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nAttempts, exc, SessionInstance);
								}
								catch (SocketException exc)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nAttempts, exc, SessionInstance);
								}
								catch (Exception exc)
								{
									Logger.DoLog("ProFlowKneading:bool AfterReplensish: Got exception!", Logger.LogLevel.Error, exc);
									throw;
								}
							}																// while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						}																	// lock (LockObject)
						transactionScope.Commit();
					}																	// using
				}
			}																		// using
		}																		// AfterReplensish

		#endregion -------------------- AfterReplensish --------------------

		#region -------------------- AfterDowntime --------------------

		/// <summary>
		/// AfterDowntime.
		/// </summary>
		[DefaultValue(false)]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool AfterDowntime
		{
			get
			{
				return _fieldAfterDowntime;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool AfterDowntime"))
				{
					if (_fieldAfterDowntime.Equals(value))
					{
						return;
					}

					using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
					{
						int nAttempts = 0;

						lock (LockObject)
						{
							while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if ((SessionInstance.IsServiceAlive == false) &&
										(SessionInstance.IsInitializing == false))
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
									}
									else
									{
										// Same order as in AfterReplensish: server call, then undo
										// entry with the old value, then the local field.
										GetChannel().set_AfterDowntime_Long(OID_Long, ParentId_Long, ServerObjectId, value);             // Service Layer call.

										RollbackManager.Set(_fieldAfterDowntime, PropertyId.ProFlowKneading_AfterDowntime, this);

										_fieldAfterDowntime = value;
										SessionInstance.IsServiceAlive = true;

										break;
									}
								}
								catch (CommunicationException exc)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nAttempts, exc, SessionInstance);
								}
								catch (SocketException exc)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nAttempts, exc, SessionInstance);
								}
								catch (Exception exc)
								{
									Logger.DoLog("ProFlowKneading:bool AfterDowntime: Got exception!", Logger.LogLevel.Error, exc);
									throw;
								}
							}																// while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						}																	// lock (LockObject)
						transactionScope.Commit();
					}																	// using
				}
			}																		// using
		}																		// AfterDowntime

		#endregion -------------------- AfterDowntime --------------------

		#region -------------------- Period --------------------

		/// <summary>
		/// Period.
		/// </summary>
		[RangeValue(0, 2000)]
		[DefaultValue(0)]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int Period
		{
			get
			{
				return _fieldPeriod;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_int Period"))
				{
					if (_fieldPeriod.Equals(value))
					{
						return;
					}

					using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
					{
						int nAttempts = 0;

						lock (LockObject)
						{
							while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if ((SessionInstance.IsServiceAlive == false) &&
										(SessionInstance.IsInitializing == false))
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
									}
									else
									{
										// The setter passes value on unchanged. The RangeValue(0,
										// 2000) attribute is only a declaration here.
										GetChannel().set_Period_Long(OID_Long, ParentId_Long, ServerObjectId, value);             // Service Layer call.

										RollbackManager.Set(_fieldPeriod, PropertyId.ProFlowKneading_Period, this);

										_fieldPeriod = value;
										SessionInstance.IsServiceAlive = true;

										break;
									}
								}
								catch (CommunicationException exc)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nAttempts, exc, SessionInstance);
								}
								catch (SocketException exc)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nAttempts, exc, SessionInstance);
								}
								catch (Exception exc)
								{
									Logger.DoLog("ProFlowKneading:int Period: Got exception!", Logger.LogLevel.Error, exc);
									throw;
								}
							}																// while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						}																	// lock (LockObject)
						transactionScope.Commit();
					}																	// using
				}
			}																		// using
		}																		// Period

		#endregion -------------------- Period --------------------

		#region -------------------- Deposits --------------------

		/// <summary>
		/// Deposits.
		/// </summary>
		[RangeValue(1, 1000)]
		[DefaultValue(2)]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int Deposits
		{
			get
			{
				return _fieldDeposits;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_int Deposits"))
				{
					if (_fieldDeposits.Equals(value))
					{
						return;
					}

					using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
					{
						int nAttempts = 0;

						lock (LockObject)
						{
							while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if ((SessionInstance.IsServiceAlive == false) &&
										(SessionInstance.IsInitializing == false))
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
									}
									else
									{
										// The value is sent as is. RangeValue(1, 1000) is declared
										// on the property and is not checked in this setter.
										GetChannel().set_Deposits_Long(OID_Long, ParentId_Long, ServerObjectId, value);             // Service Layer call.

										RollbackManager.Set(_fieldDeposits, PropertyId.ProFlowKneading_Deposits, this);

										_fieldDeposits = value;
										SessionInstance.IsServiceAlive = true;

										break;
									}
								}
								catch (CommunicationException exc)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nAttempts, exc, SessionInstance);
								}
								catch (SocketException exc)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nAttempts, exc, SessionInstance);
								}
								catch (Exception exc)
								{
									Logger.DoLog("ProFlowKneading:int Deposits: Got exception!", Logger.LogLevel.Error, exc);
									throw;
								}
							}																// while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						}																	// lock (LockObject)
						transactionScope.Commit();
					}																	// using
				}
			}																		// using
		}																		// Deposits

		#endregion -------------------- Deposits --------------------

		#region -------------------- PressurePercent --------------------

		/// <summary>
		/// PressurePercent.
		/// </summary>
		[RangeValue(-50, 50)]
		[DefaultValue(0)]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int PressurePercent
		{
			get
			{
				return _fieldPressurePercent;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_int PressurePercent"))
				{
					if (_fieldPressurePercent.Equals(value))
					{
						return;
					}

					using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
					{
						int nAttempts = 0;

						lock (LockObject)
						{
							while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if ((SessionInstance.IsServiceAlive == false) &&
										(SessionInstance.IsInitializing == false))
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
									}
									else
									{
										// The value is sent as is. RangeValue(-50, 50) allows
										// negative offsets, for example -20.
										GetChannel().set_PressurePercent_Long(OID_Long, ParentId_Long, ServerObjectId, value);             // Service Layer call.

										RollbackManager.Set(_fieldPressurePercent, PropertyId.ProFlowKneading_PressurePercent, this);

										_fieldPressurePercent = value;
										SessionInstance.IsServiceAlive = true;

										break;
									}
								}
								catch (CommunicationException exc)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nAttempts, exc, SessionInstance);
								}
								catch (SocketException exc)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nAttempts, exc, SessionInstance);
								}
								catch (Exception exc)
								{
									Logger.DoLog("ProFlowKneading:int PressurePercent: Got exception!", Logger.LogLevel.Error, exc);
									throw;
								}
							}																// while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						}																	// lock (LockObject)
						transactionScope.Commit();
					}																	// using
				}
			}																		// using
		}																		// PressurePercent

		#endregion -------------------- PressurePercent --------------------

		#endregion -------------------- property methods --------------------

		#region -------------------- association methods --------------------

		/// <summary>
		/// Called When Association has been changed for this object on Rms.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting ProFlowKneading.OnUpdatedAssociation()");
				}
				int nAttempts = 0;

				lock (LockObject)
				{
					while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((SessionInstance.IsServiceAlive == false) &&
								(SessionInstance.IsInitializing == false))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
							}
							else
							{
								// This tells the service that the association stored in _aid has
								// changed. The association id is passed as its int value.
								GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
								SessionInstance.IsServiceAlive = true;

								break;
							}
						}
						catch (CommunicationException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nAttempts, exc, SessionInstance);
						}
						catch (SocketException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nAttempts, exc, SessionInstance);
						}
						catch (Exception exc)
						{
							Logger.DoLog("ProFlowKneading.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exc);
							throw;
						}
					}																// while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				}																	// lock (LockObject)
			}																		// using
		}																		// OnUpdatedAssociation

		#endregion -------------------- association methods --------------------

		#region -------------------- service layer methods --------------------

		#region -------------------- GetChannel --------------------

		IProFlowKneading GetChannel()
		{
			// The string is the key the session manager uses to look up the channel. It must match
			// the contract name.
			return SessionManager.GetChannel<IProFlowKneading>("IProFlowKneading", SessionInstance);
		}																		// GetChannel
		#endregion -------------------- GetChannel --------------------

		#endregion -------------------- service layer methods --------------------

		#region -------------------- explicit IProxy implementations --------------------

		#region -------------------- GetProxy --------------------

		/// <summary>
		/// Gets the proxy object.
		/// </summary>
		/// <returns>The proxy object.</returns>
		object IProxy.GetProxy()
		{
			// This returns the service channel, not this object.
			return GetChannel();
		}																		// GetProxy
		#endregion -------------------- GetProxy --------------------

		#endregion -------------------- explicit IProxy implementations --------------------

		#region -------------------- notification methods --------------------

		#region -------------------- ProcessCreateNotification --------------------

		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			AssociationId associationId = (AssociationId)notificationCreate.AID_Int;

			// The work is handed to the custom hook. The association id read above is not used
			// here.
			OnCustomProcessCreateNotification(notificationCreate);
		}																		// ProcessCreateNotification
		#endregion -------------------- ProcessCreateNotification --------------------

		#region -------------------- ProcessDeleteSubObjectNotification --------------------

		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}																		// ProcessDeleteSubObjectNotification
		#endregion -------------------- ProcessDeleteSubObjectNotification --------------------

		#region -------------------- ProcessUpdateNotification --------------------

		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			// Each packet carries one property and a version. SetVersionAndUpdate receives the
			// version together with the field, so it can decide on the change.
			foreach (NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
			{
				int version = notificationUpdatePacket.Version;

				switch ((PropertyId)notificationUpdatePacket.PropertyId_Int)
				{
					case PropertyId.ProFlowKneading_AfterReplensish:
					{
						// NewValue is unboxed with a direct cast. A packet whose boxed type does
						// not match the property throws InvalidCastException.
						SetVersionAndUpdate(PropertyId.ProFlowKneading_AfterReplensish, version, ref _fieldAfterReplensish, (bool)notificationUpdatePacket.NewValue);
						break;
					}

					case PropertyId.ProFlowKneading_AfterDowntime:
					{
						SetVersionAndUpdate(PropertyId.ProFlowKneading_AfterDowntime, version, ref _fieldAfterDowntime, (bool)notificationUpdatePacket.NewValue);
						break;
					}

					case PropertyId.ProFlowKneading_Period:
					{
						SetVersionAndUpdate(PropertyId.ProFlowKneading_Period, version, ref _fieldPeriod, (int)notificationUpdatePacket.NewValue);
						break;
					}

					case PropertyId.ProFlowKneading_Deposits:
					{
						SetVersionAndUpdate(PropertyId.ProFlowKneading_Deposits, version, ref _fieldDeposits, (int)notificationUpdatePacket.NewValue);
						break;
					}

					case PropertyId.ProFlowKneading_PressurePercent:
					{
						SetVersionAndUpdate(PropertyId.ProFlowKneading_PressurePercent, version, ref _fieldPressurePercent, (int)notificationUpdatePacket.NewValue);
						break;
					}

					default:
					{
						// Property ids this class does not know go to the custom hook, not to an
						// exception.
						OnCustomProcessUpdateNotification(notificationUpdatePacket);
						break;
					}
				}																// switch ((PropertyId)notificationUpdatePacket.PropertyId_Int)
			}																	// foreach notificationUpdatePacket
		}																		// ProcessUpdateNotification
		#endregion -------------------- ProcessUpdateNotification --------------------

		#endregion -------------------- notification methods --------------------

		#region -------------------- find methods --------------------

		#region -------------------- FindObject --------------------

		/// <summary>
		/// Finds the object.
		/// </summary>
		/// <remarks>
		/// Low level method.
		/// </remarks>
		/// <param name="nOid">The n oid.</param>
		/// <returns>IObject.</returns>
		/// <example>
		/// Finds the requested object only in immediate children.
		/// Wildcards are not supported.
		/// This function is the polymorphic wrapper function of the
		/// already polymorphic InternalFindObject(...).
		/// </example>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			// Widening int to long cannot lose data, so the long overload gives the same result.
			return FindObject((long)nOid);
		}
		/// <summary>
		/// Finds the specified object.
		/// </summary>
		/// <remarks>
		/// A low level method to find.
		/// </remarks>
		/// <param name="nOid">The object id member.</param>
		/// <returns>Returns null when the requested object is not found.</returns>
		/// <example>
		/// Finds the requested object only in immediate children.
		/// Wildcards are not supported.
		/// This function is the polymorphic wrapper function of the
		/// already polymorphic method InternalFindObject(...).
		/// </example>
		public override IObject FindObject(long nOid)
		{
			IObject retObject = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ProFlowKneading[{1}]:FindObject({0})", nOid, OID_Long);
			}

			try
			{
				retObject = InternalFindObject (nOid);
			}
			catch(Exception exc)
			{
				Logger.DoLog("ProFlowKneading.FindObject(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				// The finally block also runs when InternalFindObject throws. In that case
				// retObject is still null, so a failure is also logged as "did not find".
				if (retObject != null)
				{
					Logger.DoLog("ProFlowKneading[{2}].FindObject({0}) found object type: {1}", nOid, retObject.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("ProFlowKneading[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}

			return retObject;
		}																		// FindObject

		#endregion -------------------- FindObject --------------------

		#region -------------------- FindObjectDeep --------------------

		/// <summary>
		/// Finds the object deep.
		/// </summary>
		/// <remarks>
		/// Low level method.
		/// </remarks>
		/// <param name="nOid">The n oid.</param>
		/// <returns>IObject.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}
		/// <summary>
		/// Finds the specified object deep.
		/// </summary>
		/// <remarks>
		/// A low level method to find.
		/// </remarks>
		/// <param name="nOid">The object id member.</param>
		/// <returns>Returns null when the requested object is not found.</returns>
		public override IObject FindObjectDeep(long nOid)
		{
			using (new Log4NetRuntimeContextScope("FindObjectDeep"))
			{
				IObject retObject = null;

				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting ProFlowKneading[{1}]:FindObjectDeep({0})", nOid, OID_Long);
				}

				try
				{
					retObject = InternalFindObjectDeep(nOid);
				}
				catch(Exception exc)
				{
					Logger.DoLog("ProFlowKneading.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
					throw;
				}
				finally
				{
					if (retObject != null)
					{
						Logger.DoLog("ProFlowKneading[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retObject.GetType().Name, OID_Long);
					}
					else
					{
						Logger.DoLog("ProFlowKneading[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
					}
				}

				return retObject;
			}
		}																		// FindObjectDeep

		#endregion -------------------- FindObjectDeep --------------------

		#region -------------------- GetChildServerObjects --------------------

		/// <summary>
		/// Gets field child server objects.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">if set to <see langword="true"/> [b only include loaded].</param>
		/// <param name="nHierarchyLevel">Level of the n hierarchy.</param>
		/// <param name="dictServerObjects">The dictionary of server objects.</param>
		/// <returns>IObject.</returns>
		/// <example>
		///		The nHierarchyLevel describes the level when to stop the search.
		///			0  = get the whole hierarchy level.
		///				The whole search in this object is finished.
		///			1-n= search down to level 1-n
		///				If there are chil objects which are not yet loaded they will be 
		///				loaded into the list anyway!
		///
		/// Low level method to get data from proxy objects.
		/// 
		/// Synchronously gets the ServerObject Ids of child objects in all
		/// hierarchy levels of the requested object (complete containment hierarchy).
		/// Wildcards are not supported. The ServerObject Ids are stored in the
		/// internal cache for server objects. 
		/// The method calls the synchronous Service Layer function - which
		/// loads the complete hierarchy from the load balancing manager.  
		///
		/// The search considers the server objects of the proxy objects.
		/// </example>
		public override void GetChildServerObjects (bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				// This check comes before the try block, because the finally block below reads
				// dictServerObjects.Count.
				if (dictServerObjects == null)
				{
					throw new ArgumentNullException("dictServerObjects");
				}

				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting ProFlowKneading[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
				}

				try
				{
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				catch (Exception exc)
				{
					Logger.DoLog("ProFlowKneading.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
					throw;
				}
				finally
				{
					// The count is the size of the whole dictionary, including entries the caller
					// put in before the call.
					Logger.DoLog("ProFlowKneading[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
				}
			}
		}																		// GetChildServerObjects
		#endregion -------------------- GetChildServerObjects --------------------

		#region -------------------- GetChildSubObjects --------------------

		/// <summary>
		/// Gets the child sub objects.
		/// </summary>
		/// <param name="childObjects">The child objects.</param>
		public override void GetChildSubObjects (List<IObject> childObjects)
		{
			// The child list must not be null, because the internal method adds this object to it.
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}

			try
			{
				InternalGetChildSubObjects (childObjects);
			}
			catch(Exception exc)
			{
				Logger.DoLog("ProFlowKneading.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}																		// GetChildSubObjects

		#endregion -------------------- GetChildSubObjects --------------------

		#region -------------------- FindServerObject --------------------

		/// <summary>
		/// Low level method to get data from proxy objects.
		/// 
		/// Finds the specified object.
		/// </summary>
		/// <remarks>
		/// A low level method to find.
		/// </remarks>
		/// <param name="nServerObjectId">The server object id.</param>
		/// <returns>Returns null when the requested object is not found.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// Low level method to get data from proxy objects.
		/// 
		/// Finds the specified server object.
		/// </summary>
		/// <remarks>
		/// A low level method to find.
		/// </remarks>
		/// <param name="nServerObjectId">The server object id.</param>
		/// <returns>Returns null when the requested object is not found.</returns>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject retObject = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ProFlowKneading[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}

			try
			{
				retObject = InternalFindServerObject(nServerObjectId);
			}
			catch(Exception exc)
			{
				Logger.DoLog("ProFlowKneading.FindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				if (retObject != null)
				{
					Logger.DoLog("ProFlowKneading[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retObject.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("ProFlowKneading[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}

			return retObject;
		}																		// FindServerObject

		#endregion -------------------- FindServerObject --------------------

		#region -------------------- IsReferencedInHierarchy --------------------

		/// <summary>
		/// Determines whether this instance is referenced in hierarchy.
		/// </summary>
		/// <param name="nOid">The n oid.</param>
		/// <returns><c>true</c> if is referenced this instance; otherwise, <c>false</c>.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}
		/// <summary>
		/// Determines whether this instance is referenced in hierarchy.
		/// </summary>
		/// <param name="nOid">The n oid.</param>
		/// <returns><c>true</c> if is referenced this instance; otherwise, <c>false</c>.</returns>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
				bool	retValue = false;

				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting ProFlowKneading[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
				}

				try
				{
					retValue = InternalIsReferencedInHierarchy(nOid);
				}
				catch(Exception exc)
				{
					Logger.DoLog("ProFlowKneading.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
					throw;
				}
				finally
				{
					Logger.DoLog("ProFlowKneading[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retValue, OID_Long);
				}

				return retValue;
			}																	// using
		}																		// IsReferencedInHierarchy

		#endregion -------------------- IsReferencedInHierarchy --------------------

		#endregion -------------------- find methods --------------------

		#region -------------------- explicit IUndo implementations --------------------

		#region -------------------- Undo --------------------

		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property of the operation is undone. Any further entries are ignored
			// here.
			UndoProperty undoProperty = operation[0];
			PropertyId propertyId = undoProperty.Id;
			Object value = undoProperty.Value;

			switch(propertyId)
			{
				case PropertyId.ProFlowKneading_AfterReplensish:
				{
					// The log shows the current field value and the value being restored.
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] ["+_fieldAfterReplensish.ToString()+"] Orig Value = ["+(value != null? value.ToString():null)+"].", "Undo");
					object valueHelper = _fieldAfterReplensish;
					// The stored value must be a boxed bool. A null value makes the unboxing
					// throw.
					_fieldAfterReplensish = (bool)value;
					// After the swap, value holds the value that was replaced, but it is not used
					// further in this method.
					value = valueHelper;
					break;
				}

				case PropertyId.ProFlowKneading_AfterDowntime:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] ["+_fieldAfterDowntime.ToString()+"] Orig Value = ["+(value != null? value.ToString():null)+"].", "Undo");
					object valueHelper = _fieldAfterDowntime;
					_fieldAfterDowntime = (bool)value;
					value = valueHelper;
					break;
				}

				case PropertyId.ProFlowKneading_Period:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] ["+_fieldPeriod.ToString()+"] Orig Value = ["+(value != null? value.ToString():null)+"].", "Undo");
					object valueHelper = _fieldPeriod;
					_fieldPeriod = (int)value;
					value = valueHelper;
					break;
				}

				case PropertyId.ProFlowKneading_Deposits:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] ["+_fieldDeposits.ToString()+"] Orig Value = ["+(value != null? value.ToString():null)+"].", "Undo");
					object valueHelper = _fieldDeposits;
					_fieldDeposits = (int)value;
					value = valueHelper;
					break;
				}

				case PropertyId.ProFlowKneading_PressurePercent:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] ["+_fieldPressurePercent.ToString()+"] Orig Value = ["+(value != null? value.ToString():null)+"].", "Undo");
					object valueHelper = _fieldPressurePercent;
					_fieldPressurePercent = (int)value;
					value = valueHelper;
					break;
				}

				default:
				{
					// Unknown property ids are passed to the custom undo hook.
					value = OnCustomUndo(propertyId, value);
					break;
				}
			}																	// switch(propertyId)
		}																		// Undo

		#endregion -------------------- Undo --------------------

		#endregion -------------------- explicit IUndo implementations --------------------

		#endregion -------------------- internal methods --------------------

		#region -------------------- protected methods --------------------

		#region -------------------- internal implementations of find methods --------------------

		#region -------------------- InternalFindObject --------------------

		/// <summary>
		/// Internals the find object.
		/// </summary>
		/// <remarks>
		/// Low level method.
		/// </remarks>
		/// <param name="nOid">The n oid.</param>
		/// <returns>IObject.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject (int nOid)
		{
			return InternalFindObject((long)nOid);
		}
		/// <summary>
		/// Internals the find object.
		/// </summary>
		/// <param name="nOid">The object id.</param>
		/// <returns>Returns IObject.</returns>
		public override IObject InternalFindObject (long nOid)
		{
			try
			{
				// This object matches its own OID. Only otherwise is the search handed to the
				// hook.
				if (OID_Long == nOid)
				{
					return this;
				}

				return OnInternalFindObject(nOid);
			}
			catch(Exception exc)
			{
				Logger.DoLog("ProFlowKneading.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}																		// InternalFindObject

		#endregion -------------------- InternalFindObject --------------------

		#region -------------------- InternalFindObjectDeep --------------------

		/// <summary>
		/// Internals the find object deep.
		/// </summary>
		/// <remarks>
		/// Low level method.
		/// </remarks>
		/// <param name="nOid">The n oid.</param>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep (int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}
		/// <summary>
		/// Internals the find object deep.
		/// </summary>
		/// <param name="nOid">The object id.</param>
		/// <returns>Returns IObject.</returns>
		public override IObject InternalFindObjectDeep (long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return this;
				}

				return OnInternalFindObjectDeep (nOid);
			}
			catch(Exception exc)
			{
				Logger.DoLog("ProFlowKneading.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}																		// InternalFindObjectDeep

		#endregion -------------------- InternalFindObjectDeep --------------------

		#region -------------------- InternalFindServerObject --------------------

		/// <summary>
		/// Internals the find server object.
		/// </summary>
		/// <remarks>
		/// Low level method.
		/// </remarks>
		/// <param name="nServerObjectId">The server object id.</param>
		/// <returns></returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// Internals the find server object.
		/// </summary>
		/// <param name="nServerObjectId">The server object id.</param>
		/// <returns></returns>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				return OnInternalFindServerObject(nServerObjectId);
			}
			catch(Exception exc)
			{
				Logger.DoLog("ProFlowKneading.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}																		// InternalFindServerObject

		#endregion -------------------- InternalFindServerObject --------------------

		#region -------------------- InternalGetChildServerObjects --------------------

		/// <summary>
		/// Internals the get child server objects.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">if set to <see langword="true"/> [b only include loaded].</param>
		/// <param name="nHierarchyLevel">The n hierarchy level.</param>
		/// <param name="dictServerObjects">The dictionary of server objects.</param>
		/// <example>
		///		The nHierarchyLevel describes the level when to stop the search.
		///			0  = get the whole hierarchy level.
		///				The complete search in this object is finished.
		///			1-n= search down to level 1-n
		///				If there are child objects which are not yet loaded they will be 
		///				loaded into the list anyway!
		///
		/// Low level method to get data from proxy objects.
		/// 
		/// Synchronously gets the ServerObject Ids of child objects in all
		/// hierarchy levels of the requested object (complete containment hierarchy).
		/// Wildcards are not supported. The ServerObject Ids are stored in the
		/// internal cache for server objects. 
		/// The method calls the synchronous Service Layer function - which
		/// loads the complete hierarchy from the load balancing manager.  
		///
		/// The search considers the server objects of the proxy objects.
		/// </example>
		public override void InternalGetChildServerObjects (bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised before the call goes down one step. For example, a call with
				// 0 hands 1 to the hook.
				nHierarchyLevel++;				// Next level.

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception exc)
			{
				Logger.DoLog("ProFlowKneading.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}																		// InternalGetChildServerObjects

		#endregion -------------------- InternalGetChildServerObjects --------------------

		#region -------------------- InternalGetChildSubObjects --------------------

		/// <summary>
		/// Internals the get child sub objects.
		/// </summary>
		/// <param name="childObjects">The child objects.</param>
		public override void InternalGetChildSubObjects (List<IObject> childObjects)
		{
			try
			{
				// This object is added before its own sub-objects, so the list is in parent-first
				// order.
				childObjects.Add(this);

				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception exc)
			{
				Logger.DoLog("ProFlowKneading.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}
		#endregion -------------------- InternalGetChildSubObjects --------------------

		#region -------------------- InternalIsReferencedInHierarchy --------------------

		/// <summary>
		/// Internals the is referenced in hierarchy.
		/// </summary>
		/// <param name="nOid">The n oid.</param>
		/// <returns><c>true</c> if [is internal referenced in hierarchy] [the specified n oid]; otherwise, <c>false</c>.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}
		/// <summary>
		/// Internals the is referenced in hierarchy.
		/// </summary>
		/// <param name="nOid">The n oid.</param>
		/// <returns><c>true</c> if [is internal referenced in hierarchy] [the specified n oid]; otherwise, <c>false</c>.</returns>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// A matching OID counts as a reference to this object itself.
				if (OID_Long == nOid)
				{
					return true;
				}

				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception exc)
			{
				Logger.DoLog("ProFlowKneading.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}

		#endregion -------------------- InternalIsReferencedInHierarchy --------------------

		#endregion -------------------- internal implementations of find methods --------------------

		#endregion -------------------- protected methods --------------------


	}																			// ProFlowKneading
}																				// Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
