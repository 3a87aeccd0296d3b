/*
 * Keeps a client-side copy of one lead-pin rectangle (brightness flag, two sizes, two size
 * tolerances and a colour) and sends every change to the server through an ILeadPinRectangle
 * channel from SessionManager. Public constructors ask the server to create the object and load
 * the data it returns. Internal constructors take data, an association id or a create notification
 * supplied by a parent instead. Every server call follows one retry pattern under LockObject:
 * check that the session is alive, call the channel, set IsServiceAlive and break, pass
 * communication and socket errors to ReliableChannelHelper, and log and rethrow any other error.
 * Setters record the replaced value with RollbackManager so that IUndo.Undo can restore it, and
 * changes made on the server arrive through ProcessUpdateNotification.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using ObjectType = Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType;
using PropertyId = Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId;
using LeadPinRectangleData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRectangle;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>Class LeadPinRectangle.</summary>
    [Serializable]
    public sealed class LeadPinRectangle : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Backing fields hold the local copy of each property, which the getters return without a
        /// server call. The initializers on the other fields match their DefaultValue attributes
        /// (SizeX 0.25, the other sizes and tolerances 0.15, FeatureIsBright true). This field has
        /// no initializer, so it holds default(Color), which is Color.Empty, until LoadData, the
        /// setter or a colour notification assigns it.
        /// </summary>
        private Color _fieldColor;

        /// <summary>Refer <see cref="FeatureIsBright"/>.</summary>
        private bool _fieldFeatureIsBright = true;

        /// <summary>Refer <see cref="SizeX"/>.</summary>
        private double _fieldSizeX = 0.25;

        /// <summary>Refer <see cref="SizeY"/>.</summary>
        private double _fieldSizeY = 0.15;

        /// <summary>Refer <see cref="SizeTolX"/>.</summary>
        private double _fieldSizeTolX = 0.15;

        /// <summary>Refer <see cref="SizeTolY"/>.</summary>
        private double _fieldSizeTolY = 0.15;

        /// <summary>Creates a new <see cref="LeadPinRectangle" />.</summary>
        /// <param name="bFeatureIsBright">A <see cref="Nullable{T}"/> of type <see cref="bool" />.</param>
        /// <param name="dSizeX">A <see cref="Nullable{T}"/> of type <see cref="double" />.</param>
        /// <param name="dSizeY">A <see cref="Nullable{T}"/> of type <see cref="double" />.</param>
        /// <param name="dSizeTolX">A <see cref="Nullable{T}"/> of type <see cref="double" />.</param>
        /// <param name="dSizeTolY">A <see cref="Nullable{T}"/> of type <see cref="double" />.</param>
        /// <param name="objColor">A <see cref="Nullable{T}"/> of type <see cref="Color" />.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadPinRectangle(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LeadPinRectangle(bool? bFeatureIsBright, double? dSizeX, double? dSizeY, double? dSizeTolX, double? dSizeTolY, Color? objColor) 
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadPinRectangle(bFeatureIsBright,dSizeX,dSizeY,dSizeTolX,dSizeTolY,objColor)");
            }

            // The transaction scope wraps the whole create-and-load step. The trans.Commit() at
            // the end is reached only when no exception leaves the retry loop, so a rethrown error
            // disposes the scope without committing it.
            using(var trans = new TransactionScope(SessionInstance))
            {
                // This counter limits the retry loop and is passed by reference to
                // ReliableChannelHelper, so the helper, not this method, decides how far each
                // failure or liveness check moves it towards MaxNumberOfRetryAttempts.
                int numberOfRetryAttempts = 0;
                // Holding LockObject keeps the create call and LoadData from overlapping with
                // other server calls on this object. LoadData takes the same lock again, and the
                // Monitor-based lock statement allows that on the same thread.
                lock(LockObject)
                {
            // The loop ends in one of two ways: through the break after a successful server call,
            // or when the counter reaches MaxNumberOfRetryAttempts.
            while(numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                // A server call is tried only when the session is marked alive or is still
                // initializing. During initialization the call is made even while IsServiceAlive
                // is false. Otherwise this pass only runs the helper's forced liveness check.
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                } 
                else
                {
                    // A fresh data contract is filled only from arguments that have a value. For
                    // example, (null, 0.5, null, null, null, null) sets only SizeX to 0.5, and
                    // every other property keeps whatever a newly constructed data object holds.
                    var data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRectangle();
                  if (bFeatureIsBright.HasValue)
                  {
                    data.FeatureIsBright = bFeatureIsBright.Value;
                  }
                  if (dSizeX.HasValue)
                  {
                    data.SizeX = dSizeX.Value;
                  }
                  if (dSizeY.HasValue)
                  {
                    data.SizeY = dSizeY.Value;
                  }
                  if (dSizeTolX.HasValue)
                  {
                    data.SizeTolX = dSizeTolX.Value;
                  }
                  if (dSizeTolY.HasValue)
                  {
                    data.SizeTolY = dSizeTolY.Value;
                  }
                  if (objColor.HasValue)
                  {
                    data.Color = objColor.Value;
                  }
                    // The channel is fetched again on every pass, so a retry after a communication
                    // error looks the channel up anew through SessionManager.
                    var channel = GetChannel();
                // The server creates the object from the initial data and returns its full state.
                // LoadData then takes the OID and all six property values from that reply, not
                // from the arguments.
                LoadData(channel.CreateWithInitialData(data));
                  // A completed call shows that the connection works, so the flag is set and later
                  // calls skip the liveness branch.
                  SessionInstance.IsServiceAlive = true;
                  // Without this break, the next pass would ask the server to create a second
                  // object.
                  break;
                }
              }
              catch(System.ServiceModel.CommunicationException ex)
              {
                // Communication failures do not escape here. The helper receives the counter by
                // reference, and the loop tries again until the counter reaches the limit.
                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException ex)
              {
                // Socket errors take the same retry path as WCF communication exceptions.
                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
              }
              catch (Exception ex)
              {
                // Any other exception is logged with the constructor signature and rethrown with
                // "throw;", which keeps the original stack trace. It ends the loop at once, with
                // no retry.
                Logger.DoLog("LeadPinRectangle(bool? bFeatureIsBright,double? dSizeX,double? dSizeY,double? dSizeTolX,double? dSizeTolY,System.Drawing.Color? objColor): Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
                }
                // The commit runs only after the lock is released and the loop has ended.
                trans.Commit();
            }
        }
        /// <summary>Creates a new <see cref="LeadPinRectangle" />.</summary>
        /// <param name="bFeatureIsBright">A <see cref="Nullable{T}"/> of type <see cref="bool" />.</param>
        /// <param name="dSizeX">A <see cref="Nullable{T}"/> of type <see cref="double" />.</param>
        /// <param name="dSizeY">A <see cref="Nullable{T}"/> of type <see cref="double" />.</param>
        /// <param name="dSizeTolX">A <see cref="Nullable{T}"/> of type <see cref="double" />.</param>
        /// <param name="dSizeTolY">A <see cref="Nullable{T}"/> of type <see cref="double" />.</param>
        /// <param name="objColor">A <see cref="Nullable{T}"/> of type <see cref="Color" />.</param>
        /// <param name="session">A <see cref="Session" />.</param>
        public LeadPinRectangle(bool? bFeatureIsBright, double? dSizeX, double? dSizeY, double? dSizeTolX, double? dSizeTolY, Color? objColor, Session session) : base(session) 
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadPinRectangle(bFeatureIsBright,dSizeX,dSizeY,dSizeTolX,dSizeTolY,objColor)");
            }

            // Same flow as the obsolete overload above, except that the session argument goes to
            // base(session), so SessionInstance, the lock and the channel lookup all belong to
            // that session.
            using(var trans = new TransactionScope(SessionInstance))
            {
                int numberOfRetryAttempts = 0;
                lock(LockObject)
                {
            // Retries are bounded by the MaxNumberOfRetryAttempts of the session passed in, not of
            // any other session.
            while(numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                } 
                else
                {
                    // As in the obsolete overload, null arguments leave the property at the value
                    // the new data contract starts with.
                    var data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRectangle();
                  if (bFeatureIsBright.HasValue)
                  {
                    data.FeatureIsBright = bFeatureIsBright.Value;
                  }
                  if (dSizeX.HasValue)
                  {
                    data.SizeX = dSizeX.Value;
                  }
                  if (dSizeY.HasValue)
                  {
                    data.SizeY = dSizeY.Value;
                  }
                  if (dSizeTolX.HasValue)
                  {
                    data.SizeTolX = dSizeTolX.Value;
                  }
                  if (dSizeTolY.HasValue)
                  {
                    data.SizeTolY = dSizeTolY.Value;
                  }
                  if (objColor.HasValue)
                  {
                    data.Color = objColor.Value;
                  }
                    var channel = GetChannel();
                // The server reply, not the arguments, fills the local fields and the OID through
                // LoadData.
                LoadData(channel.CreateWithInitialData(data));
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch(System.ServiceModel.CommunicationException ex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException ex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
              }
              catch (Exception ex)
              {
                // The log text names this overload with its session parameter, so log entries from
                // the two creating constructors can be told apart.
                Logger.DoLog("LeadPinRectangle(bool? bFeatureIsBright,double? dSizeX,double? dSizeY,double? dSizeTolX,double? dSizeTolY,System.Drawing.Color? objColor, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
                }
                // The commit is reached only on the normal exit path of the loop.
                trans.Commit();
            }
        }
        /// <summary>
        /// Runs once the object graph has been deserialized. Fields restored from the stream still
        /// need a session, cache registration and parent links, and the steps below supply them in
        /// that order.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // A deserialized object has no live session, so it is attached to the session
            // designated for deserialization before the session is used on the next line.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Only resource objects go into the static non-server cache, keyed by the OID that was
            // deserialized with the object. A null session skips this registration.
            if (  (_session != null) && this.IsResourceObject ) 
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long,this);
            }
            // Parent references are rebuilt last, after the session and cache entry are in place.
            SetParentsAfterDeserialization();
        }


        /// <summary>Creates a new <see cref="LeadPinRectangle" />.</summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadPinRectangle(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LeadPinRectangle() 
        {
            // Unlike the overloads that take initial values, the parameterless constructors open
            // no TransactionScope around the create call.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadPinRectangle()");
            }

            int numberOfRetryAttempts = 0;
            
            lock(LockObject)
            {
            while(numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                } 
                else
                {
                  // Create() takes no arguments, so the server decides every initial value, and
                  // LoadData copies those values into the local fields.
                  var data = GetChannel().Create();
                  LoadData(data);
                  SessionInstance.IsServiceAlive = true;
                break;
              }
              }
              catch(System.ServiceModel.CommunicationException ex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException ex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
              }
              catch (Exception ex)
              {
                Logger.DoLog("LeadPinRectangle(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
            }
        }

        /// <summary>Initializes a new instance of the <see cref="LeadPinRectangle"/> class.</summary>
        /// <param name="session">A reference to an instance of <see cref="Session"/>.</param>
        /// <exception cref="CommunicationException">A communication error between the proxy and the SiplacePro server occurred. The proxy was not able to re-connect after {SessionInstance.MaxNumberOfRetryAttempts} retries.</exception>
        /// <exception cref="SocketException">There was a communication error between the proxy and the SiplacePro server.</exception>
        public LeadPinRectangle(Session session)  : base(session) 
        {
            // The session goes to the base constructor. Everything else matches the parameterless
            // overload, including the absence of a transaction scope.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadPinRectangle()");
            }

            int numberOfRetryAttempts = 0;
            
            lock(LockObject)
            {
            while(numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                } 
                else
                {
                  // The server-created data is loaded under the lock this constructor already
                  // holds, and LoadData takes that lock again.
                  var data = GetChannel().Create();
                  LoadData(data);
                  SessionInstance.IsServiceAlive = true;
                break;
              }
              }
              catch(System.ServiceModel.CommunicationException ex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException ex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
              }
              catch (Exception ex)
              {
                Logger.DoLog("LeadPinRectangle(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
            }
        }
    
        /// <summary>Internal constructors. This type is not customer-creatable.</summary>
        /// <param name="data">A <see cref="LeadPinRectangle" />.</param>
        /// <param name="parent">A <see cref="IObject" />.</param>
        /// <param name="session">A <see cref="Session" />.</param>
        internal LeadPinRectangle(LeadPinRectangleData data, IObject parent, Session session)  : base(session) 
        {
            // The parent is set before LoadData, so that load and the cache registration that
            // follows see the parent. This is the only internal constructor that passes true as
            // the first flag to SetParent.
            SetParent(parent, true, true);
            LoadData(data);
            // The object is registered under the parent only after LoadData, so the cache uses the
            // OID that LoadData has just set.
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>Internal constructors. This type is not customer-creatable.</summary>
        /// <param name="data">A <see cref="LeadPinRectangle" />.</param>
        /// <param name="parent">A <see cref="IObject" />.</param>
        /// <param name="aid">A <see cref="AssociationId" />.</param>
        /// <param name="session">A <see cref="Session" />.</param>
        internal LeadPinRectangle(LeadPinRectangleData data, IObject parent, AssociationId aid, Session session)  : base(session) 
        {
            // For objects reached through an association on the parent. The data is loaded exactly
            // as in the previous constructor.
            SetParent(parent, false, true);
            LoadData(data);
            // The association id is kept for OnUpdatedAssociation, which sends it to the server as
            // an int.
            _aid = aid;
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>Internal constructors. This type is not customer-creatable.</summary>
        /// <param name="parent">A <see cref="IObject" />.</param>
        /// <param name="notificationCreate">A <see cref="NotificationCreateSubObject" />.</param>
        /// <param name="session">A <see cref="Session" />.</param>
        internal LeadPinRectangle(IObject parent, NotificationCreateSubObject notificationCreate, Session session)  : base(session, notificationCreate) 
        {
            // The base constructor receives the create notification. No server call and no
            // LoadData happen here, so the fields start at their initializer values unless an
            // update packet is included.
            SetParent(parent, false, true);
            // Without a data contract, LoadData does not run, so the object type has to be set
            // explicitly here.
            UpdateObjectType(ObjectType.LeadPinRectangle);
            // A create notification may carry an update with the property values. A null update
            // leaves every field at its initializer.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // The object is marked loaded directly, because it was built from the notification and
            // not from a server reply.
            IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>Internal constructors. This type is not customer-creatable.</summary>
        /// <param name="parent">A <see cref="IObject" />.</param>
        /// <param name="aid">A <see cref="AssociationId" />.</param>
        /// <param name="session">A <see cref="Session" />.</param>
        internal LeadPinRectangle(IObject parent, AssociationId aid, Session session)  : base(session) 
        {
            // Builds an object linked by association with no data at all. All fields keep their
            // initializers (for example SizeX 0.25), and the object is still marked as loaded.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.LeadPinRectangle);
            _aid = aid;
            IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Entry point from the base class. Data of any other contract type fails the "as" cast and
        /// is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
          var dataCast = data as LeadPinRectangleData;
          if(dataCast != null)
          {
            LoadData(dataCast);
          }
        }
        /// <summary>
        /// The single place where server data becomes local state. It is called from the
        /// constructors, Reload and LoadDataFromBase.
        /// </summary>
        internal void LoadData(LeadPinRectangleData data)
        {
          lock(LockObject)
          {
            // A resource object that is already loaded is never overwritten. A second load,
            // including one from Reload, returns here and leaves the fields unchanged.
            if(IsLoaded && IsResourceObject)
            {
                return;
            }
            // This log call is not behind the IsDebugEnabled check, so it runs on every load that
            // passes the early return.
            Logger.DoLog("Loading LeadPinRectangle with OID: {0}", data.OID_Long);
            // IsLoaded stays false while the fields are being replaced and is set back to true
            // only at the end of this method.
            IsLoaded = false;
        
            // Negative OIDs are looked up in the session's MapOids table. For example, if
            // data.OID_Long is -5 and MapOids maps -5 to 1234, both the data and this object
            // receive 1234. Negative OIDs that are not in the map are kept as they are.
            if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
            {
                // The data contract itself is rewritten, so base.LoadData below also sees the
                // mapped OID.
                data.OID_Long = SessionInstance.MapOids[data.OID_Long];
            }
            // The OID is set before the cache calls below, because they use OID_Long as the key.
            SetOid(data.OID_Long);

            // The base class loads its shared members before this class copies its own six
            // properties.
            base.LoadData(data);

            // Every loaded object is entered in the cache of newly created non-server objects
            // under its current OID.
            SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
            // Each property is copied straight from the contract. No range checks are applied
            // here.
            _fieldFeatureIsBright = data.FeatureIsBright;
            _fieldSizeX = data.SizeX;
            _fieldSizeY = data.SizeY;
            _fieldSizeTolX = data.SizeTolX;
            _fieldSizeTolY = data.SizeTolY;
            _fieldColor = data.Color;
            
            // Resource objects are also placed in the static cache. Together with the early return
            // above, this keeps their contents fixed once they are loaded.
            if(IsResourceObject)
            {
                SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // The type tag is set before OnLoadDataComplete runs, so the completion hook sees a
            // fully typed object.
            UpdateObjectType(ObjectType.LeadPinRectangle);
            // The hook runs while IsLoaded is still false.
            OnLoadDataComplete(data);
            // The object is marked loaded only after all steps above have succeeded. An exception
            // leaves IsLoaded false.
            IsLoaded = true;
          }
        }
        /// <summary>Reloads this object().</summary>
        /// <exception cref="CommunicationException">A communication error between the proxy and the SiplacePro server occurred. The proxy was not able to re-connect after {SessionInstance.MaxNumberOfRetryAttempts} retries.</exception>
        /// <exception cref="SocketException">There was a communication error between the proxy and the SiplacePro server.</exception>
        public override void Reload()
        {
            // Reload is not wrapped in a transaction scope and records nothing for rollback. It
            // only replaces the local fields with the server's values.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadPinRectangle.Reload()");
            }

            int numberOfRetryAttempts = 0;
            
            lock(LockObject)
            {
            while(numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                } 
                else
                {
                  // The object is identified by its OID, its parent's id and the server object id.
                  // LoadData then overwrites the local state, except for a loaded resource object,
                  // which it leaves untouched.
                  var data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                  LoadData(data);
                  SessionInstance.IsServiceAlive = true;
                break;
              }
              }
              catch(System.ServiceModel.CommunicationException ex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException ex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
              }
              catch (Exception ex)
              {
                Logger.DoLog("LeadPinRectangle.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
            }
        }
    
        /// <summary>The brightness of the area within the lead is different enough from its background to enable detection by the Vision System.</summary>
        [DefaultValue(true)]
        [Documentation("Specifies if lead is brighter than background (contrast)")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool FeatureIsBright
        {
            get
            {
                return _fieldFeatureIsBright;
            }
            set
            {
                // Setting the value the field already holds returns at once, with no server call,
                // rollback entry or transaction.
                if(_fieldFeatureIsBright.Equals(value))
                {
                    return;
                }
                // Each property change gets its own transaction scope, which is committed only if
                // the loop ends without an exception.
                using(var trans = new TransactionScope(SessionInstance))
                {
                  int numberOfRetryAttempts = 0;
                  lock (LockObject)
                  {
                  while(numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                    try
                    {
                      if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                      {
                          ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                      } 
                      else
                      {
                        var channel = GetChannel();
                        // The server is updated first. If this call throws, neither the rollback
                        // record nor the local field below has been touched.
                        channel.set_FeatureIsBright_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                        // The value being replaced is recorded before the field changes, so
                        // RollbackManager can later pass it back through IUndo.Undo.
                        RollbackManager.Set( _fieldFeatureIsBright, PropertyId.LeadPinRectangle_FeatureIsBright, this);
                        // The local copy changes only after the server has accepted the value.
                        _fieldFeatureIsBright = value;
                        SessionInstance.IsServiceAlive = true;
                        break;
                      }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                      ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                      ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                      Logger.DoLog("LeadPinRectangle:bool FeatureIsBright: Got exception!", Logger.LogLevel.Error, ex);
                      // Errors other than communication or socket errors are rethrown at once. The
                      // local field keeps its old value and the transaction is not committed.
                      throw;
                    }
                  }
                  }
                  trans.Commit();
                }
            }
        }
    
        /// <summary>Length of the lead</summary>
        [RangeValue(0, 1000)]
        [DefaultValue(0.25)]
        [Documentation("Length of the lead")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double SizeX
        {
            get
            {
                return _fieldSizeX;
            }
            set
            {
                // double.Equals returns true for two NaN values, so setting NaN on a field that
                // already holds NaN also returns here without a server call.
                if(_fieldSizeX.Equals(value))
                {
                    return;
                }
                using(var trans = new TransactionScope(SessionInstance))
                {
                  int numberOfRetryAttempts = 0;
                  lock (LockObject)
                  {
                  while(numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                    try
                    {
                      if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                      {
                          ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                      } 
                      else
                      {
                        var channel = GetChannel();
                        // The new length is sent to the server before anything changes locally.
                        channel.set_SizeX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                        // The old SizeX is recorded under its own property id, so Undo can tell it
                        // apart from the other sizes.
                        RollbackManager.Set( _fieldSizeX, PropertyId.LeadPinRectangle_SizeX, this);
                        // The local value is updated only after the server call and the rollback
                        // record have both succeeded.
                        _fieldSizeX = value;
                        SessionInstance.IsServiceAlive = true;
                        break;
                      }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                      ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                      ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                      Logger.DoLog("LeadPinRectangle:double SizeX: Got exception!", Logger.LogLevel.Error, ex);
                      throw;
                    }
                  }
                  }
                  trans.Commit();
                }
            }
        }
    
        /// <summary>Width of the lead.</summary>
        [RangeValue(0, 1000)]
        [DefaultValue(0.15)]
        [Documentation("Width of the lead.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double SizeY
        {
            get
            {
                return _fieldSizeY;
            }
            set
            {
                // An equal value ends the setter here, before the transaction scope is created.
                if(_fieldSizeY.Equals(value))
                {
                    return;
                }
                using(var trans = new TransactionScope(SessionInstance))
                {
                  int numberOfRetryAttempts = 0;
                  lock (LockObject)
                  {
                  while(numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                    try
                    {
                      if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                      {
                          ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                      } 
                      else
                      {
                        var channel = GetChannel();
                        // The new width goes to the server first, identified by the same three ids
                        // that Reload uses.
                        channel.set_SizeY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                        // Rollback needs the value before the change, and it is recorded here
                        // while the field still holds it.
                        RollbackManager.Set( _fieldSizeY, PropertyId.LeadPinRectangle_SizeY, this);
                        _fieldSizeY = value;
                        SessionInstance.IsServiceAlive = true;
                        break;
                      }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                      ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                      ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                      Logger.DoLog("LeadPinRectangle:double SizeY: Got exception!", Logger.LogLevel.Error, ex);
                      throw;
                    }
                  }
                  }
                  trans.Commit();
                }
            }
        }
    
        /// <summary>Permissible length tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.</summary>
        [RangeValue(0, 100)]
        [DefaultValue(0.15)]
        [Documentation("Permissible length tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double SizeTolX
        {
            get
            {
                return _fieldSizeTolX;
            }
            set
            {
                // For example, setting SizeTolX to 0.15 on a new object whose field is still 0.15
                // returns here and makes no server call.
                if(_fieldSizeTolX.Equals(value))
                {
                    return;
                }
                using(var trans = new TransactionScope(SessionInstance))
                {
                  int numberOfRetryAttempts = 0;
                  lock (LockObject)
                  {
                  while(numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                    try
                    {
                      if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                      {
                          ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                      } 
                      else
                      {
                        var channel = GetChannel();
                        // The tolerance is sent to the server, which keeps the authoritative
                        // value.
                        channel.set_SizeTolX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                        // The replaced tolerance is recorded before the field is overwritten on
                        // the next line.
                        RollbackManager.Set( _fieldSizeTolX, PropertyId.LeadPinRectangle_SizeTolX, this);
                        _fieldSizeTolX = value;
                        SessionInstance.IsServiceAlive = true;
                        break;
                      }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                      ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                      ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                      Logger.DoLog("LeadPinRectangle:double SizeTolX: Got exception!", Logger.LogLevel.Error, ex);
                      throw;
                    }
                  }
                  }
                  trans.Commit();
                }
            }
        }
    
        /// <summary>Permissible width tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.</summary>
        [RangeValue(0, 100)]
        [DefaultValue(0.15)]
        [Documentation("Permissible width tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double SizeTolY
        {
            get
            {
                return _fieldSizeTolY;
            }
            set
            {
                // The comparison uses the local copy, which update notifications may have changed
                // since the last set.
                if(_fieldSizeTolY.Equals(value))
                {
                    return;
                }
                using(var trans = new TransactionScope(SessionInstance))
                {
                  int numberOfRetryAttempts = 0;
                  lock (LockObject)
                  {
                  while(numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                    try
                    {
                      if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                      {
                          ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                      } 
                      else
                      {
                        var channel = GetChannel();
                        // After a communication error, the loop retries from the liveness check
                        // and may send this call again.
                        channel.set_SizeTolY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                        // The record is written only after the server call, so a failed send
                        // leaves no rollback entry.
                        RollbackManager.Set( _fieldSizeTolY, PropertyId.LeadPinRectangle_SizeTolY, this);
                        _fieldSizeTolY = value;
                        SessionInstance.IsServiceAlive = true;
                        break;
                      }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                      ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                      ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                      Logger.DoLog("LeadPinRectangle:double SizeTolY: Got exception!", Logger.LogLevel.Error, ex);
                      throw;
                    }
                  }
                  }
                  trans.Commit();
                }
            }
        }
    
        /// <summary>Color of the lead.</summary>
        [DefaultValue((string)null)]
        [Documentation("Color of the lead.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Color Color
        {
            get
            {
                return _fieldColor;
            }
            set
            {
                // Color.Equals compares the colour's value together with its name and known-colour
                // state, so a named colour and an unnamed colour with the same ARGB are not equal,
                // and the setter still goes to the server.
                if(_fieldColor.Equals(value))
                {
                    return;
                }
                using(var trans = new TransactionScope(SessionInstance))
                {
                  int numberOfRetryAttempts = 0;
                  lock (LockObject)
                  {
                  while(numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                    try
                    {
                      if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                      {
                          ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                      } 
                      else
                      {
                        var channel = GetChannel();
                        // The colour is sent as a whole Color value, identified by the same ids as
                        // the other setters.
                        channel.set_Color_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                        // The previous Color is recorded so that Undo can cast it back to Color.
                        RollbackManager.Set( _fieldColor, PropertyId.LeadPinRectangle_Color, this);
                        // The local colour changes only after the server call and the rollback
                        // record.
                        _fieldColor = value;
                        SessionInstance.IsServiceAlive = true;
                        break;
                      }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                      ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                      ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                      Logger.DoLog("LeadPinRectangle:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, ex);
                      throw;
                    }
                  }
                  }
                  trans.Commit();
                }
            }
        }
    
        /// <summary>
        /// Tells the server about an association change, using the association id stored by the
        /// constructors that received one. No transaction scope is opened and no local state
        /// changes.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadPinRectangle.OnUpdatedAssociation()");
            }

            int numberOfRetryAttempts = 0;
            
            lock(LockObject)
            {
            while(numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                } 
                else
                {
                  // The stored association id is cast to int for the call. The first and third
                  // arguments both pass ServerObjectId.
                  GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int) _aid);
                  SessionInstance.IsServiceAlive = true;
                break;
              }
              }
              catch(System.ServiceModel.CommunicationException ex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException ex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ex, SessionInstance);
              }
              catch (Exception ex)
              {
                Logger.DoLog("LeadPinRectangle.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
            }
        }
    
        /// <summary>This function returns the WCF service channel for interfacing with the server.</summary>
        /// <returns>An ILeadPinRectangle.</returns>
        private ILeadPinRectangle GetChannel()
        {
            // The channel is looked up by interface name within this object's session, so objects
            // in different sessions use different channels.
            return SessionManager.GetChannel<ILeadPinRectangle>("ILeadPinRectangle", this.SessionInstance);
        }
        /// <summary>
        /// Exposes the same channel that this class uses for its own server calls.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
    
        /// <summary>
        /// This class handles no create notifications itself and passes each one to the custom
        /// hook.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            //Custom code
            OnCustomProcessCreateNotification(notificationCreate);
            //End Custom code
        }

        /// <summary>
        /// The result of the custom hook is returned unchanged, because this class owns no sub
        /// objects to remove.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification( long nDeleteSubObjectOid )
        {
            //Custom code
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        /// <summary>
        /// Applies server-side changes to the local fields. Each packet names one property, and a
        /// single notification can change several properties.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
          foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
          {
            // The version travels with each value so that SetVersionAndUpdate can decide, by
            // version, whether to apply it.
            int notificationVersion = packet.Version;

            // The packet's integer property id is cast to the PropertyId enum to choose the field.
            switch ((PropertyId) packet.PropertyId_Int)
            {
              case PropertyId.LeadPinRectangle_FeatureIsBright:
                // The field is passed by reference, so SetVersionAndUpdate writes it directly. The
                // cast of NewValue throws if the packet holds a different type.
                SetVersionAndUpdate<bool>( PropertyId.LeadPinRectangle_FeatureIsBright, notificationVersion, ref _fieldFeatureIsBright, (bool) packet.NewValue);
                break;

              case PropertyId.LeadPinRectangle_SizeX:
                // Size and tolerance packets carry their value boxed as a double.
                SetVersionAndUpdate<double>( PropertyId.LeadPinRectangle_SizeX, notificationVersion, ref _fieldSizeX, (double) packet.NewValue);
                break;

              case PropertyId.LeadPinRectangle_SizeY:
                SetVersionAndUpdate<double>( PropertyId.LeadPinRectangle_SizeY, notificationVersion, ref _fieldSizeY, (double) packet.NewValue);
                break;

              case PropertyId.LeadPinRectangle_SizeTolX:
                SetVersionAndUpdate<double>( PropertyId.LeadPinRectangle_SizeTolX, notificationVersion, ref _fieldSizeTolX, (double) packet.NewValue);
                break;

              case PropertyId.LeadPinRectangle_SizeTolY:
                SetVersionAndUpdate<double>( PropertyId.LeadPinRectangle_SizeTolY, notificationVersion, ref _fieldSizeTolY, (double) packet.NewValue);
                break;

              case PropertyId.LeadPinRectangle_Color:
                // The colour case reads ColorValue rather than casting NewValue, and assigns the
                // field directly without a version.
                _fieldColor = packet.ColorValue;
                break;

              // Ids that do not belong to this class go to the custom hook, one packet at a time.
              default:
                //Custom code
                OnCustomProcessUpdateNotification(packet);
                //End Custom code
                break;
            }
          }
        }
          /// <summary>returns an instance of IObject with the same OID as passed in the argument or null.</summary>
          /// <param name="nOid">A <see cref="OID" />.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int overload widens the id to long, so both overloads search the same way.
            return this.FindObject((long)nOid);
        }
        /// <summary>
        /// Searches this object and then its hierarchy through InternalFindObject, logging the
        /// start when debug is on and the result every time.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject foundObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadPinRectangle[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
              foundObject = InternalFindObject(nOid);
              return foundObject;
            }
            catch (Exception ex)
            {
              Logger.DoLog("LeadPinRectangle.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
            finally
            {
              // The finally block also runs after an exception. foundObject is still null then, so
              // a failed search is logged as "did not find Object".
              if(foundObject != null)
              {
                Logger.DoLog("LeadPinRectangle[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
              }
              else
              {
                Logger.DoLog("LeadPinRectangle[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
              }
            }
        }
    
          /// <summary>returns an instance of IObject with the same OID as passed in the argument or null.</summary>
          /// <param name="nOid">A <see cref="OID" />.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            // Widens the int id and delegates to the long overload.
            return this.FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Same logging wrapper as FindObject, around the deep search in InternalFindObjectDeep.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject foundObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadPinRectangle[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            try
            {
              foundObject = InternalFindObjectDeep(nOid);
              return foundObject;
            }
            catch (Exception ex)
            {
              Logger.DoLog("LeadPinRectangle.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
            finally
            {
              if(foundObject != null)
              {
                Logger.DoLog("LeadPinRectangle[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
              }
              else
              {
                Logger.DoLog("LeadPinRectangle[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
              }
            }
        }
    
          /// <summary>Adds all child server objects to the Dictionary with references to the passed server objects, including all sub objects recursively.</summary>
          /// <param name="bOnlyIncludeLoaded">A <see cref="bool" />.</param>
          /// <param name="nHierarchyLevel">A <see cref="int" />.</param>
          /// <param name="dictServerObjects">A <see cref="Dictionary{K, V}" />.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // The null check comes before any logging, because the finally block below reads
            // dictServerObjects.Count.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadPinRectangle[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded,nHierarchyLevel,OID_Long);
            }
            try
            {
                // The dictionary is filled in place, and the hierarchy level is raised by one in
                // InternalGetChildServerObjects.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadPinRectangle.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The logged count is the dictionary's total size, which includes any entries the
                // caller had already added.
                Logger.DoLog("LeadPinRectangle[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }
    
          /// <summary>Adds all child sub objects to the List with references to the passed sub objects, including all sub objects recursively.</summary>
          /// <param name="childObjects">A <see cref="List{T}" />.</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
          // A null list is rejected before the internal method, which adds this object to the
          // list.
          if (childObjects == null) throw new ArgumentNullException("childObjects");
          
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadPinRectangle.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

          /// <summary>returns an instance of IObject with the same server object Id as passed in the argument or null.</summary>
          /// <param name="nServerObjectId">A <see cref="int" />.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // The int server id is widened to long before the search.
            return this.FindServerObject((long)nServerObjectId);
        }
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject foundObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadPinRectangle[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
              // Unlike FindObject, this does not compare this object's own id.
              // InternalFindServerObject goes straight to the base hook.
              foundObject = InternalFindServerObject(nServerObjectId);
              return foundObject;
            }
            catch (Exception ex)
            {
              Logger.DoLog("LeadPinRectangle.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
            finally
            {
              if(foundObject != null)
              {
                Logger.DoLog("LeadPinRectangle[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID_Long);
              }
              else
              {
                Logger.DoLog("LeadPinRectangle[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
              }
            }
        }
    
          /// <summary>returns true if this object or its subobjects references the object passed in the argument.</summary>
          /// <param name="nOid">A <see cref="OID" />.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return this.IsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Reports whether this object or anything below it has the given OID, and logs the answer
        /// every time.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool isReferenced = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadPinRectangle[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            try
            {
              isReferenced = InternalIsReferencedInHierarchy(nOid);
              return isReferenced;
            }
            catch (Exception ex)
            {
              Logger.DoLog("LeadPinRectangle.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
            finally
            {
              // The answer is logged in the finally block, so after an exception the log shows
              // false.
              Logger.DoLog("LeadPinRectangle[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, isReferenced, OID_Long);
            }
        }

        /// <summary>
        /// Called to reverse a change that a setter recorded with RollbackManager. Only the first
        /// property of the operation is handled.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // operation[0] is read without a count check, so the operation must hold at least one
            // property.
            UndoProperty undoProperty = operation[0];
            PropertyId propertyId = undoProperty.Id;
            object originalValue = undoProperty.Value;
			
      // Each case logs the current and the recorded value, then writes the recorded value back
      // without a server call.
      switch (propertyId)
      {
			  case PropertyId.LeadPinRectangle_FeatureIsBright:
          Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString()
           + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldFeatureIsBright.ToString()
           + "] Orig Value = [" + ( originalValue != null ? originalValue.ToString() : null ) + "].", "Undo");
          // The current value is boxed before the field is overwritten. For example, if SizeX went
          // from 0.25 to 0.5, Undo sets the field back to 0.25, and the local variable holds the
          // boxed 0.5.
          object valueLeadPinRectangle_FeatureIsBright = this._fieldFeatureIsBright;
          // The recorded value must unbox to bool. A value of another type makes the cast throw.
          this._fieldFeatureIsBright = (bool) originalValue;
          originalValue = valueLeadPinRectangle_FeatureIsBright;
				  break;
			  case PropertyId.LeadPinRectangle_SizeX:
          Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString()
           + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldSizeX.ToString()
           + "] Orig Value = [" + ( originalValue != null ? originalValue.ToString() : null ) + "].", "Undo");
          object valueLeadPinRectangle_SizeX = this._fieldSizeX;
          // The recorded object must be a boxed double, which is what the SizeX setter stores.
          this._fieldSizeX = (double) originalValue;
          originalValue = valueLeadPinRectangle_SizeX;
				  break;
			  case PropertyId.LeadPinRectangle_SizeY:
          Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString()
           + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldSizeY.ToString()
           + "] Orig Value = [" + ( originalValue != null ? originalValue.ToString() : null ) + "].", "Undo");
          object valueLeadPinRectangle_SizeY = this._fieldSizeY;
          this._fieldSizeY = (double) originalValue;
          originalValue = valueLeadPinRectangle_SizeY;
				  break;
			  case PropertyId.LeadPinRectangle_SizeTolX:
          Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString()
           + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldSizeTolX.ToString()
           + "] Orig Value = [" + ( originalValue != null ? originalValue.ToString() : null ) + "].", "Undo");
          object valueLeadPinRectangle_SizeTolX = this._fieldSizeTolX;
          this._fieldSizeTolX = (double) originalValue;
          originalValue = valueLeadPinRectangle_SizeTolX;
				  break;
			  case PropertyId.LeadPinRectangle_SizeTolY:
          Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString()
           + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldSizeTolY.ToString()
           + "] Orig Value = [" + ( originalValue != null ? originalValue.ToString() : null ) + "].", "Undo");
          object valueLeadPinRectangle_SizeTolY = this._fieldSizeTolY;
          this._fieldSizeTolY = (double) originalValue;
          originalValue = valueLeadPinRectangle_SizeTolY;
				  break;
			  case PropertyId.LeadPinRectangle_Color:
          Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString()
           + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldColor.ToString()
           + "] Orig Value = [" + ( originalValue != null ? originalValue.ToString() : null ) + "].", "Undo");
          object valueLeadPinRectangle_Color = this._fieldColor;
          // Colours are unboxed to Color, which matches what the Color setter recorded.
          this._fieldColor = (Color) originalValue;
          originalValue = valueLeadPinRectangle_Color;
				  break;

        default:
				  // Property ids from outside this class go to the custom undo hook together with
				  // the recorded value.
				  originalValue = OnCustomUndo( propertyId, originalValue );				
				  break;
      }
        }



        /// <summary>returns an instance of IObject with the same oid as passed in the argument or null.</summary>
        /// <param name="nOid">A <see cref="OID" />.</param>

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // The int overload widens the id and uses the same lookup.
            return this.InternalFindObject((long)nOid);
        }
        /// <summary>
        /// Returns this object when the OID matches; otherwise it asks the hook. An exception is
        /// logged here before being rethrown to the public FindObject, which logs it again.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
            // This object's own OID is checked first, so a match never reaches the hook.
            if (this.OID_Long == nOid)
            {
                return this;
            }
            else
            {
                return OnInternalFindObject(nOid);
            }
            }
            catch (Exception ex)
            {
              Logger.DoLog("LeadPinRectangle.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
        }

          /// <summary>returns an instance of IObject with the same oid as passed in the argument or null.</summary>
          /// <param name="nOid">A <see cref="OID" />.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return this.InternalFindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Same own-OID check as InternalFindObject, but a miss goes to the deep-search hook.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
            if (this.OID_Long == nOid)
            {
                return this;
            }
            else
            {
                return OnInternalFindObjectDeep(nOid);
            }
            }
            catch (Exception ex)
            {
              Logger.DoLog("LeadPinRectangle.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
        }
    
          /// <summary>returns an instance of IObject with the same Server Object Id as passed in the argument or null.</summary>
          /// <param name="nServerObjectId">A <see cref="int" />.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return this.InternalFindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Never matches this object itself and always delegates to the hook, logging and
        /// rethrowing any exception.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
              Logger.DoLog("LeadPinRectangle.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
        }

    
          /// <summary>Adds all child server objects to the Dictionary with references to the passed server objects, including all sub objects recursively.</summary>
          /// <param name="bOnlyIncludeLoaded">A <see cref="bool" />.</param>
          /// <param name="nHierarchyLevel">A <see cref="int" />.</param>
          /// <param name="dictServerObjects">A <see cref="Dictionary{K, V}" />.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
            // The level grows by one before the hook runs. For example, a call at level 0 passes 1
            // to the hook, so the children are recorded one level deeper.
            nHierarchyLevel = nHierarchyLevel + 1;
        
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
              Logger.DoLog("LeadPinRectangle.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
        }

          /// <summary>Adds all child sub objects to the List with references to the passed sub objects, including all sub objects recursively.</summary>
          /// <param name="childObjects">A <see cref="List{T}" />.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
            // This object is added before its sub objects, so in the list a parent always comes
            // before what the hook adds for it. The list must not be null.
            childObjects.Add( this );
        
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
              Logger.DoLog("LeadPinRectangle.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
        }

          /// <summary>returns true if this object or its subobjects references the oid passed in the argument.</summary>
          /// <param name="nOid">A <see cref="int" />.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return this.InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Returns true when the OID is this object's own; otherwise the hook decides whether
        /// anything below refers to it.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
            if (this.OID_Long == nOid)
            {
                return true;
            }
            else
            {
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            }
            catch (Exception ex)
            {
              Logger.DoLog("LeadPinRectangle.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
        }

    }
}
