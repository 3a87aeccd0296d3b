/*
 * Keeps a client-side proxy of a server-side FidShapeEllipse object, with twelve attribute values
 * cached in local fields. Each property setter first sends its value through a service channel
 * that SessionManager supplies per call, then records the old value for rollback and updates the
 * cache. The create constructors and the data-based constructors pass the server's data through
 * LoadData, which remaps negative OIDs, registers the proxy in the session's object cache and
 * copies the fields. Every remote call runs in the same loop, under LockObject, with retries
 * handled by ReliableChannelHelper. Server update notifications and undo operations write the
 * cached fields directly, and the lookup and hierarchy methods wrap base-class hooks with logging.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.Common.Proxy;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Obs = System.ObsoleteAttribute;
using Masd = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Moda = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Mosht = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Mort = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Mot = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Mos = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Mosi = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Mosbss = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary />
    [Serializable]
    public sealed class FidShapeEllipse : Mosbss.NonServerObjectBase, IDeserializationCallback, Mosi.IProxy, Mosi.IUndo
    {
        /// <summary>
        /// Cached copies of the twelve server attributes. Only LoadData, the property setters,
        /// ProcessUpdateNotification and Undo write them, and the getters return them without
        /// contacting the service. A field without an initializer starts at the language default:
        /// false for the bools, 0 for the two offsets and default(Color), which is Color.Empty, for
        /// the color.
        /// </summary>
        private bool _fieldOpen;
        private System.Drawing.Color _fieldColor;
        private double _fieldOffsetX;
        private double _fieldOffsetY;
        private bool _fieldCheckFiducialInnerCircle;
        /// <summary>
        /// These initializers match the DefaultValueAttribute on each property (true, 0.3, 1.6,
        /// 0.2, 0.05, 0.1, 0.01). LoadData overwrites them, so they stay visible only on paths that
        /// never call LoadData, such as the notification and association constructors, and only for
        /// attributes that no update packet touches.
        /// </summary>
        private bool _fieldFeatureIsBright = true;
        private double _fieldWidth = 0.3;
        private double _fieldLength = 1.6;
        private double _fieldSizeTolX = 0.2;
        private double _fieldSizeTolY = 0.05;
        private double _fieldThickness = 0.1;
        private double _fieldThicknessTol = 0.01;
        #region IDeserializationCallback Membres

        /// <summary>
        /// Runs after the serializer has rebuilt the object graph. The session is set first so that
        /// the _session check below sees the session chosen for deserialization rather than
        /// whatever the field held before.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            SetSessionInstance(Mosht.Session.InitializingSessionForDeserialization);
            // restore the instance in the object cache if not present
            if ((_session != null) && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            }
            // Parent links are restored last, once the session and the cache entry are in place.
            SetParentsAfterDeserialization();
        }

        #endregion

        #region Constructors

        /// <summary />
        [Obs("This constructor only works when connecting to one SPI adapter. Please use FidShapeEllipse(ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
        public FidShapeEllipse(System.Nullable<bool> bFeatureIsBright, System.Nullable<double> dWidth, System.Nullable<double> dLength, System.Nullable<double> dSizeTolX, System.Nullable<double> dSizeTolY, System.Nullable<bool> bOpen, System.Nullable<double> dThickness, System.Nullable<double> dThicknessTol, System.Nullable<System.Drawing.Color> objColor, System.Nullable<double> dOffsetX, System.Nullable<double> dOffsetY, System.Nullable<bool> bCheckFiducialInnerCircle)
        {
            // Obsolete create constructor. It relies on the base's parameterless construction, so
            // SessionInstance is not taken from an argument. Only non-null arguments are copied
            // into the contract object before the single create call, and every argument left null
            // keeps the contract object's own initial value.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FidShapeEllipse(bFeatureIsBright,dWidth,dLength,dSizeTolX,dSizeTolY,bOpen,dThickness,dThicknessTol,objColor,dOffsetX,dOffsetY,bCheckFiducialInnerCircle)");
            }
            // The create runs inside a TransactionScope. A rethrown exception leaves the using
            // block and disposes the scope without Commit having run. Commit is reached only when
            // the retry loop ends without an exception.
            using (Mosht.TransactionScope ts = new Mosht.TransactionScope(SessionInstance))
            {
                // Nothing in this method increments retryCounter. Only ForceCheckAlive and
                // HandleCommunicationError receive it by ref, so the loop bound is reached only
                // through them. Example: with MaxNumberOfRetryAttempts at 3, the loop stops once
                // the helpers have raised the counter to 3.
                int retryCounter = 0;
                // LockObject is held across the remote call and across every retry. Another thread
                // that locks this proxy waits until the creation has finished or failed.
                lock (LockObject)
                {
                    while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // The service call is skipped only while the session considers the
                            // service down and is not initializing. During initialization the
                            // create is attempted even when IsServiceAlive is false.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // call method in helper class and let the method raise a 'SessionInitializingOperationInterruptedException' exception or retry connecting if necessary
                                Mosht.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                            }
                            else
                            {
                                // The contract object is rebuilt on every loop pass because it is
                                // created inside this branch, so a retried create always sends a
                                // fresh copy. Example: dWidth = 2.0 with all other arguments null
                                // sends Width 2.0 and the contract's initial values for the rest.
                                Mos.FidShapeEllipse data = new Mos.FidShapeEllipse();
                                if (bFeatureIsBright != null)
                                {
                                    data.FeatureIsBright = (bool)bFeatureIsBright;
                                }
                                if (dWidth != null)
                                {
                                    data.Width = (double)dWidth;
                                }
                                if (dLength != null)
                                {
                                    data.Length = (double)dLength;
                                }
                                if (dSizeTolX != null)
                                {
                                    data.SizeTolX = (double)dSizeTolX;
                                }
                                if (dSizeTolY != null)
                                {
                                    data.SizeTolY = (double)dSizeTolY;
                                }
                                if (bOpen != null)
                                {
                                    data.Open = (bool)bOpen;
                                }
                                if (dThickness != null)
                                {
                                    data.Thickness = (double)dThickness;
                                }
                                if (dThicknessTol != null)
                                {
                                    data.ThicknessTol = (double)dThicknessTol;
                                }
                                if (objColor != null)
                                {
                                    // Color is a struct, so the cast unwraps the nullable into a
                                    // copy. A null objColor leaves the contract's color as it is.
                                    data.Color = (System.Drawing.Color)objColor;
                                }
                                if (dOffsetX != null)
                                {
                                    data.OffsetX = (double)dOffsetX;
                                }
                                if (dOffsetY != null)
                                {
                                    data.OffsetY = (double)dOffsetY;
                                }
                                if (bCheckFiducialInnerCircle != null)
                                {
                                    data.CheckFiducialInnerCircle = (bool)bCheckFiducialInnerCircle;
                                }
                                // The server returns the created object's data, and LoadData takes
                                // the OID and all twelve attributes from that reply rather than
                                // from the arguments. A value the server changes on creation
                                // therefore ends up in the cache.
                                LoadData(GetChannel().CreateWithInitialData(data));
                                // A successful round trip marks the service alive, so later calls
                                // skip ForceCheckAlive. The break leaves the loop so that Commit
                                // can run.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            // A WCF communication failure goes to the helper with the counter by
                            // ref. If the helper neither throws nor pushes the counter to the
                            // limit, the next pass retries the whole create.
                            Mosht.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            // Socket failures get the same handling as communication failures.
                            Mosht.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            // Any other exception is logged with the full parameter list and
                            // rethrown unchanged. No retry follows, and the transaction scope is
                            // disposed without Commit.
                            Logger.DoLog("FidShapeEllipse(bool? bFeatureIsBright,double? dWidth,double? dLength,double? dSizeTolX,double? dSizeTolY,bool? bOpen,double? dThickness,double? dThicknessTol,System.Drawing.Color? objColor,double? dOffsetX,double? dOffsetY,bool? bCheckFiducialInnerCircle): Got exception!", Logger.LogLevel.Error, e);

                            throw;
                        }
                    }
                }
                // Reached after the loop however it ended without an exception, including when the
                // helpers pushed retryCounter to the limit before any create had succeeded.
                ts.Commit();
            }
            return;
        }

        /// <summary />
        public FidShapeEllipse(System.Nullable<bool> bFeatureIsBright, System.Nullable<double> dWidth, System.Nullable<double> dLength, System.Nullable<double> dSizeTolX, System.Nullable<double> dSizeTolY, System.Nullable<bool> bOpen, System.Nullable<double> dThickness, System.Nullable<double> dThicknessTol, System.Nullable<System.Drawing.Color> objColor, System.Nullable<double> dOffsetX, System.Nullable<double> dOffsetY, System.Nullable<bool> bCheckFiducialInnerCircle, Mosht.Session session) : base (session)
        {
            // Same create path as the overload above, except that SessionInstance is the session
            // handed to base(session). The channel, the object cache, MapOids and the transaction
            // all come from that session.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FidShapeEllipse(bFeatureIsBright,dWidth,dLength,dSizeTolX,dSizeTolY,bOpen,dThickness,dThicknessTol,objColor,dOffsetX,dOffsetY,bCheckFiducialInnerCircle)");
            }
            // The transaction scope is bound to the passed session, so Commit affects that
            // session's transaction only.
            using (Mosht.TransactionScope ts = new Mosht.TransactionScope(SessionInstance))
            {
                int retryCounter = 0;
                lock (LockObject)
                {
                    // The retry limit is read from the passed session on every pass, so each
                    // session can use its own MaxNumberOfRetryAttempts.
                    while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // call method in helper class and let the method raise a 'SessionInitializingOperationInterruptedException' exception or retry connecting if necessary
                                Mosht.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                            }
                            else
                            {
                                Mos.FidShapeEllipse data = new Mos.FidShapeEllipse();
                                if (bFeatureIsBright != null)
                                {
                                    data.FeatureIsBright = (bool)bFeatureIsBright;
                                }
                                if (dWidth != null)
                                {
                                    data.Width = (double)dWidth;
                                }
                                if (dLength != null)
                                {
                                    data.Length = (double)dLength;
                                }
                                if (dSizeTolX != null)
                                {
                                    data.SizeTolX = (double)dSizeTolX;
                                }
                                if (dSizeTolY != null)
                                {
                                    data.SizeTolY = (double)dSizeTolY;
                                }
                                if (bOpen != null)
                                {
                                    data.Open = (bool)bOpen;
                                }
                                if (dThickness != null)
                                {
                                    data.Thickness = (double)dThickness;
                                }
                                if (dThicknessTol != null)
                                {
                                    data.ThicknessTol = (double)dThicknessTol;
                                }
                                if (objColor != null)
                                {
                                    data.Color = (System.Drawing.Color)objColor;
                                }
                                if (dOffsetX != null)
                                {
                                    data.OffsetX = (double)dOffsetX;
                                }
                                if (dOffsetY != null)
                                {
                                    data.OffsetY = (double)dOffsetY;
                                }
                                if (bCheckFiducialInnerCircle != null)
                                {
                                    data.CheckFiducialInnerCircle = (bool)bCheckFiducialInnerCircle;
                                }
                        // LoadData locks LockObject again on the thread that already holds it. C#
                        // lock is reentrant for the same thread, so this nested call does not
                        // block.
                        LoadData(GetChannel().CreateWithInitialData(data));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            Mosht.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            Mosht.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            // The logged signature includes the session parameter, which lets log
                            // readers tell the two overloads apart.
                            Logger.DoLog("FidShapeEllipse(bool? bFeatureIsBright,double? dWidth,double? dLength,double? dSizeTolX,double? dSizeTolY,bool? bOpen,double? dThickness,double? dThicknessTol,System.Drawing.Color? objColor,double? dOffsetX,double? dOffsetY,bool? bCheckFiducialInnerCircle, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);

                            throw;
                        }
                    }
                }
                ts.Commit();
            }
            return;
        }

        /// <summary />
        [Obs("This constructor only works when connecting to one SPI adapter. Please use FidShapeEllipse(ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
        public FidShapeEllipse()
        {
            // Obsolete parameterless create. The server object gets whatever attribute values the
            // service chooses for Create. Unlike the constructors with initial values and the
            // setters, no TransactionScope is opened here.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FidShapeEllipse()");
            }
            // As in the other loops, only the helpers move retryCounter. The loop ends only by
            // return, by a rethrow, or when the counter reaches the session's limit.
            int retryCounter = 0;
            lock (LockObject)
            {
                while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // call method in helper class and let the method raise a 'SessionInitializingOperationInterruptedException' exception or retry connecting if necessary
                            Mosht.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                        }
                        else
                        {
                            // Create takes no arguments, and the returned data supplies the OID
                            // and every attribute. There is no transaction to commit, so the
                            // constructor exits with return instead of break.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        // If the helper neither throws nor ends the loop, the while condition
                        // checks the counter again. When the counter reaches the limit, the
                        // constructor returns without LoadData having run.
                        Mosht.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        Mosht.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // Unexpected exceptions are logged and rethrown at once, so creation is
                        // not retried.
                        Logger.DoLog("FidShapeEllipse(): Got exception!", Logger.LogLevel.Error, e);

                        throw;
                    }
                }
            }
        }

        /// <summary />
        public FidShapeEllipse(Mosht.Session session) : base (session)
        {
            // Session-bound form of the parameterless create. Everything it touches, including the
            // channel, the cache and the retry limit, comes from the session given to
            // base(session).
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FidShapeEllipse()");
            }
            int retryCounter = 0;
            lock (LockObject)
            {
                while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // call method in helper class and let the method raise a 'SessionInitializingOperationInterruptedException' exception or retry connecting if necessary
                            Mosht.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                        }
                        else
                        {
                            // The session flag is updated only after LoadData has finished, so a
                            // failure inside LoadData leaves IsServiceAlive as it was.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        Mosht.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        Mosht.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // The log text names the session overload, although the debug line at the
                        // start uses the same text as the parameterless constructor.
                        Logger.DoLog("FidShapeEllipse(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);

                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Wraps data the caller already holds, so no service call is made. The parent is set
        /// before LoadData. The proxy is added to the parent's sub-object cache last, after
        /// LoadData has set the OID, which may have been remapped from a negative one.
        /// </summary>
        internal FidShapeEllipse(Mos.FidShapeEllipse data, Mosi.IObject parent, Mosht.Session session) : base(session)
        {
            // This overload passes true as the first SetParent flag, while the association and
            // notification overloads pass false.
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        internal FidShapeEllipse(Mos.FidShapeEllipse data, Mosi.IObject parent, Mot.AssociationId aid, Mosht.Session session) : base(session)
        {
            // Same sequence as the overload above, with the association id stored as well.
            SetParent(parent, false, true);
            LoadData(data);
            // _aid is stored after LoadData and is later cast to int by OnUpdatedAssociation.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a create notification that is also given to the base constructor.
        /// The attribute fields keep their initializers unless the embedded update carries packets
        /// for them.
        /// </summary>
        internal FidShapeEllipse(Mosi.IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Mosht.Session session) : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            // The object type is set explicitly because LoadData, which normally sets it, does not
            // run on this path.
            UpdateObjectType(Mot.ObjectType.FidShapeEllipse);
            // The embedded update is optional. When it is present, its packets go through the same
            // per-property switch as live updates, version handling included.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // IsLoaded is set after the update has been applied, so the proxy counts as loaded
            // even when no packet supplied any attribute.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        internal FidShapeEllipse(Mosi.IObject parent, Mot.AssociationId aid, Mosht.Session session) : base(session)
        {
            // Creates a proxy with no server data. Every field keeps its initializer, and only the
            // parent, the type, the association id and the loaded flag are set.
            SetParent(parent, false, true);
            UpdateObjectType(Mot.ObjectType.FidShapeEllipse);
            _aid = aid;
            // IsLoaded is set before the sub-object cache registration, so the parent's cache
            // never holds this proxy in an unloaded state.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion

        #region CDO

        /// <summary>
        /// Entry point for base-typed data. Anything that is not a Mos.FidShapeEllipse, including
        /// null, makes the 'as' cast yield null and is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Mos.FidShapeEllipse d = data as Mos.FidShapeEllipse;
            if (d != null)
            {
                LoadData(d);
            }
        }

        /// <summary>
        /// Central loader used by the create constructors, the data constructors and Reload. It
        /// runs entirely under LockObject, so a load cannot interleave with a setter on another
        /// thread.
        /// </summary>
        internal void LoadData(Mos.FidShapeEllipse data)
        {
            lock (LockObject)
            {
                // A resource object that is already loaded is never overwritten: the early return
                // keeps its fields and cache entries. Example: Reload on a loaded resource object
                // fetches fresh data, and this check then discards it.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
                // This log line is not gated by IsDebugEnabled and runs before the mapping, so it
                // shows the OID as received, which may be negative.
                Logger.DoLog("Loading FidShapeEllipse with OID: {0}", data.OID_Long);
                // IsLoaded stays false for the whole load and turns true only on the last line. If
                // any step throws, the proxy is left marked as not loaded.
                IsLoaded = false;
                // map the oids
                if (((data.OID_Long < 0) && SessionInstance.MapOids.ContainsKey(data.OID_Long)))
                {
                    data.OID_Long = Convert.ToInt64(SessionInstance.MapOids[data.OID_Long]);
                }
                // SetOid must come before the cache calls below, which key the proxy by OID_Long.
                SetOid(data.OID_Long);
                base.LoadData(data);
                // Every load registers the proxy as newly created in the session cache, whether or
                // not it is a resource object.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);
#region GenerateCodeCollector: LoadData CodeFragment: Attributes only Model
                // A straight copy of all twelve attributes. Unlike the property setters, it
                // performs no equality check, no server call and no rollback recording.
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
                _fieldCheckFiducialInnerCircle = data.CheckFiducialInnerCircle;
#endregion // LoadData
                // Resource objects also go into the static cache. OnDeserialization repeats this
                // same registration.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }
                // The type is set after the fields. OnLoadDataComplete then receives the possibly
                // remapped data before IsLoaded turns true.
                UpdateObjectType(Mot.ObjectType.FidShapeEllipse);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        #endregion

        #region Methods GenerateServerCodeCollector GenerateClientCode
        /// <summary />
        public override void Reload()
        {
            // Fetches the current server state by OID, parent id and server object id and passes
            // it to LoadData. No transaction is opened because nothing changes on the server. For
            // a loaded resource object LoadData returns early, so the fetched values are dropped.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FidShapeEllipse.Reload()");
            }
            int retryCounter = 0;
            lock (LockObject)
            {
                while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // call method in helper class and let the method raise a 'SessionInitializingOperationInterruptedException' exception or retry connecting if necessary
                            Mosht.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                        }
                        else
                        {
                            // Both ids are sent in their long form. A failure here is retried
                            // through the same helpers as the other calls.
                            Mos.FidShapeEllipse data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        Mosht.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        Mosht.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("FidShapeEllipse.Reload(): Got exception!", Logger.LogLevel.Error, e);

                        throw;
                    }
                }
            }
            // Reached when the loop ends because the counter hit its limit. The cached values are
            // then left as they were before the reload.
            return;
        }

#region GenerateClientCodeCollector Collector FeatureIsBright : [Attributes only Model]
        #region Get Property

        /// <summary>
        /// The attributes are metadata. The getter returns the cached field with no lock and no
        /// server call, so a read made while another thread is midway through the setter still sees
        /// the old value.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(true)]
        /// <summary />
        [Masd.Documentation("Specifies if lead is brighter than background (contrast)")]
        [Masd.Model(true)]
        [Masd.PropertyStereoType(Moda.PropertyType.Primitive)]
        public bool FeatureIsBright
        {
            get
            {
                return _fieldFeatureIsBright;
            }

        #endregion

        #region Set Property

            // Every setter follows the same sequence: skip an unchanged value, then open a
            // transaction, lock, call the server with retries, record the old value for rollback,
            // update the cache and commit.
            set
            {
                // An equal value returns before any transaction, lock or server call. Assigning
                // the current value costs nothing and leaves no rollback entry.
                if (_fieldFeatureIsBright.Equals(value))
                {
                    return;
                }
                // The transaction wraps the remote call and the rollback record, so the recorded
                // change belongs to this scope's transaction.
                using (Mosht.TransactionScope ts = new Mosht.TransactionScope(SessionInstance))
                {
                    int retryCounter = 0;
                    lock (LockObject)
                    {
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // call method in helper class and let the method raise a 'SessionInitializingOperationInterruptedException' exception or retry connecting if necessary
                                    Mosht.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                }
                                else
                                {
                                    // The server is called first. If this call throws, neither the
                                    // rollback record nor the cached field changes.
                                    GetChannel().set_FeatureIsBright_Long(OID_Long, ParentId_Long, this.ServerObjectId, value);
                                    // The old value is recorded before the field is overwritten.
                                    // Example: changing true to false records true, and Undo later
                                    // writes true back.
                                    RollbackManager.Set(_fieldFeatureIsBright, Mot.PropertyId.FidShapeEllipse_FeatureIsBright, this);
                                    // The cache changes only after the server has accepted the
                                    // value, so the getter never returns a value the server
                                    // rejected.
                                    this._fieldFeatureIsBright = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                Mosht.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                Mosht.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
        Logger.DoLog("FidShapeEllipse:bool FeatureIsBright: Got exception!", Logger.LogLevel.Error, e);

                                throw;
                            }
                        }
                    }
                    // Commit runs only when the loop ends without an exception. A rethrown
                    // exception skips it.
                    ts.Commit();
                }
            }
        }
        #endregion

#endregion

#region GenerateClientCodeCollector Collector Width : [Attributes only Model]
        #region Get Property

        /// <summary />
        [System.ComponentModel.DefaultValueAttribute(0.3)]
        [Masd.Documentation("Width")]
        [Masd.Model(true)]
        [Masd.PropertyStereoType(Moda.PropertyType.Primitive)]
        [Masd.RangeValue(0, 300)]
        public double Width
        {
            // Cached width. The RangeValue(0, 300) attribute is metadata only, and neither the
            // getter nor the setter checks it.
            get
            {
                return _fieldWidth;
            }

        #endregion

        #region Set Property

            // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. Assigning NaN
            // when the field is already NaN, or -0.0 over 0.0, returns without a server call.
            set
            {
                if (_fieldWidth.Equals(value))
                {
                    return;
                }
                using (Mosht.TransactionScope ts = new Mosht.TransactionScope(SessionInstance))
                {
                    int retryCounter = 0;
                    lock (LockObject)
                    {
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // call method in helper class and let the method raise a 'SessionInitializingOperationInterruptedException' exception or retry connecting if necessary
                                    Mosht.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                }
                                else
                                {
                                    // The value goes to the server exactly as given. Example: 350
                                    // is sent unchanged even though it lies outside the
                                    // attribute's 0 to 300 range.
                                    GetChannel().set_Width_Long(OID_Long, ParentId_Long, this.ServerObjectId, value);
                                    // The PropertyId passed here is the same id that Undo and
                                    // ProcessUpdateNotification switch on, which ties this
                                    // rollback entry to the Width case.
                                    RollbackManager.Set(_fieldWidth, Mot.PropertyId.FidShapeEllipse_Width, this);
                                    this._fieldWidth = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                Mosht.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                Mosht.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
        Logger.DoLog("FidShapeEllipse:double Width: Got exception!", Logger.LogLevel.Error, e);

                                throw;
                            }
                        }
                    }
                    // Commit runs only after the break that follows a successful set.
                    ts.Commit();
                }
            }
        }
        #endregion

#endregion

#region GenerateClientCodeCollector Collector Length : [Attributes only Model]
        #region Get Property

        /// <summary />
        [System.ComponentModel.DefaultValueAttribute(1.6)]
        [Masd.Documentation("Length")]
        [Masd.Model(true)]
        [Masd.PropertyStereoType(Moda.PropertyType.Primitive)]
        [Masd.RangeValue(0, 300)]
        public double Length
        {
            // Cached length. Its default of 1.6 matches the field initializer, and its RangeValue
            // is 0 to 300, as for Width.
            get
            {
                return _fieldLength;
            }

        #endregion

        #region Set Property

            // Same short-circuit as Width. Example: with 1.6 cached, setting 1.6 does nothing,
            // while setting 1.60001 opens a transaction and calls the server.
            set
            {
                if (_fieldLength.Equals(value))
                {
                    return;
                }
                using (Mosht.TransactionScope ts = new Mosht.TransactionScope(SessionInstance))
                {
                    int retryCounter = 0;
                    lock (LockObject)
                    {
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // call method in helper class and let the method raise a 'SessionInitializingOperationInterruptedException' exception or retry connecting if necessary
                                    Mosht.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                }
                                else
                                {
                                    // The server call uses OID_Long, ParentId_Long and
                                    // ServerObjectId together to address this sub-object.
                                    GetChannel().set_Length_Long(OID_Long, ParentId_Long, this.ServerObjectId, value);
                                    // The recorded old value is the cached field before
                                    // assignment, for example 1.6 when the object still holds its
                                    // default.
                                    RollbackManager.Set(_fieldLength, Mot.PropertyId.FidShapeEllipse_Length, this);
                                    this._fieldLength = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                Mosht.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                Mosht.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
        Logger.DoLog("FidShapeEllipse:double Length: Got exception!", Logger.LogLevel.Error, e);

                                throw;
                            }
                        }
                    }
                    // A change to Length commits independently of any other property change,
                    // because each setter opens its own TransactionScope.
                    ts.Commit();
                }
            }
        }
        #endregion

#endregion

#region GenerateClientCodeCollector Collector SizeTolX : [Attributes only Model]
        #region Get Property

        /// <summary />
        [System.ComponentModel.DefaultValueAttribute(0.2)]
        [Masd.Documentation("SizeTolX")]
        [Masd.Model(true)]
        [Masd.PropertyStereoType(Moda.PropertyType.Primitive)]
        [Masd.RangeValue(0, 100)]
        public double SizeTolX
        {
            // Cached tolerance in X. Its RangeValue is 0 to 100, and its default is 0.2.
            get
            {
                return _fieldSizeTolX;
            }

        #endregion

        #region Set Property

            // The short-circuit compares against the cache, not the server. If a notification has
            // already updated the cache to the new value, setting that value makes no server call.
            set
            {
                if (_fieldSizeTolX.Equals(value))
                {
                    return;
                }
                using (Mosht.TransactionScope ts = new Mosht.TransactionScope(SessionInstance))
                {
                    int retryCounter = 0;
                    lock (LockObject)
                    {
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // call method in helper class and let the method raise a 'SessionInitializingOperationInterruptedException' exception or retry connecting if necessary
                                    Mosht.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                }
                                else
                                {
                                    // The value is sent before the cache changes. A lost
                                    // connection here goes to HandleCommunicationError, and the
                                    // cache keeps the old value.
                                    GetChannel().set_SizeTolX_Long(OID_Long, ParentId_Long, this.ServerObjectId, value);
                                    // The rollback entry is written only after a successful server
                                    // call, so failed attempts leave no entries.
                                    RollbackManager.Set(_fieldSizeTolX, Mot.PropertyId.FidShapeEllipse_SizeTolX, this);
                                    this._fieldSizeTolX = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                Mosht.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                Mosht.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
        Logger.DoLog("FidShapeEllipse:double SizeTolX: Got exception!", Logger.LogLevel.Error, e);

                                throw;
                            }
                        }
                    }
                    // Commit is reached after the loop, as in the other setters.
                    ts.Commit();
                }
            }
        }
        #endregion

#endregion

#region GenerateClientCodeCollector Collector SizeTolY : [Attributes only Model]
        #region Get Property

        /// <summary />
        [System.ComponentModel.DefaultValueAttribute(0.05)]
        [Masd.Documentation("SizeTolY")]
        [Masd.Model(true)]
        [Masd.PropertyStereoType(Moda.PropertyType.Primitive)]
        [Masd.RangeValue(0, 100)]
        public double SizeTolY
        {
            // Cached tolerance in Y. Its default is 0.05 and its RangeValue is 0 to 100.
            get
            {
                return _fieldSizeTolY;
            }

        #endregion

        #region Set Property

            // Equality is exact binary equality. Example: 0.05 and 0.1 - 0.05 differ in their last
            // bits, so the second value counts as a change and is sent.
            set
            {
                if (_fieldSizeTolY.Equals(value))
                {
                    return;
                }
                using (Mosht.TransactionScope ts = new Mosht.TransactionScope(SessionInstance))
                {
                    int retryCounter = 0;
                    lock (LockObject)
                    {
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // call method in helper class and let the method raise a 'SessionInitializingOperationInterruptedException' exception or retry connecting if necessary
                                    Mosht.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                }
                                else
                                {
                                    // The setter keeps LockObject for the whole retry loop, so a
                                    // concurrent setter on this proxy waits.
                                    GetChannel().set_SizeTolY_Long(OID_Long, ParentId_Long, this.ServerObjectId, value);
                                    // Recorded under FidShapeEllipse_SizeTolY, the id the matching
                                    // Undo case restores.
                                    RollbackManager.Set(_fieldSizeTolY, Mot.PropertyId.FidShapeEllipse_SizeTolY, this);
                                    this._fieldSizeTolY = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                Mosht.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                Mosht.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
        Logger.DoLog("FidShapeEllipse:double SizeTolY: Got exception!", Logger.LogLevel.Error, e);

                                throw;
                            }
                        }
                    }
                    // Commit is reached after the loop, as in the other setters.
                    ts.Commit();
                }
            }
        }
        #endregion

#endregion

#region GenerateClientCodeCollector Collector Open : [Attributes only Model]
        #region Get Property

        /// <summary>
        /// Cached open or closed flag. Its default is false, which matches the uninitialized field.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        /// <summary />
        [Masd.Documentation("Open or closed")]
        [Masd.Model(true)]
        [Masd.PropertyStereoType(Moda.PropertyType.Primitive)]
        public bool Open
        {
            get
            {
                return _fieldOpen;
            }

        #endregion

        #region Set Property

            // Only a real toggle reaches the server, because setting false on a false field
            // returns at once.
            set
            {
                if (_fieldOpen.Equals(value))
                {
                    return;
                }
                using (Mosht.TransactionScope ts = new Mosht.TransactionScope(SessionInstance))
                {
                    int retryCounter = 0;
                    lock (LockObject)
                    {
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // call method in helper class and let the method raise a 'SessionInitializingOperationInterruptedException' exception or retry connecting if necessary
                                    Mosht.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                }
                                else
                                {
                                    // The sequence is the same as for the other properties: the
                                    // server first, then rollback, then the cache.
                                    GetChannel().set_Open_Long(OID_Long, ParentId_Long, this.ServerObjectId, value);
                                    // The previous flag is recorded so that Undo can restore it.
                                    RollbackManager.Set(_fieldOpen, Mot.PropertyId.FidShapeEllipse_Open, this);
                                    this._fieldOpen = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                Mosht.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                Mosht.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
        Logger.DoLog("FidShapeEllipse:bool Open: Got exception!", Logger.LogLevel.Error, e);

                                throw;
                            }
                        }
                    }
                    // Commit is reached after the loop, as in the other setters.
                    ts.Commit();
                }
            }
        }
        #endregion

#endregion

#region GenerateClientCodeCollector Collector Thickness : [Attributes only Model]
        #region Get Property

        /// <summary />
        [System.ComponentModel.DefaultValueAttribute(0.1)]
        [Masd.Documentation("Thickness of the feature if open")]
        [Masd.Model(true)]
        [Masd.PropertyStereoType(Moda.PropertyType.Primitive)]
        [Masd.RangeValue(0, 100)]
        public double Thickness
        {
            // Cached thickness. Its default is 0.1 and its RangeValue is 0 to 100. Nothing here
            // links it to Open, so it is stored and sent whatever Open holds.
            get
            {
                return _fieldThickness;
            }

        #endregion

        #region Set Property

            // The setter sends the value whatever Open holds, because no other field is consulted.
            set
            {
                if (_fieldThickness.Equals(value))
                {
                    return;
                }
                using (Mosht.TransactionScope ts = new Mosht.TransactionScope(SessionInstance))
                {
                    int retryCounter = 0;
                    lock (LockObject)
                    {
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // call method in helper class and let the method raise a 'SessionInitializingOperationInterruptedException' exception or retry connecting if necessary
                                    Mosht.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                }
                                else
                                {
                                    // The value is sent to the server before anything local
                                    // changes.
                                    GetChannel().set_Thickness_Long(OID_Long, ParentId_Long, this.ServerObjectId, value);
                                    // The old thickness is recorded before assignment, for
                                    // rollback.
                                    RollbackManager.Set(_fieldThickness, Mot.PropertyId.FidShapeEllipse_Thickness, this);
                                    this._fieldThickness = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                Mosht.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                Mosht.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
        Logger.DoLog("FidShapeEllipse:double Thickness: Got exception!", Logger.LogLevel.Error, e);

                                throw;
                            }
                        }
                    }
                    // Commit is reached after the loop, as in the other setters.
                    ts.Commit();
                }
            }
        }
        #endregion

#endregion

#region GenerateClientCodeCollector Collector ThicknessTol : [Attributes only Model]
        #region Get Property

        /// <summary />
        [System.ComponentModel.DefaultValueAttribute(0.01)]
        [Masd.Documentation("Thickness tolerance")]
        [Masd.Model(true)]
        [Masd.PropertyStereoType(Moda.PropertyType.Primitive)]
        [Masd.RangeValue(0, 100)]
        public double ThicknessTol
        {
            // Cached thickness tolerance. Its default is 0.01 and its RangeValue is 0 to 100.
            get
            {
                return _fieldThicknessTol;
            }

        #endregion

        #region Set Property

            // Example: with 0.01 cached, setting 0.02 performs one server call, one rollback
            // record and one commit.
            set
            {
                if (_fieldThicknessTol.Equals(value))
                {
                    return;
                }
                using (Mosht.TransactionScope ts = new Mosht.TransactionScope(SessionInstance))
                {
                    int retryCounter = 0;
                    lock (LockObject)
                    {
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // call method in helper class and let the method raise a 'SessionInitializingOperationInterruptedException' exception or retry connecting if necessary
                                    Mosht.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                }
                                else
                                {
                                    // If ForceCheckAlive is taken on the first pass, this call
                                    // happens only on a later pass, while the lock is still held.
                                    GetChannel().set_ThicknessTol_Long(OID_Long, ParentId_Long, this.ServerObjectId, value);
                                    // Recorded under FidShapeEllipse_ThicknessTol, the id the
                                    // matching Undo case restores.
                                    RollbackManager.Set(_fieldThicknessTol, Mot.PropertyId.FidShapeEllipse_ThicknessTol, this);
                                    this._fieldThicknessTol = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                Mosht.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                Mosht.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
        Logger.DoLog("FidShapeEllipse:double ThicknessTol: Got exception!", Logger.LogLevel.Error, e);

                                throw;
                            }
                        }
                    }
                    // Commit is reached after the loop, as in the other setters.
                    ts.Commit();
                }
            }
        }
        #endregion

#endregion

#region GenerateClientCodeCollector Collector Color : [Attributes only Model]
        #region Get Property

        /// <summary>
        /// Cached color. DefaultValueAttribute(null) cannot equal a struct value. The field itself
        /// starts as Color.Empty.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        /// <summary />
        [Masd.Documentation("Changes an object's color")]
        [Masd.Model(true)]
        [Masd.PropertyStereoType(Moda.PropertyType.Primitive)]
        public System.Drawing.Color Color
        {
            get
            {
                return _fieldColor;
            }

        #endregion

        #region Set Property

            // System.Drawing.Color.Equals compares the known-color name and state as well as the
            // ARGB value. Color.Red and Color.FromArgb(255, 255, 0, 0) are not equal, so assigning
            // one over the other still calls the server.
            set
            {
                if (_fieldColor.Equals(value))
                {
                    return;
                }
                using (Mosht.TransactionScope ts = new Mosht.TransactionScope(SessionInstance))
                {
                    int retryCounter = 0;
                    lock (LockObject)
                    {
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // call method in helper class and let the method raise a 'SessionInitializingOperationInterruptedException' exception or retry connecting if necessary
                                    Mosht.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                }
                                else
                                {
                                    // The whole Color struct, name information included, is passed
                                    // to the channel.
                                    GetChannel().set_Color_Long(OID_Long, ParentId_Long, this.ServerObjectId, value);
                                    // The previous Color struct value is recorded, so Undo
                                    // restores the exact instance state, named or not.
                                    RollbackManager.Set(_fieldColor, Mot.PropertyId.FidShapeEllipse_Color, this);
                                    this._fieldColor = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                Mosht.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                Mosht.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
        Logger.DoLog("FidShapeEllipse:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, e);

                                throw;
                            }
                        }
                    }
                    // Commit is reached after the loop, as in the other setters.
                    ts.Commit();
                }
            }
        }
        #endregion

#endregion

#region GenerateClientCodeCollector Collector OffsetX : [Attributes only Model]
        #region Get Property

        /// <summary />
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Masd.Documentation("OffsetX")]
        [Masd.Model(true)]
        [Masd.PropertyStereoType(Moda.PropertyType.Primitive)]
        [Masd.RangeValue(-100, 100)]
        public double OffsetX
        {
            // Cached X offset. This is one of the two attributes whose RangeValue allows negative
            // values, from -100 to 100.
            get
            {
                return _fieldOffsetX;
            }

        #endregion

        #region Set Property

            // Example: with 0 cached, setting -5 is a change and is sent, while setting -0.0 is
            // equal to 0 and is skipped.
            set
            {
                if (_fieldOffsetX.Equals(value))
                {
                    return;
                }
                using (Mosht.TransactionScope ts = new Mosht.TransactionScope(SessionInstance))
                {
                    int retryCounter = 0;
                    lock (LockObject)
                    {
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // call method in helper class and let the method raise a 'SessionInitializingOperationInterruptedException' exception or retry connecting if necessary
                                    Mosht.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                }
                                else
                                {
                                    // The signed value is sent as given.
                                    GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, this.ServerObjectId, value);
                                    // The old offset is recorded so that Undo can restore it.
                                    RollbackManager.Set(_fieldOffsetX, Mot.PropertyId.FidShapeEllipse_OffsetX, this);
                                    this._fieldOffsetX = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                Mosht.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                Mosht.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
        Logger.DoLog("FidShapeEllipse:double OffsetX: Got exception!", Logger.LogLevel.Error, e);

                                throw;
                            }
                        }
                    }
                    // Commit is reached after the loop, as in the other setters.
                    ts.Commit();
                }
            }
        }
        #endregion

#endregion

#region GenerateClientCodeCollector Collector OffsetY : [Attributes only Model]
        #region Get Property

        /// <summary />
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Masd.Documentation("OffsetY")]
        [Masd.Model(true)]
        [Masd.PropertyStereoType(Moda.PropertyType.Primitive)]
        [Masd.RangeValue(-100, 100)]
        public double OffsetY
        {
            // Cached Y offset, with the same -100 to 100 RangeValue as OffsetX.
            get
            {
                return _fieldOffsetY;
            }

        #endregion

        #region Set Property

            // The sequence is identical to OffsetX, with a separate transaction and lock
            // acquisition for each property set.
            set
            {
                if (_fieldOffsetY.Equals(value))
                {
                    return;
                }
                using (Mosht.TransactionScope ts = new Mosht.TransactionScope(SessionInstance))
                {
                    int retryCounter = 0;
                    lock (LockObject)
                    {
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // call method in helper class and let the method raise a 'SessionInitializingOperationInterruptedException' exception or retry connecting if necessary
                                    Mosht.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                }
                                else
                                {
                                    // The server call for the Y offset. Setting X and Y therefore
                                    // takes two round trips.
                                    GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, this.ServerObjectId, value);
                                    // Recorded under FidShapeEllipse_OffsetY, the id the matching
                                    // Undo case restores.
                                    RollbackManager.Set(_fieldOffsetY, Mot.PropertyId.FidShapeEllipse_OffsetY, this);
                                    this._fieldOffsetY = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                Mosht.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                Mosht.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
        Logger.DoLog("FidShapeEllipse:double OffsetY: Got exception!", Logger.LogLevel.Error, e);

                                throw;
                            }
                        }
                    }
                    // Commit is reached after the loop, as in the other setters.
                    ts.Commit();
                }
            }
        }
        #endregion

#endregion

#region GenerateClientCodeCollector Collector CheckFiducialInnerCircle : [Attributes only Model]
        #region Get Property

        /// <summary>
        /// Cached flag for measuring the inner contour in addition to the outline. Its default is
        /// false.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        /// <summary />
        [Masd.Documentation("When set to true additional to the outline contour, the inner contour of a fiducial will also be measured. Supported only in conjuction with SIPLACE Vision 4.1")]
        [Masd.Model(true)]
        [Masd.PropertyStereoType(Moda.PropertyType.Primitive)]
        public bool CheckFiducialInnerCircle
        {
            get
            {
                return _fieldCheckFiducialInnerCircle;
            }

        #endregion

        #region Set Property

            // Setting the current value returns without a server call, as for the other flags.
            set
            {
                if (_fieldCheckFiducialInnerCircle.Equals(value))
                {
                    return;
                }
                using (Mosht.TransactionScope ts = new Mosht.TransactionScope(SessionInstance))
                {
                    int retryCounter = 0;
                    lock (LockObject)
                    {
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // call method in helper class and let the method raise a 'SessionInitializingOperationInterruptedException' exception or retry connecting if necessary
                                    Mosht.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                }
                                else
                                {
                                    // The flag is sent to the server before the cache changes.
                                    GetChannel().set_CheckFiducialInnerCircle_Long(OID_Long, ParentId_Long, this.ServerObjectId, value);
                                    // The previous flag is recorded for rollback.
                                    RollbackManager.Set(_fieldCheckFiducialInnerCircle, Mot.PropertyId.FidShapeEllipse_CheckFiducialInnerCircle, this);
                                    this._fieldCheckFiducialInnerCircle = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                Mosht.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                Mosht.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
        Logger.DoLog("FidShapeEllipse:bool CheckFiducialInnerCircle: Got exception!", Logger.LogLevel.Error, e);

                                throw;
                            }
                        }
                    }
                    // Commit is reached after the loop, as in the other setters.
                    ts.Commit();
                }
            }
        }
        #endregion

        #endregion
#endregion

        #region Methods
        #region Method GenerateMethodCode "OnUpdatedAssociation"
        /// <summary>
        /// Method to change the Association
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // Sends the association id held in _aid, cast to int, to the server. It opens no
            // transaction and records no rollback entry, but uses the same lock and retry loop as
            // the other calls.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FidShapeEllipse.OnUpdatedAssociation()");
            }
            int retryCounter = 0;
            lock (LockObject)
            {
                while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // call method in helper class and let the method raise a 'SessionInitializingOperationInterruptedException' exception or retry connecting if necessary
                            Mosht.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                        }
                        else
                        {
                            // _aid is set only by the association and data-with-association
                            // constructors. On other paths it keeps the value the base provides.
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        Mosht.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        Mosht.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("FidShapeEllipse.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);

                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// A channel is requested from SessionManager on every call, by interface name and session.
        /// Nothing is cached in this object, so each retry pass asks again.
        /// </summary>
        private IFidShapeEllipse GetChannel()
        {
            return Mosht.SessionManager.GetChannel<IFidShapeEllipse>("IFidShapeEllipse", SessionInstance);
        }

        #endregion
        #region Method Proxy.GenerateMethodCode
        /// <summary>
        /// Gives callers the raw service channel for this session instead of the proxy.
        /// </summary>
        Object Mosi.IProxy.GetProxy()
        {
            return GetChannel();
        }
#endregion
#region Method GenerateMethodCode "ProcessCreateNotification"
        /// <summary>
        /// Create notifications are handed straight to the custom hook. This method itself creates
        /// no sub-objects.
        /// </summary>
        internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            Mot.AssociationId aid = (Mot.AssociationId) notificationCreate.AID_Int;
            OnCustomProcessCreateNotification(notificationCreate);
        }
        #endregion
#region Method GenerateMethodCode "ProcessDeleteSubObjectNotification"
        /// <summary>
        /// The custom hook's answer is returned unchanged.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        #endregion
#region Method GenerateMethodCode "ProcessUpdateNotification"
        /// <summary>
        /// Applies server-side changes to the cache without calling the server or recording
        /// rollback, and without taking LockObject.
        /// </summary>
        internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Packets are applied in order. A later packet for the same property goes through the
            // version handling again.
            foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket np in notificationUpdate.Packets)
            {
                int nNewVersion = np.Version;
                // PropertyId_Int is cast to the enum. An id with no case here, such as one
                // belonging to another type, reaches the default branch.
                switch ((Mot.PropertyId) np.PropertyId_Int)
                {
                    #region GenerateCodeCollector :Update Delegate objectType : FidShapeEllipse
                    case Mot.PropertyId.FidShapeEllipse_FeatureIsBright:
                    {
                        // SetVersionAndUpdate receives the packet version and the field by ref.
                        // The unboxing cast requires a boxed bool: a boxed int throws
                        // InvalidCastException, and null throws NullReferenceException.
                        SetVersionAndUpdate(Mot.PropertyId.FidShapeEllipse_FeatureIsBright, nNewVersion, ref _fieldFeatureIsBright,(bool) np.NewValue);
                    }
                    break;
                    case Mot.PropertyId.FidShapeEllipse_Width:
                    {
                        // Unboxing needs an exact boxed double. Example: a boxed float 1.5f would
                        // throw InvalidCastException instead of converting.
                        SetVersionAndUpdate(Mot.PropertyId.FidShapeEllipse_Width, nNewVersion, ref _fieldWidth,(double) np.NewValue);
                    }
                    break;
                    case Mot.PropertyId.FidShapeEllipse_Length:
                    {
                        SetVersionAndUpdate(Mot.PropertyId.FidShapeEllipse_Length, nNewVersion, ref _fieldLength,(double) np.NewValue);
                    }
                    break;
                    case Mot.PropertyId.FidShapeEllipse_SizeTolX:
                    {
                        SetVersionAndUpdate(Mot.PropertyId.FidShapeEllipse_SizeTolX, nNewVersion, ref _fieldSizeTolX,(double) np.NewValue);
                    }
                    break;
                    case Mot.PropertyId.FidShapeEllipse_SizeTolY:
                    {
                        SetVersionAndUpdate(Mot.PropertyId.FidShapeEllipse_SizeTolY, nNewVersion, ref _fieldSizeTolY,(double) np.NewValue);
                    }
                    break;
                    case Mot.PropertyId.FidShapeEllipse_Open:
                    {
                        SetVersionAndUpdate(Mot.PropertyId.FidShapeEllipse_Open, nNewVersion, ref _fieldOpen,(bool) np.NewValue);
                    }
                    break;
                    case Mot.PropertyId.FidShapeEllipse_Thickness:
                    {
                        SetVersionAndUpdate(Mot.PropertyId.FidShapeEllipse_Thickness, nNewVersion, ref _fieldThickness,(double) np.NewValue);
                    }
                    break;
                    case Mot.PropertyId.FidShapeEllipse_ThicknessTol:
                    {
                        SetVersionAndUpdate(Mot.PropertyId.FidShapeEllipse_ThicknessTol, nNewVersion, ref _fieldThicknessTol,(double) np.NewValue);
                    }
                    break;
                    case Mot.PropertyId.FidShapeEllipse_Color:
                    {
                        // Color bypasses SetVersionAndUpdate. The packet's ColorValue is written
                        // directly, with no version passed and nothing else checked.
                        _fieldColor = np.ColorValue;
                    }
                    break;
                    case Mot.PropertyId.FidShapeEllipse_OffsetX:
                    {
                        SetVersionAndUpdate(Mot.PropertyId.FidShapeEllipse_OffsetX, nNewVersion, ref _fieldOffsetX,(double) np.NewValue);
                    }
                    break;
                    case Mot.PropertyId.FidShapeEllipse_OffsetY:
                    {
                        SetVersionAndUpdate(Mot.PropertyId.FidShapeEllipse_OffsetY, nNewVersion, ref _fieldOffsetY,(double) np.NewValue);
                    }
                    break;
                    case Mot.PropertyId.FidShapeEllipse_CheckFiducialInnerCircle:
                    {
                        SetVersionAndUpdate(Mot.PropertyId.FidShapeEllipse_CheckFiducialInnerCircle, nNewVersion, ref _fieldCheckFiducialInnerCircle,(bool) np.NewValue);
                    }
                    break;
                    #endregion  //GenerateCodeCollector :Update Delegate
                    default:
                    {
                        // Unknown property ids are passed to the custom hook one packet at a time.
                        OnCustomProcessUpdateNotification(np);
                    }
                    break;
                }
            }
        }
        #endregion
#region Method GenerateMethodCode "FindObject"
        /// <summary />
        [Obs("Please use the new overloaded method which uses OID of type long.", false)]
        public override Mosi.IObject FindObject(int nOid)
        {
            // Widening int to long keeps every value, so -1 stays -1 and the long overload behaves
            // identically.
            return FindObject((long) nOid);
        }

        /// <summary />
        public override Mosi.IObject FindObject(long nOid)
        {
            // result starts as null. If InternalFindObject throws, the finally block logs "did not
            // find" before the exception propagates.
            Mosi.IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FidShapeEllipse[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                result = InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("FidShapeEllipse.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    // The outcome logging is not gated by IsDebugEnabled. Only the start message
                    // is.
                    Logger.DoLog("FidShapeEllipse[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("FidShapeEllipse[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
            return result;
        }
#endregion
#region Method GenerateMethodCode "FindObjectDeep"
        /// <summary />
        [Obs("Please use the new overloaded method which uses OID of type long.", false)]
        public override Mosi.IObject FindObjectDeep(int nOid)
        {
            // Widening int to long keeps every value.
            return FindObjectDeep((long) nOid);
        }

        /// <summary />
        public override Mosi.IObject FindObjectDeep(long nOid)
        {
            // The same logging wrapper as FindObject, around the deep search.
            Mosi.IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FidShapeEllipse[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            try
            {
                result = InternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("FidShapeEllipse.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("FidShapeEllipse[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("FidShapeEllipse[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
            return result;
        }
#endregion
#region Method GenerateMethodCode "GetChildServerObjects"
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Mosbss.ServerObjectBase, int> dictServerObjects)
        {
            // The null check comes before the try, so the finally block never reads Count on a
            // null dictionary.
            if (dictServerObjects == null)
            {
                throw new System.ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FidShapeEllipse[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }
            try
            {
                // The caller's hierarchy level is passed unchanged, and the internal method does
                // the incrementing.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                return;
            }
            catch (Exception e)
            {
                Logger.DoLog("FidShapeEllipse.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Runs on success and on failure. After an exception it logs whatever the
                // dictionary holds at that point.
                Logger.DoLog("FidShapeEllipse[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);

            }
        }
#endregion
#region Method GenerateMethodCode "GetChildSubObjects"
        public override void GetChildSubObjects(List<Mosi.IObject> childObjects)
        {
            // A null list is rejected before anything is added.
            if (childObjects == null)
            {
                throw new System.ArgumentNullException("childObjects");
            }

            try
            {
                // The internal method adds this proxy first, then any sub-objects found by the
                // hook.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("FidShapeEllipse.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
#endregion
#region Method GenerateMethodCode "FindServerObject"
        /// <summary />
        [Obs("Please use the new overloaded method which uses OID of type long.", false)]
        public override Mosi.IObject FindServerObject(int nServerObjectId)
        {
            // Widening int to long keeps every value.
            return FindServerObject((long) nServerObjectId);
        }

        /// <summary />
        public override Mosi.IObject FindServerObject(long nServerObjectId)
        {
            // The same null-start logging pattern as FindObject.
            Mosi.IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FidShapeEllipse[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                result = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("FidShapeEllipse.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("FidShapeEllipse[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("FidShapeEllipse[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
            return result;
        }
#endregion
#region Method GenerateMethodCode "IsReferencedInHierarchy"
        /// <summary />
        [Obs("Please use the new overloaded method which uses OID of type long.", false)]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Widening int to long keeps every value.
            return IsReferencedInHierarchy((long) nOid);
        }

        /// <summary />
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // result starts as false, so when the internal call throws, the finally block logs
            // false before the rethrow.
            bool result = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FidShapeEllipse[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            try
            {
                result = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("FidShapeEllipse.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("FidShapeEllipse[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID_Long);
            }
            return result;
        }
#endregion
#endregion // Methods
#region Methods Undo
        /// <summary>
        /// Only the first entry of the operation is used. Its Id selects the field, and its Value
        /// is written back directly, with no server call, no transaction and no new rollback entry.
        /// </summary>
        void Mosi.IUndo.Undo(Mort.UndoOperation operation)
        {
            Mort.UndoProperty up = operation[0];
            Mot.PropertyId propertyId = up.Id;
            Object oldValue = up.Value;
            // Each case logs the current and restored values, writes the restored value and
            // returns.
            switch (propertyId) 
            {
                #region GenerateCodeCollector :Update undo Delegate objectType : FidShapeEllipse
                    case Mot.PropertyId.FidShapeEllipse_FeatureIsBright:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldFeatureIsBright.ToString() + "] Orig Value = [" + (oldValue == null ? null : oldValue.ToString()) + "].", "Undo");
                        Object oldCurrent = _fieldFeatureIsBright;
                        // The unboxing cast throws NullReferenceException for a null stored value
                        // and InvalidCastException for any type other than bool.
                        _fieldFeatureIsBright = (bool) oldValue;
                        oldValue = oldCurrent;
                    }
                    return;
                    case Mot.PropertyId.FidShapeEllipse_Width:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldWidth.ToString() + "] Orig Value = [" + (oldValue == null ? null : oldValue.ToString()) + "].", "Undo");
                        Object oldCurrent = _fieldWidth;
                        // Example: after Width went from 0.3 to 0.5, the stored value 0.3 is
                        // written back, and the log shows 0.5 as current and 0.3 as original.
                        _fieldWidth = (double) oldValue;
                        oldValue = oldCurrent;
                    }
                    return;
                    case Mot.PropertyId.FidShapeEllipse_Length:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldLength.ToString() + "] Orig Value = [" + (oldValue == null ? null : oldValue.ToString()) + "].", "Undo");
                        Object oldCurrent = _fieldLength;
                        _fieldLength = (double) oldValue;
                        oldValue = oldCurrent;
                    }
                    return;
                    case Mot.PropertyId.FidShapeEllipse_SizeTolX:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldSizeTolX.ToString() + "] Orig Value = [" + (oldValue == null ? null : oldValue.ToString()) + "].", "Undo");
                        Object oldCurrent = _fieldSizeTolX;
                        _fieldSizeTolX = (double) oldValue;
                        oldValue = oldCurrent;
                    }
                    return;
                    case Mot.PropertyId.FidShapeEllipse_SizeTolY:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldSizeTolY.ToString() + "] Orig Value = [" + (oldValue == null ? null : oldValue.ToString()) + "].", "Undo");
                        Object oldCurrent = _fieldSizeTolY;
                        _fieldSizeTolY = (double) oldValue;
                        oldValue = oldCurrent;
                    }
                    return;
                    case Mot.PropertyId.FidShapeEllipse_Open:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldOpen.ToString() + "] Orig Value = [" + (oldValue == null ? null : oldValue.ToString()) + "].", "Undo");
                        Object oldCurrent = _fieldOpen;
                        _fieldOpen = (bool) oldValue;
                        oldValue = oldCurrent;
                    }
                    return;
                    case Mot.PropertyId.FidShapeEllipse_Thickness:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldThickness.ToString() + "] Orig Value = [" + (oldValue == null ? null : oldValue.ToString()) + "].", "Undo");
                        Object oldCurrent = _fieldThickness;
                        _fieldThickness = (double) oldValue;
                        oldValue = oldCurrent;
                    }
                    return;
                    case Mot.PropertyId.FidShapeEllipse_ThicknessTol:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldThicknessTol.ToString() + "] Orig Value = [" + (oldValue == null ? null : oldValue.ToString()) + "].", "Undo");
                        Object oldCurrent = _fieldThicknessTol;
                        _fieldThicknessTol = (double) oldValue;
                        oldValue = oldCurrent;
                    }
                    return;
                    case Mot.PropertyId.FidShapeEllipse_Color:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldColor.ToString() + "] Orig Value = [" + (oldValue == null ? null : oldValue.ToString()) + "].", "Undo");
                        Object oldCurrent = _fieldColor;
                        // The stored Color struct is restored as recorded, name information
                        // included.
                        _fieldColor = (System.Drawing.Color) oldValue;
                        oldValue = oldCurrent;
                    }
                    return;
                    case Mot.PropertyId.FidShapeEllipse_OffsetX:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldOffsetX.ToString() + "] Orig Value = [" + (oldValue == null ? null : oldValue.ToString()) + "].", "Undo");
                        Object oldCurrent = _fieldOffsetX;
                        _fieldOffsetX = (double) oldValue;
                        oldValue = oldCurrent;
                    }
                    return;
                    case Mot.PropertyId.FidShapeEllipse_OffsetY:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldOffsetY.ToString() + "] Orig Value = [" + (oldValue == null ? null : oldValue.ToString()) + "].", "Undo");
                        Object oldCurrent = _fieldOffsetY;
                        _fieldOffsetY = (double) oldValue;
                        oldValue = oldCurrent;
                    }
                    return;
                    case Mot.PropertyId.FidShapeEllipse_CheckFiducialInnerCircle:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldCheckFiducialInnerCircle.ToString() + "] Orig Value = [" + (oldValue == null ? null : oldValue.ToString()) + "].", "Undo");
                        Object oldCurrent = _fieldCheckFiducialInnerCircle;
                        _fieldCheckFiducialInnerCircle = (bool) oldValue;
                        oldValue = oldCurrent;
                    }
                    return;
                #endregion  //GenerateCodeCollector :Update Undo Delegate
                default:
                {
                    // Properties without a case here go to the custom undo hook.
                    oldValue = OnCustomUndo(propertyId, oldValue);
                }
                break;
            }
        }
#endregion

#region InternalMethods
#region Method GenerateMethodCode "InternalFindObject"
        /// <summary />
        [Obs("Please use the new overloaded method which uses OID of type long.", false)]
        public override Mosi.IObject InternalFindObject(int nOid)
        {
            // Widening int to long keeps every value.
            return InternalFindObject((long) nOid);
        }

        /// <summary />
        public override Mosi.IObject InternalFindObject(long nOid)
        {
            try
            {
                // A direct match on this proxy's OID ends the search before the hook is consulted.
                if (OID_Long == nOid)
                {
                    return this;
                }
                return OnInternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("FidShapeEllipse.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
#endregion
#region Method GenerateMethodCode "InternalFindObjectDeep"
        /// <summary />
        [Obs("Please use the new overloaded method which uses OID of type long.", false)]
        public override Mosi.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long) nOid);
        }

        /// <summary />
        public override Mosi.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                // Checks this object first, so a deep search for this OID never descends.
                if (OID_Long == nOid)
                {
                    return this;
                }
                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("FidShapeEllipse.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
#endregion
#region Method GenerateMethodCode "InternalFindServerObject"
        /// <summary />
        [Obs("Please use the new overloaded method which uses OID of type long.", false)]
        public override Mosi.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long) nServerObjectId);
        }

        /// <summary />
        public override Mosi.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // Unlike the OID searches, this one has no self-check and relies entirely on the
                // hook.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("FidShapeEllipse.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
#endregion
#region Method GenerateMethodCode "InternalGetChildServerObjects"
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Mosbss.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The increment changes only the local parameter. Example: called with 2, the hook
                // receives 3, and the caller's variable is unaffected.
                ++nHierarchyLevel;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("FidShapeEllipse.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
#endregion
#region Method GenerateMethodCode "InternalGetChildSubObjects"
        public override void InternalGetChildSubObjects(List<Mosi.IObject> childObjects)
        {
            try
            {
                // This proxy is added before its sub-objects, so it precedes anything the hook
                // appends.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("FidShapeEllipse.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
#endregion
#region Method GenerateMethodCode "InternalIsReferencedInHierarchy"
        /// <summary />
        [Obs("Please use the new overloaded method which uses OID of type long.", false)]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long) nOid);
        }

        /// <summary />
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // A reference to this proxy's own OID counts as referenced without consulting the
                // hook.
                if (OID_Long == nOid)
                {
                    return true;
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("FidShapeEllipse.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
#endregion
#endregion
    }
}
