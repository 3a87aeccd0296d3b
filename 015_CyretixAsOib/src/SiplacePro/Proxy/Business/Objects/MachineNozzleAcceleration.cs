namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using System.Runtime.Serialization;
	using System.ServiceModel;
	using System.Net.Sockets;

	using Cyretix.As.Oib.Common.Utilities;

	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Enums;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Exceptions;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;

	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Extensions;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Helpers;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;

	using Oid = System.Int64;

	/// <summary>
	/// This class represents a MachineNozzleAcceleration business object. 
	/// These objects describe the acceleration of a nozzle.
	/// </summary>
	[Serializable]
	public sealed class MachineNozzleAcceleration : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region private member variables

		/// <summary>
		/// The flags start as true and the orientation flag starts as false, matching the declared
		/// defaults. Objects created from an association without data keep these values.
		/// </summary>
		private bool _fieldUseMaxX = true;
		private bool _fieldUseMaxY = true;
		private bool _fieldUseMaxZUp = true;
		private bool _fieldUseMaxZDown = true;
		private bool _fieldUseMaxDP = true;
		private bool _fieldUseMaxStar = true;
		/// <summary>
		/// Null means there is no linked sub-object. LoadData, notifications and deletes all keep
		/// this field in step with the server.
		/// </summary>
		private NozzleAcceleration _fieldNozzleAcceleration;
		private bool _fieldUseForPlacement = true;
		private bool _fieldUseForElectricalMeasuring = true;
		private bool _fieldUseSpecificNozzleOrientation;
		/// <summary>
		/// The value is in radians, within plus or minus 2π by the range attribute. The degrees and
		/// string properties are derived on the server and are not stored here.
		/// </summary>
		private double _fieldSpecificNozzleOrientationAngle;

		#endregion

		#region public constructors

		/// <summary>
		/// 	Creates a new object on the server with the given initial settings.
		/// </summary>
		/// <param name = "bUseMaxX">
		/// 	Describes whether user or system-defined maximum horizontal acceleration (of a head) settings are enabled.  Default: True (machine defined).
		/// </param>
		/// <param name = "bUseMaxY">
		/// 	Describes whether user or system-defined maximum vertical acceleration (of a head) settings are enabled.  Default: True (machine defined).
		/// </param>
		/// <param name = "bUseMaxZUp">
		/// 	Describes whether user or system-defined maximum up acceleration settings (of a head) are enabled.  Default: True (machine defined).
		/// </param>
		/// <param name = "bUseMaxZDown">
		/// 	Describes whether user or system-defined maximum down acceleration settings (of a head) are enabled.  Default: True (machine defined).
		/// </param>
		/// <param name = "bUseMaxDP">
		/// 	Describes whether user or system-defined maximum turning acceleration settings (of individual nozzle segments) are enabled.  Default: True (machine defined).
		/// </param>
		/// <param name = "bUseMaxStar">
		/// 	Describes whether user or system-defined maximum turning acceleration settings (of a revolver head) are enabled.  Default: True (machine defined).
		/// </param>
		[Obsolete(
			"This constructor only works when connecting to one SPI adapter. Please use MachineNozzleAcceleration(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public MachineNozzleAcceleration(bool? bUseMaxX, bool? bUseMaxY, bool? bUseMaxZUp, bool? bUseMaxZDown,
			bool? bUseMaxDP, bool? bUseMaxStar)
			: base()
		{

			// The logging scope wraps the whole constructor, so retries and errors logged below
			// carry this context.
			using (new Log4NetRuntimeContextScope("MachineNozzleAcceleration"))
			{
				// The start of construction is logged only at debug level.
				if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting MachineNozzleAcceleration(bUseMaxX,bUseMaxY,bUseMaxZUp,bUseMaxZDown,bUseMaxDP,bUseMaxStar)");
				}

				// The create call runs inside a session transaction, so the new object takes part
				// in the same commit as other changes made in it.
				using (var ts = new TransactionScope(SessionInstance))
				{
					int nServicecallLoopCounter = 0;
					// Holding LockObject across the whole retry loop keeps other calls on this
					// object from interleaving with a half-finished create.
					lock (LockObject)
					{
						// The loop is bounded by MaxNumberOfRetryAttempts. Only the helpers, which
						// receive the counter by ref, advance it; a successful call leaves with
						// break or return. With a maximum of 3, at most three probe-or-call rounds
						// run.
						while (nServicecallLoopCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// When the service is known to be down and the session is not
								// initializing, the loop only probes the connection instead of
								// calling. ForceCheckAlive advances the counter by ref, so probing
								// uses up attempts. During initialization, calls go through even
								// while the service is not yet marked alive.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nServicecallLoopCounter);
								}
								else
								{
									// Only non-null arguments are copied into the request. A null
									// leaves that flag at whatever the data contract object starts
									// with, so passing null means "server default" rather than
									// false.
									var xmlIn = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MachineNozzleAcceleration();
									if (bUseMaxX != null)
									{
										xmlIn.UseMaxX = bUseMaxX.Value;
									}
									if (bUseMaxY != null)
									{
										xmlIn.UseMaxY = bUseMaxY.Value;
									}
									if (bUseMaxZUp != null)
									{
										xmlIn.UseMaxZUp = bUseMaxZUp.Value;
									}
									if (bUseMaxZDown != null)
									{
										xmlIn.UseMaxZDown = bUseMaxZDown.Value;
									}
									if (bUseMaxDP != null)
									{
										xmlIn.UseMaxDP = bUseMaxDP.Value;
									}
									if (bUseMaxStar != null)
									{
										xmlIn.UseMaxStar = bUseMaxStar.Value;
									}
									// The server returns the fully created object, including its
									// OID. LoadData then sets up the cache and sub-object from
									// that reply instead of from the arguments.
									LoadData(GetChannel().CreateWithInitialData(xmlIn));
									// The service is marked alive only after a call succeeds. A
									// later call on this session then skips the probe branch.
									SessionInstance.IsServiceAlive = true;
									break;
								}

							}
							catch (CommunicationException exc)
							{
								// Communication and socket failures are treated as transient. The
								// helper records the error against the session and advances the
								// counter, and the loop tries again.
								ReliableChannelHelper.HandleCommunicationError(ref nServicecallLoopCounter, exc, SessionInstance);
							}
							catch (SocketException exc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nServicecallLoopCounter, exc, SessionInstance);
							}
							catch (Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MachineNozzleAcceleration(bool? bUseMaxX,bool? bUseMaxY,bool? bUseMaxZUp,bool? bUseMaxZDown,bool? bUseMaxDP,bool? bUseMaxStar): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);

								throw;
							}
						}
					}
					// Commit is reached only when the loop ends without an exception. An exception
					// skips it, and the scope is disposed uncommitted.
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// 	Creates a new object on the server with the given initial settings.
		/// </summary>
		/// <param name = "bUseMaxX">
		/// 	Describes whether user or system-defined maximum horizontal acceleration (of a head) settings are enabled.  Default: True (machine defined).
		/// </param>
		/// <param name = "bUseMaxY">
		/// 	Describes whether user or system-defined maximum vertical acceleration (of a head) settings are enabled.  Default: True (machine defined).
		/// </param>
		/// <param name = "bUseMaxZUp">
		/// 	Describes whether user or system-defined maximum up acceleration settings (of a head) are enabled.  Default: True (machine defined).
		/// </param>
		/// <param name = "bUseMaxZDown">
		/// 	Describes whether user or system-defined maximum down acceleration settings (of a head) are enabled.  Default: True (machine defined).
		/// </param>
		/// <param name = "bUseMaxDP">
		/// 	Describes whether user or system-defined maximum turning acceleration settings (of individual nozzle segments) are enabled.  Default: True (machine defined).
		/// </param>
		/// <param name = "bUseMaxStar">
		/// 	Describes whether user or system-defined maximum turning acceleration settings (of a revolver head) are enabled.  Default: True (machine defined).
		/// </param>
		/// <param name = "session">The session this object should use for proxy/server communication.</param>
		public MachineNozzleAcceleration(bool? bUseMaxX, bool? bUseMaxY, bool? bUseMaxZUp, bool? bUseMaxZDown,
			bool? bUseMaxDP, bool? bUseMaxStar, Session session)
			: base(session)
		{

			using (new Log4NetRuntimeContextScope("MachineNozzleAcceleration"))
			{
				if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					// The log text matches the parameterless-session overload, though this
					// overload also takes a session.
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting MachineNozzleAcceleration(bUseMaxX,bUseMaxY,bUseMaxZUp,bUseMaxZDown,bUseMaxDP,bUseMaxStar)");
				}

				using (var ts = new TransactionScope(SessionInstance))
				{
					int nServicecallLoopCounter = 0;
					lock (LockObject)
					{
						while (nServicecallLoopCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									// Probing uses up an attempt, and the create call is not sent
									// during that round.
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nServicecallLoopCounter);
								}
								else
								{
									var xmlIn = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MachineNozzleAcceleration();
									if (bUseMaxX != null)
									{
										xmlIn.UseMaxX = bUseMaxX.Value;
									}
									if (bUseMaxY != null)
									{
										xmlIn.UseMaxY = bUseMaxY.Value;
									}
									// Each flag that is left null keeps the contract default
									// instead of being set to false.
									if (bUseMaxZUp != null)
									{
										xmlIn.UseMaxZUp = bUseMaxZUp.Value;
									}
									if (bUseMaxZDown != null)
									{
										xmlIn.UseMaxZDown = bUseMaxZDown.Value;
									}
									if (bUseMaxDP != null)
									{
										xmlIn.UseMaxDP = bUseMaxDP.Value;
									}
									if (bUseMaxStar != null)
									{
										xmlIn.UseMaxStar = bUseMaxStar.Value;
									}
									// The created object's identity comes from the server reply,
									// not from the session passed in.
									LoadData(GetChannel().CreateWithInitialData(xmlIn));
									SessionInstance.IsServiceAlive = true;
									break;
								}

							}
							catch (CommunicationException exc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nServicecallLoopCounter, exc, SessionInstance);
							}
							catch (SocketException exc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nServicecallLoopCounter, exc, SessionInstance);
							}
							catch (Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MachineNozzleAcceleration(bool? bUseMaxX,bool? bUseMaxY,bool? bUseMaxZUp,bool? bUseMaxZDown,bool? bUseMaxDP,bool? bUseMaxStar, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);

								throw;
							}
						}
					}
					// The commit includes the create, so rolling back the transaction also covers
					// this object.
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// Implementation of the IDeserializationCallback interface. Needed to set
		/// the session and the parent references after deserialization.
		/// </summary>
		/// <param name="sender"></param>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// set default Session
			SetSessionInstance(Session.InitializingSessionForDeserialization);

			// After deserialization, only resource objects are put back into the static cache.
			// Other objects are re-cached when they are loaded again.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			// Parent references are restored after the session is set, so the parents can be
			// resolved against that session.
			SetParentsAfterDeserialization();
		}

		#region constructors with one SPI connection
		/// <summary>
		/// 	Default constructor which creates a new object on the server.
		/// </summary>
		[Obsolete(
			"This constructor only works when connecting to one SPI adapter. Please use MachineNozzleAcceleration(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public MachineNozzleAcceleration()
			: base()
		{

			using (new Log4NetRuntimeContextScope("MachineNozzleAcceleration()"))
			{
				if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting MachineNozzleAcceleration()");
				}

				// This overload runs without a TransactionScope, unlike the one that takes flags.
				// The create is made directly through the channel.
				int nServicecallLoopCounter = 0;
				lock (LockObject)
				{
					while (nServicecallLoopCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nServicecallLoopCounter);
							}
							else
							{
								LoadData(GetChannel().Create());
								SessionInstance.IsServiceAlive = true;
								// The return leaves the lock and the logging scope as soon as the
								// object has been created and loaded.
								return;
							}

						}
						catch (CommunicationException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nServicecallLoopCounter, exc, SessionInstance);
						}
						catch (SocketException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nServicecallLoopCounter, exc, SessionInstance);
						}
						catch (Exception ex)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MachineNozzleAcceleration(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);

							throw;
						}
					}
					// This is reached only when attempts ran out without an exception escaping.
					return;
				}
			}
		}
		#endregion

		/// <summary>
		/// 	Constructor which creates a new object on the server.
		/// </summary>
		/// <param name = "session">The session this object should use for proxy/server communication.</param>
		public MachineNozzleAcceleration(Session session)
			: base(session)
		{

			// The logging scope name identifies this overload in the log context.
			using (new Log4NetRuntimeContextScope("MachineNozzleAcceleration(ProxyArch.Session session)"))
			{
				if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting MachineNozzleAcceleration()");
				}

				// This is the same bounded retry as the parameterless overload, but against the
				// session passed in.
				int nServicecallLoopCounter = 0;
				lock (LockObject)
				{
					while (nServicecallLoopCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nServicecallLoopCounter);
							}
							else
							{
								// The server assigns the OID and initial values; LoadData then
								// takes them over.
								LoadData(GetChannel().Create());
								SessionInstance.IsServiceAlive = true;
								return;
							}

						}
						catch (CommunicationException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nServicecallLoopCounter, exc, SessionInstance);
						}
						catch (SocketException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nServicecallLoopCounter, exc, SessionInstance);
						}
						catch (Exception ex)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MachineNozzleAcceleration(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);

							throw;
						}
					}
					return;
				}
			}
		}



		/// <summary>
		/// The sub-object is cached under its parent only after LoadData, when its OID is known.
		/// </summary>
		internal MachineNozzleAcceleration(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MachineNozzleAcceleration data, IObject parent, Session session)
			: base(session)
		{
			// This constructor wraps data the server already returned for a sub-object. No server
			// call is made; the object is linked to its parent, loaded and cached.
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		internal MachineNozzleAcceleration(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MachineNozzleAcceleration data, IObject parent, AssociationId aid, Session session)
			: base(session)
		{
			// Unlike the overload above, this one passes false as the second SetParent argument
			// and keeps the association id under which the parent holds this object.
			SetParent(parent, false, true);
			LoadData(data);
			// _aid is stored after LoadData and sent to the server by OnUpdatedAssociation.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Creates a new instance of the MachineNozzleAcceleration class.
		/// </summary>
		/// <param name="parent">Reference to the parent object</param>
		/// <param name="notificationCreate">FM-Notification</param>
		/// <param name="session">The session this object should use for proxy/server communication.</param>
		internal MachineNozzleAcceleration(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
			: base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			// Objects built from a create notification have no data contract to load from, so the
			// type is set explicitly.
			UpdateObjectType(ObjectType.MachineNozzleAcceleration);
			// A create notification may carry initial values. They are applied through the same
			// versioned path as later updates.
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			// IsLoaded is set only after the optional update is applied, so the object is never
			// seen as loaded with default values first.
			IsLoaded = true;
			// The cache entry is added last, once parent, type and values are in place.
			AddToServerObjectSubObjectCache(parent);
		}

		internal MachineNozzleAcceleration(IObject parent, AssociationId aid, Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			// This object is created empty for an association. All fields keep their declared
			// defaults, yet the object counts as loaded.
			UpdateObjectType(ObjectType.MachineNozzleAcceleration);
			_aid = aid;
			IsLoaded = true;
			// The object is cached under its parent so notifications addressed to it can find it.
			AddToServerObjectSubObjectCache(parent);
		}

		#endregion

		internal override void LoadDataFromBase(ObjectBase data)
		{
			// Base data of another type is ignored silently rather than cast and thrown on.
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MachineNozzleAcceleration xmlData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MachineNozzleAcceleration;
			if (xmlData != null)
			{
				LoadData(xmlData);
			}
		}

		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MachineNozzleAcceleration data)
		{
			lock (LockObject)
			{
				// Resource objects are only loaded once.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}

				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading MachineNozzleAcceleration with OID: {0}", data.OID_Long);
				// IsLoaded stays false for the whole copy and is set back to true only at the end.
				// Observers never see a half-filled object as loaded, and if anything below
				// throws, the object stays marked as not loaded.
				IsLoaded = false;

				//if this is a new object, use the mapped oid if possible
				if (data.OID_Long < (long)0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					// The incoming data object itself is updated, so later reads of data.OID_Long
					// see the mapped id.
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}

				// The OID must be set before base.LoadData and before the cache insert, because
				// both key on OID_Long.
				SetOid(data.OID_Long);
				base.LoadData(data);
				//Add object to cache as soon as the Oid is set
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
				// 
				// data copying
				// 
				_fieldUseMaxX = data.UseMaxX;
				_fieldUseMaxY = data.UseMaxY;
				_fieldUseMaxZUp = data.UseMaxZUp;
				_fieldUseMaxZDown = data.UseMaxZDown;
				_fieldUseMaxDP = data.UseMaxDP;
				_fieldUseMaxStar = data.UseMaxStar;
				_fieldUseForPlacement = data.UseForPlacement;
				_fieldUseForElectricalMeasuring = data.UseForElectricalMeasuring;
				_fieldUseSpecificNozzleOrientation = data.UseSpecificNozzleOrientation;
				_fieldSpecificNozzleOrientationAngle = data.SpecificNozzleOrientationAngle;

				// 
				// composite attributes
				// 
				if (data.NozzleAcceleration != null)
				{
					// If the incoming sub-object has the same OID and object type as the current
					// one, it is reloaded in place rather than replaced. Callers holding a
					// reference to the existing NozzleAcceleration keep seeing current data. If
					// either the OID or the type differs, a fresh instance is fetched or created.
					if (_fieldNozzleAcceleration != null && _fieldNozzleAcceleration.OID_Long == data.NozzleAcceleration.OID_Long
						&& (int)(_fieldNozzleAcceleration.ObjectType) == data.NozzleAcceleration.ObjectType_Int)
					{
						_fieldNozzleAcceleration.LoadData(data.NozzleAcceleration);
					}
					else
					{
						// The helper either reuses a cached instance or creates one, and binds it
						// to this object under the NozzleAcceleration association id.
						_fieldNozzleAcceleration = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleAcceleration, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NozzleAcceleration>(SessionInstance, data.NozzleAcceleration, this, AssociationId.MachineNozzleAcceleration_m_spNozzleAcceleration);
					}
				}
				else
				{
					// A null sub-object in the incoming data clears the local reference, so the
					// proxy mirrors the server exactly.
					_fieldNozzleAcceleration = null;
				}

				// Resource objects are also registered in the static cache. This runs after the
				// OID is final, so the entry uses the mapped id.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}

				// 
				// event proxy implementation
				// 
				UpdateObjectType(ObjectType.MachineNozzleAcceleration);
				// The hook receives the raw data after every field and the sub-object are set.
				OnLoadDataComplete(data);

				// This is the only place a successful load marks the object as loaded.
				IsLoaded = true;
			}
		}


		/// <summary>
		///The Reload method is getting an updated XmlData from the server and reinitialize object.
		/// </summary>
		public override void Reload()
		{
			using (new Log4NetRuntimeContextScope("Reload"))
			{
				// The start of Reload is logged only at debug level.
				if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting MachineNozzleAcceleration.Reload()");
				}

				int nServicecallLoopCounter = 0;
				lock (LockObject)
				{
					while (nServicecallLoopCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nServicecallLoopCounter);
							}
							else
							{
								// Reload asks the server for the object by OID, parent id and
								// server object id. LoadData then applies the reply. For a
								// resource object that is already loaded, LoadData returns early,
								// so Reload leaves it unchanged.
								var xmlOut = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
								// LoadData runs under the same lock that is already held; the
								// object lock is taken again on the same thread.
								LoadData(xmlOut);
								// The service is marked alive only after the reply has been loaded
								// without error.
								SessionInstance.IsServiceAlive = true;
								return;
							}

						}
						catch (CommunicationException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nServicecallLoopCounter, exc, SessionInstance);
						}
						catch (SocketException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nServicecallLoopCounter, exc, SessionInstance);
						}
						catch (Exception ex)
						{
							// Failures other than communication errors end Reload at once and
							// leave the object as it was.
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MachineNozzleAcceleration.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);

							throw;
						}
					}
					return;
				}
			}
		}

		#region public access methods
		/// <summary>
		/// 	Describes whether user or system-defined maximum horizontal acceleration (of a head) settings are enabled.  Default: True (machine defined).
		/// </summary>
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(true), Documentation("Describes whether user or system-defined maximum horizontal acceleration (of a head) settings are enabled.  Default: True (machine defined).")]
		[Model(true)]
		public bool UseMaxX
		{
			get
			{
				return _fieldUseMaxX;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool UseMaxX"))
				{
					// 
					// Return immediately, when no change is detected.
					// 
					if (_fieldUseMaxX.Equals(value))
					{
						return;
					}

					using (var ts = new TransactionScope(SessionInstance))
					{

						int nServicecallLoopCounter = 0;
						lock (LockObject)
						{
							while (nServicecallLoopCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									// The probe branch makes no server change and only uses up an
									// attempt.
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nServicecallLoopCounter);
									}
									else
									{

										//
										// remote set call - bool
										//
										GetChannel().set_UseMaxX_Long(OID_Long, ParentId_Long, ServerObjectId, value);

										// Order matters in every setter. The remote call runs
										// first, then the old value is recorded for rollback, then
										// the field changes. If the server call throws, the field
										// keeps its old value and no rollback entry is made.
										RollbackManager.Set(_fieldUseMaxX, PropertyId.MachineNozzleAcceleration_UseMaxX, this);
										_fieldUseMaxX = value;

										SessionInstance.IsServiceAlive = true;
										break;
									}

								}
								catch (CommunicationException exc)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nServicecallLoopCounter, exc, SessionInstance);
								}
								catch (SocketException exc)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nServicecallLoopCounter, exc, SessionInstance);
								}
								catch (Exception ex)
								{
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MachineNozzleAcceleration:bool UseMaxX: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);

									throw;
								}
							}
						}
						// After Commit, the rollback entry recorded above stays part of the
						// committed transaction.
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// 	Describes whether user or system-defined maximum horizontal acceleration (of a head) settings are enabled.  Default: True (machine defined).
		/// </summary>
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(true), Documentation("Describes whether user or system-defined maximum horizontal acceleration (of a head) settings are enabled.  Default: True (machine defined).")]
		[Model(true)]
		public bool UseMaxY
		{
			get
			{
				return _fieldUseMaxY;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool UseMaxY"))
				{
					// 
					// Return immediately, when no change is detected.
					// 
					if (_fieldUseMaxY.Equals(value))
					{
						return;
					}

					using (var ts = new TransactionScope(SessionInstance))
					{

						int nServicecallLoopCounter = 0;
						lock (LockObject)
						{
							while (nServicecallLoopCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nServicecallLoopCounter);
									}
									else
									{

										//
										// remote set call - bool
										//
										GetChannel().set_UseMaxY_Long(OID_Long, ParentId_Long, ServerObjectId, value);

										RollbackManager.Set(_fieldUseMaxY, PropertyId.MachineNozzleAcceleration_UseMaxY, this);
										_fieldUseMaxY = value;

										SessionInstance.IsServiceAlive = true;
										break;
									}

								}
								catch (CommunicationException exc)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nServicecallLoopCounter, exc, SessionInstance);
								}
								catch (SocketException exc)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nServicecallLoopCounter, exc, SessionInstance);
								}
								catch (Exception ex)
								{
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MachineNozzleAcceleration:bool UseMaxY: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);

									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// 	Describes whether user or system-defined maximum up acceleration settings (of a head) are enabled.  Default: True (machine defined).
		/// </summary>
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(true), Documentation("Describes whether user or system-defined maximum up acceleration settings (of a head) are enabled.  Default: True (machine defined).")]
		[Model(true)]
		public bool UseMaxZUp
		{
			get
			{
				return _fieldUseMaxZUp;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool UseMaxZUp"))
				{
					// 
					// Return immediately, when no change is detected.
					// 
					if (_fieldUseMaxZUp.Equals(value))
					{
						return;
					}

					using (var ts = new TransactionScope(SessionInstance))
					{

						int nServicecallLoopCounter = 0;
						lock (LockObject)
						{
							while (nServicecallLoopCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nServicecallLoopCounter);
									}
									else
									{

										//
										// remote set call - bool
										//
										GetChannel().set_UseMaxZUp_Long(OID_Long, ParentId_Long, ServerObjectId, value);

										RollbackManager.Set(_fieldUseMaxZUp, PropertyId.MachineNozzleAcceleration_UseMaxZUp, this);
										_fieldUseMaxZUp = value;

										SessionInstance.IsServiceAlive = true;
										break;
									}

								}
								catch (CommunicationException exc)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nServicecallLoopCounter, exc, SessionInstance);
								}
								catch (SocketException exc)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nServicecallLoopCounter, exc, SessionInstance);
								}
								catch (Exception ex)
								{
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MachineNozzleAcceleration:bool UseMaxZUp: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);

									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// 	Describes whether user or system-defined maximum down acceleration settings (of a head) are enabled.  Default: True (machine defined).
		/// </summary>
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(true), Documentation("Describes whether user or system-defined maximum down acceleration settings (of a head) are enabled.  Default: True (machine defined).")]
		[Model(true)]
		public bool UseMaxZDown
		{
			get
			{
				return _fieldUseMaxZDown;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool UseMaxZDown"))
				{
					// 
					// Return immediately, when no change is detected.
					// 
					if (_fieldUseMaxZDown.Equals(value))
					{
						return;
					}

					using (var ts = new TransactionScope(SessionInstance))
					{

						int nServicecallLoopCounter = 0;
						lock (LockObject)
						{
							while (nServicecallLoopCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nServicecallLoopCounter);
									}
									else
									{

										//
										// remote set call - bool
										//
										GetChannel().set_UseMaxZDown_Long(OID_Long, ParentId_Long, ServerObjectId, value);

										RollbackManager.Set(_fieldUseMaxZDown, PropertyId.MachineNozzleAcceleration_UseMaxZDown, this);
										_fieldUseMaxZDown = value;

										SessionInstance.IsServiceAlive = true;
										break;
									}

								}
								catch (CommunicationException exc)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nServicecallLoopCounter, exc, SessionInstance);
								}
								catch (SocketException exc)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nServicecallLoopCounter, exc, SessionInstance);
								}
								catch (Exception ex)
								{
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MachineNozzleAcceleration:bool UseMaxZDown: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);

									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// 	Describes whether user or system-defined maximum turning acceleration settings (of individual nozzle segments) are enabled.  Default: True (machine defined).
		/// </summary>
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(true), Documentation("Describes whether user or system-defined maximum turning acceleration settings (of individual nozzle segments) are enabled.  Default: True (machine defined).")]
		[Model(true)]
		public bool UseMaxDP
		{
			get
			{
				return _fieldUseMaxDP;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool UseMaxDP"))
				{
					// 
					// Return immediately, when no change is detected.
					// 
					if (_fieldUseMaxDP.Equals(value))
					{
						return;
					}

					using (var ts = new TransactionScope(SessionInstance))
					{

						int nServicecallLoopCounter = 0;
						lock (LockObject)
						{
							while (nServicecallLoopCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nServicecallLoopCounter);
									}
									else
									{

										//
										// remote set call - bool
										//
										GetChannel().set_UseMaxDP_Long(OID_Long, ParentId_Long, ServerObjectId, value);

										RollbackManager.Set(_fieldUseMaxDP, PropertyId.MachineNozzleAcceleration_UseMaxDP, this);
										_fieldUseMaxDP = value;

										SessionInstance.IsServiceAlive = true;
										break;
									}

								}
								catch (CommunicationException exc)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nServicecallLoopCounter, exc, SessionInstance);
								}
								catch (SocketException exc)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nServicecallLoopCounter, exc, SessionInstance);
								}
								catch (Exception ex)
								{
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MachineNozzleAcceleration:bool UseMaxDP: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);

									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// 	Describes whether user or system-defined maximum turning acceleration settings (of a revolver head) are enabled.  Default: True (machine defined).
		/// </summary>
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(true), Documentation("Describes whether user or system-defined maximum turning acceleration settings (of a revolver head) are enabled.  Default: True (machine defined).")]
		[Model(true)]
		public bool UseMaxStar
		{
			get
			{
				return _fieldUseMaxStar;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool UseMaxStar"))
				{
					// 
					// Return immediately, when no change is detected.
					// 
					if (_fieldUseMaxStar.Equals(value))
					{
						return;
					}

					using (var ts = new TransactionScope(SessionInstance))
					{

						int nServicecallLoopCounter = 0;
						lock (LockObject)
						{
							while (nServicecallLoopCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nServicecallLoopCounter);
									}
									else
									{

										//
										// remote set call - bool
										//
										GetChannel().set_UseMaxStar_Long(OID_Long, ParentId_Long, ServerObjectId, value);

										RollbackManager.Set(_fieldUseMaxStar, PropertyId.MachineNozzleAcceleration_UseMaxStar, this);
										// The local field is updated only after both the server
										// call and the rollback entry have succeeded.
										_fieldUseMaxStar = value;

										SessionInstance.IsServiceAlive = true;
										// The break leaves the retry loop but stays inside the
										// transaction scope, so Commit below still runs.
										break;
									}

								}
								catch (CommunicationException exc)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nServicecallLoopCounter, exc, SessionInstance);
								}
								catch (SocketException exc)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nServicecallLoopCounter, exc, SessionInstance);
								}
								catch (Exception ex)
								{
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MachineNozzleAcceleration:bool UseMaxStar: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);

									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// 	Each nozzle is rated to work with a certain range of components.  At times, however, the size and weight of a component may require nozzle acceleration to be reduced; otherwise, dropped components may result.  Use this property to link to desired NozzleAcceleration objects.
		/// </summary>
		/// <returns>
		/// 	Return value will be of type Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NozzleAcceleration.
		/// </returns>
		[PropertyStereoType(PropertyType.Composite)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Documentation("Each nozzle is rated to work with a certain range of components.  At times, however, the size and weight of a component may require nozzle acceleration to be reduced; otherwise, dropped components may result.  Use this property to link to desired NozzleAcceleration objects.")]
		[Model(true)]
		public NozzleAcceleration NozzleAcceleration
		{
			get
			{
				return _fieldNozzleAcceleration;
			}
		}

		/// <summary>
		/// 	The nozzle can be used for placing components
		/// </summary>
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(true), Documentation("The nozzle can be used for placing components")]
		[Model(true)]
		public bool UseForPlacement
		{
			get
			{
				return _fieldUseForPlacement;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool UseForPlacement"))
				{
					// 
					// Return immediately, when no change is detected.
					// 
					if (_fieldUseForPlacement.Equals(value))
					{
						return;
					}

					using (var ts = new TransactionScope(SessionInstance))
					{

						int nServicecallLoopCounter = 0;
						lock (LockObject)
						{
							while (nServicecallLoopCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nServicecallLoopCounter);
									}
									else
									{

										//
										// remote set call - bool
										//
										GetChannel().set_UseForPlacement_Long(OID_Long, ParentId_Long, ServerObjectId, value);

										RollbackManager.Set(_fieldUseForPlacement, PropertyId.MachineNozzleAcceleration_UseForPlacement, this);
										// Same order as the other setters: server first, then the
										// rollback record, then the field.
										_fieldUseForPlacement = value;

										SessionInstance.IsServiceAlive = true;
										break;
									}

								}
								catch (CommunicationException exc)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nServicecallLoopCounter, exc, SessionInstance);
								}
								catch (SocketException exc)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nServicecallLoopCounter, exc, SessionInstance);
								}
								catch (Exception ex)
								{
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MachineNozzleAcceleration:bool UseForPlacement: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);

									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// 	Determines if the nozzle can be used for electrical measuring.
		/// </summary>
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(true), Documentation("Determines if the nozzle can be used for electrical measuring.")]
		[Model(true)]
		public bool UseForElectricalMeasuring
		{
			get
			{
				return _fieldUseForElectricalMeasuring;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool UseForElectricalMeasuring"))
				{
					// 
					// Return immediately, when no change is detected.
					// 
					if (_fieldUseForElectricalMeasuring.Equals(value))
					{
						return;
					}

					using (var ts = new TransactionScope(SessionInstance))
					{

						int nServicecallLoopCounter = 0;
						lock (LockObject)
						{
							while (nServicecallLoopCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nServicecallLoopCounter);
									}
									else
									{

										//
										// remote set call - bool
										//
										GetChannel().set_UseForElectricalMeasuring_Long(OID_Long, ParentId_Long, ServerObjectId, value);

										// The rollback entry holds the previous flag, read before
										// the field is overwritten.
										RollbackManager.Set(_fieldUseForElectricalMeasuring, PropertyId.MachineNozzleAcceleration_UseForElectricalMeasuring, this);
										_fieldUseForElectricalMeasuring = value;

										SessionInstance.IsServiceAlive = true;
										break;
									}

								}
								catch (CommunicationException exc)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nServicecallLoopCounter, exc, SessionInstance);
								}
								catch (SocketException exc)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nServicecallLoopCounter, exc, SessionInstance);
								}
								catch (Exception ex)
								{
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MachineNozzleAcceleration:bool UseForElectricalMeasuring: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);

									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// 	Enter specific angles for this nozzle
		/// </summary>
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(false), Documentation("Enter specific angles for this nozzle")]
		[Model(true)]
		public bool UseSpecificNozzleOrientation
		{
			get
			{
				return _fieldUseSpecificNozzleOrientation;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool UseSpecificNozzleOrientation"))
				{
					// 
					// Return immediately, when no change is detected.
					// 
					if (_fieldUseSpecificNozzleOrientation.Equals(value))
					{
						return;
					}

					using (var ts = new TransactionScope(SessionInstance))
					{

						int nServicecallLoopCounter = 0;
						lock (LockObject)
						{
							while (nServicecallLoopCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nServicecallLoopCounter);
									}
									else
									{

										//
										// remote set call - bool
										//
										GetChannel().set_UseSpecificNozzleOrientation_Long(OID_Long, ParentId_Long, ServerObjectId, value);

										RollbackManager.Set(_fieldUseSpecificNozzleOrientation, PropertyId.MachineNozzleAcceleration_UseSpecificNozzleOrientation, this);
										// Changing this flag does not touch the angle field; the
										// two are set independently.
										_fieldUseSpecificNozzleOrientation = value;

										SessionInstance.IsServiceAlive = true;
										break;
									}

								}
								catch (CommunicationException exc)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nServicecallLoopCounter, exc, SessionInstance);
								}
								catch (SocketException exc)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nServicecallLoopCounter, exc, SessionInstance);
								}
								catch (Exception ex)
								{
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MachineNozzleAcceleration:bool UseSpecificNozzleOrientation: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);

									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// 	Angle expressed in radians to adjust the nozzle's orientation. Range: [-2*PI; +2*PI] Default: 0.0
		/// </summary>
		[PropertyStereoType(PropertyType.Primitive)]
		[RangeValue(-2 * Math.PI, 2 * Math.PI)]
		[DefaultValue(0), Documentation("Angle expressed in radians to adjust the nozzle's orientation. Range: [-2*PI; +2*PI] Default: 0.0")]
		[Model(true)]
		public double SpecificNozzleOrientationAngle
		{
			get
			{
				return _fieldSpecificNozzleOrientationAngle;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double SpecificNozzleOrientationAngle"))
				{
					// 
					// Return immediately, when no change is detected.
					// 
					if (_fieldSpecificNozzleOrientationAngle.Equals(value))
					{
						// double.Equals treats NaN as equal to NaN. Setting NaN twice therefore
						// makes only one server call.
						return;
					}

					using (var ts = new TransactionScope(SessionInstance))
					{

						int nServicecallLoopCounter = 0;
						lock (LockObject)
						{
							while (nServicecallLoopCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nServicecallLoopCounter);
									}
									else
									{

										//
										// remote set call - double
										//
										GetChannel().set_SpecificNozzleOrientationAngle_Long(OID_Long, ParentId_Long, ServerObjectId, value);

										// The old radian value is recorded after the server has
										// accepted the new one, so undo restores what was last
										// confirmed.
										RollbackManager.Set(_fieldSpecificNozzleOrientationAngle, PropertyId.MachineNozzleAcceleration_SpecificNozzleOrientationAngle, this);
										_fieldSpecificNozzleOrientationAngle = value;

										SessionInstance.IsServiceAlive = true;
										break;
									}

								}
								catch (CommunicationException exc)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nServicecallLoopCounter, exc, SessionInstance);
								}
								catch (SocketException exc)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nServicecallLoopCounter, exc, SessionInstance);
								}
								catch (Exception ex)
								{
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MachineNozzleAcceleration:double SpecificNozzleOrientationAngle: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);

									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// 	Assign the angle of nozzle orientation (degrees) [-360.0, 360.0]
		/// </summary>
		[DefaultValue(0), Documentation("Assign the angle of nozzle orientation (degrees) [-360.0, 360.0]")]
		[Model(false)]
		public double SpecificNozzleOrientationAngleDegrees
		{
			get
			{
				using (new Log4NetRuntimeContextScope("get_double SpecificNozzleOrientationAngleDegrees"))
				{
					// This stays 0.0 if every attempt fails with a communication error.
					double xmlOut = default(double);

					int nServicecallLoopCounter = 0;
					// With no session, the getter returns the default without a server call: 0.0
					// here and null for the string property.
					if (SessionInstance != null)
					{
						lock (LockObject)
						{
							while (nServicecallLoopCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nServicecallLoopCounter);
									}
									else
									{

										//
										// remote get call - double
										//
										xmlOut = GetChannel().get_SpecificNozzleOrientationAngleDegrees_Long(OID_Long, ParentId_Long, ServerObjectId);

										SessionInstance.IsServiceAlive = true;
										break;
									}

								}
								catch (CommunicationException exc)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nServicecallLoopCounter, exc, SessionInstance);
								}
								catch (SocketException exc)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nServicecallLoopCounter, exc, SessionInstance);
								}
								catch (Exception ex)
								{
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MachineNozzleAcceleration:double SpecificNozzleOrientationAngleDegrees: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);

									throw;
								}
							}
						}
					}
					// When the retries run out, the default is returned rather than an exception.
					return xmlOut;
				}
			}
			// This setter has no unchanged-value check and no rollback entry. Every assignment is
			// sent to the server, including one with the same value.
			set
			{
				using (new Log4NetRuntimeContextScope("set_double SpecificNozzleOrientationAngleDegrees"))
				{

					// The server call is made inside a session transaction, even though no local
					// field changes.
					using (var ts = new TransactionScope(SessionInstance))
					{

						int nServicecallLoopCounter = 0;
						lock (LockObject)
						{
							while (nServicecallLoopCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nServicecallLoopCounter);
									}
									else
									{
										//
										// remote set call - double
										//
										GetChannel().set_SpecificNozzleOrientationAngleDegrees_Long(OID_Long, ParentId_Long, ServerObjectId, value);

										SessionInstance.IsServiceAlive = true;
										break;
									}

								}
								catch (CommunicationException exc)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nServicecallLoopCounter, exc, SessionInstance);
								}
								catch (SocketException exc)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nServicecallLoopCounter, exc, SessionInstance);
								}
								catch (Exception ex)
								{
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MachineNozzleAcceleration:double SpecificNozzleOrientationAngleDegrees: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);

									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// 	To assign the angle of nozzle orientation, use SpecificNozzleOrientationAngleDegrees
		/// </summary>
		[Model(false)]
		public String NozzleOrientationAngleString
		{
			get
			{
				// Each read of the string property opens its own logging scope and retry loop.
				using (new Log4NetRuntimeContextScope("get_string NozzleOrientationAngleString"))
				{
					// This stays null if every attempt fails with a communication error.
					String xmlOut = default(String);

					int nServicecallLoopCounter = 0;
					if (SessionInstance != null)
					{
						lock (LockObject)
						{
							while (nServicecallLoopCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nServicecallLoopCounter);
									}
									else
									{

										//
										// remote get call - string
										//
										xmlOut = GetChannel().get_NozzleOrientationAngleString_Long(OID_Long, ParentId_Long, ServerObjectId);

										SessionInstance.IsServiceAlive = true;
										break;
									}

								}
								catch (CommunicationException exc)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nServicecallLoopCounter, exc, SessionInstance);
								}
								catch (SocketException exc)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nServicecallLoopCounter, exc, SessionInstance);
								}
								catch (Exception ex)
								{
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MachineNozzleAcceleration:string NozzleOrientationAngleString: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);

									throw;
								}
							}
						}
					}
					// When the retries run out, null is returned rather than an exception.
					return xmlOut;
				}
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_string NozzleOrientationAngleString"))
				{

					// The transaction commits only if the server accepted the string.
					using (var ts = new TransactionScope(SessionInstance))
					{

						int nServicecallLoopCounter = 0;
						lock (LockObject)
						{
							while (nServicecallLoopCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nServicecallLoopCounter);
									}
									else
									{
										//
										// remote set call - string
										//
										GetChannel().set_NozzleOrientationAngleString_Long(OID_Long, ParentId_Long, ServerObjectId, value);

										SessionInstance.IsServiceAlive = true;
										break;
									}

								}
								catch (CommunicationException exc)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nServicecallLoopCounter, exc, SessionInstance);
								}
								catch (SocketException exc)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nServicecallLoopCounter, exc, SessionInstance);
								}
								catch (Exception ex)
								{
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MachineNozzleAcceleration:string NozzleOrientationAngleString: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);

									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}


		#endregion // public access methods

		#region internal access methods
		/// <summary>
		/// Notifies the server that the association of this object has changed.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
			{
				// The start of the association update is logged only at debug level.
				if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting MachineNozzleAcceleration.OnUpdatedAssociation()");
				}

				// The counter is local, so each association update gets its own full set of
				// attempts.
				int nServicecallLoopCounter = 0;
				lock (LockObject)
				{
					while (nServicecallLoopCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// Probing uses up an attempt before the association call is sent.
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nServicecallLoopCounter);
							}
							else
							{
								// The association id is sent as an int, together with this
								// object's server object id and its parent id.
								GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
								SessionInstance.IsServiceAlive = true;
								// Success ends the method at once, leaving the lock and logging
								// scope.
								return;
							}

						}
						catch (CommunicationException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nServicecallLoopCounter, exc, SessionInstance);
						}
						catch (SocketException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nServicecallLoopCounter, exc, SessionInstance);
						}
						catch (Exception ex)
						{
							// Failures other than communication errors are logged and rethrown
							// without a retry.
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MachineNozzleAcceleration.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);

							throw;
						}
					}
					// This is reached only if attempts ran out; nothing is thrown to the caller in
					// that case.
					return;
				}
			}
		}

		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IMachineNozzleAcceleration GetChannel()
		{
			// The channel is resolved per call from the session by contract name. Retries after a
			// communication error therefore pick up whatever channel the session now holds.
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IMachineNozzleAcceleration>("IMachineNozzleAcceleration", SessionInstance);
		}

		/// <summary>
		/// The channel is created from the session at the moment GetProxy is called.
		/// </summary>
		object IProxy.GetProxy()
		{
			// The proxy exposes the raw service channel for this object's session.
			return GetChannel();
		}

		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			// forward to subobject
			if (notificationCreate.AID_Int == (int)AssociationId.MachineNozzleAcceleration_m_spNozzleAcceleration)
			{
				// A sub-object that already exists with a real OID is kept, so a repeated or late
				// create notification does not replace it. A missing one, or one whose OID is 0,
				// is created.
				if (_fieldNozzleAcceleration == null || _fieldNozzleAcceleration.OID_Long == 0)
				{
					// The helper reuses a cached instance for this notification or creates one.
					_fieldNozzleAcceleration = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<NozzleAcceleration>(SessionInstance, notificationCreate, this);
				}
			}
			else
			{
				// Creations under other association ids go to the custom hook.
				OnCustomProcessCreateNotification(notificationCreate);
			}
		}

		internal override bool ProcessDeleteSubObjectNotification(Oid nDeleteSubObjectOid)
		{
			// A delete is matched only against the current sub-object's OID. Any other OID is
			// handed to the custom hook, whose result is returned.
			if (_fieldNozzleAcceleration != null && _fieldNozzleAcceleration.OID_Long == nDeleteSubObjectOid)
			{
				// The sub-object is removed from the named server parent when one exists, so the
				// parent's bookkeeping matches the cleared field.
				if (ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldNozzleAcceleration);
				}
				// The field is cleared after removal from the parent, and true tells the caller
				// the delete was handled here.
				_fieldNozzleAcceleration = null;
				return true;
			}

			// The hook's answer is passed through, so false means no object in this class held
			// that OID.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			// The packets are applied in the order received. Each packet carries its own version,
			// which SetVersionAndUpdate uses when deciding whether to update the field.
			foreach (var notificationPacket in notificationUpdate.Packets)
			{
				// Each packet's own version is used, not one version for the whole notification.
				int version = notificationPacket.Version;

				switch ((PropertyId)notificationPacket.PropertyId_Int)
				{
					case PropertyId.MachineNozzleAcceleration_UseMaxX:
						// Notification values bypass the setters. They change the field without a
						// server call and without a rollback entry.
						this.SetVersionAndUpdate(PropertyId.MachineNozzleAcceleration_UseMaxX, version, ref _fieldUseMaxX, (bool)notificationPacket.NewValue);
						break;
					case PropertyId.MachineNozzleAcceleration_UseMaxY:
						this.SetVersionAndUpdate(PropertyId.MachineNozzleAcceleration_UseMaxY, version, ref _fieldUseMaxY, (bool)notificationPacket.NewValue);
						// Same versioned update as the other flags.
						break;
					case PropertyId.MachineNozzleAcceleration_UseMaxZUp:
						this.SetVersionAndUpdate(PropertyId.MachineNozzleAcceleration_UseMaxZUp, version, ref _fieldUseMaxZUp, (bool)notificationPacket.NewValue);
						// Same versioned update as the other flags.
						break;
					case PropertyId.MachineNozzleAcceleration_UseMaxZDown:
						this.SetVersionAndUpdate(PropertyId.MachineNozzleAcceleration_UseMaxZDown, version, ref _fieldUseMaxZDown, (bool)notificationPacket.NewValue);
						// Same versioned update as the other flags.
						break;
					case PropertyId.MachineNozzleAcceleration_UseMaxDP:
						this.SetVersionAndUpdate(PropertyId.MachineNozzleAcceleration_UseMaxDP, version, ref _fieldUseMaxDP, (bool)notificationPacket.NewValue);
						// Same versioned update as the other flags.
						break;
					case PropertyId.MachineNozzleAcceleration_UseMaxStar:
						// Same versioned update as the other flags.
						this.SetVersionAndUpdate(PropertyId.MachineNozzleAcceleration_UseMaxStar, version, ref _fieldUseMaxStar, (bool)notificationPacket.NewValue);
						break;
					case PropertyId.MachineNozzleAcceleration_NozzleAcceleration:
						// The sub-object reference is replaced through the same versioned update
						// as the primitive fields.
						this.SetVersionAndUpdate(PropertyId.MachineNozzleAcceleration_NozzleAcceleration, version, ref _fieldNozzleAcceleration, (NozzleAcceleration)notificationPacket.NewValue);
						break;
					case PropertyId.MachineNozzleAcceleration_UseForPlacement:
						this.SetVersionAndUpdate(PropertyId.MachineNozzleAcceleration_UseForPlacement, version, ref _fieldUseForPlacement, (bool)notificationPacket.NewValue);
						// Same versioned update as the other flags.
						break;
					case PropertyId.MachineNozzleAcceleration_UseForElectricalMeasuring:
						this.SetVersionAndUpdate(PropertyId.MachineNozzleAcceleration_UseForElectricalMeasuring, version, ref _fieldUseForElectricalMeasuring, (bool)notificationPacket.NewValue);
						// Same versioned update as the other flags.
						break;
					case PropertyId.MachineNozzleAcceleration_UseSpecificNozzleOrientation:
						this.SetVersionAndUpdate(PropertyId.MachineNozzleAcceleration_UseSpecificNozzleOrientation, version, ref _fieldUseSpecificNozzleOrientation, (bool)notificationPacket.NewValue);
						// Same versioned update as the other flags.
						break;
					case PropertyId.MachineNozzleAcceleration_SpecificNozzleOrientationAngle:
						// The packet value is cast to double; it is the radian angle, not degrees.
						this.SetVersionAndUpdate(PropertyId.MachineNozzleAcceleration_SpecificNozzleOrientationAngle, version, ref _fieldSpecificNozzleOrientationAngle, (double)notificationPacket.NewValue);
						break;
					// Property ids not known to this class are forwarded to the custom hook
					// instead of being dropped.
					default:
						// Unknown packets are still handled in order with the others.
						OnCustomProcessUpdateNotification(notificationPacket);
						break;
				}
			}
		}

		/// <summary>
		/// Recursive method to find a child object by its Oid.
		/// This method calls the same method on each of its children,
		/// so the whole tree is traversed. Due to performance reasons this
		/// method should only be called from the root node.
		/// </summary>
		/// <param name="nOid">If the object is found, a reference to it is returned.</param>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			// An int OID widens to long without loss, so this overload finds exactly what the long
			// one finds.
			return FindObject((long)nOid);
		}

		/// <summary>
		/// Recursive method to find a child object by its Oid.
		/// This method calls the same method on each of its children,
		/// so the whole tree is traversed. Due to performance reasons this
		/// method should only be called from the root node.
		/// </summary>
		/// <param name="nOid">If the object is found, a reference to it is returned.</param>
		public override IObject FindObject(Oid nOid)
		{
			// obj starts as null so the finally block can log a miss even when the search throws.
			IObject obj = null;

			// The start of a search is logged only at debug level, but its outcome is always
			// logged.
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting MachineNozzleAcceleration[{1}]:FindObject({0})", nOid, OID_Long);
			}

			try
			{
				// The search runs through InternalFindObject; this wrapper adds logging and
				// rethrows failures.
				obj = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MachineNozzleAcceleration.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);

				throw;
			}
			finally
			{
				// Each search logs its outcome, hit or miss, including when an exception is on its
				// way out.
				if (obj != null)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MachineNozzleAcceleration[{2}].FindObject({0}) found object type: {1}", nOid, obj.GetType().Name, OID_Long);
				}
				else
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MachineNozzleAcceleration[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}

			return obj;
		}

		/// <summary>
		/// Recursive method to find a child object by its Oid and create a deep copy of that object.
		/// This method calls the same method on each of its children,
		/// so the whole tree is traversed. Due to performance reasons this
		/// method should only be called from the root node.
		/// </summary>
		/// <param name="nOid">If the object is found, a reference to it is returned.</param>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			// This forwards to the long overload with the OID widened.
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Recursive method to find a child object by its Oid and create a deep copy of that object.
		/// This method calls the same method on each of its children,
		/// so the whole tree is traversed. Due to performance reasons this
		/// method should only be called from the root node.
		/// </summary>
		/// <param name="nOid">If the object is found, a reference to it is returned.</param>
		public override IObject FindObjectDeep(Oid nOid)
		{
			using (new Log4NetRuntimeContextScope("FindObjectDeep"))
			{
				IObject obj = null;

				// The start of a search is logged only at debug level, but its outcome is always
				// logged.
				if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting MachineNozzleAcceleration[{1}]:FindObjectDeep({0})", nOid, OID_Long);
				}

				try
				{
					// The deep variant delegates to InternalFindObjectDeep; this method only adds
					// logging.
					obj = InternalFindObjectDeep(nOid);
				}
				catch (Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MachineNozzleAcceleration.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);

					throw;
				}
				finally
				{
					if (obj != null)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MachineNozzleAcceleration[{2}].FindObjectDeep({0}) found object type: {1}", nOid, obj.GetType().Name, OID_Long);
					}
					else
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MachineNozzleAcceleration[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
					}
				}

				return obj;
			}
		}

		/// <summary>
		/// Recursively fills a list with all child objects. Due to
		/// performance reasons this method should only be called from
		/// the root node.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">
		/// If true, the object will only be added if it has already been loaded (IsLoaded == true).
		/// </param>
		/// <param name="nHierarchyLevel">
		/// The current recursion level.
		/// Does not have to be initialized to zero.
		/// </param>
		/// <param name="dictServerObjects">The list to be filled</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				// The null check comes before the try, because the finally block reads
				// dictServerObjects.Count.
				if (dictServerObjects == null)
				{
					throw new ArgumentNullException("dictServerObjects");
				}

				// The start of the walk is logged only at debug level, but the count is always
				// logged.
				if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting MachineNozzleAcceleration[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
				}

				try
				{
					// The outer method adds logging only; the walk itself happens in
					// InternalGetChildServerObjects.
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				catch (Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MachineNozzleAcceleration.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);

					throw;
				}
				finally
				{
					// The count is logged even when the walk fails, showing how many entries were
					// added before the failure.
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MachineNozzleAcceleration[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
				}
			}
		}

		/// <summary>
		/// Recursively fills a list with all child sub objects (by value relationsships). Due to
		/// performance reasons this method should only be called from
		/// the root node.
		/// </summary>
		/// <param name="childObjects">The list to be filled</param>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// A null list is rejected before the walk starts, since InternalGetChildSubObjects
			// adds to it first thing.
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}

			try
			{
				// Failures from the walk are logged and rethrown. Entries already added stay in
				// the list.
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MachineNozzleAcceleration.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);

				throw;
			}
		}

		/// <summary>
		/// Recursive method to find a (maybe not yet) loaded child object by its ObjectId
		/// ObjectId refers to the ServerObjectId and NOT to the Oid 
		/// </summary>
		/// <param name="nServerObjectId">If the object is found, a reference to it is returned.</param>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			// This forwards to the long overload with the id widened.
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Recursive method to find a (maybe not yet) loaded child object by its ObjectId
		/// ObjectId refers to the ServerObjectId and NOT to the Oid 
		/// </summary>
		/// <param name="nServerObjectId">If the object is found, a reference to it is returned.</param>
		public override IObject FindServerObject(Oid nServerObjectId)
		{
			IObject obj = null;

			// The start of a search is logged only at debug level, but its outcome is always
			// logged.
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting MachineNozzleAcceleration[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}

			try
			{
				// Lookup by server object id, not OID. A child may match here before it has been
				// loaded.
				obj = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MachineNozzleAcceleration.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);

				throw;
			}
			finally
			{
				if (obj != null)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MachineNozzleAcceleration[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, obj.GetType().Name, OID_Long);
				}
				else
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MachineNozzleAcceleration[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}

			return obj;
		}

		/// <summary>
		/// Determines if an object with the given Oid is referenced by this object.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			// This widens to long and forwards unchanged.
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Determines if an object with the given Oid is referenced by this object.
		/// </summary>
		public override bool IsReferencedInHierarchy(Oid nOid)
		{
			using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
				bool result = false;

				// The start of a check is logged only at debug level, but its result is always
				// logged.
				if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting MachineNozzleAcceleration[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
				}

				try
				{
					// result stays false if the inner check throws, and the finally block logs
					// that value before the exception continues.
					result = InternalIsReferencedInHierarchy(nOid);
				}
				catch (Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MachineNozzleAcceleration.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);

					throw;
				}
				finally
				{
					// The result is logged in every case, including when an exception is being
					// rethrown.
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MachineNozzleAcceleration[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID_Long);
				}

				return result;
			}
		}

		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property of the operation is applied. The switch swaps the stored
			// value with the current field.
			UndoProperty undoProperty = operation[0];
			// The property id picks which field the swap applies to.
			PropertyId enumProperty = undoProperty.Id;
			object value = undoProperty.Value;
			object temporary;

			switch (enumProperty)
			{
				case PropertyId.MachineNozzleAcceleration_UseMaxX:
					{
						// The log shows the current value and the value being restored, before the
						// field is overwritten.
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + enumProperty.ToString() + "] Value ] [" + _fieldUseMaxX.ToString() + "] Orig Value = [" + ((value == null) ? null : value.ToString()) + "].", "Undo");
						// The current value is kept so the swap can exchange it with the stored
						// one.
						temporary = _fieldUseMaxX;
						// The cast fails if the stored undo value is not a bool. Entries come from
						// RollbackManager.Set with the matching field type.
						_fieldUseMaxX = (bool)value;
						// After the swap, value holds the value that was just replaced.
						value = temporary;
						break;
					}

				case PropertyId.MachineNozzleAcceleration_UseMaxY:
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + enumProperty.ToString() + "] Value ] [" + _fieldUseMaxY.ToString() + "] Orig Value = [" + ((value == null) ? null : value.ToString()) + "].", "Undo");
						// The swap pattern is the same as for UseMaxX.
						temporary = _fieldUseMaxY;
						_fieldUseMaxY = (bool)value;
						value = temporary;
						break;
					}

				case PropertyId.MachineNozzleAcceleration_UseMaxZUp:
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + enumProperty.ToString() + "] Value ] [" + _fieldUseMaxZUp.ToString() + "] Orig Value = [" + ((value == null) ? null : value.ToString()) + "].", "Undo");
						// The swap pattern is the same as for UseMaxX.
						temporary = _fieldUseMaxZUp;
						_fieldUseMaxZUp = (bool)value;
						value = temporary;
						break;
					}

				case PropertyId.MachineNozzleAcceleration_UseMaxZDown:
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + enumProperty.ToString() + "] Value ] [" + _fieldUseMaxZDown.ToString() + "] Orig Value = [" + ((value == null) ? null : value.ToString()) + "].", "Undo");
						// The swap pattern is the same as for UseMaxX.
						temporary = _fieldUseMaxZDown;
						_fieldUseMaxZDown = (bool)value;
						value = temporary;
						break;
					}

				case PropertyId.MachineNozzleAcceleration_UseMaxDP:
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + enumProperty.ToString() + "] Value ] [" + _fieldUseMaxDP.ToString() + "] Orig Value = [" + ((value == null) ? null : value.ToString()) + "].", "Undo");
						// The swap pattern is the same as for UseMaxX.
						temporary = _fieldUseMaxDP;
						_fieldUseMaxDP = (bool)value;
						value = temporary;
						break;
					}

				case PropertyId.MachineNozzleAcceleration_UseMaxStar:
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + enumProperty.ToString() + "] Value ] [" + _fieldUseMaxStar.ToString() + "] Orig Value = [" + ((value == null) ? null : value.ToString()) + "].", "Undo");
						// The swap pattern is the same as for UseMaxX.
						temporary = _fieldUseMaxStar;
						_fieldUseMaxStar = (bool)value;
						value = temporary;
						break;
					}

				case PropertyId.MachineNozzleAcceleration_UseForPlacement:
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + enumProperty.ToString() + "] Value ] [" + _fieldUseForPlacement.ToString() + "] Orig Value = [" + ((value == null) ? null : value.ToString()) + "].", "Undo");
						// The swap pattern is the same as for the axis flags.
						temporary = _fieldUseForPlacement;
						_fieldUseForPlacement = (bool)value;
						value = temporary;
						break;
					}

				case PropertyId.MachineNozzleAcceleration_UseForElectricalMeasuring:
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + enumProperty.ToString() + "] Value ] [" + _fieldUseForElectricalMeasuring.ToString() + "] Orig Value = [" + ((value == null) ? null : value.ToString()) + "].", "Undo");
						// The swap pattern is the same as for the axis flags.
						temporary = _fieldUseForElectricalMeasuring;
						_fieldUseForElectricalMeasuring = (bool)value;
						value = temporary;
						break;
					}

				case PropertyId.MachineNozzleAcceleration_UseSpecificNozzleOrientation:
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + enumProperty.ToString() + "] Value ] [" + _fieldUseSpecificNozzleOrientation.ToString() + "] Orig Value = [" + ((value == null) ? null : value.ToString()) + "].", "Undo");
						// The swap pattern is the same as for the axis flags.
						temporary = _fieldUseSpecificNozzleOrientation;
						_fieldUseSpecificNozzleOrientation = (bool)value;
						value = temporary;
						break;
					}

				case PropertyId.MachineNozzleAcceleration_SpecificNozzleOrientationAngle:
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + enumProperty.ToString() + "] Value ] [" + _fieldSpecificNozzleOrientationAngle.ToString() + "] Orig Value = [" + ((value == null) ? null : value.ToString()) + "].", "Undo");
						temporary = _fieldSpecificNozzleOrientationAngle;
						// The angle is restored as a double in radians, the same unit the field
						// holds.
						_fieldSpecificNozzleOrientationAngle = (double)value;
						value = temporary;
						break;
					}

				// Properties outside this class's own list are handled by the custom undo hook.
				default:
					// The hook returns the value to swap back, in the same way the built-in cases
					// do.
					value = OnCustomUndo(enumProperty, value);
					break;
			}
		}

		/// <summary>
		/// Recursive method to find a child object by its Oid.
		/// This method calls the same method on each of its children,
		/// so the whole tree is traversed. Due to performance reasons this
		/// method should only be called from the root node.
		/// </summary>
		/// <param name="nOid">If the object is found, a reference to it is returned.</param>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			// This forwards to the long overload with the OID widened.
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Recursive method to find a child object by its Oid.
		/// This method calls the same method on each of its children,
		/// so the whole tree is traversed. Due to performance reasons this
		/// method should only be called from the root node.
		/// </summary>
		/// <param name="nOid">If the object is found, a reference to it is returned.</param>
		public override IObject InternalFindObject(Oid nOid)
		{
			try
			{
				// The search order is this object, then the sub-object itself, then the
				// sub-object's subtree, and last the custom hook. The first match wins.
				if (OID_Long == nOid)
				{
					return this;
				}

				IObject obj = null;

				// A missing sub-object skips straight to the hook.
				if (_fieldNozzleAcceleration != null)
				{
					if (_fieldNozzleAcceleration.OID_Long == nOid)
					{
						return _fieldNozzleAcceleration;
					}
					// The recursive call also repeats the sub-object's own OID check; the test
					// above only answers that case sooner.
					obj = _fieldNozzleAcceleration.InternalFindObject(nOid);
					if (obj != null)
					{
						return obj;
					}
				}

				// The hook result is returned as is, so a null from it means the OID was not
				// found.
				obj = OnInternalFindObject(nOid);

				return obj;
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MachineNozzleAcceleration.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);

				throw;
			}
		}

		/// <summary>
		/// Recursive method to find a child object by its Oid and create a deep copy of that object.
		/// This method calls the same method on each of its children,
		/// so the whole tree is traversed. Due to performance reasons this
		/// method should only be called from the root node.
		/// </summary>
		/// <param name="nOid">If the object is found, a reference to it is returned.</param>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			// This forwards to the long overload with the OID widened.
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Recursive method to find a child object by its Oid and create a deep copy of that object.
		/// This method calls the same method on each of its children,
		/// so the whole tree is traversed. Due to performance reasons this
		/// method should only be called from the root node.
		/// </summary>
		/// <param name="nOid">If the object is found, a reference to it is returned.</param>
		public override IObject InternalFindObjectDeep(Oid nOid)
		{
			try
			{
				IObject obj = null;

				// The deep search keeps the same order as InternalFindObject: self, sub-object,
				// its subtree, then the hook.
				if (OID_Long == nOid)
				{
					return this;
				}

				// A missing sub-object skips straight to the hook.
				if (_fieldNozzleAcceleration != null)
				{
					if (_fieldNozzleAcceleration.OID_Long == nOid)
					{
						return _fieldNozzleAcceleration;
					}
					// The sub-object's subtree is searched only after its own OID has failed to
					// match.
					obj = _fieldNozzleAcceleration.InternalFindObjectDeep(nOid);
					if (obj != null)
					{
						return obj;
					}
				}

				obj = OnInternalFindObjectDeep(nOid);

				return obj;
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MachineNozzleAcceleration.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);

				throw;
			}
		}

		/// <summary>
		/// Recursive method to find a (maybe not yet) loaded child object by its ObjectId
		/// ObjectId refers to the ServerObjectId and NOT to the Oid 
		/// </summary>
		/// <param name="nServerObjectId">If the object is found, a reference to it is returned.</param>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			// This forwards to the long overload with the id widened.
			return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Recursive method to find a (maybe not yet) loaded child object by its ObjectId
		/// ObjectId refers to the ServerObjectId and NOT to the Oid 
		/// </summary>
		/// <param name="nServerObjectId">If the object is found, a reference to it is returned.</param>
		public override IObject InternalFindServerObject(Oid nServerObjectId)
		{
			try
			{
				IObject obj = null;

				// This object itself is never compared here. The search by server object id starts
				// at the sub-object and then goes to the hook.
				if (_fieldNozzleAcceleration != null)
				{
					// Only the sub-object's subtree is searched; the sub-object's own id is
					// compared inside that call.
					obj = _fieldNozzleAcceleration.InternalFindServerObject(nServerObjectId);
					if (obj != null)
					{
						return obj;
					}
				}

				// The hook is asked only when the sub-object's subtree has no match.
				obj = OnInternalFindServerObject(nServerObjectId);

				return obj;
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MachineNozzleAcceleration.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);

				throw;
			}
		}

		/// <summary>
		/// Recursively fills a list with all child objects. Due to
		/// performance reasons this method should only be called from
		/// the root node.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">
		/// If true, the object will only be added if it has already been loaded (IsLoaded == true).
		/// </param>
		/// <param name="nHierarchyLevel">
		/// The current recursion level.
		/// Does not have to be initialized to zero.
		/// </param>
		/// <param name="dictServerObjects">The list to be filled</param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised once before any child is visited, so all children of this
				// object share the next level. If the caller passes 2, the sub-object and the hook
				// both receive 3.
				nHierarchyLevel++;
				// Resource sub-objects are shared and are not walked as children of this object.
				if (_fieldNozzleAcceleration != null && !_fieldNozzleAcceleration.IsResourceObject)
				{
					// Non-resource sub-objects pass the raised level on into their own walk.
					_fieldNozzleAcceleration.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MachineNozzleAcceleration.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);

				throw;
			}
		}

		/// <summary>
		/// Recursively fills a list with all child sub objects (by value relationsships). Due to
		/// performance reasons this method should only be called from
		/// the root node.
		/// </summary>
		/// <param name="childObjects">The list to be filled</param>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object is added before its children, so the list is in pre-order.
				childObjects.Add(this);
				// Resource and named sub-objects are not by-value children, so their subtrees are
				// left out.
				if (_fieldNozzleAcceleration != null && !_fieldNozzleAcceleration.IsResourceObject && !_fieldNozzleAcceleration.IsNamedObject)
				{
					// The recursion fills the same list, so the whole subtree ends up in one
					// pre-order sequence.
					_fieldNozzleAcceleration.InternalGetChildSubObjects(childObjects);
				}
				// The hook runs after the built-in sub-object, so its objects come later in the
				// list.
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MachineNozzleAcceleration.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);

				throw;
			}
		}

		/// <summary>
		/// Determines if an object with the given Oid is referenced by this object.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			// This forwards to the long overload with the OID widened.
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Determines if an object with the given Oid is referenced by this object.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(Oid nOid)
		{
			try
			{
				// The object counts as referencing itself, so a check with its own OID returns
				// true.
				if (OID_Long == nOid)
				{
					return true;
				}

				// A missing sub-object skips straight to the hook.
				if (_fieldNozzleAcceleration != null)
				{
					if (_fieldNozzleAcceleration.OID_Long == nOid)
					{
						return true;
					}
					// The sub-object's subtree is checked before the custom hook; any true result
					// ends the search.
					if (_fieldNozzleAcceleration.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				// When neither this object nor its sub-object matches, the hook decides the
				// result.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MachineNozzleAcceleration.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);

				throw;
			}
		}
		#endregion
	}
}
