/*
 * Keeps a local copy of one FidShapeCross shape's fifteen settings and passes each change on to a
 * remote service through a typed channel obtained from SessionManager. The public constructors
 * create the object on the server and fill the local fields from the data the server returns,
 * through LoadData. The internal constructors build copies from existing data or from
 * notifications under a given parent, without a server call. Setters, Reload, OnUpdatedAssociation
 * and the create calls all use one retry loop. That loop takes LockObject, probes the service
 * while the session reports it down, calls the channel, then updates local state and marks the
 * service alive. Server notifications and undo operations write the backing fields directly, and
 * anything not handled here goes to the OnCustom and OnInternal hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Collections.Generic;
	
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.Common.Utilities;
	
	/// <summary>
	/// Serializable plus IDeserializationCallback lets a deserialized copy rebuild its session link
	/// and cache entries. IProxy exposes the service channel, and IUndo lets recorded changes be
	/// swapped back into the fields. Getters read the backing fields with no lock. Setters and
	/// LoadData write them under LockObject; the notification and undo paths in this class write
	/// them without taking it.
	/// </summary>
	[Serializable]
	public sealed class FidShapeCross: Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{
		/// <summary>
		/// Calls the base constructor without a session, so SessionInstance here is whatever the
		/// parameterless base provides. Every nullable argument that has a value is copied into a
		/// new contract object, and a null argument leaves that contract field untouched. For
		/// example, passing only dWidth = 0.5 sends a contract object whose Width is 0.5 and whose
		/// other fields keep the contract object's own initial values.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use FidShapeCross(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public FidShapeCross(System.Nullable<bool> bFeatureIsBright, System.Nullable<double> dWidth, System.Nullable<double> dLength, System.Nullable<double> dSizeTolX, System.Nullable<double> dSizeTolY, System.Nullable<bool> bOpen, System.Nullable<double> dThickness, System.Nullable<double> dThicknessTol, System.Nullable<global::System.Drawing.Color> objColor, System.Nullable<double> dOffsetX, System.Nullable<double> dOffsetY, System.Nullable<double> dStrokeWidth, System.Nullable<double> dStrokeWidthTol, System.Nullable<double> dExtension, System.Nullable<double> dExtensionTol) {
			// The logging scope is disposed when the using block ends, so every log line written
			// during the create runs in the context named after the constructor.
			using (var loggingContext = new Log4NetRuntimeContextScope("FidShapeCross")) {
				
				if (Logger.IsDebugEnabled) Logger.DoLog("Starting FidShapeCross(bFeatureIsBright,dWidth,dLength,dSizeTolX,dSizeTolY,bOpen,dThickness,dThicknessTol,objColor,dOffsetX,dOffsetY,dStrokeWidth,dStrokeWidthTol,dExtension,dExtensionTol)");
				
				// The whole create runs inside a TransactionScope on the session. Commit at the
				// end is reached only if no exception leaves the retry loop.
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
					// nRetry is passed by ref to the helper calls. Nothing in this loop increments
					// it itself, so leaving the loop after repeated failures depends on those
					// helpers advancing it.
					int nRetry = 0;
					
					// LockObject is held around the whole retry loop, so no other locked member of
					// this object can run between the server create and LoadData. Monitor locks
					// are reentrant, so the inner lock on the same object and the lock inside
					// LoadData do not block this thread.
					lock (LockObject) {
						lock (LockObject) {
							// The loop ends either by break after a successful create or once
							// nRetry reaches MaxNumberOfRetryAttempts. If that maximum is zero or
							// less, no create call is made, the object stays unloaded, and the
							// code after the loop still runs.
							while (nRetry < SessionInstance.MaxNumberOfRetryAttempts) {
								try {
									// When the session marks the service as down and is not
									// initializing, this pass only asks the helper to probe the
									// connection. A later pass tries the create only if the
									// session then reports the service alive or initializing.
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
									} else {
										// A fresh contract object is built on every pass, so a
										// retry never reuses one filled during an earlier failed
										// attempt.
										Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeCross data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeCross();
										if (bFeatureIsBright.HasValue) data.FeatureIsBright = bFeatureIsBright.Value;
										if (dWidth.HasValue) data.Width = dWidth.Value;
										if (dLength.HasValue) data.Length = dLength.Value;
										if (dSizeTolX.HasValue) data.SizeTolX = dSizeTolX.Value;
										if (dSizeTolY.HasValue) data.SizeTolY = dSizeTolY.Value;
										if (bOpen.HasValue) data.Open = bOpen.Value;
										if (dThickness.HasValue) data.Thickness = dThickness.Value;
										if (dThicknessTol.HasValue) data.ThicknessTol = dThicknessTol.Value;
										if (objColor.HasValue) data.Color = objColor.Value;
										if (dOffsetX.HasValue) data.OffsetX = dOffsetX.Value;
										if (dOffsetY.HasValue) data.OffsetY = dOffsetY.Value;
										if (dStrokeWidth.HasValue) data.StrokeWidth = dStrokeWidth.Value;
										if (dStrokeWidthTol.HasValue) data.StrokeWidthTol = dStrokeWidthTol.Value;
										if (dExtension.HasValue) data.Extension = dExtension.Value;
										if (dExtensionTol.HasValue) data.ExtensionTol = dExtensionTol.Value;
										
										// CreateWithInitialData returns the server's version of
										// the new object, including its OID. LoadData copies that
										// into the backing fields, so the local values reflect
										// what the server returned rather than the raw arguments.
										LoadData(GetChannel().CreateWithInitialData(data));
										// The service is flagged alive only after a successful
										// call, which lets later calls on this session skip the
										// probe branch.
										SessionInstance.IsServiceAlive = true;
										break;
									}
								} catch (System.ServiceModel.CommunicationException cex) {
									ReliableChannelHelper.HandleCommunicationError(ref nRetry, cex, SessionInstance);
								} catch (System.Net.Sockets.SocketException sex) {
									ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
								} catch (Exception exception) {
									Logger.DoLog("FidShapeCross(bool? bFeatureIsBright,double? dWidth,double? dLength,double? dSizeTolX,double? dSizeTolY,bool? bOpen,double? dThickness,double? dThicknessTol,System.Drawing.Color? objColor,double? dOffsetX,double? dOffsetY,double? dStrokeWidth,double? dStrokeWidthTol,double? dExtension,double? dExtensionTol): Got exception!", Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
					}
					
					transactionScope.Commit();
				}
			}
		}
		
		/// <summary>
		/// Same create path as the obsolete overload, but the object is bound to the given session
		/// through the base constructor. SessionInstance, the channel lookup and the caches used in
		/// LoadData therefore all belong to that session. This overload takes LockObject once
		/// around the loop.
		/// </summary>
		public FidShapeCross(System.Nullable<bool> bFeatureIsBright, System.Nullable<double> dWidth, System.Nullable<double> dLength, System.Nullable<double> dSizeTolX, System.Nullable<double> dSizeTolY, System.Nullable<bool> bOpen, System.Nullable<double> dThickness, System.Nullable<double> dThicknessTol, System.Nullable<global::System.Drawing.Color> objColor, System.Nullable<double> dOffsetX, System.Nullable<double> dOffsetY, System.Nullable<double> dStrokeWidth, System.Nullable<double> dStrokeWidthTol, System.Nullable<double> dExtension, System.Nullable<double> dExtensionTol, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session) {
			using (var loggingContext = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("FidShapeCross"))
			{
				if (Logger.IsDebugEnabled) Logger.DoLog("Starting FidShapeCross(bFeatureIsBright,dWidth,dLength,dSizeTolX,dSizeTolY,bOpen,dThickness,dThicknessTol,objColor,dOffsetX,dOffsetY,dStrokeWidth,dStrokeWidthTol,dExtension,dExtensionTol)");
				
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int nRetry = 0;
					
					lock (LockObject)
					{
						while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
								} else {
									// The contract object is rebuilt on each pass, and only
									// arguments with a value are written into it, exactly as in
									// the obsolete overload.
									Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeCross data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeCross();
									if (bFeatureIsBright.HasValue) data.FeatureIsBright = bFeatureIsBright.Value;
									if (dWidth.HasValue) data.Width = dWidth.Value;
									if (dLength.HasValue) data.Length = dLength.Value;
									if (dSizeTolX.HasValue) data.SizeTolX = dSizeTolX.Value;
									if (dSizeTolY.HasValue) data.SizeTolY = dSizeTolY.Value;
									if (bOpen.HasValue) data.Open = bOpen.Value;
									if (dThickness.HasValue) data.Thickness = dThickness.Value;
									if (dThicknessTol.HasValue) data.ThicknessTol = dThicknessTol.Value;
									if (objColor.HasValue) data.Color = objColor.Value;
									if (dOffsetX.HasValue) data.OffsetX = dOffsetX.Value;
									if (dOffsetY.HasValue) data.OffsetY = dOffsetY.Value;
									if (dStrokeWidth.HasValue) data.StrokeWidth = dStrokeWidth.Value;
									if (dStrokeWidthTol.HasValue) data.StrokeWidthTol = dStrokeWidthTol.Value;
									if (dExtension.HasValue) data.Extension = dExtension.Value;
									if (dExtensionTol.HasValue) data.ExtensionTol = dExtensionTol.Value;
									
									// LoadData takes LockObject again. Because the lock held here
									// is reentrant for this thread, the nested acquisition
									// succeeds at once.
									LoadData(GetChannel().CreateWithInitialData(data));									
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException cex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetry, cex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException sex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
							}
							catch (Exception exception)
							{
								Logger.DoLog("FidShapeCross(bool? bFeatureIsBright,double? dWidth,double? dLength,double? dSizeTolX,double? dSizeTolY,bool? bOpen,double? dThickness,double? dThicknessTol,System.Drawing.Color? objColor,double? dOffsetX,double? dOffsetY,double? dStrokeWidth,double? dStrokeWidthTol,double? dExtension,double? dExtensionTol, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Runs after the whole object graph has been deserialized. The session is set first
		/// because the cache registration and parent setup below both go through it. Only objects
		/// flagged as resource objects are added to the static non-server cache, keyed by their
		/// long OID. No server call is made here.
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender) {
			SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
			if (_session != null && this.IsResourceObject) {
				_session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
			}
			SetParentsAfterDeserialization();
		}
		/// <summary>
		/// Creates an object with server-side defaults through Create instead of sending initial
		/// values. Unlike the overloads that take values, it opens no TransactionScope, so nothing
		/// is committed around this create.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use FidShapeCross(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public FidShapeCross() {
			using (var loggingContext = new Log4NetRuntimeContextScope("FidShapeCross()")) {
				
				if (Logger.IsDebugEnabled) Logger.DoLog("Starting FidShapeCross()");
				
				int nRetry = 0;
				
				lock (LockObject) {
					while (nRetry < SessionInstance.MaxNumberOfRetryAttempts) {
						try {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
							} else {
								// Create returns the server's new object, and LoadData fills the
								// local fields and caches from it.
								LoadData(GetChannel().Create());
								SessionInstance.IsServiceAlive = true;
								break;
							}
						} catch (System.ServiceModel.CommunicationException cex) {
							ReliableChannelHelper.HandleCommunicationError(ref nRetry, cex, SessionInstance);
						} catch (System.Net.Sockets.SocketException sex) {
							ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
						} catch (Exception exception) {
							Logger.DoLog("FidShapeCross(): Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// Session-bound variant of the parameterless create. It runs the same retry loop with no
		/// TransactionScope; only the logging scope name and the error text differ.
		/// </summary>
		public FidShapeCross(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session) {
			using (var loggingContext = new Log4NetRuntimeContextScope("FidShapeCross(ProxyArch.Session session)"))
			{
				
				if (Logger.IsDebugEnabled) Logger.DoLog("Starting FidShapeCross()");
				
				int nRetry = 0;
				
				lock (LockObject)
				{
					while (nRetry < SessionInstance.MaxNumberOfRetryAttempts) {
						try {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
							} else {
								LoadData(GetChannel().Create());
								SessionInstance.IsServiceAlive = true;
								break;
							}
						} catch (System.ServiceModel.CommunicationException cex) {
							ReliableChannelHelper.HandleCommunicationError(ref nRetry, cex, SessionInstance);
						} catch (System.Net.Sockets.SocketException sex) {
							ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
						} catch (Exception exception) {
							Logger.DoLog("FidShapeCross(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Wraps data that already exists on the server under a known parent, without a server
		/// call. SetParent runs before LoadData so the parent is in place while loading, and the
		/// parent's sub-object cache is updated last, after LoadData has set the OID. This overload
		/// passes true as the second SetParent flag; the other internal constructors pass false.
		/// </summary>
		internal FidShapeCross(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeCross data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session) {
			
			SetParent(parent, true, true);
			
			LoadData(data);
			
			AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// Same as the previous overload except for the false SetParent flag. It also stores the
		/// association id in _aid, which OnUpdatedAssociation later sends to the server as an int.
		/// </summary>
		internal FidShapeCross(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeCross data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session) {
			
			SetParent(parent, false, true);
			
			LoadData(data);
			_aid = aid;

			AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// Builds the object from a create notification, which the base constructor also receives.
		/// Field values come only from an attached update notification, applied through the same
		/// versioned path as live updates. Fields that the update does not mention keep their
		/// declared initial values, and IsLoaded is set even when no update is attached.
		/// </summary>
		internal FidShapeCross(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session, notificationCreate) {
			
			SetParent(parent, false, true);
			
			UpdateObjectType(ObjectType.FidShapeCross);
			
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// Creates an object under a parent for an association, with no data and no server call.
		/// Every field keeps its declared initial value, for example Width 0.3 and Length 1.6, yet
		/// IsLoaded is set to true, so the object reports itself as loaded.
		/// </summary>
		internal FidShapeCross(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session )
			: base(session) {
			
			SetParent(parent, false, true);
		
			UpdateObjectType(ObjectType.FidShapeCross);
			
			_aid = aid;
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}
				
		/// <summary>
		/// Receives base-class contract data. The as cast turns an object of any other type, or
		/// null, into null, and that case is ignored without error.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			var item = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeCross;
			
			if (item != null) {
				LoadData(item);
			}
		}
		
		/// <summary>
		/// Copies a contract object into this proxy and registers it in the session caches, all
		/// under LockObject so setters on other threads cannot interleave with the copy.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeCross data) {
			lock (LockObject) {
				
				// An already loaded resource object is never overwritten, so later Reload or
				// create results are dropped for it. Objects that are not resource objects are
				// reloaded every time.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}
				
				Logger.DoLog("Loading FidShapeCross with OID: {0}", data.OID_Long);
				
				// IsLoaded stays false for the whole copy, so anything checking the flag during
				// loading sees the object as not yet loaded.
				IsLoaded = false;

                // A negative OID that the session has mapped to another id is replaced, and this
                // changes the passed data object itself. For example, if MapOids holds -7 → 4021,
                // data.OID_Long becomes 4021 before SetOid. A negative OID with no map entry, or
                // any non-negative OID, is kept as given.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];

                // The OID is set before base.LoadData and the cache calls below, because the cache
                // entries are keyed on OID_Long.
                SetOid(data.OID_Long);
				
				
				base.LoadData(data);
				
				// Each load registers the object as newly created in the session's non-server
				// cache under its possibly remapped OID.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
				
				// All fifteen fields are overwritten with no per-field version check, unlike
				// ProcessUpdateNotification, which passes each packet's version along.
				_fieldFeatureIsBright = data.FeatureIsBright;
				_fieldWidth = data.Width;
				_fieldLength = data.Length;
				_fieldSizeTolX = data.SizeTolX;
				_fieldSizeTolY = data.SizeTolY;
				_fieldOpen = data.Open;
				_fieldThickness = data.Thickness;
				_fieldThicknessTol = data.ThicknessTol;
				_fieldColor = data.Color;
				_fieldOffsetX = data.OffsetX;
				_fieldOffsetY = data.OffsetY;
				_fieldStrokeWidth = data.StrokeWidth;
				_fieldStrokeWidthTol = data.StrokeWidthTol;
				_fieldExtension = data.Extension;
				_fieldExtensionTol = data.ExtensionTol;

                // Resource objects are also put into the static non-server cache, the same cache
                // that OnDeserialization fills for deserialized resource objects.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
				
				UpdateObjectType(ObjectType.FidShapeCross);
				
				// OnLoadDataComplete runs while the lock is still held and IsLoaded is still
				// false; the flag turns true only after it returns.
				OnLoadDataComplete(data);
				
				IsLoaded = true;
			}
		}
		/// <summary>
		/// Fetches the current state from the server by OID, parent id and server object id, then
		/// applies it through LoadData. No TransactionScope is opened. For an already loaded
		/// resource object, LoadData's early return drops the fetched data.
		/// </summary>
		public override void Reload() {
			using (var loggingContext = new Log4NetRuntimeContextScope("Reload"))
			{
				if (Logger.IsDebugEnabled) Logger.DoLog("Starting FidShapeCross.Reload()");
				
				int nRetry = 0;
				
				lock (LockObject) {
					while (nRetry < SessionInstance.MaxNumberOfRetryAttempts) {
						try {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
							} else {
													Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeCross data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
								LoadData(data);
								
								SessionInstance.IsServiceAlive = true;
								break;
							}
						} catch (System.ServiceModel.CommunicationException cex) {
							ReliableChannelHelper.HandleCommunicationError(ref nRetry, cex, SessionInstance);
						} catch (System.Net.Sockets.SocketException sex) {
							ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
						} catch (Exception exception) {
							Logger.DoLog("FidShapeCross.Reload(): Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Boolean whose declared default, true, matches the initial value of
		/// _fieldFeatureIsBright. Reading returns the local field with no server call or lock;
		/// writing follows the setter flow described below, which every property in this class
		/// shares.
		/// </summary>
		[System.ComponentModel.DefaultValue(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Specifies if lead is brighter than background (contrast)")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public bool FeatureIsBright {
			get {
				return _fieldFeatureIsBright;
			}
			// Assigning the current value does nothing: Equals returns early, so no transaction,
			// server call or rollback record is made. Otherwise the server is updated first, then
			// RollbackManager records the old value under the property id, and only then is the
			// field overwritten. If the server call throws, neither the record nor the field
			// changes. Swapping the last two steps would record the new value instead of the old
			// one.
			set {
				using (var loggingContext = new Log4NetRuntimeContextScope("set_bool FeatureIsBright"))
				{
					if (_fieldFeatureIsBright.Equals(value)) return;
					
					using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
						int nRetry = 0;
					 
						lock (LockObject) {
							while (nRetry < SessionInstance.MaxNumberOfRetryAttempts) {
								try {
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
									} else {
										GetChannel().set_FeatureIsBright_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										RollbackManager.Set(_fieldFeatureIsBright, PropertyId.FidShapeCross_FeatureIsBright, this);
										_fieldFeatureIsBright = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException cex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetry, cex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException sex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
								}
								catch (Exception exception) {
									Logger.DoLog("FidShapeCross:bool FeatureIsBright: Got exception!", Logger.LogLevel.Error, exception);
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
		/// The attributes declare a range of 0 to 300 and a default of 0.3, which matches
		/// _fieldWidth's initial value. The setter itself does not check the range and sends any
		/// double to the server.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 300)]
		[System.ComponentModel.DefaultValue(0.3)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Width")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double Width {
			get {
				return _fieldWidth;
			}
			set {
				using (var loggingContext = new Log4NetRuntimeContextScope("set_double Width"))
				{
					// double.Equals treats NaN as equal to NaN, so assigning NaN twice sends it
					// only once. It also treats 0.0 and -0.0 as equal, so switching between them
					// is skipped.
					if (_fieldWidth.Equals(value)) return;
					
					using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
						int nRetry = 0;
					 
						lock (LockObject) {
							while (nRetry < SessionInstance.MaxNumberOfRetryAttempts) {
								try {
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
									} else {
										// The (double) cast on a double changes nothing; the
										// server receives exactly the assigned value.
										GetChannel().set_Width_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
										RollbackManager.Set(_fieldWidth, PropertyId.FidShapeCross_Width, this);
										_fieldWidth = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException cex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetry, cex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException sex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
								}
								catch (Exception exception) {
									Logger.DoLog("FidShapeCross:double Width: Got exception!", Logger.LogLevel.Error, exception);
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
		/// Declared range 0 to 300 and default 1.6, the field's initial value. The setter flow is
		/// the same as for Width: nothing happens on an equal value, otherwise server call,
		/// rollback record and field update.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 300)]
		[System.ComponentModel.DefaultValue(1.6)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Length")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double Length {
			get {
				return _fieldLength;
			}
			set {
				using (var loggingContext = new Log4NetRuntimeContextScope("set_double Length"))
				{
					if (_fieldLength.Equals(value)) return;
					
					using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
						int nRetry = 0;
					 
						lock (LockObject) {
							while (nRetry < SessionInstance.MaxNumberOfRetryAttempts) {
								try {
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
									} else {
										// The channel call identifies the object by three ids read
										// at call time: its long OID, ParentId_Long and
										// ServerObjectId.
										GetChannel().set_Length_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
										RollbackManager.Set(_fieldLength, PropertyId.FidShapeCross_Length, this);
										_fieldLength = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException cex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetry, cex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException sex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
								}
								catch (Exception exception) {
									Logger.DoLog("FidShapeCross:double Length: Got exception!", Logger.LogLevel.Error, exception);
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
		/// Declared range 0 to 100 with default 0.2. SizeTolY uses the same range with default
		/// 0.05, so the two tolerances start at different values.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
		[System.ComponentModel.DefaultValue(0.2)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"SizeTolX")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double SizeTolX {
			get {
				return _fieldSizeTolX;
			}
			set {
				using (var loggingContext = new Log4NetRuntimeContextScope("set_double SizeTolX"))
				{
					if (_fieldSizeTolX.Equals(value)) return;
					
					using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
						int nRetry = 0;
					 
						lock (LockObject) {
							while (nRetry < SessionInstance.MaxNumberOfRetryAttempts) {
								try {
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
									} else {
										// GetChannel is called on every pass, so each retry asks
										// SessionManager for the channel again instead of keeping
										// one from a failed attempt.
										GetChannel().set_SizeTolX_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
										RollbackManager.Set(_fieldSizeTolX, PropertyId.FidShapeCross_SizeTolX, this);
										_fieldSizeTolX = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException cex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetry, cex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException sex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
								}
								catch (Exception exception) {
									Logger.DoLog("FidShapeCross:double SizeTolX: Got exception!", Logger.LogLevel.Error, exception);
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
		/// Range 0 to 100, default 0.05. A value outside the range is not rejected here. The local
		/// field changes only if the server call returns normally.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
		[System.ComponentModel.DefaultValue(0.05)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"SizeTolY")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double SizeTolY {
			get {
				return _fieldSizeTolY;
			}
			set {
				using (var loggingContext = new Log4NetRuntimeContextScope("set_double SizeTolY"))
				{
					if (_fieldSizeTolY.Equals(value)) return;
					
					using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
						int nRetry = 0;
					 
						lock (LockObject) {
							while (nRetry < SessionInstance.MaxNumberOfRetryAttempts) {
								try {
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
									} else {
										GetChannel().set_SizeTolY_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
										RollbackManager.Set(_fieldSizeTolY, PropertyId.FidShapeCross_SizeTolY, this);
										_fieldSizeTolY = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException cex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetry, cex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException sex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
								}
								catch (Exception exception) {
									Logger.DoLog("FidShapeCross:double SizeTolY: Got exception!", Logger.LogLevel.Error, exception);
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
		/// Boolean, default false. Thickness's documentation refers to the open case, but this
		/// class does not link the two: each property is stored, sent and undone on its own.
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Open or closed")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public bool Open {
			get {
				return _fieldOpen;
			}
			set {
				using (var loggingContext = new Log4NetRuntimeContextScope("set_bool Open"))
				{
					// bool.Equals compares values, so a toggle makes exactly one server call per
					// actual change.
					if (_fieldOpen.Equals(value)) return;
					
					using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
						int nRetry = 0;
					 
						lock (LockObject) {
							while (nRetry < SessionInstance.MaxNumberOfRetryAttempts) {
								try {
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
									} else {
										GetChannel().set_Open_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										RollbackManager.Set(_fieldOpen, PropertyId.FidShapeCross_Open, this);
										_fieldOpen = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException cex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetry, cex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException sex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
								}
								catch (Exception exception) {
									Logger.DoLog("FidShapeCross:bool Open: Got exception!", Logger.LogLevel.Error, exception);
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
		/// Range 0 to 100, default 0.1; its tolerance, ThicknessTol, starts at 0.01.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
		[System.ComponentModel.DefaultValue(0.1)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Thickness of the feature if open")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double Thickness {
			get {
				return _fieldThickness;
			}
			set {
				using (var loggingContext = new Log4NetRuntimeContextScope("set_double Thickness"))
				{
					if (_fieldThickness.Equals(value)) return;
					
					using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
						int nRetry = 0;
					 
						lock (LockObject) {
							while (nRetry < SessionInstance.MaxNumberOfRetryAttempts) {
								try {
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
									} else {
										GetChannel().set_Thickness_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
										// RollbackManager.Set receives the field's value before
										// the change. For example, when Thickness goes from its
										// default 0.1 to 0.2, the record holds 0.1, and IUndo.Undo
										// later writes 0.1 back into the field.
										RollbackManager.Set(_fieldThickness, PropertyId.FidShapeCross_Thickness, this);
										_fieldThickness = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException cex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetry, cex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException sex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
								}
								catch (Exception exception) {
									Logger.DoLog("FidShapeCross:double Thickness: Got exception!", Logger.LogLevel.Error, exception);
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
		/// Range 0 to 100, default 0.01. The setter flow matches the other double properties.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
		[System.ComponentModel.DefaultValue(0.01)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Thickness tolerance")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double ThicknessTol {
			get {
				return _fieldThicknessTol;
			}
			set {
				using (var loggingContext = new Log4NetRuntimeContextScope("set_double ThicknessTol"))
				{
					if (_fieldThicknessTol.Equals(value)) return;
					
					using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
						int nRetry = 0;
					 
						lock (LockObject) {
							while (nRetry < SessionInstance.MaxNumberOfRetryAttempts) {
								try {
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
									} else {
										GetChannel().set_ThicknessTol_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
										RollbackManager.Set(_fieldThicknessTol, PropertyId.FidShapeCross_ThicknessTol, this);
										_fieldThicknessTol = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException cex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetry, cex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException sex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
								}
								catch (Exception exception) {
									Logger.DoLog("FidShapeCross:double ThicknessTol: Got exception!", Logger.LogLevel.Error, exception);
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
		/// DefaultValue(null) is declared, but the backing field is a struct that starts as
		/// default(Color), the same as Color.Empty. No RangeValue applies, and the value is sent to
		/// the server without a cast.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Changes an object's color")]
		[System.ComponentModel.DefaultValue(null)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public global::System.Drawing.Color Color {
			get {
				return _fieldColor;
			}
			set {
				using (var loggingContext = new Log4NetRuntimeContextScope("set_System.Drawing.Color Color"))
				{
					// Color.Equals compares name and state as well as ARGB. A named color and an
					// ARGB-built color with the same components are therefore not equal, and
					// switching between them triggers a server call.
					if (_fieldColor.Equals(value)) return;
					
					using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
						int nRetry = 0;
					 
						lock (LockObject) {
							while (nRetry < SessionInstance.MaxNumberOfRetryAttempts) {
								try {
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
									} else {
										GetChannel().set_Color_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										RollbackManager.Set(_fieldColor, PropertyId.FidShapeCross_Color, this);
										_fieldColor = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException cex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetry, cex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException sex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
								}
								catch (Exception exception) {
									Logger.DoLog("FidShapeCross:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, exception);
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
		/// OffsetX and OffsetY are the only properties here with a negative lower bound, -100 to
		/// 100; both default to 0.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-100, 100)]
		[System.ComponentModel.DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"OffsetX")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double OffsetX {
			get {
				return _fieldOffsetX;
			}
			set {
				using (var loggingContext = new Log4NetRuntimeContextScope("set_double OffsetX"))
				{
					if (_fieldOffsetX.Equals(value)) return;
					
					using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
						int nRetry = 0;
					 
						lock (LockObject) {
							while (nRetry < SessionInstance.MaxNumberOfRetryAttempts) {
								try {
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
									} else {
										GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
										RollbackManager.Set(_fieldOffsetX, PropertyId.FidShapeCross_OffsetX, this);
										_fieldOffsetX = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException cex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetry, cex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException sex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
								}
								catch (Exception exception) {
									Logger.DoLog("FidShapeCross:double OffsetX: Got exception!", Logger.LogLevel.Error, exception);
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
		/// Range -100 to 100, default 0. It is set independently of OffsetX, so moving both takes
		/// two server calls, two transactions and two rollback records.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-100, 100)]
		[System.ComponentModel.DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"OffsetY")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double OffsetY {
			get {
				return _fieldOffsetY;
			}
			set {
				using (var loggingContext = new Log4NetRuntimeContextScope("set_double OffsetY"))
				{
					if (_fieldOffsetY.Equals(value)) return;
					
					using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
						int nRetry = 0;
					 
						lock (LockObject) {
							while (nRetry < SessionInstance.MaxNumberOfRetryAttempts) {
								try {
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
									} else {
										GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
										RollbackManager.Set(_fieldOffsetY, PropertyId.FidShapeCross_OffsetY, this);
										_fieldOffsetY = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException cex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetry, cex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException sex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
								}
								catch (Exception exception) {
									Logger.DoLog("FidShapeCross:double OffsetY: Got exception!", Logger.LogLevel.Error, exception);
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
		/// Range 0 to 100, default 0.5; its tolerance, StrokeWidthTol, starts at 0.05.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
		[System.ComponentModel.DefaultValue(0.5)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"StrokeWidth")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double StrokeWidth {
			get {
				return _fieldStrokeWidth;
			}
			set {
				using (var loggingContext = new Log4NetRuntimeContextScope("set_double StrokeWidth"))
				{
					if (_fieldStrokeWidth.Equals(value)) return;
					
					using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
						int nRetry = 0;
					 
						lock (LockObject) {
							while (nRetry < SessionInstance.MaxNumberOfRetryAttempts) {
								try {
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
									} else {
										GetChannel().set_StrokeWidth_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
										RollbackManager.Set(_fieldStrokeWidth, PropertyId.FidShapeCross_StrokeWidth, this);
										_fieldStrokeWidth = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException cex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetry, cex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException sex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
								}
								catch (Exception exception) {
									Logger.DoLog("FidShapeCross:double StrokeWidth: Got exception!", Logger.LogLevel.Error, exception);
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
		/// Range 0 to 100, default 0.05. The setter flow matches the other double properties.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
		[System.ComponentModel.DefaultValue(0.05)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"StrokeWidthTol")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double StrokeWidthTol {
			get {
				return _fieldStrokeWidthTol;
			}
			set {
				using (var loggingContext = new Log4NetRuntimeContextScope("set_double StrokeWidthTol"))
				{
					if (_fieldStrokeWidthTol.Equals(value)) return;
					
					using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
						int nRetry = 0;
					 
						lock (LockObject) {
							while (nRetry < SessionInstance.MaxNumberOfRetryAttempts) {
								try {
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
									} else {
										GetChannel().set_StrokeWidthTol_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
										RollbackManager.Set(_fieldStrokeWidthTol, PropertyId.FidShapeCross_StrokeWidthTol, this);
										_fieldStrokeWidthTol = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException cex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetry, cex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException sex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
								}
								catch (Exception exception) {
									Logger.DoLog("FidShapeCross:double StrokeWidthTol: Got exception!", Logger.LogLevel.Error, exception);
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
		/// Range 0 to 100, default 0. The documentation text ties 0.0 to a single cross and other
		/// values to a double cross; this class only stores and forwards the number and does not
		/// act on that distinction.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
		[System.ComponentModel.DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Extension (if 0.0, a single cross is defined, if ) 0.0, a double cross is defined)")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double Extension {
			get {
				return _fieldExtension;
			}
			set {
				using (var loggingContext = new Log4NetRuntimeContextScope("set_double Extension"))
				{
					if (_fieldExtension.Equals(value)) return;
					
					using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
						int nRetry = 0;
					 
						lock (LockObject) {
							while (nRetry < SessionInstance.MaxNumberOfRetryAttempts) {
								try {
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
									} else {
										GetChannel().set_Extension_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
										RollbackManager.Set(_fieldExtension, PropertyId.FidShapeCross_Extension, this);
										_fieldExtension = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException cex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetry, cex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException sex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
								}
								catch (Exception exception) {
									Logger.DoLog("FidShapeCross:double Extension: Got exception!", Logger.LogLevel.Error, exception);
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
		/// Range 0 to 100, default 0.05. Like every setter here, it records the previous value for
		/// undo only after the server accepted the new one.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
		[System.ComponentModel.DefaultValue(0.05)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"ExtensionTol")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double ExtensionTol {
			get {
				return _fieldExtensionTol;
			}
			set {
				using (var loggingContext = new Log4NetRuntimeContextScope("set_double ExtensionTol"))
				{
					if (_fieldExtensionTol.Equals(value)) return;
					
					using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
						int nRetry = 0;
					 
						lock (LockObject) {
							while (nRetry < SessionInstance.MaxNumberOfRetryAttempts) {
								try {
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
									} else {
										GetChannel().set_ExtensionTol_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
										RollbackManager.Set(_fieldExtensionTol, PropertyId.FidShapeCross_ExtensionTol, this);
										_fieldExtensionTol = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException cex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetry, cex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException sex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
								}
								catch (Exception exception) {
									Logger.DoLog("FidShapeCross:double ExtensionTol: Got exception!", Logger.LogLevel.Error, exception);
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
		/// Sends the association id stored in _aid to the server, cast to int. It uses the same
		/// retry loop as the setters, but with no TransactionScope and no rollback record, and it
		/// changes no local field.
		/// </summary>
		protected override void OnUpdatedAssociation() {
			using (var loggingContext = new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
			{
				if (Logger.IsDebugEnabled) Logger.DoLog("Starting FidShapeCross.OnUpdatedAssociation()");
				
				int nRetry = 0;
				
				lock (LockObject) {
					while (nRetry < SessionInstance.MaxNumberOfRetryAttempts) {
						try {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
							} else {
								GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						} catch (System.ServiceModel.CommunicationException cex) {
							ReliableChannelHelper.HandleCommunicationError(ref nRetry, cex, SessionInstance);
						} catch (System.Net.Sockets.SocketException sex) {
							ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
						} catch (Exception exception) {
							Logger.DoLog("FidShapeCross.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Looks up the typed channel by contract name and this object's session each time it is
		/// called. This class holds no channel reference, so every caller gets whatever the session
		/// currently provides.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFidShapeCross GetChannel() {
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFidShapeCross>("IFidShapeCross", SessionInstance);
		}
		
		/// <summary>
		/// Returns the same channel that the setters use, typed as object for the IProxy contract.
		/// </summary>
		object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy() {
			return GetChannel();
		}
		
		/// <summary>
		/// The create notification is handled entirely by OnCustomProcessCreateNotification; this
		/// method itself changes no field.
		/// </summary>
		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate) {
			
			var aid = notificationCreate.AID_Int;
			
			
			OnCustomProcessCreateNotification(notificationCreate);
		}
		
		/// <summary>
		/// Returns whatever the custom hook reports for the deleted sub-object OID; no state of
		/// this class changes here.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid) {
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		
		/// <summary>
		/// Applies the packets in order, so a later packet for the same property is handled after
		/// an earlier one. For known properties, SetVersionAndUpdate gets the property id, the
		/// packet version and the field by ref, and the decision whether to take the new value is
		/// made there. No lock, server call or rollback record is involved.
		/// </summary>
		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate) {
			foreach (var packet in notificationUpdate.Packets) {
				
				var nVersion = packet.Version;
				switch ((PropertyId)packet.PropertyId_Int) {
					case PropertyId.FidShapeCross_FeatureIsBright:
						// NewValue is unboxed with an exact-type cast. A packet whose boxed value
						// is not a bool here, or not a double in the numeric cases, throws
						// InvalidCastException and stops the remaining packets.
						SetVersionAndUpdate(PropertyId.FidShapeCross_FeatureIsBright, nVersion, ref _fieldFeatureIsBright, (bool)packet.NewValue);
						break;
					case PropertyId.FidShapeCross_Width:
						SetVersionAndUpdate(PropertyId.FidShapeCross_Width, nVersion, ref _fieldWidth, (double)packet.NewValue);
						break;
					case PropertyId.FidShapeCross_Length:
						SetVersionAndUpdate(PropertyId.FidShapeCross_Length, nVersion, ref _fieldLength, (double)packet.NewValue);
						break;
					case PropertyId.FidShapeCross_SizeTolX:
						SetVersionAndUpdate(PropertyId.FidShapeCross_SizeTolX, nVersion, ref _fieldSizeTolX, (double)packet.NewValue);
						break;
					case PropertyId.FidShapeCross_SizeTolY:
						SetVersionAndUpdate(PropertyId.FidShapeCross_SizeTolY, nVersion, ref _fieldSizeTolY, (double)packet.NewValue);
						break;
					case PropertyId.FidShapeCross_Open:
						SetVersionAndUpdate(PropertyId.FidShapeCross_Open, nVersion, ref _fieldOpen, (bool)packet.NewValue);
						break;
					case PropertyId.FidShapeCross_Thickness:
						SetVersionAndUpdate(PropertyId.FidShapeCross_Thickness, nVersion, ref _fieldThickness, (double)packet.NewValue);
						break;
					case PropertyId.FidShapeCross_ThicknessTol:
						SetVersionAndUpdate(PropertyId.FidShapeCross_ThicknessTol, nVersion, ref _fieldThicknessTol, (double)packet.NewValue);
						break;
					case PropertyId.FidShapeCross_Color:
						
						// Color comes from the packet's ColorValue and is written straight into
						// the field, with no version passed along.
						_fieldColor = packet.ColorValue;
						break;
					case PropertyId.FidShapeCross_OffsetX:
						SetVersionAndUpdate(PropertyId.FidShapeCross_OffsetX, nVersion, ref _fieldOffsetX, (double)packet.NewValue);
						break;
					case PropertyId.FidShapeCross_OffsetY:
						SetVersionAndUpdate(PropertyId.FidShapeCross_OffsetY, nVersion, ref _fieldOffsetY, (double)packet.NewValue);
						break;
					case PropertyId.FidShapeCross_StrokeWidth:
						SetVersionAndUpdate(PropertyId.FidShapeCross_StrokeWidth, nVersion, ref _fieldStrokeWidth, (double)packet.NewValue);
						break;
					case PropertyId.FidShapeCross_StrokeWidthTol:
						SetVersionAndUpdate(PropertyId.FidShapeCross_StrokeWidthTol, nVersion, ref _fieldStrokeWidthTol, (double)packet.NewValue);
						break;
					case PropertyId.FidShapeCross_Extension:
						SetVersionAndUpdate(PropertyId.FidShapeCross_Extension, nVersion, ref _fieldExtension, (double)packet.NewValue);
						break;
					case PropertyId.FidShapeCross_ExtensionTol:
						SetVersionAndUpdate(PropertyId.FidShapeCross_ExtensionTol, nVersion, ref _fieldExtensionTol, (double)packet.NewValue);
						break;
					// Property ids not listed above go to OnCustomProcessUpdateNotification one
					// packet at a time.
					default:
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}
		
		/// <summary>
		/// An int OID widens to long without loss, so this overload behaves exactly like the long
		/// one; for example, 42 becomes 42L.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid) {
			return FindObject((long)nOid);			
		}
		
		/// <summary>
		/// Public wrapper around InternalFindObject that logs the outcome. The finally block logs
		/// even when an exception is thrown; objRef is then still null, so a not-found line follows
		/// the error line.
		/// </summary>
		public override IObject FindObject(long nOid) {
			
			IObject objRef = null;
			
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting FidShapeCross[{1}]:FindObject({0})", nOid, OID_Long);
			
			try {
				objRef = InternalFindObject(nOid);
				
			} catch (Exception exception) {
				Logger.DoLog("FidShapeCross.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			} finally {
				if (objRef != null) {
					Logger.DoLog("FidShapeCross[{2}].FindObject({0}) found object type: {1}", nOid, objRef.GetType().Name, OID_Long);
				} else {
					Logger.DoLog("FidShapeCross[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
			
			return objRef;
		}
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid) {
			return FindObjectDeep((long)nOid);			
		}
		
		/// <summary>
		/// Same logging wrapper around InternalFindObjectDeep, additionally run inside a named
		/// logging scope.
		/// </summary>
		public override IObject FindObjectDeep(long nOid) {
			using (var loggingContext = new Log4NetRuntimeContextScope("FindObjectDeep"))
			{
				IObject objRef = null;
				
				if (Logger.IsDebugEnabled) Logger.DoLog("Starting FidShapeCross[{1}]:FindObjectDeep({0})", nOid, OID_Long);
				
				try {
					objRef = InternalFindObjectDeep(nOid);
					
				} catch (Exception exception) {
					Logger.DoLog("FidShapeCross.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
					throw;
				} finally {
					if (objRef != null) {
						Logger.DoLog("FidShapeCross[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objRef.GetType().Name, OID_Long);
					} else {
						Logger.DoLog("FidShapeCross[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
					}
				}
				return objRef;
			}
		}
		
		/// <summary>
		/// Fills dictServerObjects, keyed by server object, with hierarchy levels as values. A null
		/// dictionary is rejected before any logging.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, global::System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
			using (var loggingContext = new Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				if (dictServerObjects == null)
				{				
					throw new ArgumentNullException("dictServerObjects");
				}
				
				if (Logger.IsDebugEnabled) Logger.DoLog("Starting FidShapeCross[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
				
				try {
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					
				} catch (Exception exception) {
					Logger.DoLog("FidShapeCross.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
					throw;
					
				} finally {
					// The count logged is the dictionary's total size, including any entries that
					// were already in it before this call.
					Logger.DoLog("FidShapeCross[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
				}
			}
		}
		
		/// <summary>
		/// Rejects a null list up front. Otherwise InternalGetChildSubObjects adds this object and
		/// whatever the hook adds; errors are logged and rethrown.
		/// </summary>
		public override void GetChildSubObjects(global::System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
			if (childObjects == null)
			{				
				throw new ArgumentNullException("childObjects");
			}
			
			try {
				InternalGetChildSubObjects(childObjects);
				
			} catch (Exception exception) {
				Logger.DoLog("FidShapeCross.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId) {
			return FindServerObject((long)nServerObjectId);			
		}
		
		/// <summary>
		/// Logging wrapper around InternalFindServerObject, with the same logging pattern as
		/// FindObject.
		/// </summary>
		public override IObject FindServerObject(long nServerObjectId) {
			
			IObject objRef = null;
			
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting FidShapeCross[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			
			try {
				objRef = InternalFindServerObject(nServerObjectId);
				
			} catch (Exception exception) {
				Logger.DoLog("FidShapeCross.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			} finally {
				if (objRef != null) {
					Logger.DoLog("FidShapeCross[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objRef.GetType().Name, OID_Long);
				} else {
					Logger.DoLog("FidShapeCross[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
			
			return objRef;
		}
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid) {
			return IsReferencedInHierarchy((long)nOid);			
		}
		
		/// <summary>
		/// Logging wrapper. The finally block logs the result, which is still false if the internal
		/// check threw.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid) {
			using (var loggingContext = new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
				bool blnReferenced = false;
				
				if (Logger.IsDebugEnabled) Logger.DoLog("Starting FidShapeCross[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
				
				try {
					blnReferenced = InternalIsReferencedInHierarchy(nOid);
					
				} catch (Exception exception) {
					Logger.DoLog("FidShapeCross.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
					throw;
				} finally {
					Logger.DoLog("FidShapeCross[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, blnReferenced, OID_Long);
				}
				return blnReferenced;
			}
		}
		
		/// <summary>
		/// Reverses one recorded change. Only the first item of the operation is read, and its id
		/// selects the field. Each case logs the current and recorded values, then writes the
		/// recorded value, cast back to the field's type, into the field. No server call, lock or
		/// transaction is involved.
		/// </summary>
		void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(UndoOperation operation) {
			
			var item = operation[0];
			PropertyId  id = item.Id;
			object value   = item.Value;
				
			switch (id) {
				
				case PropertyId.FidShapeCross_FeatureIsBright:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldFeatureIsBright.ToString() + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
					
					var vFeatureIsBright = _fieldFeatureIsBright;
					// The unboxing cast matches because RollbackManager.Set was given the bool
					// field value itself.
					_fieldFeatureIsBright = (bool)value;
					value = vFeatureIsBright;
					
					break;
				
				case PropertyId.FidShapeCross_Width:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldWidth.ToString() + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
					
					var vWidth = _fieldWidth;
					// If Width was changed from 0.3 to 0.5, the record holds 0.3, and this case
					// sets _fieldWidth back to 0.3 without telling the server.
					_fieldWidth = (double)value;
					value = vWidth;
					
					break;
				
				case PropertyId.FidShapeCross_Length:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldLength.ToString() + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
					
					var vLength = _fieldLength;
					_fieldLength = (double)value;
					value = vLength;
					
					break;
				
				case PropertyId.FidShapeCross_SizeTolX:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldSizeTolX.ToString() + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
					
					var vSizeTolX = _fieldSizeTolX;
					_fieldSizeTolX = (double)value;
					value = vSizeTolX;
					
					break;
				
				case PropertyId.FidShapeCross_SizeTolY:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldSizeTolY.ToString() + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
					
					var vSizeTolY = _fieldSizeTolY;
					_fieldSizeTolY = (double)value;
					value = vSizeTolY;
					
					break;
				
				case PropertyId.FidShapeCross_Open:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldOpen.ToString() + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
					
					var vOpen = _fieldOpen;
					_fieldOpen = (bool)value;
					value = vOpen;
					
					break;
				
				case PropertyId.FidShapeCross_Thickness:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldThickness.ToString() + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
					
					var vThickness = _fieldThickness;
					_fieldThickness = (double)value;
					value = vThickness;
					
					break;
				
				case PropertyId.FidShapeCross_ThicknessTol:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldThicknessTol.ToString() + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
					
					var vThicknessTol = _fieldThicknessTol;
					_fieldThicknessTol = (double)value;
					value = vThicknessTol;
					
					break;
				
				case PropertyId.FidShapeCross_Color:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldColor.ToString() + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
					
					var vColor = _fieldColor;
					// Values recorded by the Color setter are boxed Color structs, never null, so
					// this unboxing cast succeeds for them.
					_fieldColor = (global::System.Drawing.Color)value;
					value = vColor;
					
					break;
				
				case PropertyId.FidShapeCross_OffsetX:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldOffsetX.ToString() + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
					
					var vOffsetX = _fieldOffsetX;
					_fieldOffsetX = (double)value;
					value = vOffsetX;
					
					break;
				
				case PropertyId.FidShapeCross_OffsetY:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldOffsetY.ToString() + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
					
					var vOffsetY = _fieldOffsetY;
					_fieldOffsetY = (double)value;
					value = vOffsetY;
					
					break;
				
				case PropertyId.FidShapeCross_StrokeWidth:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldStrokeWidth.ToString() + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
					
					var vStrokeWidth = _fieldStrokeWidth;
					_fieldStrokeWidth = (double)value;
					value = vStrokeWidth;
					
					break;
				
				case PropertyId.FidShapeCross_StrokeWidthTol:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldStrokeWidthTol.ToString() + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
					
					var vStrokeWidthTol = _fieldStrokeWidthTol;
					_fieldStrokeWidthTol = (double)value;
					value = vStrokeWidthTol;
					
					break;
				
				case PropertyId.FidShapeCross_Extension:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldExtension.ToString() + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
					
					var vExtension = _fieldExtension;
					_fieldExtension = (double)value;
					value = vExtension;
					
					break;
				
				case PropertyId.FidShapeCross_ExtensionTol:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldExtensionTol.ToString() + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
					
					var vExtensionTol = _fieldExtensionTol;
					_fieldExtensionTol = (double)value;
					value = vExtensionTol;
					
					break;
				
				// Property ids that do not belong to this class go to OnCustomUndo, and its return
				// value replaces value.
				default:
					
					value = OnCustomUndo(id, value);
					break;
			}
		}
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid) {
			return InternalFindObject((long)nOid);
		}
		
		/// <summary>
		/// Matches this object's own OID first; otherwise OnInternalFindObject decides, and its
		/// result, possibly null, is returned as is.
		/// </summary>
		public override IObject InternalFindObject(long nOid) {
			
			try {
				if (OID_Long == nOid) return this;
				
				return OnInternalFindObject(nOid);
				
			} catch (Exception exception) {
				Logger.DoLog("FidShapeCross.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid) {
			return InternalFindObjectDeep((long)nOid);
		}
		
		/// <summary>
		/// Same self-match by OID, with the deep search delegated to OnInternalFindObjectDeep.
		/// </summary>
		public override IObject InternalFindObjectDeep(long nOid) {
			
			try {
				if (OID_Long == nOid) return this;
				
				return OnInternalFindObjectDeep(nOid);
				
			} catch (Exception exception) {
				Logger.DoLog("FidShapeCross.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId) {
			return InternalFindServerObject((long)nServerObjectId);
		}
		
		/// <summary>
		/// Does not compare any of this object's own ids; the search is left entirely to
		/// OnInternalFindServerObject.
		/// </summary>
		public override IObject InternalFindServerObject(long nServerObjectId) {
			
			try {
				return OnInternalFindServerObject(nServerObjectId);
				
			} catch (Exception exception) {
				Logger.DoLog("FidShapeCross.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		
		/// <summary>
		/// nHierarchyLevel is incremented before delegation, so children are reported one level
		/// below the caller: a call with level 2 passes 3 to the hook. The parameter is a value
		/// copy, so the caller's variable is unchanged.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, global::System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
			
			try {
				nHierarchyLevel++;
				
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				
			} catch (Exception exception) {
				Logger.DoLog("FidShapeCross.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		
		/// <summary>
		/// This object is added before the hook runs, so it precedes anything the hook adds.
		/// childObjects must be non-null here; the public GetChildSubObjects checks that.
		/// </summary>
		public override void InternalGetChildSubObjects(global::System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
			
			try {
				childObjects.Add(this);
				
				OnInternalGetChildSubObjects(childObjects);
				
			} catch (Exception exception) {
				Logger.DoLog("FidShapeCross.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid) {
			return InternalIsReferencedInHierarchy((long)nOid);
		}
		
		/// <summary>
		/// Returns true as soon as the OID is this object's own; otherwise the hook decides.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid) {
			
			try {
				if (OID_Long == nOid) return true;
				
				return OnInternalIsReferencedInHierarchy(nOid);
				
			} catch (Exception exception) {
				Logger.DoLog("FidShapeCross.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		
		#region Fields
		/// <summary>
		/// Initial values mirror each property's DefaultValue attribute. Objects built from
		/// notifications or association ids without data keep them until an update arrives.
		/// </summary>
		bool _fieldFeatureIsBright = true;
		
		double _fieldWidth = 0.3;
		
		double _fieldLength = 1.6;
		
		double _fieldSizeTolX = 0.2;
		
		double _fieldSizeTolY = 0.05;
		
		bool _fieldOpen = false;
		
		double _fieldThickness = 0.1;
		
		double _fieldThicknessTol = 0.01;
		
		/// <summary>
		/// Left at default(Color), which equals Color.Empty, until LoadData, a setter, an update or
		/// an undo writes it.
		/// </summary>
		global::System.Drawing.Color _fieldColor;

		double _fieldOffsetX = 0.0;

		double _fieldOffsetY = 0.0;

		double _fieldStrokeWidth = 0.5;

		double _fieldStrokeWidthTol = 0.05;

		/// <summary>
		/// 0.0 is the initial Extension, the single-cross case according to the property's
		/// documentation text.
		/// </summary>
		double _fieldExtension = 0.0;

		double _fieldExtensionTol = 0.05;
		
		#endregion
	}
}
