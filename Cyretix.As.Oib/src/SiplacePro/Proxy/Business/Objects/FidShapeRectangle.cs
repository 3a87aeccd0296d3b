/*
 * Mirrors one rectangle fiducial shape kept by a remote service and caches its thirteen values in
 * private fields. Constructors have the service create the object, optionally from a contract
 * built by CreateInitialData, and hand the returned contract to LoadData. LoadData assigns the
 * OID, registers the object in the session caches and copies every field. Each setter sends the
 * value through GetChannel, records the old value with RollbackManager, then stores the new one,
 * inside a TransactionScope and under LockObject. Notifications and IUndo change fields locally
 * without a server call. All server calls share one retry loop bounded by
 * SessionInstance.MaxNumberOfRetryAttempts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using ClientServiceContracts = Cyretix.As.Oib.SiplacePro.Contracts.Service;
using ClientUtilities = Cyretix.As.Oib.Common.Utilities;
using System.Drawing;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using System.Net.Sockets;


using System.Runtime.Serialization;



namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Serializable, so the proxy can be written out and restored; after a restore the
    /// IDeserializationCallback hook attaches a session again. IProxy exposes the service channel.
    /// IUndo lets a rollback write recorded values straight back into the fields.
    /// </summary>
    [Serializable]
    public sealed class FidShapeRectangle : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
    {
        
        #region members
        
        /// <summary>
        /// The field initializers give the same values as the DefaultValue attributes on the
        /// matching properties (true, 0.3, 1.6, 0.2, 0.05, 0.1, 0.01). They only last until
        /// LoadData overwrites every field with the values the service returns.
        /// </summary>
        private bool _fieldFeatureIsBright = true;
        private double _fieldWidth = 0.3;
        private double _fieldLength = 1.6;
        private double _fieldSizeTolX = 0.2;
        private double _fieldSizeTolY = 0.05;
        private bool _fieldOpen;
        private double _fieldThickness = 0.1;
        private double _fieldThicknessTol = 0.01;
        /// <summary>
        /// No initializer, so until loading this holds default(Color), which is Color.Empty. The
        /// Color property's DefaultValue attribute says null instead, since a Color struct value
        /// cannot itself be null.
        /// </summary>
        private Color _fieldColor;
        private double _fieldOffsetX;
        private double _fieldOffsetY;
        private double _fieldRounding;
        private bool _fieldNotch;
        #endregion

        #region constructors

        /// <summary>
        /// This constructor makes no base(session) call, so SessionInstance is whatever the base's
        /// parameterless constructor sets up. Apart from that, the body follows the session
        /// overload below step for step.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FidShapeRectangle(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FidShapeRectangle(bool? bFeatureIsBright, double? dWidth, double? dLength, double? dSizeTolX, double? dSizeTolY, bool? bOpen, double? dThickness, double? dThicknessTol, Color? objColor, double? dOffsetX, double? dOffsetY, double? dRounding)
        {
            // The runtime context scope tags log output from this constructor. It is disposed on
            // every exit path, including a rethrown exception.
            using (new Log4NetRuntimeContextScope("FidShapeRectangle"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting FidShapeRectangle(bFeatureIsBright,dWidth,dLength,dSizeTolX,dSizeTolY,bOpen,dThickness,dThicknessTol,objColor,dOffsetX,dOffsetY,dRounding)");
                }

                // The transaction scope encloses both the lock and the retry loop. An exception
                // rethrown from the loop leaves the using block before Commit is reached. Commit
                // therefore only runs once the loop has ended, either by break or because the
                // counter reached the limit.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope dbTrans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    // The counter is changed only by the ReliableChannelHelper calls, which take
                    // it by ref. Nothing in this loop increments it directly.
                    int nRetryCount = 0;
                    // Holding LockObject across the whole retry loop keeps other members of this
                    // instance that lock the same object from running between attempts. LoadData
                    // locks it again, which works because Monitor locks are re-entrant for the
                    // thread that already holds them.
                    lock (LockObject)
                    {
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // When the session has the service marked dead and is not still
                                // initializing, the helper receives the ref counter. Continue then
                                // skips the server call and goes straight back to the while
                                // condition, which tests the possibly changed count.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    continue;
                                }

                                // This is one round trip. CreateInitialData builds the contract,
                                // the service creates the object and returns its contract, and
                                // LoadData takes the OID and all field values from that returned
                                // contract, not from the arguments.
                                LoadData(GetChannel().CreateWithInitialData(CreateInitialData(bFeatureIsBright, dWidth, dLength, dSizeTolX, dSizeTolY, bOpen, dThickness, dThicknessTol, objColor, dOffsetX, dOffsetY, dRounding)));
                                // This line is only reached when the call returned without an
                                // exception. It sets the shared session flag back to alive, and
                                // break leaves the loop.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException commException)
                            {
                                // Communication and socket failures do not escape. The helper gets
                                // the exception, the session and the ref counter, and the loop
                                // tries again while the counter stays below
                                // MaxNumberOfRetryAttempts.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, commException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                            }
                            catch (Exception ex)  // significantProblem(s)
                            {
                                // Any other exception is logged with the full signature and
                                // rethrown unchanged. That ends the retry loop at once and skips
                                // Commit.
                                Logger.DoLog("FidShapeRectangle(bool? bFeatureIsBright,double? dWidth,double? dLength,double? dSizeTolX,double? dSizeTolY,bool? bOpen,double? dThickness,double? dThicknessTol,System.Drawing.Color? objColor,double? dOffsetX,double? dOffsetY,double? dRounding): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    dbTrans.Commit();
                }
            }
        }

        /// <summary>
        /// Runs the same create-and-load steps as the constructor above. The difference is that the
        /// session argument goes to the base constructor before the body runs, instead of being
        /// left to the base's parameterless constructor.
        /// </summary>
        public FidShapeRectangle(bool? bFeatureIsBright, double? dWidth, double? dLength, double? dSizeTolX, double? dSizeTolY, bool? bOpen, double? dThickness, double? dThicknessTol, Color? objColor, double? dOffsetX, double? dOffsetY, double? dRounding, Session session) : base(session)
        {
            using (new Log4NetRuntimeContextScope("FidShapeRectangle"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting FidShapeRectangle(bFeatureIsBright,dWidth,dLength,dSizeTolX,dSizeTolY,bOpen,dThickness,dThicknessTol,objColor,dOffsetX,dOffsetY,dRounding)");
                }

                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope dbTrans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int nRetryCount = 0;
                    lock (LockObject)
                    {
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    continue;
                                }

                                LoadData(GetChannel().CreateWithInitialData(CreateInitialData(bFeatureIsBright, dWidth, dLength, dSizeTolX, dSizeTolY, bOpen, dThickness, dThicknessTol, objColor, dOffsetX, dOffsetY, dRounding)));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException commException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, commException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                            }
                            catch (Exception ex)  // significantProblem(s)
                            {
                                Logger.DoLog("FidShapeRectangle(bool? bFeatureIsBright,double? dWidth,double? dLength,double? dSizeTolX,double? dSizeTolY,bool? bOpen,double? dThickness,double? dThicknessTol,System.Drawing.Color? objColor,double? dOffsetX,double? dOffsetY,double? dRounding, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    dbTrans.Commit();
                }
            }
        }

        /// <summary>
        /// Forwards with a null rounding value, so CreateInitialData leaves Rounding as the new
        /// contract has it. The value LoadData later copies is whatever the service returns.
        /// </summary>
        [Obsolete("Please use FidShapeRectangle(bool? bFeatureIsBright,double? dWidth,double? dLength,double? dSizeTolX,double? dSizeTolY,bool? bOpen,double? dThickness,double? dThicknessTol,System.Drawing.Color? objColor,double? dOffsetX,double? dOffsetY, double? dRounding, ProxyArch.Session session) instead!")]
        public FidShapeRectangle(bool? bFeatureIsBright, double? dWidth, double? dLength, double? dSizeTolX, double? dSizeTolY, bool? bOpen, double? dThickness, double? dThicknessTol, Color? objColor, double? dOffsetX, double? dOffsetY, Session session)
            : this(bFeatureIsBright, dWidth, dLength, dSizeTolX, dSizeTolY, bOpen, dThickness, dThicknessTol, objColor, dOffsetX, dOffsetY, null, session)
        {
        }

        /// <summary>
        /// Forwards to the full overload with null rounding and Session.CurrentSession. This path
        /// therefore goes through base(session) with the current session rather than through the
        /// base's parameterless constructor.
        /// </summary>
        [Obsolete("Please use FidShapeRectangle(bool? bFeatureIsBright,double? dWidth,double? dLength,double? dSizeTolX,double? dSizeTolY,bool? bOpen,double? dThickness,double? dThicknessTol,System.Drawing.Color? objColor,double? dOffsetX,double? dOffsetY, double? dRounding, ProxyArch.Session session) instead!")]
        public FidShapeRectangle(bool? bFeatureIsBright, double? dWidth, double? dLength, double? dSizeTolX, double? dSizeTolY, bool? bOpen, double? dThickness, double? dThicknessTol, Color? objColor, double? dOffsetX, double? dOffsetY)
            : this(bFeatureIsBright, dWidth, dLength, dSizeTolX, dSizeTolY, bOpen, dThickness, dThicknessTol, objColor, dOffsetX, dOffsetY, null, Session.CurrentSession)
        {
        }

        /// <summary>
        /// Copies only the arguments that have a value onto a new data contract; a null argument
        /// leaves that property as the contract's own constructor set it. For example, passing
        /// dWidth 0.5 and null for everything else sets only Width to 0.5. The service then
        /// receives the contract's initial values for all other properties.
        /// </summary>
        private static Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle CreateInitialData(bool? bFeatureIsBright, double? dWidth, double? dLength, double? dSizeTolX, double? dSizeTolY, bool? bOpen, double? dThickness, double? dThicknessTol, Color? objColor, double? dOffsetX, double? dOffsetY, double? dRounding)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle();
            if (bFeatureIsBright.HasValue)
                data.FeatureIsBright = bFeatureIsBright.Value;
            if (dWidth.HasValue)
                data.Width = dWidth.Value;
            if (dLength.HasValue)
                data.Length = dLength.Value;
            if (dSizeTolX.HasValue)
                data.SizeTolX = dSizeTolX.Value;
            if (dSizeTolY.HasValue)
                data.SizeTolY = dSizeTolY.Value;
            if (bOpen.HasValue)
                data.Open = bOpen.Value;
            if (dThickness.HasValue)
                data.Thickness = dThickness.Value;
            if (dThicknessTol.HasValue)
                data.ThicknessTol = dThicknessTol.Value;
            if (objColor.HasValue)
                data.Color = objColor.Value;
            if (dOffsetX.HasValue)
                data.OffsetX = dOffsetX.Value;
            if (dOffsetY.HasValue)
                data.OffsetY = dOffsetY.Value;
            // Notch has no parameter here, so an object created through these constructors starts
            // with whatever Notch the new contract carries. After creation it can change only
            // through the Notch setter or an update notification.
            if (dRounding.HasValue)
                data.Rounding = dRounding.Value;
            return data;
        }

        /// <summary>
        /// Runs after the whole object graph has been deserialized. The session must be set first
        /// because the cache registration below reads _session.
        /// </summary>
        void  System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // Set Session
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Only resource objects go into the session's static non-server cache, keyed by the
            // restored OID. Other deserialized instances are not registered at this point.
            if (_session != null
                && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(base.OID_Long, this);
            }

            // SetParentsAfterDeserialization runs last, once the session is in place and any cache
            // registration is done.
            SetParentsAfterDeserialization();
        }



        /// <summary>
        /// Initializes a new instance of the <see cref="FidShapeRectangle"/> class.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FidShapeRectangle(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FidShapeRectangle()
			
        {
            // Unlike the parameterized constructors, this path has no TransactionScope. It asks
            // the service for a blank object through Create, so every field value comes from the
            // contract the service returns.
            using (new Log4NetRuntimeContextScope("FidShapeRectangle()"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting FidShapeRectangle()");
                }

                int nRetryCount = 0;
                lock (LockObject)
                {
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                continue;
                            }

                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;

                        // Uses return instead of break because there is no Commit to reach after
                        // the loop, so leaving the constructor at once is enough.
                        return;
                    }
                    catch (CommunicationException commException)
	                {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, commException, SessionInstance);
                    }
                    catch (SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
	                }
                        catch (Exception ex) // significantProblem(s)
                        {
                            Logger.DoLog("FidShapeRectangle(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
		}

        /// <summary>
        /// Session-aware form of the blank constructor: base(session) runs first, followed by the
        /// same lock, retry loop and Create call.
        /// </summary>
        public FidShapeRectangle(Session session) : base(session)
        {
            using (new Log4NetRuntimeContextScope("FidShapeRectangle(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting FidShapeRectangle()");
                }

                int nRetryCount = 0;
                lock (LockObject)
                {
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                continue;
                            }
                            
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;

                            return;
                        }
                        catch (CommunicationException commException)
	                {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, commException, SessionInstance);
                        }
                        catch (SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
	                }
                        catch (Exception ex)  // significantProblem(s)
                        {
                            Logger.DoLog("FidShapeRectangle(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a proxy from a contract the caller already holds, with no server call and no
        /// retry loop. SetParent runs before LoadData. Registration in the parent's sub-object
        /// cache comes last, after LoadData has set the OID.
        /// </summary>
        internal FidShapeRectangle(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle data, IObject parent, Session session)
			: base(session)
        {
            // This overload passes true as the first SetParent flag, while the AssociationId
            // overload below passes false.
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the constructor above, but for an object reached through an association. _aid is
        /// stored after LoadData and before the cache registration; OnUpdatedAssociation later
        /// casts it to int and sends it to the service.
        /// </summary>
        internal FidShapeRectangle(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle data, IObject parent, AssociationId aid, Session session)
			: base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
			_aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
	
        /// <summary>
        /// Builds the proxy from a create notification. The base receives the notification, the
        /// object type is fixed, and any update packets bundled in the notification are applied
        /// through ProcessUpdateNotification before the object counts as loaded.
        /// </summary>
        internal FidShapeRectangle(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);

            UpdateObjectType(ObjectType.FidShapeRectangle);

            if (notificationCreate.NotificationUpdate != null)
            {
                // A create notification may carry no update part. In that case the private fields
                // keep their initializer defaults, since the base cannot reach them.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // Set by hand because this constructor body never calls LoadData, which is where
            // IsLoaded is otherwise turned on.
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);

        }

        /// <summary>
        /// Creates an association placeholder with no data and no server call. The fields keep
        /// their initializer defaults and the object is marked loaded at once. If IsResourceObject
        /// is true, a later LoadData on it returns early.
        /// </summary>
        internal FidShapeRectangle(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);

            UpdateObjectType(ObjectType.FidShapeRectangle);

			_aid = aid;

            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        #endregion


        #region backDoor methods

        /// <summary>
        /// Entry point for callers that hold the base contract type. The as-cast yields null for
        /// any other contract type, and such data is ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle dataCast = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle;
            if (dataCast != null)
            {
                LoadData(dataCast);
            }
        }
        
        /// <summary>
        /// Central loader used by the constructors and by Reload. Under LockObject it clears
        /// IsLoaded, fixes the OID, loads the base members and registers the instance. It then
        /// copies the thirteen fields, runs the completion hook and finally sets IsLoaded again.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle data)
        {
            lock (LockObject)
            {
                // Both conditions are needed. A non-resource object is reloaded every time, while
                // a resource object that is already loaded keeps its current values, even when
                // Reload passes fresher data.
                if (IsLoaded && IsResourceObject)
                {
                    // Member object is already loaded (can happen because of async callbacks)
                    return;
                }

                Logger.DoLog("Loading FidShapeRectangle with OID: {0}", data.OID_Long);

                // IsLoaded stays false if any later step throws, because nothing restores it in a
                // finally block.
                IsLoaded = false;

                // Translate temporary oid
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];

                // By this point a negative temporary OID has been replaced if the session's
                // MapOids knows it. For example, -7 mapped to 4012 makes both data.OID_Long and
                // this object's OID 4012. A negative OID that is absent from the map is kept as
                // is. The translated value is also written back into the caller's contract.
                SetOid(data.OID_Long);

                // Load base class members
                base.LoadData(data);
              
            // Registration in the newly-created cache comes after SetOid received the translated
            // id, so the key is not a temporary negative OID that MapOids could resolve.
            SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

             // All thirteen fields are overwritten, including Notch, which CreateInitialData never
             // sets. Nothing is merged with the previous state.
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
             _fieldRounding = data.Rounding;
             _fieldNotch = data.Notch;
            // Resource objects are also kept in the static non-server cache, the same cache that
            // OnDeserialization fills after a restore.
            if (IsResourceObject)
            {
                SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // The object type is set and OnLoadDataComplete receives the contract only after the
            // fields are filled, so that hook already sees the new values.
            UpdateObjectType(ObjectType.FidShapeRectangle);
            OnLoadDataComplete(data);
                
                IsLoaded = true;
            }
        }
    
        /// <summary>
        /// Reload fetches the current contract by OID, parent id and server object id and passes it
        /// to LoadData. Because LoadData returns early for a loaded resource object, such an object
        /// keeps its fields unchanged here.
        /// </summary>
        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting FidShapeRectangle.Reload()");
                }
                int nRetryCount = 0;
                lock (LockObject)
                {
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                continue;
                            }

                            // Reload_Long returns the full contract. Its values only take effect
                            // through the LoadData call that follows.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            LoadData(data);

                            SessionInstance.IsServiceAlive = true;
                            // Return leaves the method directly, since no transaction wraps a
                            // reload and nothing needs to run after the loop.
                            return;
                        }
                        catch (CommunicationException commException)
	                {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, commException, SessionInstance);
            }
                        catch (SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                        }
                        catch (Exception ex)  // significantProblem(s)
                        {
                            Logger.DoLog("FidShapeRectangle.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
		}

        #endregion
    

        #region interfaces

        /// <summary>
        /// Looked up on every call rather than kept in a field. The lookup uses the contract name
        /// and this object's session, so each server call gets whatever channel SessionManager
        /// holds for that session at that moment.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFidShapeRectangle GetChannel()
        {
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFidShapeRectangle>("IFidShapeRectangle", SessionInstance);
        }
        
        /// <summary>
        /// Hands out the same channel that GetChannel returns, typed as object.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }


        #endregion


        #region properties



        /// <summary>
        /// Specifies if lead is brighter than background (contrast)
        /// </summary>
		[Documentation("Specifies if lead is brighter than background (contrast)")]
		[Model(true)]
        [DefaultValue(true)]
		[PropertyStereoType(PropertyType.Primitive)]
        public bool FeatureIsBright
        {
            // The getter reads only the local cache and never contacts the service. It reflects
            // the last load, successful set, notification or undo.
            get { return _fieldFeatureIsBright; }
            set 
            {

                using (new Log4NetRuntimeContextScope("set_bool FeatureIsBright"))
                {
                    // Assigning the current value again returns before any transaction, server
                    // call or rollback record is made.
                    if (_fieldFeatureIsBright.Equals(value))
                        return;

                    // Setter pattern shared by every property below: TransactionScope outside,
                    // LockObject inside, then the same bounded retry loop that the constructors
                    // use.
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope dbTrans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int nRetryCount = 0;
                        lock (LockObject)
                        {
                            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                        continue;
                                    }

                                    // Order matters here. The service call comes first, so if it
                                    // throws, neither the rollback record nor the local field
                                    // changes. Only after it returns is the old value recorded and
                                    // the new one stored.
                                    GetChannel().set_FeatureIsBright_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    // The old value, not the new one, goes to RollbackManager
                                    // together with the property id that IUndo.Undo switches on.
                                    RollbackManager.Set(_fieldFeatureIsBright, PropertyId.FidShapeRectangle_FeatureIsBright, this);
                                    _fieldFeatureIsBright = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException commException)
	                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, commException, SessionInstance);
                }
                                catch (SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                                }
                                catch (Exception ex)  // significantProblem(s)
                                {
                                    Logger.DoLog("FidShapeRectangle:bool FeatureIsBright: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Commit runs after the lock is released but still inside the transaction
                        // scope.
                        dbTrans.Commit();
                    }
                }
            }
        }




        /// <summary>
        /// Width
        /// </summary>
		[Documentation("Width")]
		[Model(true)]
        [DefaultValue(0.3)]
		[PropertyStereoType(PropertyType.Primitive)]
		[RangeValue(0, 300)]
        public double Width
        {
            // RangeValue(0, 300) is attribute metadata only; this setter performs no range test
            // before sending the value.
            get { return _fieldWidth; }
            set 
            {

                using (new Log4NetRuntimeContextScope("set_double Width"))
                {
                    // double.Equals treats two NaN values as equal, unlike ==, so assigning NaN
                    // over NaN is also skipped. Otherwise a change as small as 0.3 to
                    // 0.30000000000000004 still counts as different and goes to the service.
                    if (_fieldWidth.Equals(value))
                        return;

                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope dbTrans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int nRetryCount = 0;
                        lock (LockObject)
                        {
                            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                        continue;
                                    }

                                    // Each set call sends OID_Long, ParentId_Long and
                                    // ServerObjectId along with the value, so the service receives
                                    // three ids for this sub-object.
                                    GetChannel().set_Width_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldWidth, PropertyId.FidShapeRectangle_Width, this);
                                    _fieldWidth = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException commException)
	                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, commException, SessionInstance);
                }
                                catch (SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                                }
                                catch (Exception ex)  // significantProblem(s)
                                {
                                    Logger.DoLog("FidShapeRectangle:double Width: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        dbTrans.Commit();
                    }
                }
            }
        }




        /// <summary>
        /// Length
        /// </summary>
		[Documentation("Length")]
		[Model(true)]
        [DefaultValue(1.6)]
		[PropertyStereoType(PropertyType.Primitive)]
		[RangeValue(0, 300)]
        public double Length
        {
            // Length shares Width's 0 to 300 range attribute, and its 1.6 default matches the
            // field initializer.
            get { return _fieldLength; }
            set 
            {

                using (new Log4NetRuntimeContextScope("set_double Length"))
                {
                    if (_fieldLength.Equals(value))
                        return;

                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope dbTrans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int nRetryCount = 0;
                        lock (LockObject)
                        {
                            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                        continue;
                                    }

                                    GetChannel().set_Length_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldLength, PropertyId.FidShapeRectangle_Length, this);
                                    _fieldLength = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException commException)
	                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, commException, SessionInstance);
                }
                                catch (SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                                }
                                catch (Exception ex)  // significantProblem(s)
                                {
                                    Logger.DoLog("FidShapeRectangle:double Length: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        dbTrans.Commit();
                    }
                }
            }
        }




        /// <summary>
        /// SizeTolX
        /// </summary>
		[Documentation("SizeTolX")]
		[Model(true)]
        [DefaultValue(0.2)]
		[PropertyStereoType(PropertyType.Primitive)]
		[RangeValue(0, 100)]
        public double SizeTolX
        {
            // Getters take no lock. A read on another thread can therefore run between a setter's
            // server call and its field write, and see the old value.
            get { return _fieldSizeTolX; }
            set 
            {

                using (new Log4NetRuntimeContextScope("set_double SizeTolX"))
                {
                    if (_fieldSizeTolX.Equals(value))
                        return;

                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope dbTrans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int nRetryCount = 0;
                        lock (LockObject)
                        {
                            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                        continue;
                                    }

                                    GetChannel().set_SizeTolX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldSizeTolX, PropertyId.FidShapeRectangle_SizeTolX, this);
                                    _fieldSizeTolX = value;
                                    SessionInstance.IsServiceAlive = true;
                                    // Uses break rather than return because Commit still has to
                                    // run after the lock is released.
                                    break;
                                }
                                catch (CommunicationException commException)
	                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, commException, SessionInstance);
                }
                                catch (SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                                }
                                catch (Exception ex)  // significantProblem(s)
                                {
                                    Logger.DoLog("FidShapeRectangle:double SizeTolX: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        dbTrans.Commit();
                    }
                }
            }
        }




        /// <summary>
        /// SizeTolY
        /// </summary>
		[Documentation("SizeTolY")]
		[Model(true)]
        [DefaultValue(0.05)]
		[PropertyStereoType(PropertyType.Primitive)]
		[RangeValue(0, 100)]
        public double SizeTolY
        {
            get { return _fieldSizeTolY; }
            set 
            {

                using (new Log4NetRuntimeContextScope("set_double SizeTolY"))
                {
                    if (_fieldSizeTolY.Equals(value))
                        return;

                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope dbTrans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int nRetryCount = 0;
                        lock (LockObject)
                        {
                            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                        continue;
                                    }

                                    GetChannel().set_SizeTolY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldSizeTolY, PropertyId.FidShapeRectangle_SizeTolY, this);
                                    _fieldSizeTolY = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException commException)
	                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, commException, SessionInstance);
                }
                                catch (SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                                }
                                catch (Exception ex)  // significantProblem(s)
                                {
                                    Logger.DoLog("FidShapeRectangle:double SizeTolY: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        dbTrans.Commit();
                    }
                }
            }
        }




        /// <summary>
        /// Open or closed
        /// </summary>
		[Documentation("Open or closed")]
		[Model(true)]
        [DefaultValue(false)]
		[PropertyStereoType(PropertyType.Primitive)]
        public bool Open
        {
            // Open is a plain flag. Thickness and ThicknessTol keep their stored values whatever
            // Open is, since no code here ties them together.
            get { return _fieldOpen; }
            set 
            {

                using (new Log4NetRuntimeContextScope("set_bool Open"))
                {
                    if (_fieldOpen.Equals(value))
                        return;

                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope dbTrans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int nRetryCount = 0;
                        lock (LockObject)
                        {
                            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                        continue;
                                    }

                                    // Example: turning Open from false to true sends true to the
                                    // service, records false for rollback, then stores true.
                                    GetChannel().set_Open_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldOpen, PropertyId.FidShapeRectangle_Open, this);
                                    _fieldOpen = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException commException)
	                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, commException, SessionInstance);
                }
                                catch (SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                                }
                                catch (Exception ex)  // significantProblem(s)
                                {
                                    Logger.DoLog("FidShapeRectangle:bool Open: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        dbTrans.Commit();
                    }
                }
            }
        }




        /// <summary>
        /// Thickness of the feature if open
        /// </summary>
		[Documentation("Thickness of the feature if open")]
		[Model(true)]
        [DefaultValue(0.1)]
		[PropertyStereoType(PropertyType.Primitive)]
		[RangeValue(0, 100)]
        public double Thickness
        {
            // Thickness is stored and sent independently of Open; no code in this class checks
            // Open before accepting a thickness.
            get { return _fieldThickness; }
            set 
            {

                using (new Log4NetRuntimeContextScope("set_double Thickness"))
                {
                    if (_fieldThickness.Equals(value))
                        return;

                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope dbTrans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int nRetryCount = 0;
                        lock (LockObject)
                        {
                            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                        continue;
                                    }

                                    GetChannel().set_Thickness_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldThickness, PropertyId.FidShapeRectangle_Thickness, this);
                                    _fieldThickness = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException commException)
	                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, commException, SessionInstance);
                }
                                catch (SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                                }
                                catch (Exception ex)  // significantProblem(s)
                                {
                                    Logger.DoLog("FidShapeRectangle:double Thickness: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        dbTrans.Commit();
                    }
                }
            }
        }




        /// <summary>
        /// Thickness tolerance
        /// </summary>
		[Documentation("Thickness tolerance")]
		[Model(true)]
        [DefaultValue(0.01)]
		[PropertyStereoType(PropertyType.Primitive)]
		[RangeValue(0, 100)]
        public double ThicknessTol
        {
            get { return _fieldThicknessTol; }
            set 
            {

                using (new Log4NetRuntimeContextScope("set_double ThicknessTol"))
                {
                    if (_fieldThicknessTol.Equals(value))
                        return;

                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope dbTrans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int nRetryCount = 0;
                        lock (LockObject)
                        {
                            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                        continue;
                                    }

                                    GetChannel().set_ThicknessTol_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldThicknessTol, PropertyId.FidShapeRectangle_ThicknessTol, this);
                                    _fieldThicknessTol = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException commException)
	                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, commException, SessionInstance);
                }
                                catch (SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                                }
                                catch (Exception ex)  // significantProblem(s)
                                {
                                    Logger.DoLog("FidShapeRectangle:double ThicknessTol: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        dbTrans.Commit();
                    }
                }
            }
        }




        /// <summary>
        /// Changes an object's color
        /// </summary>
		[Documentation("Changes an object's color")]
		[Model(true)]
        [DefaultValue(null)]
		[PropertyStereoType(PropertyType.Primitive)]
        public Color Color
        {
            get { return _fieldColor; }
            set 
            {

                using (new Log4NetRuntimeContextScope("set_System.Drawing.Color Color"))
                {
                    // System.Drawing.Color.Equals compares more than the ARGB value. A named color
                    // such as Color.Red and Color.FromArgb(255, 0, 0) are not equal, so assigning
                    // one over the other still calls the service.
                    if (_fieldColor.Equals(value))
                        return;

                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope dbTrans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int nRetryCount = 0;
                        lock (LockObject)
                        {
                            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                        continue;
                                    }

                                    GetChannel().set_Color_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    // The old Color is boxed into the rollback record, and Undo
                                    // unboxes it again with a (Color) cast.
                                    RollbackManager.Set(_fieldColor, PropertyId.FidShapeRectangle_Color, this);
                                    _fieldColor = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException commException)
	                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, commException, SessionInstance);
                }
                                catch (SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                                }
                                catch (Exception ex)  // significantProblem(s)
                                {
                                    Logger.DoLog("FidShapeRectangle:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        dbTrans.Commit();
                    }
                }
            }
        }




        /// <summary>
        /// OffsetX
        /// </summary>
		[Documentation("OffsetX")]
		[Model(true)]
        [DefaultValue(0)]
		[PropertyStereoType(PropertyType.Primitive)]
		[RangeValue(-100, 100)]
        public double OffsetX
        {
            // The offsets are the only values here whose range attribute allows negatives, from
            // -100 to 100.
            get { return _fieldOffsetX; }
            set 
            {

                using (new Log4NetRuntimeContextScope("set_double OffsetX"))
                {
                    if (_fieldOffsetX.Equals(value))
                        return;

                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope dbTrans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int nRetryCount = 0;
                        lock (LockObject)
                        {
                            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                        continue;
                                    }

                                    // Example: moving the offset from 0 to -2.5 sends -2.5,
                                    // records 0 for rollback, then stores -2.5.
                                    GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldOffsetX, PropertyId.FidShapeRectangle_OffsetX, this);
                                    _fieldOffsetX = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException commException)
	                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, commException, SessionInstance);
                }
                                catch (SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                                } 
                                catch (Exception ex)  // significantProblem(s)
                                {
                                    Logger.DoLog("FidShapeRectangle:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        dbTrans.Commit();
                    }
                }
            }
        }




        /// <summary>
        /// OffsetY
        /// </summary>
		[Documentation("OffsetY")]
		[Model(true)]
        [DefaultValue(0)]
		[PropertyStereoType(PropertyType.Primitive)]
		[RangeValue(-100, 100)]
        public double OffsetY
        {
            get { return _fieldOffsetY; }
            set 
            {

                using (new Log4NetRuntimeContextScope("set_double OffsetY"))
                {
                    if (_fieldOffsetY.Equals(value))
                        return;

                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope dbTrans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int nRetryCount = 0;
                        lock (LockObject)
                        {
                            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                        continue;
                                    }

                                    GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldOffsetY, PropertyId.FidShapeRectangle_OffsetY, this);
                                    _fieldOffsetY = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException commException)
	                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, commException, SessionInstance);
                }
                                catch (SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                                }
                                catch (Exception ex)  // significantProblem(s)
                                {
                                    Logger.DoLog("FidShapeRectangle:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        dbTrans.Commit();
                    }
                }
            }
        }




        /// <summary>
        /// Rounding in the edges of the rectangle.
        /// </summary>
		[Documentation("Rounding in the edges of the rectangle.")]
		[Model(true)]
        [DefaultValue(0)]
		[PropertyStereoType(PropertyType.Primitive)]
		[RangeValue(0, 150)]
        public double Rounding
        {
            // RangeValue(0, 150) is metadata only. The constructor overloads without dRounding
            // leave this value to the contract the service returns.
            get { return _fieldRounding; }
            set 
            {

                using (new Log4NetRuntimeContextScope("set_double Rounding"))
                {
                    if (_fieldRounding.Equals(value))
                        return;

                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope dbTrans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int nRetryCount = 0;
                        lock (LockObject)
                        {
                            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                        continue;
                                    }

                                    GetChannel().set_Rounding_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldRounding, PropertyId.FidShapeRectangle_Rounding, this);
                                    _fieldRounding = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException commException)
	                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, commException, SessionInstance);
                }
                                catch (SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                                }
                                catch (Exception ex)  // significantProblem(s)
                                {
                                    Logger.DoLog("FidShapeRectangle:double Rounding: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        dbTrans.Commit();
                    }
                }
            }
        }




        /// <summary>
        /// Relevant for oblong holes.
        /// </summary>
		[Documentation("Relevant for oblong holes.")]
		[Model(true)]
        [DefaultValue(false)]
		[PropertyStereoType(PropertyType.Primitive)]
        public bool Notch
        {
            get { return _fieldNotch; }
            set 
            {

                using (new Log4NetRuntimeContextScope("set_bool Notch"))
                {
                    if (_fieldNotch.Equals(value))
                        return;

                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope dbTrans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int nRetryCount = 0;
                        lock (LockObject)
                        {
                            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                        continue;
                                    }

                                    GetChannel().set_Notch_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldNotch, PropertyId.FidShapeRectangle_Notch, this);
                                    _fieldNotch = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException commException)
	                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, commException, SessionInstance);
                }
                                catch (SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                                }
                                catch (Exception ex)  // significantProblem(s)
                                {
                                    Logger.DoLog("FidShapeRectangle:bool Notch: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        dbTrans.Commit();
                    }
                }
            }
        }



        #endregion


        #region methods


        /// <summary>
        /// Tells the service that this object's association changed. It sends ServerObjectId,
        /// ParentId_Long, ServerObjectId again and _aid cast to int. It uses the setters' lock and
        /// retry loop, but no TransactionScope and no rollback record, and it changes no local
        /// field.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting FidShapeRectangle.OnUpdatedAssociation()");
                }

                int nRetryCount = 0;
                lock (LockObject)
                {
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                continue;
                            }

                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                        catch (CommunicationException commException)
	                {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, commException, SessionInstance);
            }
                        catch (SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                        }
                        catch (Exception ex)  // significantProblem(s)
                        {
                            Logger.DoLog("FidShapeRectangle.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
		}

        /// <summary>
        /// Create notifications for child objects go to the custom hook unchanged; this class adds
        /// no handling of its own.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            var nAid = notificationCreate.AID_Int;

                    OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Delete handling is left entirely to the custom hook, and its bool result is returned as
        /// is.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies each packet in the order received. Known property ids go to SetVersionAndUpdate
        /// together with the packet version and the field passed by ref, so that helper can update
        /// the cached value in place.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int nNewVersion = packet.Version;
                
                // The int id is cast to PropertyId. Any id that no case matches goes to
                // OnCustomProcessUpdateNotification.
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.FidShapeRectangle_FeatureIsBright:
						// The (bool) and (double) casts unbox packet.NewValue, so the boxed value
						// must be exactly that type. A boxed int or float throws
						// InvalidCastException here.
						SetVersionAndUpdate(PropertyId.FidShapeRectangle_FeatureIsBright, nNewVersion, ref _fieldFeatureIsBright, (bool)packet.NewValue);
                        break;

                    case PropertyId.FidShapeRectangle_Width:
						SetVersionAndUpdate(PropertyId.FidShapeRectangle_Width, nNewVersion, ref _fieldWidth, (double)packet.NewValue);
                        break;

                    case PropertyId.FidShapeRectangle_Length:
						SetVersionAndUpdate(PropertyId.FidShapeRectangle_Length, nNewVersion, ref _fieldLength, (double)packet.NewValue);
                        break;

                    case PropertyId.FidShapeRectangle_SizeTolX:
						SetVersionAndUpdate(PropertyId.FidShapeRectangle_SizeTolX, nNewVersion, ref _fieldSizeTolX, (double)packet.NewValue);
                        break;

                    case PropertyId.FidShapeRectangle_SizeTolY:
						SetVersionAndUpdate(PropertyId.FidShapeRectangle_SizeTolY, nNewVersion, ref _fieldSizeTolY, (double)packet.NewValue);
                        break;

                    case PropertyId.FidShapeRectangle_Open:
						SetVersionAndUpdate(PropertyId.FidShapeRectangle_Open, nNewVersion, ref _fieldOpen, (bool)packet.NewValue);
                        break;

                    case PropertyId.FidShapeRectangle_Thickness:
						SetVersionAndUpdate(PropertyId.FidShapeRectangle_Thickness, nNewVersion, ref _fieldThickness, (double)packet.NewValue);
                        break;

                    case PropertyId.FidShapeRectangle_ThicknessTol:
						SetVersionAndUpdate(PropertyId.FidShapeRectangle_ThicknessTol, nNewVersion, ref _fieldThicknessTol, (double)packet.NewValue);
                        break;

                    case PropertyId.FidShapeRectangle_Color:
                        // Color reads packet.ColorValue rather than NewValue and is written
                        // directly, without SetVersionAndUpdate, so no version is passed along for
                        // it.
                        _fieldColor = packet.ColorValue;
                        break;

                    case PropertyId.FidShapeRectangle_OffsetX:
						SetVersionAndUpdate(PropertyId.FidShapeRectangle_OffsetX, nNewVersion, ref _fieldOffsetX, (double)packet.NewValue);
                        break;

                    case PropertyId.FidShapeRectangle_OffsetY:
						SetVersionAndUpdate(PropertyId.FidShapeRectangle_OffsetY, nNewVersion, ref _fieldOffsetY, (double)packet.NewValue);
                        break;

                    case PropertyId.FidShapeRectangle_Rounding:
						SetVersionAndUpdate(PropertyId.FidShapeRectangle_Rounding, nNewVersion, ref _fieldRounding, (double)packet.NewValue);
                        break;

                    case PropertyId.FidShapeRectangle_Notch:
						SetVersionAndUpdate(PropertyId.FidShapeRectangle_Notch, nNewVersion, ref _fieldNotch, (bool)packet.NewValue);
                        break;

                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }


        /// <summary>
        /// The int overload widens the id to long and forwards it; every int fits in a long, so
        /// nothing is lost.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((Int64)nOid);
        }

        /// <summary>
        /// Wraps InternalFindObject with logging only; the lookup rules live there.
        /// </summary>
        public override IObject FindObject(Int64 nOid)
        {
            IObject result = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FidShapeRectangle[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                result = InternalFindObject(nOid);
            }
            catch (Exception ex) // significantProblem(s)
            {
                Logger.DoLog("FidShapeRectangle.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The finally block runs on success and on exception. After an exception, result
                // is still null, so "did not find" is logged before the exception propagates.
                if (result != null)
                {
                    Logger.DoLog("FidShapeRectangle[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("FidShapeRectangle[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }

            return result;
        }



        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((Int64)nOid);
        }

        /// <summary>
        /// Same wrapping as FindObject, but it delegates to InternalFindObjectDeep and runs inside
        /// a runtime context scope.
        /// </summary>
        public override IObject FindObjectDeep(Int64 nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject result = null;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting FidShapeRectangle[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }
                try
                {
                    result = InternalFindObjectDeep(nOid);
                }
                catch (Exception ex) // significantProblem(s)
                {
                    Logger.DoLog("FidShapeRectangle.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    if (result != null)
                {
                        Logger.DoLog("FidShapeRectangle[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
                }
                else
                {
                        Logger.DoLog("FidShapeRectangle[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }

                return result;
            }
        }


        /// <summary>
        /// Collects server objects below this one into the caller's dictionary through
        /// InternalGetChildServerObjects. The dictionary is filled in place and nothing is
        /// returned.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // Checked before logging because the finally block reads dictServerObjects.Count.
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting FidShapeRectangle[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }
                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex) // significantProblem(s)
                {
                    Logger.DoLog("FidShapeRectangle.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // Logs the dictionary's total count, which includes entries the caller had
                    // already added, not only those added by this call.
                    Logger.DoLog("FidShapeRectangle[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }
		
		
        /// <summary>
        /// Has no log scope. A null list is rejected before InternalGetChildSubObjects adds this
        /// object and its sub-objects to it.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex) // significantProblem(s)
            {
                Logger.DoLog("FidShapeRectangle.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((Int64)nServerObjectId);
        }

        /// <summary>
        /// The inner call does no comparison against this object's own id; see
        /// InternalFindServerObject.
        /// </summary>
        public override IObject FindServerObject(Int64 nServerObjectId)
        {
            IObject result = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FidShapeRectangle[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                result = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex) // significantProblem(s)
            {
                Logger.DoLog("FidShapeRectangle.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("FidShapeRectangle[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("FidShapeRectangle[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }

            return result;
            
            
        }
        
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((Int64)nOid);
        }

        /// <summary>
        /// Wraps InternalIsReferencedInHierarchy. The finally block logs the result, which is still
        /// false if the inner call threw.
        /// </summary>
        public override bool IsReferencedInHierarchy(Int64 nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool result = false;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting FidShapeRectangle[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }
                try
                {
                    result = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception ex) // significantProblem(s)
                {
                    Logger.DoLog("FidShapeRectangle.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("FidShapeRectangle[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID_Long);
                }

                return result;
            }
        }
        #endregion


        #region IUndo
        /// <summary>
        /// Restores one property from an undo record, reading only operation[0]. For an id of this
        /// class, the current field value is logged and swapped out, and the recorded value is
        /// written in. No service call is made for those ids.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty undoInst = operation[0];
            PropertyId nPropertyId = undoInst.Id;
            object objValue = undoInst.Value;

            switch (nPropertyId)
            {
                case PropertyId.FidShapeRectangle_FeatureIsBright:
                    // The log line shows the value being replaced and the recorded value. A null
                    // record prints as empty text, because the conditional yields null inside the
                    // concatenation.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldFeatureIsBright + "] Orig Value = [" + (objValue != null ? objValue.ToString() : null) + "].", "Undo");
                    object tmp_FeatureIsBright = _fieldFeatureIsBright;
                    // The unboxing cast needs objValue to be a boxed bool; a null value throws
                    // NullReferenceException here.
                    _fieldFeatureIsBright = (bool)objValue;
                    objValue = tmp_FeatureIsBright;
                    break;




                case PropertyId.FidShapeRectangle_Width:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldWidth + "] Orig Value = [" + (objValue != null ? objValue.ToString() : null) + "].", "Undo");
                    object tmp_Width = _fieldWidth;
                    // Example: with the field at 0.5 and a recorded 0.3, _fieldWidth becomes 0.3
                    // and objValue then holds 0.5, the value just replaced.
                    _fieldWidth = (double)objValue;
                    objValue = tmp_Width;
                    break;




                case PropertyId.FidShapeRectangle_Length:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldLength + "] Orig Value = [" + (objValue != null ? objValue.ToString() : null) + "].", "Undo");
                    object tmp_Length = _fieldLength;
                    _fieldLength = (double)objValue;
                    objValue = tmp_Length;
                    break;




                case PropertyId.FidShapeRectangle_SizeTolX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldSizeTolX + "] Orig Value = [" + (objValue != null ? objValue.ToString() : null) + "].", "Undo");
                    object tmp_SizeTolX = _fieldSizeTolX;
                    _fieldSizeTolX = (double)objValue;
                    objValue = tmp_SizeTolX;
                    break;




                case PropertyId.FidShapeRectangle_SizeTolY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldSizeTolY + "] Orig Value = [" + (objValue != null ? objValue.ToString() : null) + "].", "Undo");
                    object tmp_SizeTolY = _fieldSizeTolY;
                    _fieldSizeTolY = (double)objValue;
                    objValue = tmp_SizeTolY;
                    break;




                case PropertyId.FidShapeRectangle_Open:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldOpen + "] Orig Value = [" + (objValue != null ? objValue.ToString() : null) + "].", "Undo");
                    object tmp_Open = _fieldOpen;
                    _fieldOpen = (bool)objValue;
                    objValue = tmp_Open;
                    break;




                case PropertyId.FidShapeRectangle_Thickness:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldThickness + "] Orig Value = [" + (objValue != null ? objValue.ToString() : null) + "].", "Undo");
                    object tmp_Thickness = _fieldThickness;
                    _fieldThickness = (double)objValue;
                    objValue = tmp_Thickness;
                    break;




                case PropertyId.FidShapeRectangle_ThicknessTol:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldThicknessTol + "] Orig Value = [" + (objValue != null ? objValue.ToString() : null) + "].", "Undo");
                    object tmp_ThicknessTol = _fieldThicknessTol;
                    _fieldThicknessTol = (double)objValue;
                    objValue = tmp_ThicknessTol;
                    break;




                case PropertyId.FidShapeRectangle_Color:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldColor + "] Orig Value = [" + (objValue != null ? objValue.ToString() : null) + "].", "Undo");
                    object tmp_Color = _fieldColor;
                    _fieldColor = (Color)objValue;
                    objValue = tmp_Color;
                    break;




                case PropertyId.FidShapeRectangle_OffsetX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + (objValue != null ? objValue.ToString() : null) + "].", "Undo");
                    object tmp_OffsetX = _fieldOffsetX;
                    _fieldOffsetX = (double)objValue;
                    objValue = tmp_OffsetX;
                    break;




                case PropertyId.FidShapeRectangle_OffsetY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + (objValue != null ? objValue.ToString() : null) + "].", "Undo");
                    object tmp_OffsetY = _fieldOffsetY;
                    _fieldOffsetY = (double)objValue;
                    objValue = tmp_OffsetY;
                    break;




                case PropertyId.FidShapeRectangle_Rounding:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldRounding + "] Orig Value = [" + (objValue != null ? objValue.ToString() : null) + "].", "Undo");
                    object tmp_Rounding = _fieldRounding;
                    _fieldRounding = (double)objValue;
                    objValue = tmp_Rounding;
                    break;




                case PropertyId.FidShapeRectangle_Notch:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldNotch + "] Orig Value = [" + (objValue != null ? objValue.ToString() : null) + "].", "Undo");
                    object tmp_Notch = _fieldNotch;
                    _fieldNotch = (bool)objValue;
                    objValue = tmp_Notch;
                    break;






                default:
                    // Ids that do not belong to this class go to OnCustomUndo, and its return
                    // value replaces objValue.
                    objValue = OnCustomUndo(nPropertyId, objValue);
                    break;
            }
        }
        #endregion


        #region Object Interface handling

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((Int64)nOid);
        }
        
        /// <summary>
        /// Matches this object by its own OID first, then asks OnInternalFindObject. When nOid
        /// equals OID_Long, this is returned without calling the hook.
        /// </summary>
        public override IObject InternalFindObject(Int64 nOid)
        {
            try
            {
				if (OID_Long == nOid)
				{
					return this;
				}
                return OnInternalFindObject(nOid);
            }
            catch (Exception ex) // significantProblem(s)
            {
                Logger.DoLog("FidShapeRectangle.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }




        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((Int64)nOid);
        }
        
        /// <summary>
        /// Same self-check as InternalFindObject, but it falls through to the deep variant of the
        /// hook.
        /// </summary>
        public override IObject InternalFindObjectDeep(Int64 nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }

                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception ex) // significantProblem(s)
            {
                Logger.DoLog("FidShapeRectangle.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((Int64)nServerObjectId);
        }

        /// <summary>
        /// No comparison against this object's own id happens here; the result comes entirely from
        /// OnInternalFindServerObject.
        /// </summary>
        public override IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {

                return OnInternalFindServerObject(nServerObjectId);

            }
            catch (Exception ex) // significantProblem(s)
            {
                Logger.DoLog("FidShapeRectangle.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised by one before the hook sees it. For example, a call with
                // level 0 passes 1 on, and because the int is passed by value the caller's
                // variable stays 0.
                nHierarchyLevel++;

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex) // significantProblem(s)
            {
                Logger.DoLog("FidShapeRectangle.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before its own sub-objects, so the list reads parent first.
                // A List allows duplicates, so calling twice with the same list adds this object
                // twice.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex) // significantProblem(s)
            {
                Logger.DoLog("FidShapeRectangle.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((Int64)nOid);
        }
        
        public override bool InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
				// A match on its own OID counts as referenced; otherwise
				// OnInternalIsReferencedInHierarchy decides.
				if (OID_Long == nOid)
				{
					return true;
				}
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex) // significantProblem(s)
            {
                Logger.DoLog("FidShapeRectangle.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
    }
} 
