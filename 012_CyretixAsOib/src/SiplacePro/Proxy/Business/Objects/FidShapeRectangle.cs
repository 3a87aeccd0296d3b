using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using System.Security.Principal;
using System.Security.Cryptography.X509Certificates;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// A class to define a rectangular fiducial shape.
    /// </summary>
    [Serializable]
    public sealed class FidShapeRectangle : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region fields

        /// <summary>
        /// Each backing field mirrors one property of the remote object. A setter changes its field
        /// only after the remote call returns without an exception, while LoadData, update
        /// notifications and Undo assign the fields directly without contacting the service.
        /// </summary>
        private bool _fieldOpen;
        /// <summary>
        /// Starts as default(Color), which is Color.Empty. The Color property's DefaultValue
        /// attribute is null rather than a colour, so the two do not describe the same starting
        /// value.
        /// </summary>
        private System.Drawing.Color _fieldColor;
        private double _fieldOffsetX;
        private double _fieldOffsetY;
        private double _fieldRounding;
        private bool _fieldNotch;
        /// <summary>
        /// These initial values match the DefaultValue attributes on the properties, but they
        /// survive only until LoadData overwrites every field. The notification and association
        /// constructors never call LoadData, so such objects keep these values, for example Width
        /// 0.3 and Length 1.6, for any property that no update notification has set.
        /// </summary>
        private bool _fieldFeatureIsBright = true;
        private double _fieldWidth = 0.3;
        private double _fieldLength = 1.6;
        private double _fieldSizeTolX = 0.2;
        private double _fieldSizeTolY = 0.05;
        private double _fieldThickness = 0.1;
        private double _fieldThicknessTol = 0.01;

        #endregion

        #region ctors

        /// <summary>Constructor</summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. " +
            "Please use FidShapeRectangle(ProxyArch.Session session) " +
            "if you are connecting to more than one adapter.")]
        public FidShapeRectangle(bool? bFeatureIsBright, double? dWidth, double? dLength, double? dSizeTolX, double? dSizeTolY, bool? bOpen, double? dThickness, double? dThicknessTol, System.Drawing.Color? objColor, double? dOffsetX, double? dOffsetY, double? dRounding)
        {
            // The flag is checked before the call so the message is only logged when debug logging
            // is on.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FidShapeRectangle(bFeatureIsBright,dWidth,dLength,dSizeTolX,dSizeTolY,bOpen,dThickness,dThicknessTol,objColor,dOffsetX,dOffsetY,dRounding)");
            }
            // The session-bound scope groups the creation into one transaction. Commit is reached
            // only if no exception leaves the retry loop. A rethrown error disposes the scope
            // without committing.
            using (TransactionScope trans = new TransactionScope(SessionInstance))
            {
                // Shared retry pattern: each pass either confirms the service is usable or spends
                // an attempt. Because the counter is passed by ref to the helpers, they can change
                // how many passes remain. If every attempt fails without a rethrow, the loop ends,
                // LoadData never runs and control still reaches Commit.
                for (int nNumberOfAttempts = 0; nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts; nNumberOfAttempts++)
                {
                    try
                    {
                        // The call goes ahead when the service is known to be alive, or while the
                        // session is still initializing and liveness has not yet been established.
                        // Otherwise the helper probes the service and the pass is skipped.
                        if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                        {
                            // continue still increments the counter, so a failed liveness probe
                            // uses up an attempt unless the helper adjusted the counter through
                            // the ref argument.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                            continue;
                        }
                        // A fresh contract-side data object carries the initial values to the
                        // service. It is rebuilt on every retry so a failed attempt leaves nothing
                        // behind.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle();
                        // Each nullable argument is copied only when it has a value. Passing
                        // dWidth = 2.5 and null for the rest sends Width 2.5 and leaves every
                        // other member at whatever the new contract object holds.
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
                        // objColor is a nullable struct, so null means "not given" and Color.Empty
                        // is a real value that does get sent. There is no Notch parameter, so
                        // Notch is never set here.
                        if (objColor.HasValue)
                            data.Color = objColor.Value;
                        if (dOffsetX.HasValue)
                            data.OffsetX = dOffsetX.Value;
                        if (dOffsetY.HasValue)
                            data.OffsetY = dOffsetY.Value;
                        if (dRounding.HasValue)
                            data.Rounding = dRounding.Value;
                        // The service creates the object and returns its data, and LoadData copies
                        // that result into this proxy's OID and fields. The local field values are
                        // therefore whatever the service returned, not the arguments.
                        LoadData(GetChannel().CreateWithInitialData(data));
                        // Success marks the service alive, so later calls skip the liveness probe.
                        // The break ends retrying.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        // Communication failures are retryable. The helper gets the counter by ref
                        // and the exception, and the loop then continues with the next attempt.
                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se) // When service is stopped.
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // Any other exception is logged and rethrown unchanged. It leaves the
                        // using block, so the scope is disposed without Commit.
                        Logger.DoLog("FidShapeRectangle(bool? bFeatureIsBright,double? dWidth,double? dLength,double? dSizeTolX,double? dSizeTolY,bool? bOpen,double? dThickness,double? dThicknessTol,System.Drawing.Color? objColor,double? dOffsetX,double? dOffsetY,double? dRounding): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                // Reached after a successful break or after the attempts run out, in both cases
                // without an exception.
                trans.Commit();
            }
        }

        /// <summary>Constructor</summary>
        /// <param name="session">Session instance.</param>
        public FidShapeRectangle(bool? bFeatureIsBright, double? dWidth, double? dLength, double? dSizeTolX, double? dSizeTolY, bool? bOpen, double? dThickness, double? dThicknessTol, System.Drawing.Color? objColor, double? dOffsetX, double? dOffsetY, double? dRounding, Session session) : base(session)
        {
            // Same creation sequence as the session-less overload, but against the explicitly
            // given session. That makes it the overload the two chained obsolete constructors
            // forward to, with a null rounding value.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeRectangle(bFeatureIsBright,dWidth,dLength,dSizeTolX,dSizeTolY,bOpen,dThickness,dThicknessTol,objColor,dOffsetX,dOffsetY,dRounding)");
            }
            using (TransactionScope trans = new TransactionScope(SessionInstance))
            {
                // MaxNumberOfRetryAttempts is read from the supplied session on every pass. With a
                // value of 0 the body never runs and the object is left unloaded.
                for (int nNumberOfAttempts = 0; nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts; nNumberOfAttempts++)
                {
                    try
                    {
                        if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                            continue;
                        }
                        // Built per attempt. Only the arguments with values are transferred,
                        // exactly as in the other initial-data constructor.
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
                        if (dRounding.HasValue)
                            data.Rounding = dRounding.Value;
                        // LoadData registers the object in the session's cache as newly created
                        // and, for resource objects, also in the static cache.
                        LoadData(GetChannel().CreateWithInitialData(data));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se) // When service is stopped.
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // The log text names this overload's signature, including the session
                        // parameter, so its errors can be told apart from the session-less one.
                        Logger.DoLog("FidShapeRectangle(bool? bFeatureIsBright,double? dWidth,double? dLength,double? dSizeTolX,double? dSizeTolY,bool? bOpen,double? dThickness,double? dThicknessTol,System.Drawing.Color? objColor,double? dOffsetX,double? dOffsetY,double? dRounding, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                trans.Commit();
            }
        }

        /// <summary>Constructor</summary>
        /// <param name="session">Session instance.</param>
        [Obsolete("Please use FidShapeRectangle(bool? bFeatureIsBright,double? dWidth,double? dLength,double? dSizeTolX,double? dSizeTolY,bool? bOpen,double? dThickness,double? dThicknessTol,System.Drawing.Color? objColor,double? dOffsetX,double? dOffsetY, double? dRounding, ProxyArch.Session session) instead!")]
        public FidShapeRectangle(bool? bFeatureIsBright, double? dWidth, double? dLength, double? dSizeTolX, double? dSizeTolY, bool? bOpen, double? dThickness, double? dThicknessTol, System.Drawing.Color? objColor, double? dOffsetX, double? dOffsetY, Session session) : this (bFeatureIsBright, dWidth, dLength, dSizeTolX, dSizeTolY, bOpen, dThickness, dThicknessTol, objColor, dOffsetX, dOffsetY, null, session)
        {
        }

        /// <summary>Constructor</summary>
        [Obsolete("Please use FidShapeRectangle(bool? bFeatureIsBright,double? dWidth,double? dLength,double? dSizeTolX,double? dSizeTolY,bool? bOpen,double? dThickness,double? dThicknessTol,System.Drawing.Color? objColor,double? dOffsetX,double? dOffsetY, double? dRounding, ProxyArch.Session session) instead!")]
        public FidShapeRectangle(bool? bFeatureIsBright, double? dWidth, double? dLength, double? dSizeTolX, double? dSizeTolY, bool? bOpen, double? dThickness, double? dThicknessTol, System.Drawing.Color? objColor, double? dOffsetX, double? dOffsetY) : this(bFeatureIsBright, dWidth, dLength, dSizeTolX, dSizeTolY, bOpen, dThickness, dThicknessTol, objColor, dOffsetX, dOffsetY, null, Session.CurrentSession)
        {
        }


        /// <summary>
        /// Runs after the whole graph has been deserialized. At that point no session is attached
        /// yet, so the object takes the session the deserializer marked as initializing.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            //This method gets called by formatter after the complete graph has been deserialized
            //At this time we can set session.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Resource objects are re-registered in the static cache under their OID. A null
            // session skips registration rather than throwing.
            if (_session != null && base.IsResourceObject)
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);

            // Parent links are restored last, once the session and cache entry are in place.
            SetParentsAfterDeserialization();
        }

        /// <summary>Constructor</summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. " +
            "Please use FidShapeRectangle(ProxyArch.Session session) " +
            "if you are connecting to more than one adapter.")]
        public FidShapeRectangle() : base()
        {
            // Uses the default session through base() and asks the service for a new object with
            // no initial values. Unlike the initial-data constructors it opens no transaction
            // scope around the creation.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeRectangle()");
            }

            // Same retry pattern as elsewhere. The limit comes from the default session's
            // MaxNumberOfRetryAttempts.
            for (int nNumberOfAttempts = 0; nNumberOfAttempts < base.SessionInstance.MaxNumberOfRetryAttempts; nNumberOfAttempts++)
            {
                try
                {
                    if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                        continue;
                    }
                    // Create returns the service's default data for a new shape, and LoadData
                    // applies it, replacing the field initialisers.
                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ce, SessionInstance);
                }
                catch (SocketException se) // When service is stopped.
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, se, SessionInstance);
                }
                catch (Exception e)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeRectangle(): "+"Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>Constructor</summary>
        /// <param name="session">Session instance.</param>
        public FidShapeRectangle(Session session) : base(session)
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeRectangle()");
            }

            // Same as the parameterless constructor but bound to the given session, again without
            // a transaction scope.
            for (int nNumberOfAttempts = 0; nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts; nNumberOfAttempts++)
            {
                try
                {
                    if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                        continue;
                    }
                    // Fields end up holding the service's defaults for a newly created object.
                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ce, SessionInstance);
                }
                catch (SocketException se) // When service is stopped.
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, se, SessionInstance);
                }
                catch (Exception e)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeRectangle(ProxyArch.Session session): " + "Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Wraps data the caller already fetched, so no remote call is made here. The parent is
        /// attached before loading, and the object is added to the parent's sub-object cache only
        /// after LoadData has set its OID and fields.
        /// </summary>
        internal FidShapeRectangle(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle data, IObject parent, Session session) : base(session)
        {
            // The second argument is true here and false in the association overload. That is the
            // only difference in how the two attach to the parent.
            SetParent(parent, true, true);
            LoadData(data);

            // Called last so the cache entry refers to a fully loaded object.
            AddToServerObjectSubObjectCache(parent);
        }


        /// <summary>
        /// Like the data-only constructor, but also remembers the association id.
        /// OnUpdatedAssociation later sends that id to the service.
        /// </summary>
        internal FidShapeRectangle(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle data, IObject parent, AssociationId aid, Session session) : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);

            // Set after LoadData, so nothing during loading sees the association id.
            _aid = aid;

            AddToServerObjectSubObjectCache(parent);
        }


        /// <summary>
        /// Builds the proxy from a server create notification instead of contract data. The base
        /// constructor receives the notification, and only properties carried in an attached update
        /// notification get values. All others keep the field initialisers.
        /// </summary>
        internal FidShapeRectangle(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
        {

            SetParent(parent, false, true);

            // Sets the object type explicitly, because LoadData, which would normally do this, is
            // not called on this path.
            UpdateObjectType(ObjectType.FidShapeRectangle);

            //Update data.
            if (notificationCreate.NotificationUpdate != null)
            {
                // Applies the packaged property changes through the same switch used for live
                // update notifications, including the version handling of SetVersionAndUpdate.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // Marks the object loaded even though LoadData never ran. A later LoadData on a
            // resource object would then return early.
            IsLoaded = true;

            // Registered last, after the parent, type and any updates are in place.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds an association-only proxy with no data and no notification. Every field keeps its
        /// initialiser value, and the object is still marked loaded.
        /// </summary>
        internal FidShapeRectangle(IObject parent, AssociationId aid, Session session) : base(session)
        {

            SetParent(parent, false, true);

            UpdateObjectType(ObjectType.FidShapeRectangle);


            // Stored before the object is flagged loaded and cached, so cache users see the
            // association id.
            _aid = aid;

            // IsLoaded true without data means a resource object built this way would skip any
            // later LoadData.
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }
        #endregion

        /// <summary>
        /// Entry point for code that only holds base-class data. The as-cast yields null for a null
        /// argument or for data of another type, and in both cases the call does nothing and raises
        /// no error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle objData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle;
            if (objData != null)
                LoadData(objData);
        }

        /// <summary>
        /// Central loader used by every creating constructor and by Reload. The lock on LockObject
        /// keeps concurrent loads of the same proxy from interleaving their field writes.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle data)
        {
            lock (this.LockObject)
            {
                // Resource objects are loaded at most once. After the first load, further calls,
                // including those from Reload, leave them unchanged.
                if (IsLoaded && IsResourceObject)
                    return;

                Logger.DoLog("Loading FidShapeRectangle with OID: {0}", data.OID_Long);
                // IsLoaded stays false for the rest of the load. If any step throws, the flag is
                // left false and the lock is released by the lock statement.
                IsLoaded = false;

                // In case of resource objects we do not support setting OID externally!
                // Therefore the resource object info is kept in SessionBase's OID Map.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // Negative OIDs that appear in the session's map are swapped for the mapped
                    // value before use. For example, data.OID_Long = -5 with a map entry -5 → 1234
                    // gives OID 1234. The incoming data object itself is modified.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // The possibly remapped OID is applied before base.LoadData and before the cache
                // registration, which is keyed by OID_Long.
                SetOid(data.OID_Long);
            
  
                base.LoadData(data); // Assigns OID for non-resource objects.

                // Registered under the final OID before the fields are copied, so the cache entry
                // exists even while the fields still hold old values.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

      
                // Each field is taken as-is from the data, with no range or equality check and no
                // rollback record. Loading is not an undoable edit.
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

  
  
                // Notch is the one property the initial-data constructors cannot set, so here it
                // takes whatever the service returned.
                _fieldNotch = data.Notch;
         

                // Resource objects also go into the static cache, the same cache OnDeserialization
                // uses for deserialized resource objects.
                if (IsResourceObject)
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);

                UpdateObjectType(ObjectType.FidShapeRectangle);

                // The completion hook receives the same data after all fields are set, and runs
                // before IsLoaded turns true.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }


        /// <summary> Reload from host. Can be used to force a refresh of all lazy loaded properties or children.
        /// </summary>
        /// <returns> No value returned.
        /// </returns>
        public override void Reload()
        {
            // Fetches the current data for this OID, parent and server object and reloads it
            // through LoadData. Because LoadData returns early for loaded resource objects,
            // reloading one of those fetches data but changes nothing.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeRectangle.Reload()");
            }

            for (int nNumberOfAttempts = 0; nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts; nNumberOfAttempts++)
            {
                try
                {
                    if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                        continue;
                    }
                    // The service looks the object up by its own OID, its parent's id and the
                    // owning server object's id.
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                    // The reloaded values overwrite every field directly, with no rollback
                    // entries.
                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ce, SessionInstance);
                }
                catch (SocketException se) // When service is stopped.
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, se, SessionInstance);
                }
                catch (Exception e)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeRectangle.Reload(): " + "Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }


        // bFeatureIsBrightPropertyDescription
        [System.ComponentModel.DefaultValue(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Specifies if lead is brighter than background (contrast)")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool FeatureIsBright
        {
            get
            {
                // Getters return the cached field without contacting the service, so they show the
                // last loaded, set, notified or undone value.
                return _fieldFeatureIsBright;
            }
            set
            {
                // An unchanged value returns before any transaction or remote call, so assigning
                // the current value costs nothing and adds no rollback entry.
                if (_fieldFeatureIsBright.Equals(value))
                    return;

                // The scope wraps the remote call and the rollback record, so the change joins the
                // session's current transaction.
                using (TransactionScope trans = new TransactionScope(SessionInstance))
                {
                    for (int nNumberOfAttempts = 0; nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts; nNumberOfAttempts++)
                    {
                        try
                        {
                            if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                                continue;
                            }
                            // The service is updated first. If the call throws, neither the
                            // rollback manager nor the field is touched, and local state still
                            // matches the service.
                            GetChannel().set_FeatureIsBright_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                            // The old value is recorded only after the service accepted the new
                            // one, so a rollback can restore the previous value under this
                            // property id.
                            RollbackManager.Set(_fieldFeatureIsBright, PropertyId.FidShapeRectangle_FeatureIsBright, this);
                            // The field changes last. If all retries are exhausted without
                            // success, Commit still runs but the field keeps its old value.
                            _fieldFeatureIsBright = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ce, SessionInstance);
                        }
                        catch (SocketException se) // When service is stopped.
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeRectangle:bool FeatureIsBright: "+"Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    // Not reached when a non-communication exception is rethrown. The scope is
                    // then disposed uncommitted.
                    trans.Commit();
                }
            }
        }


        // WidthPropertyDescription
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0,300)]
        [System.ComponentModel.DefaultValue(0.3)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Width")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double Width
        {
            get
            {
                return _fieldWidth;
            }
            set
            {
                // double.Equals treats two NaNs as equal and 0.0 as equal to -0.0. Assigning NaN
                // when the field already holds NaN, or -0.0 over 0.0, therefore returns without
                // calling the service.
                if (_fieldWidth.Equals(value))
                    return;

                using (TransactionScope trans = new TransactionScope(SessionInstance))
                {
                    for (int nNumberOfAttempts = 0; nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts; nNumberOfAttempts++)
                    {
                        try
                        {
                            if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                                continue;
                            }
                            // The value goes to the service unchanged. The setter does not check
                            // it against the declared 0–300 range.
                            GetChannel().set_Width_Long(OID_Long,ParentId_Long,ServerObjectId,value);
                            RollbackManager.Set(_fieldWidth, PropertyId.FidShapeRectangle_Width, this);
                            _fieldWidth = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ce, SessionInstance);
                        }
                        catch (SocketException se) // When service is stopped.
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeRectangle:double Width: "+"Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    trans.Commit();
                }
            }
        }


        // LengthPropertyDescription
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0,300)]
        [System.ComponentModel.DefaultValue(1.6)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Length")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double Length
        {
            get
            {
                return _fieldLength;
            }
            set
            {
                // Same early exit as the other setters: an equal value skips the transaction
                // entirely.
                if (_fieldLength.Equals(value))
                    return;

                using (TransactionScope trans = new TransactionScope(SessionInstance))
                {
                    for (int nNumberOfAttempts = 0; nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts; nNumberOfAttempts++)
                    {
                        try
                        {
                            if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                                continue;
                            }
                            // Length, like Width, is passed through without a local range check.
                            GetChannel().set_Length_Long(OID_Long,ParentId_Long,ServerObjectId,value);
                            RollbackManager.Set(_fieldLength, PropertyId.FidShapeRectangle_Length, this);
                            _fieldLength = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ce, SessionInstance);
                        }
                        catch (SocketException se) // When service is stopped.
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeRectangle:double Length: "+"Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    trans.Commit();
                }
            }
        }


        // SizeTolXPropertyDescription
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0,100)]
        [System.ComponentModel.DefaultValue(0.2)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("SizeTolX")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double SizeTolX
        {
            get
            {
                return _fieldSizeTolX;
            }
            set
            {
                // An unchanged tolerance returns immediately. Any other value, including values
                // outside the declared range, starts the remote update.
                if (_fieldSizeTolX.Equals(value))
                    return;

                using (TransactionScope trans = new TransactionScope(SessionInstance))
                {
                    for (int nNumberOfAttempts = 0; nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts; nNumberOfAttempts++)
                    {
                        try
                        {
                            if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                                continue;
                            }
                            GetChannel().set_SizeTolX_Long(OID_Long,ParentId_Long,ServerObjectId,value);
                            RollbackManager.Set(_fieldSizeTolX, PropertyId.FidShapeRectangle_SizeTolX, this);
                            _fieldSizeTolX = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ce, SessionInstance);
                        }
                        catch (SocketException se) // When service is stopped.
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeRectangle:double SizeTolX: "+"Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    trans.Commit();
                }
            }
        }


        // SizeTolYPropertyDescription
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0,100)]
        [System.ComponentModel.DefaultValue(0.05)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("SizeTolY")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double SizeTolY
        {
            get
            {
                return _fieldSizeTolY;
            }
            set
            {
                // The same equality shortcut, applied to the Y tolerance.
                if (_fieldSizeTolY.Equals(value))
                    return;

                using (TransactionScope trans = new TransactionScope(SessionInstance))
                {
                    for (int nNumberOfAttempts = 0; nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts; nNumberOfAttempts++)
                    {
                        try
                        {
                            if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                                continue;
                            }
                            GetChannel().set_SizeTolY_Long(OID_Long,ParentId_Long,ServerObjectId,value);
                            RollbackManager.Set(_fieldSizeTolY, PropertyId.FidShapeRectangle_SizeTolY, this);
                            _fieldSizeTolY = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ce, SessionInstance);
                        }
                        catch (SocketException se) // When service is stopped.
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeRectangle:double SizeTolY: "+"Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    trans.Commit();
                }
            }
        }


        // OpenPropertyDescription
        [System.ComponentModel.DefaultValue(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Open or closed")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool Open
        {
            get
            {
                return _fieldOpen;
            }
            set
            {
                // For a bool only a real toggle reaches the service.
                if (_fieldOpen.Equals(value))
                    return;

                using (TransactionScope trans = new TransactionScope(SessionInstance))
                {
                    for (int nNumberOfAttempts = 0; nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts; nNumberOfAttempts++)
                    {
                        try
                        {
                            if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                                continue;
                            }
                            GetChannel().set_Open_Long(OID_Long,ParentId_Long,ServerObjectId,value);
                            RollbackManager.Set(_fieldOpen, PropertyId.FidShapeRectangle_Open, this);
                            _fieldOpen = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ce, SessionInstance);
                        }
                        catch (SocketException se) // When service is stopped.
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeRectangle:bool Open: "+"Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    trans.Commit();
                }
            }
        }


        // ThicknessPropertyDescription
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0,100)]
        [System.ComponentModel.DefaultValue(0.1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Thickness of the feature if open")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double Thickness
        {
            get
            {
                return _fieldThickness;
            }
            set
            {
                // An unchanged thickness skips the remote call and the rollback record.
                if (_fieldThickness.Equals(value))
                    return;

                using (TransactionScope trans = new TransactionScope(SessionInstance))
                {
                    for (int nNumberOfAttempts = 0; nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts; nNumberOfAttempts++)
                    {
                        try
                        {
                            if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                                continue;
                            }
                            GetChannel().set_Thickness_Long(OID_Long,ParentId_Long,ServerObjectId,value);
                            RollbackManager.Set(_fieldThickness, PropertyId.FidShapeRectangle_Thickness, this);
                            _fieldThickness = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ce, SessionInstance);
                        }
                        catch (SocketException se) // When service is stopped.
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeRectangle:double Thickness: "+"Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    trans.Commit();
                }
            }
        }


        // ThicknessTolPropertyDescription
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0,100)]
        [System.ComponentModel.DefaultValue(0.01)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Thickness tolerance")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double ThicknessTol
        {
            get
            {
                return _fieldThicknessTol;
            }
            set
            {
                // Equality uses double.Equals, so only an exactly equal value skips the update.
                if (_fieldThicknessTol.Equals(value))
                    return;

                using (TransactionScope trans = new TransactionScope(SessionInstance))
                {
                    for (int nNumberOfAttempts = 0; nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts; nNumberOfAttempts++)
                    {
                        try
                        {
                            if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                                continue;
                            }
                            GetChannel().set_ThicknessTol_Long(OID_Long, ParentId_Long, ServerObjectId,value);
                            RollbackManager.Set(_fieldThicknessTol, PropertyId.FidShapeRectangle_ThicknessTol, this);
                            _fieldThicknessTol = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ce, SessionInstance);
                        }
                        catch (SocketException se) // When service is stopped.
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeRectangle:double ThicknessTol: "+"Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    trans.Commit();
                }
            }
        }


        // ColorPropertyDescription
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Changes an object\'s color")]
        [System.ComponentModel.DefaultValue(null)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public System.Drawing.Color Color
        {
            get
            {
                return _fieldColor;
            }
            set
            {
                // Color.Equals compares the name and known-colour state as well as ARGB. Setting
                // Color.Red over Color.FromArgb(255, 255, 0, 0) is therefore treated as a change
                // and sent to the service, even though the channels match.
                if (_fieldColor.Equals(value))
                    return;

                using (TransactionScope trans = new TransactionScope(SessionInstance))
                {
                    for (int nNumberOfAttempts = 0; nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts; nNumberOfAttempts++)
                    {
                        try
                        {
                            if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                                continue;
                            }
                            GetChannel().set_Color_Long(OID_Long,ParentId_Long,ServerObjectId,value);
                            // Color is boxed when recorded, which Undo later unboxes back with a
                            // System.Drawing.Color cast.
                            RollbackManager.Set(_fieldColor, PropertyId.FidShapeRectangle_Color, this);
                            _fieldColor = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ce, SessionInstance);
                        }
                        catch (SocketException se) // When service is stopped.
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeRectangle:System.Drawing.Color Color: "+"Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    trans.Commit();
                }
            }
        }


        // OffsetXPropertyDescription
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-100,100)]
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("OffsetX")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetX
        {
            get
            {
                return _fieldOffsetX;
            }
            set
            {
                // The offset may be negative, as the declared −100 to 100 range suggests. Only an
                // exactly equal value skips the update.
                if (_fieldOffsetX.Equals(value))
                    return;

                using (TransactionScope trans = new TransactionScope(SessionInstance))
                {
                    for (int nNumberOfAttempts = 0; nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts; nNumberOfAttempts++)
                    {
                        try
                        {
                            if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                                continue;
                            }
                            GetChannel().set_OffsetX_Long(OID_Long,ParentId_Long,ServerObjectId,value);
                            RollbackManager.Set(_fieldOffsetX, PropertyId.FidShapeRectangle_OffsetX, this);
                            _fieldOffsetX = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ce, SessionInstance);
                        }
                        catch (SocketException se) // When service is stopped.
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeRectangle:double OffsetX: "+"Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    trans.Commit();
                }
            }
        }


        // OffsetYPropertyDescription
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-100,100)]
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("OffsetY")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetY
        {
            get
            {
                return _fieldOffsetY;
            }
            set
            {
                // Same remote-first, record-second, field-last order as OffsetX.
                if (_fieldOffsetY.Equals(value))
                    return;

                using (TransactionScope trans = new TransactionScope(SessionInstance))
                {
                    for (int nNumberOfAttempts = 0; nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts; nNumberOfAttempts++)
                    {
                        try
                        {
                            if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                                continue;
                            }
                            GetChannel().set_OffsetY_Long(OID_Long,ParentId_Long,ServerObjectId,value);
                            RollbackManager.Set(_fieldOffsetY, PropertyId.FidShapeRectangle_OffsetY, this);
                            _fieldOffsetY = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ce, SessionInstance);
                        }
                        catch (SocketException se) // When service is stopped.
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeRectangle:double OffsetY: "+"Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    trans.Commit();
                }
            }
        }


        // RoundingPropertyDescription
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0,150)]
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Rounding in the edges of the rectangle.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double Rounding
        {
            get
            {
                return _fieldRounding;
            }
            set
            {
                // An unchanged rounding returns early. Otherwise the service receives the value
                // unchecked.
                if (_fieldRounding.Equals(value))
                    return;

                using (TransactionScope trans = new TransactionScope(SessionInstance))
                {
                    for (int nNumberOfAttempts = 0; nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts; nNumberOfAttempts++)
                    {
                        try
                        {
                            if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                                continue;
                            }
                            GetChannel().set_Rounding_Long(OID_Long,ParentId_Long,ServerObjectId,value);
                            RollbackManager.Set(_fieldRounding, PropertyId.FidShapeRectangle_Rounding, this);
                            _fieldRounding = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ce, SessionInstance);
                        }
                        catch (SocketException se) // When service is stopped.
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeRectangle:double Rounding: "+"Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    trans.Commit();
                }
            }
        }


        // NotchPropertyDescription
        [System.ComponentModel.DefaultValue(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Relevant for oblong holes.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool Notch
        {
            get
            {
                return _fieldNotch;
            }
            set
            {
                // Notch can only be set through this property, since no initial-data constructor
                // takes it.
                if (_fieldNotch.Equals(value))
                    return;

                using (TransactionScope trans = new TransactionScope(SessionInstance))
                {
                    for (int nNumberOfAttempts = 0; nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts; nNumberOfAttempts++)
                    {
                        try
                        {
                            if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                                continue;
                            }
                            GetChannel().set_Notch_Long(OID_Long,ParentId_Long,ServerObjectId,value);
                            RollbackManager.Set(_fieldNotch, PropertyId.FidShapeRectangle_Notch, this);
                            _fieldNotch = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ce, SessionInstance);
                        }
                        catch (SocketException se) // When service is stopped.
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeRectangle:bool Notch: "+"Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    trans.Commit();
                }
            }
        }

        #region Association changed method

        /// <summary>
        /// Tells the service that the association recorded in _aid has changed, using the shared
        /// retry pattern but without a transaction scope.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeRectangle.OnUpdatedAssociation()");
            }

            for (int nNumberOfAttempts = 0; nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts; nNumberOfAttempts++)
            {
                try
                {
                    if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                        continue;
                    }
                    // The association id is sent as its integer value. The argument order is kept
                    // exactly as the service contract method expects.
                    GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ce, SessionInstance);
                }
                catch (SocketException se) // When service is stopped.
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, se, SessionInstance);
                }
                catch (Exception e)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeRectangle.OnUpdatedAssociation(): " + "Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }
        #endregion

        #region IProxy interface implementation

        /// <summary>
        /// Every remote call asks the session manager for the channel, keyed by the contract name
        /// and this object's session, instead of keeping it in a field. Proxies bound to different
        /// sessions therefore talk to their own services.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFidShapeRectangle GetChannel()
        {
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFidShapeRectangle>("IFidShapeRectangle", SessionInstance);
        }

        /// <summary>
        /// Exposes the same typed channel through the IProxy interface as an untyped object.
        /// </summary>
        object IProxy.GetProxy() { return GetChannel(); }

        #endregion

        #region Object model methods
        /// <summary>
        /// Only forwards the notification to the custom hook. This shape handles no create
        /// notifications of its own.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            int nAid = notificationCreate.AID_Int;

            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// The custom hook alone decides whether a sub-object deletion was handled, and its result
        /// is passed back unchanged.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }


        /// <summary>
        /// Applies server-side property changes packet by packet. Fields are written directly, so
        /// notifications never call the service back and never create rollback entries.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
            {
                int nVersion = notificationUpdatePacket.Version;
                // The packet's integer id is cast to PropertyId without validation. Unknown
                // numbers fall to the default branch.
                PropertyId propertyId = (PropertyId)notificationUpdatePacket.PropertyId_Int;
                switch (propertyId)
                {

                    case PropertyId.FidShapeRectangle_FeatureIsBright:
                        // SetVersionAndUpdate receives the packet version along with the field by
                        // ref, so the base class controls whether and how the field is
                        // overwritten. The unboxing cast throws InvalidCastException if NewValue
                        // is not a boxed bool.
                        SetVersionAndUpdate<bool>(PropertyId.FidShapeRectangle_FeatureIsBright, nVersion, ref _fieldFeatureIsBright, (bool)notificationUpdatePacket.NewValue);
                        break;



                    case PropertyId.FidShapeRectangle_Width:
                        // For example, a packet for Width with version 7 and NewValue 0.5 calls
                        // SetVersionAndUpdate(Width, 7, ref _fieldWidth, 0.5). A boxed float
                        // instead of a double would fail the cast.
                        SetVersionAndUpdate<double>(PropertyId.FidShapeRectangle_Width, nVersion, ref _fieldWidth, (double)notificationUpdatePacket.NewValue);
                        break;



                    case PropertyId.FidShapeRectangle_Length:
                        SetVersionAndUpdate<double>(PropertyId.FidShapeRectangle_Length, nVersion, ref _fieldLength, (double)notificationUpdatePacket.NewValue);
                        break;



                    case PropertyId.FidShapeRectangle_SizeTolX:
                        SetVersionAndUpdate<double>(PropertyId.FidShapeRectangle_SizeTolX, nVersion, ref _fieldSizeTolX, (double)notificationUpdatePacket.NewValue);
                        break;



                    case PropertyId.FidShapeRectangle_SizeTolY:
                        SetVersionAndUpdate<double>(PropertyId.FidShapeRectangle_SizeTolY, nVersion, ref _fieldSizeTolY, (double)notificationUpdatePacket.NewValue);
                        break;



                    case PropertyId.FidShapeRectangle_Open:
                        SetVersionAndUpdate<bool>(PropertyId.FidShapeRectangle_Open, nVersion, ref _fieldOpen, (bool)notificationUpdatePacket.NewValue);
                        break;



                    case PropertyId.FidShapeRectangle_Thickness:
                        SetVersionAndUpdate<double>(PropertyId.FidShapeRectangle_Thickness, nVersion, ref _fieldThickness, (double)notificationUpdatePacket.NewValue);
                        break;



                    case PropertyId.FidShapeRectangle_ThicknessTol:
                        SetVersionAndUpdate<double>(PropertyId.FidShapeRectangle_ThicknessTol, nVersion, ref _fieldThicknessTol, (double)notificationUpdatePacket.NewValue);
                        break;
                    #region Color
                    case PropertyId.FidShapeRectangle_Color:
                        // Colour is the one property assigned straight from the packet's
                        // ColorValue, without the version or SetVersionAndUpdate.
                        _fieldColor = notificationUpdatePacket.ColorValue;
                        break;
                    #endregion


                    case PropertyId.FidShapeRectangle_OffsetX:
                        SetVersionAndUpdate<double>(PropertyId.FidShapeRectangle_OffsetX, nVersion, ref _fieldOffsetX, (double)notificationUpdatePacket.NewValue);
                        break;



                    case PropertyId.FidShapeRectangle_OffsetY:
                        SetVersionAndUpdate<double>(PropertyId.FidShapeRectangle_OffsetY, nVersion, ref _fieldOffsetY, (double)notificationUpdatePacket.NewValue);
                        break;



                    case PropertyId.FidShapeRectangle_Rounding:
                        SetVersionAndUpdate<double>(PropertyId.FidShapeRectangle_Rounding, nVersion, ref _fieldRounding, (double)notificationUpdatePacket.NewValue);
                        break;



                    case PropertyId.FidShapeRectangle_Notch:
                        SetVersionAndUpdate<bool>(PropertyId.FidShapeRectangle_Notch, nVersion, ref _fieldNotch, (bool)notificationUpdatePacket.NewValue);
                        break;



                    default:
                        // Properties not listed here, for example ones added in a derived model,
                        // go to the custom hook one packet at a time.
                        OnCustomProcessUpdateNotification(notificationUpdatePacket);
                        break;
                }
            }
        }


        /// <summary>
        /// Widens the int OID to long, which loses nothing, then uses the long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }
        /// <summary>
        /// A logging wrapper around InternalFindObject that returns this object or whatever the
        /// hook finds, or null.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject obj = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeRectangle[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try
            {
                obj = InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeRectangle.FindObject(): " + "Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // The finally block also runs when the search throws. In that case obj is still
                // null and a "did not find" line is logged before the exception propagates.
                if (obj != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeRectangle[{2}].FindObject({0}) found object type: {1}", nOid, obj.GetType().Name, OID_Long);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeRectangle[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }

            return obj;
        }


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Same wrapper shape as FindObject, around the deep search.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject obj = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeRectangle[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }

            try
            {
                // The deep variant also matches this object's own OID before asking the hook.
                obj = InternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeRectangle.FindObjectDeep(): " + "Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (obj != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeRectangle[{2}].FindObjectDeep({0}) found object type: {1}", nOid, obj.GetType().Name, OID_Long);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeRectangle[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }

            return obj;
        }


        /// <summary>
        /// Collects child server objects into the caller's dictionary, which must not be null.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The check runs before anything else, so the logging in the finally block can safely
            // read dictServerObjects.Count.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");

            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeRectangle[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeRectangle.GetChildServerObjects(): " + "Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // The count reported is the dictionary's total after the call, including any
                // entries the caller put in beforehand.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeRectangle[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel,OID_Long,dictServerObjects.Count);
            }
        }


        /// <summary>
        /// Fills the caller's list with this object followed by its sub-objects, after rejecting a
        /// null list.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            {
                // The internal method adds this object first, so calling twice with the same list
                // adds it twice.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeRectangle.GetChildSubObjects(): " + "Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Looks up a server object by id, purely by delegating to the hook. This shape is never
        /// itself a match.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject obj = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeRectangle[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                // Exceptions are logged and rethrown. The finally block logs a miss in that case
                // as well.
                obj = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeRectangle.FindServerObject(): " + "Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (obj != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeRectangle[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, obj.GetType().Name, OID_Long);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeRectangle[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }

            return obj;
        }


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Reports whether the given OID is this object or is referenced below it, logging the
        /// result in every case.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool bReturn = false;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeRectangle[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }

            try
            {
                // bReturn starts false, so if the internal check throws, the finally block logs
                // false before the exception propagates.
                bReturn = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeRectangle.IsReferencedInHierarchy(): " + "Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Logged unconditionally, not only when debug logging is enabled.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeRectangle[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReturn, OID_Long);
            }
            return bReturn;
        }

        #endregion

        #region Undo methods

        /// <summary>
        /// Only the first property of the undo operation is handled. Its stored value is cast back
        /// to the property's type and written into the field. No channel call is made, so only the
        /// local copy changes.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // An operation with no entries would fail at this index.
            UndoProperty uProp = operation[0];
            PropertyId propertyId = uProp.Id;
            object prevValue = uProp.Value;
            // Each case logs the current and original values under the "Undo" category and then
            // swaps them through a temporary.
            switch (propertyId)
            {

                case PropertyId.FidShapeRectangle_FeatureIsBright:
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] " + "PropertyId [" + propertyId + "] " + "Value ] [" + _fieldFeatureIsBright.ToString() + "] " + "Orig Value = [" + prevValue + "].", "Undo");
                object tempFeatureIsBright = _fieldFeatureIsBright;
                // The unboxing cast requires the stored value to be a boxed bool, which holds for
                // entries recorded by the FeatureIsBright setter.
                _fieldFeatureIsBright = (bool)prevValue;
                prevValue = tempFeatureIsBright;
                break;



                case PropertyId.FidShapeRectangle_Width:
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] " + "PropertyId [" + propertyId + "] " + "Value ] [" + _fieldWidth + "] " + "Orig Value = [" + prevValue + "].", "Undo");
                object tempWidth = _fieldWidth;
                // Works because the Width setter recorded a boxed double. A value of any other
                // boxed type would throw here.
                _fieldWidth = (double)prevValue;
                prevValue = tempWidth;
                break;



                case PropertyId.FidShapeRectangle_Length:
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] " + "PropertyId [" + propertyId + "] " + "Value ] [" + _fieldLength + "] " + "Orig Value = [" + prevValue + "].", "Undo");
                object tempLength = _fieldLength;
                _fieldLength = (double)prevValue;
                prevValue = tempLength;
                break;



                case PropertyId.FidShapeRectangle_SizeTolX:
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] " + "PropertyId [" + propertyId + "] " + "Value ] [" + _fieldSizeTolX + "] " + "Orig Value = [" + prevValue + "].", "Undo");
                object tempSizeTolX = _fieldSizeTolX;
                _fieldSizeTolX = (double)prevValue;
                prevValue = tempSizeTolX;
                break;



                case PropertyId.FidShapeRectangle_SizeTolY:
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] " + "PropertyId [" + propertyId + "] " + "Value ] [" + _fieldSizeTolY + "] " + "Orig Value = [" + prevValue + "].", "Undo");
                object tempSizeTolY = _fieldSizeTolY;
                _fieldSizeTolY = (double)prevValue;
                prevValue = tempSizeTolY;
                break;



                case PropertyId.FidShapeRectangle_Open:
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] " + "PropertyId [" + propertyId + "] " + "Value ] [" + _fieldOpen.ToString() + "] " + "Orig Value = [" + prevValue + "].", "Undo");
                object tempOpen = _fieldOpen;
                _fieldOpen = (bool)prevValue;
                prevValue = tempOpen;
                break;



                case PropertyId.FidShapeRectangle_Thickness:
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] " + "PropertyId [" + propertyId + "] " + "Value ] [" + _fieldThickness + "] " + "Orig Value = [" + prevValue + "].", "Undo");
                object tempThickness = _fieldThickness;
                _fieldThickness = (double)prevValue;
                prevValue = tempThickness;
                break;



                case PropertyId.FidShapeRectangle_ThicknessTol:
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] " + "PropertyId [" + propertyId + "] " + "Value ] [" + _fieldThicknessTol + "] " + "Orig Value = [" + prevValue + "].", "Undo");
                object tempThicknessTol = _fieldThicknessTol;
                _fieldThicknessTol = (double)prevValue;
                prevValue = tempThicknessTol;
                break;


                case PropertyId.FidShapeRectangle_Color:
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] " + "PropertyId [" + propertyId + "] " + "Value ] [" + _fieldColor + "] " + "Orig Value = [" + prevValue + "].", "Undo");
                object tempColor = _fieldColor;
                // Restores the exact Color struct that was recorded, including its name and
                // known-colour state.
                _fieldColor = (System.Drawing.Color)prevValue;
                prevValue = tempColor;
                break;



                case PropertyId.FidShapeRectangle_OffsetX:
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] " + "PropertyId [" + propertyId + "] " + "Value ] [" + _fieldOffsetX + "] " + "Orig Value = [" + prevValue + "].", "Undo");
                object tempOffsetX = _fieldOffsetX;
                _fieldOffsetX = (double)prevValue;
                prevValue = tempOffsetX;
                break;



                case PropertyId.FidShapeRectangle_OffsetY:
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] " + "PropertyId [" + propertyId + "] " + "Value ] [" + _fieldOffsetY + "] " + "Orig Value = [" + prevValue + "].", "Undo");
                object tempOffsetY = _fieldOffsetY;
                _fieldOffsetY = (double)prevValue;
                prevValue = tempOffsetY;
                break;



                case PropertyId.FidShapeRectangle_Rounding:
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] " + "PropertyId [" + propertyId + "] " + "Value ] [" + _fieldRounding + "] " + "Orig Value = [" + prevValue + "].", "Undo");
                object tempRounding = _fieldRounding;
                _fieldRounding = (double)prevValue;
                prevValue = tempRounding;
                break;



                case PropertyId.FidShapeRectangle_Notch:
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] " + "PropertyId [" + propertyId + "] " + "Value ] [" + _fieldNotch.ToString() + "] " + "Orig Value = [" + prevValue + "].", "Undo");
                object tempNotch = _fieldNotch;
                _fieldNotch = (bool)prevValue;
                prevValue = tempNotch;
                break;

                default:
                // Property ids not handled here are passed to the custom undo hook together with
                // the stored value.
                prevValue = OnCustomUndo(propertyId, prevValue);
                break;
            }
        }
        #endregion

        #region Finding and serializing children; internal methods.


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }
        /// <summary>
        /// Matches this object first, so a request for its own OID never reaches the hook.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                    return this;

                // Any other OID is left to the hook, which can search children or return null.
                return OnInternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeRectangle.InternalFindObject(): " + "Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Identical to InternalFindObject apart from the hook it falls back to for deeper
        /// searches.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                    return this;

                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeRectangle.InternalFindObjectDeep(): " + "Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }        
        /// <summary>
        /// Delegates directly to the hook. There is no self-check against ServerObjectId here.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeRectangle.InternalFindServerObject(): " + "Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }


        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is an int passed by value, so the increment affects only what the hook
                // sees. A caller passing 0 has its children examined at level 1.
                nHierarchyLevel++;

                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeRectangle.InternalGetChildServerObjects(): " + "Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }


        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object goes into the list before its descendants, so the list is ordered
                // parent first.
                childObjects.Add(this);

                this.OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeRectangle.InternalGetChildSubObjects(): " + "Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Returns true at once when the OID is this object's own. Otherwise the hook decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                    return true;

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeRectangle.InternalIsReferencedInHierarchy(): " + "Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion
    }
}
