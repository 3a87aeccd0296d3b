/*
 * Acts as the client-side proxy for a server-held lead-column record with four values: a
 * brightness flag, a diameter, a diameter tolerance and a color. Public constructors ask the
 * service channel to create a record, seeded with initial values or not, and load what the server
 * returns. Internal constructors build the proxy from data, a notification or an association id
 * handed in with a parent and a session. Each remote call (create, reload, property set,
 * association change) runs under LockObject in a loop that calls the channel while the session
 * counts as alive or initializing, and otherwise lets ReliableChannelHelper check liveness or
 * handle the error and advance the attempt counter up to MaxNumberOfRetryAttempts. Property
 * setters record the old value with RollbackManager so IUndo.Undo can swap it back, server update
 * notifications write the fields directly, and the lookup methods wrap Internal* versions that
 * match this object's own OID before deferring to base hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Marked serializable and implements IDeserializationCallback so a deserialized instance can
    /// bind itself to a session again. It implements IProxy to expose its service channel and IUndo
    /// so rollback can restore field values. The four private fields mirror the server values and
    /// are what the property getters return without any remote call.
    /// </summary>
    [global::System.Serializable()]
    public sealed class LeadColumn : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, global::System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        /// <summary>
        /// Has no initializer, so it holds the default (empty) Color until LoadData, an update
        /// notification or a setter assigns it.
        /// </summary>
        private global::System.Drawing.Color _fieldColor;
        /// <summary>
        /// The field initializers match the DefaultValue attributes on the properties (true, 0.15,
        /// 0.005). They hold only for instances that never receive server data, such as one built
        /// from an association id alone.
        /// </summary>
        private bool _fieldFeatureIsBright = true;
        private double _fieldDiameter = 0.15;
        private double _fieldDiameterTol = 0.005;

        /// <summary>
        /// Creates the server record through the session the base class resolves when no session is
        /// passed. Each nullable argument is copied into the data contract only when it has a
        /// value. A null leaves the contract's own default in place, so passing (null, 0.2, null,
        /// null) sends a contract whose only value set from the arguments is Diameter = 0.2.
        /// </summary>
        [global::System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadColumn(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LeadColumn(global::System.Nullable<bool> bFeatureIsBright, global::System.Nullable<double> dDiameter, global::System.Nullable<double> dDiameterTol, global::System.Nullable<global::System.Drawing.Color> objColor)
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting LeadColumn(bFeatureIsBright,dDiameter,dDiameterTol,objColor)");
            }
            // The transaction scope is committed only after the retry loop exits without an
            // exception, and that includes the case where the attempt count ran out. If the
            // catch-all rethrows, the using block disposes the scope without Commit.
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                // Counts attempts. The loop never increments it itself. Only ForceCheckAlive and
                // HandleCommunicationError can advance it through the ref parameter, and break
                // ends the loop on success.
                int numTry = 0;
                // Holding LockObject keeps the channel call and the following LoadData from
                // interleaving with other members that lock the same object. LoadData locks it
                // again, which works because Monitor locks are reentrant on the same thread.
                lock (this.LockObject)
                {
                    while (numTry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // The channel is called only while the session is flagged alive or is
                            // still initializing. Otherwise the else branch asks the helper to
                            // re-check the service instead of calling.
                            if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadColumn data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadColumn();
                                // Each HasValue check decides whether the caller's value or the
                                // contract default reaches the server.
                                if ((bFeatureIsBright).HasValue)
                                {
                                    data.FeatureIsBright = (bool)bFeatureIsBright;
                                }
                                if ((dDiameter).HasValue)
                                {
                                    data.Diameter = (double)dDiameter;
                                }
                                if ((dDiameterTol).HasValue)
                                {
                                    data.DiameterTol = (double)dDiameterTol;
                                }
                                if ((objColor).HasValue)
                                {
                                    data.Color = (global::System.Drawing.Color)objColor;
                                }
                                // The data returned by CreateWithInitialData, not the arguments,
                                // is what LoadData copies into the fields and uses to set the OID.
                                // Any value the server changes or fills in is therefore what the
                                // proxy shows.
                                this.LoadData(GetChannel().CreateWithInitialData(data));
                                // A completed call shows the service is reachable, so the
                                // session's alive flag is set again before leaving the loop.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                // ForceCheckAlive gets numTry by reference, so repeated failed
                                // liveness checks can use up the attempt budget and end the loop.
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTry);
                            }
                        }
                        catch (global::System.ServiceModel.CommunicationException e)
                        {
                            // Communication and socket failures are handed to the helper, which
                            // updates numTry and the session state. The loop then tries again as
                            // long as the counter stays below the limit.
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numTry, e, SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException e)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numTry, e, SessionInstance);
                        }
                        catch (System.Exception e)
                        {
                            // Any other exception is logged at Error level and rethrown unchanged.
                            // This ends construction and leaves the transaction scope uncommitted.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LeadColumn(bool? bFeatureIsBright,double? dDiameter,double? dDiameterTol,System.Drawing.Color? objColor): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }
        /// <summary>
        /// Same create-with-initial-data flow as the obsolete overload, but base(session) binds the
        /// object to the given session. SessionInstance, the lock, the retry limit and the channel
        /// all come from that session.
        /// </summary>
        public LeadColumn(global::System.Nullable<bool> bFeatureIsBright, global::System.Nullable<double> dDiameter, global::System.Nullable<double> dDiameterTol, global::System.Nullable<global::System.Drawing.Color> objColor, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
                : base(session)
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting LeadColumn(bFeatureIsBright,dDiameter,dDiameterTol,objColor)");
            }
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                int numTry = 0;
                lock (this.LockObject)
                {
                    while (numTry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadColumn data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadColumn();
                                if ((bFeatureIsBright).HasValue)
                                {
                                    data.FeatureIsBright = (bool)bFeatureIsBright;
                                }
                                if ((dDiameter).HasValue)
                                {
                                    data.Diameter = (double)dDiameter;
                                }
                                if ((dDiameterTol).HasValue)
                                {
                                    data.DiameterTol = (double)dDiameterTol;
                                }
                                if ((objColor).HasValue)
                                {
                                    data.Color = (global::System.Drawing.Color)objColor;
                                }
                                this.LoadData(GetChannel().CreateWithInitialData(data));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTry);
                            }
                        }
                        catch (global::System.ServiceModel.CommunicationException e)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numTry, e, SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException e)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numTry, e, SessionInstance);
                        }
                        catch (System.Exception e)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LeadColumn(bool? bFeatureIsBright,double? dDiameter,double? dDiameterTol,System.Drawing.Color? objColor, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Runs after the serializer has restored the fields. It binds the object to
        /// Session.InitializingSessionForDeserialization, registers it in the session's static
        /// non-server cache under OID_Long when it is a resource object, and then re-links parents.
        /// Registration is skipped when _session is null after the binding call.
        /// </summary>
        void global::System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            base.SetSessionInstance(Architecture.Objects.Session.InitializingSessionForDeserialization);
            if (null != _session)
            {
                if (base.IsResourceObject)
                {
                    _session.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
            }
            base.SetParentsAfterDeserialization();
        }
        /// <summary>
        /// Asks the server to create a record with no initial values through the default session
        /// and loads whatever data comes back. Unlike the overloads that take initial values, it
        /// opens no TransactionScope around the call.
        /// </summary>
        [global::System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadColumn(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LeadColumn()
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting LeadColumn()");
            }
            int numTry = 0;
            lock (this.LockObject)
            {
                while (numTry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                        {
                            this.LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        else
                        {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTry);
                        }
                    }
                    catch (global::System.ServiceModel.CommunicationException e)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numTry, e, SessionInstance);
                    }
                    catch (global::System.Net.Sockets.SocketException e)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numTry, e, SessionInstance);
                    }
                    catch (System.Exception e)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LeadColumn(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// Same empty create as the parameterless constructor, but on the given session. The retry
        /// loop behaves as described for the other creating constructors.
        /// </summary>
        public LeadColumn(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
                : base(session)
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting LeadColumn()");
            }
            int numTry = 0;
            lock (this.LockObject)
            {
                while (numTry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                        {
                            this.LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        else
                        {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTry);
                        }
                    }
                    catch (global::System.ServiceModel.CommunicationException e)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numTry, e, SessionInstance);
                    }
                    catch (global::System.Net.Sockets.SocketException e)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numTry, e, SessionInstance);
                    }
                    catch (System.Exception e)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LeadColumn(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Wraps data already fetched as part of a parent's contents, without any channel call. The
        /// parent is attached first, then the data is loaded, then the object is added to the
        /// parent's server-object sub-object cache. It passes true as the second SetParent
        /// argument, where the other internal constructors pass false.
        /// </summary>
        internal LeadColumn(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadColumn data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
                : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Like the data constructor, but it also stores the association id in _aid.
        /// OnUpdatedAssociation later sends that id to the server.
        /// </summary>
        internal LeadColumn(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadColumn data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
                : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a server create notification passed to the base constructor. The
        /// object type is fixed to LeadColumn, and the packets of an attached update notification,
        /// if there is one, are applied before IsLoaded is set. No data is fetched, so a value not
        /// carried in the update packets keeps its field initializer.
        /// </summary>
        internal LeadColumn(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
                : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.LeadColumn);
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates a proxy known only by parent and association id. No data is loaded, so the
        /// fields keep their initial values (true, 0.15, 0.005, empty color) while IsLoaded is
        /// already true.
        /// </summary>
        internal LeadColumn(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
                : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.LeadColumn);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Entry point for code that holds only the base data type. A null argument or data of
        /// another concrete type fails the as cast and is ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadColumn concrete = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadColumn;
            if (concrete != null)
            {
                LoadData(concrete);
            }
        }
        /// <summary>
        /// Copies a server data contract into this proxy, all under LockObject. The OID is resolved
        /// and set first, base data is loaded, the object is cached, the four fields are copied,
        /// the object type is set and the completion hook runs, and only then is IsLoaded set back
        /// to true.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadColumn data)
        {
            lock (LockObject)
            {
                // A resource object that is already loaded is never overwritten. The call returns
                // before touching the OID, caches or fields, and that includes calls coming from
                // Reload.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
                // Logged on every load regardless of the debug setting, unlike the guarded
                // "Starting" messages elsewhere.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading LeadColumn with OID: {0}", data.OID_Long);
                // IsLoaded stays false for the whole copy. It turns true again only at the end,
                // after OnLoadDataComplete.
                IsLoaded = false;
                // Negative OIDs the session has mapped are replaced before use. If MapOids maps -5
                // to 1234, data.OID_Long is rewritten to 1234, which changes the caller's data
                // object too. A negative OID without a mapping is kept as it is.
                if ((data.OID_Long < 0) && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // The OID must be set before the cache calls below, because both caches are keyed
                // by OID_Long.
                SetOid(data.OID_Long);
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                // The fields are overwritten from the contract with no equality check and no
                // rollback entry, unlike the property setters.
                _fieldFeatureIsBright = data.FeatureIsBright;
                _fieldDiameter = data.Diameter;
                _fieldDiameterTol = data.DiameterTol;
                _fieldColor = data.Color;
                // Resource objects are also put in the static non-server cache, the same cache
                // OnDeserialization fills.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.LeadColumn);
                // The completion hook runs after the fields are filled but while IsLoaded is still
                // false.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Fetches current data for this object by OID_Long, ParentId_Long and ServerObjectId and
        /// passes it to LoadData. For a resource object that is already loaded, LoadData returns
        /// early, so the fields stay as they were. It opens no TransactionScope.
        /// </summary>
        public override void Reload()
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting LeadColumn.Reload()");
            }
            int numTry = 0;
            lock (LockObject)
            {
                while (numTry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadColumn data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        else
                        {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTry);
                        }
                    }
                    catch (global::System.ServiceModel.CommunicationException e)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numTry, e, SessionInstance);
                    }
                    catch (global::System.Net.Sockets.SocketException e)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numTry, e, SessionInstance);
                    }
                    catch (System.Exception e)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LeadColumn.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// The attributes describe the property as model metadata: default true, primitive
        /// stereotype and a documentation text. The getter returns the cached field without
        /// contacting the server.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Specifies if lead is brighter than background (contrast)")]
        public bool FeatureIsBright
        {
            get
            {
                return _fieldFeatureIsBright;
            }
            set
            {
                // Setting the current value again makes no server call, opens no transaction and
                // records no rollback entry.
                if (_fieldFeatureIsBright.Equals(value))
                {
                    return;
                }
                // Each change is its own transaction scope, committed after the retry loop ends
                // without an exception.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int numTry = 0;
                    lock (LockObject)
                    {
                        while (numTry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                {
                                    // The server is updated first. A non-communication exception
                                    // from this call skips the rollback record and the field
                                    // assignment, so the local value stays as it was.
                                    GetChannel().set_FeatureIsBright_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    // The old value is recorded before the field changes, so a
                                    // rollback can hand it back to Undo for this property id.
                                    RollbackManager.Set(_fieldFeatureIsBright, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadColumn_FeatureIsBright, this);
                                    // The local field changes only after the server call has
                                    // returned.
                                    _fieldFeatureIsBright = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else
                                {
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTry);
                                }
                            }
                            catch (global::System.ServiceModel.CommunicationException e)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numTry, e, SessionInstance);
                            }
                            catch (global::System.Net.Sockets.SocketException e)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numTry, e, SessionInstance);
                            }
                            catch (System.Exception e)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LeadColumn:bool FeatureIsBright: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// RangeValue(0, 1000) is metadata only. This setter sends any value to the server without
        /// checking it against that range.
        /// </summary>
        [global::System.ComponentModel.DefaultValue((double)0.15)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 1000)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Diameter of the column.")]
        public double Diameter
        {
            get
            {
                return _fieldDiameter;
            }
            set
            {
                // double.Equals compares exactly, so 0.15 and 0.1500001 count as different and
                // trigger a server call. NaN.Equals(NaN) is true, so setting NaN twice sends it
                // only once.
                if (_fieldDiameter.Equals(value))
                {
                    return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int numTry = 0;
                    lock (LockObject)
                    {
                        while (numTry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                {
                                    // Same order as FeatureIsBright: server call, rollback record
                                    // of the old value, then local assignment.
                                    GetChannel().set_Diameter_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldDiameter, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadColumn_Diameter, this);
                                    _fieldDiameter = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else
                                {
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTry);
                                }
                            }
                            catch (global::System.ServiceModel.CommunicationException e)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numTry, e, SessionInstance);
                            }
                            catch (global::System.Net.Sockets.SocketException e)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numTry, e, SessionInstance);
                            }
                            catch (System.Exception e)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LeadColumn:double Diameter: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// The documentation text gives the unit as millimetres. RangeValue(0, 100) is metadata and
        /// is not checked by the setter.
        /// </summary>
        [global::System.ComponentModel.DefaultValue((double)0.005)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Permissible diameter tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.")]
        public double DiameterTol
        {
            get
            {
                return _fieldDiameterTol;
            }
            set
            {
                // Exact double comparison, as in Diameter, decides whether any remote call
                // happens.
                if (_fieldDiameterTol.Equals(value))
                {
                    return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int numTry = 0;
                    lock (LockObject)
                    {
                        while (numTry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                {
                                    // On success the rollback manager receives the previous
                                    // tolerance before the field is overwritten.
                                    GetChannel().set_DiameterTol_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldDiameterTol, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadColumn_DiameterTol, this);
                                    _fieldDiameterTol = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else
                                {
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTry);
                                }
                            }
                            catch (global::System.ServiceModel.CommunicationException e)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numTry, e, SessionInstance);
                            }
                            catch (global::System.Net.Sockets.SocketException e)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numTry, e, SessionInstance);
                            }
                            catch (System.Exception e)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LeadColumn:double DiameterTol: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// The getter returns the cached Color struct. The setter follows the same
        /// server-then-rollback-then-field order as the other properties.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Color of the lead.")]
        public global::System.Drawing.Color Color
        {
            get
            {
                return _fieldColor;
            }
            set
            {
                // System.Drawing.Color.Equals also compares the name and the known-color state,
                // not only ARGB. Replacing Color.Red with Color.FromArgb(255, 255, 0, 0) therefore
                // counts as a change and reaches the server.
                if (_fieldColor.Equals(value))
                {
                    return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int numTry = 0;
                    lock (LockObject)
                    {
                        while (numTry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                {
                                    // The color travels to the server as a Color value. Update
                                    // notifications bring it back through the packet's ColorValue
                                    // rather than NewValue.
                                    GetChannel().set_Color_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldColor, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadColumn_Color, this);
                                    _fieldColor = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else
                                {
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTry);
                                }
                            }
                            catch (global::System.ServiceModel.CommunicationException e)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numTry, e, SessionInstance);
                            }
                            catch (global::System.Net.Sockets.SocketException e)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numTry, e, SessionInstance);
                            }
                            catch (System.Exception e)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LeadColumn:System.Drawing.Color Color: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Tells the server about the association id stored in _aid, cast to int, using the same
        /// retry loop as the setters but with no transaction scope. Only the constructors that take
        /// an AssociationId set _aid here.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting LeadColumn.OnUpdatedAssociation()");
            }
            int numTry = 0;
            lock (LockObject)
            {
                while (numTry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                        {
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        else
                        {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTry);
                        }
                    }
                    catch (global::System.ServiceModel.CommunicationException e)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numTry, e, SessionInstance);
                    }
                    catch (global::System.Net.Sockets.SocketException e)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numTry, e, SessionInstance);
                    }
                    catch (System.Exception e)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LeadColumn.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the channel from SessionManager by the contract name "ILeadColumn" for the
        /// current SessionInstance. Every remote call in this class fetches it again through this
        /// method rather than keeping a reference.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILeadColumn GetChannel()
        {
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILeadColumn>("ILeadColumn", SessionInstance);
        }

        /// <summary>
        /// Explicit IProxy implementation, so callers reach the channel only through the interface.
        /// </summary>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// The association id is read from the notification, and handling is left entirely to the
        /// custom create hook.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId nAID = (Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int;
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Whether a deleted sub-object was handled is decided entirely by the custom delete hook,
        /// whose result is returned unchanged.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies each packet in order, choosing the target field from its property id. Three of
        /// the four properties go through SetVersionAndUpdate with the packet version. Color is
        /// assigned directly from ColorValue without a version, and ids this class does not know go
        /// to the custom hook. Neither path records rollback entries or calls the server.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int version = packet.Version;
                switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)packet.PropertyId_Int)
                {
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadColumn_FeatureIsBright:
                        // NewValue is unboxed with a direct cast, so a packet holding a boxed
                        // value of another type throws InvalidCastException. For example, an int
                        // cannot be unboxed as double.
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadColumn_FeatureIsBright, version, ref _fieldFeatureIsBright, (bool)packet.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadColumn_Diameter:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadColumn_Diameter, version, ref _fieldDiameter, (double)packet.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadColumn_DiameterTol:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadColumn_DiameterTol, version, ref _fieldDiameterTol, (double)packet.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadColumn_Color:
                        // Later Color packets in the same notification simply overwrite earlier
                        // ones, because no version is compared for this field.
                        _fieldColor = packet.ColorValue;
                        break;
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        /// <summary>
        /// Widens the int OID to long and uses the long overload, so both overloads behave the
        /// same.
        /// </summary>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Wraps InternalFindObject with logging. The finally block logs the outcome even when an
        /// exception is rethrown, and in that case found is still null, so the log reports no
        /// object found.
        /// </summary>
        public override Architecture.Interfaces.IObject FindObject(long nOid)
        {
            Architecture.Interfaces.IObject found = null;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting LeadColumn[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                found = InternalFindObject(nOid);
            }
            catch (global::System.Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("LeadColumn.FindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (null != found)
                {
                    Common.Proxy.Logging.Logger.DoLog("LeadColumn[{2}].FindObject({0}) found object type: {1}", nOid, found.GetType().Name, OID_Long);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("LeadColumn[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
            return found;
        }

        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same logging wrapper as FindObject, around InternalFindObjectDeep. An exception is
        /// logged, then the finally block logs "did not find", and the exception is rethrown.
        /// </summary>
        public override Architecture.Interfaces.IObject FindObjectDeep(long nOid)
        {
            Architecture.Interfaces.IObject found = null;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting LeadColumn[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            try
            {
                found = InternalFindObjectDeep(nOid);
            }
            catch (global::System.Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("LeadColumn.FindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (null != found)
                {
                    Common.Proxy.Logging.Logger.DoLog("LeadColumn[{2}].FindObjectDeep({0}) found object type: {1}", nOid, found.GetType().Name, OID_Long);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("LeadColumn[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
            return found;
        }

        /// <summary>
        /// A null dictionary is rejected before any logging. The finally block reports
        /// dictServerObjects.Count, which counts entries in the dictionary as a whole, including
        /// any it held before the call.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, global::System.Collections.Generic.Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            if (null == dictServerObjects)
            {
                throw new global::System.ArgumentNullException("dictServerObjects");
            }
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting LeadColumn[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (global::System.Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("LeadColumn.GetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Common.Proxy.Logging.Logger.DoLog("LeadColumn[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Rejects a null list and then delegates. No start or result logging is done here, only
        /// error logging.
        /// </summary>
        public override void GetChildSubObjects(global::System.Collections.Generic.List<Architecture.Interfaces.IObject> childObjects)
        {
            if (null == childObjects)
            {
                throw new global::System.ArgumentNullException("childObjects");
            }
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (global::System.Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("LeadColumn.GetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Logging wrapper around InternalFindServerObject with the same finally-block reporting as
        /// FindObject.
        /// </summary>
        public override Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            Architecture.Interfaces.IObject found = null;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting LeadColumn[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                found = InternalFindServerObject(nServerObjectId);
            }
            catch (global::System.Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("LeadColumn.FindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (null != found)
                {
                    Common.Proxy.Logging.Logger.DoLog("LeadColumn[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, found.GetType().Name, OID_Long);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("LeadColumn[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
            return found;
        }

        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Logging wrapper around InternalIsReferencedInHierarchy. When an exception occurs, the
        /// finally block logs false before the exception is rethrown.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool isReferenced = false;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting LeadColumn[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            try
            {
                isReferenced = InternalIsReferencedInHierarchy(nOid);
            }
            catch (global::System.Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("LeadColumn.IsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Common.Proxy.Logging.Logger.DoLog("LeadColumn[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, isReferenced, OID_Long);
            }
            return isReferenced;
        }

        /// <summary>
        /// Restores one property from a rollback record. Only the first UndoProperty in the
        /// operation is read, and the stored value is written straight into the field, with no
        /// server call and no new rollback entry. The log line tolerates a null value, but the
        /// casts that follow unbox it, so a null or a value of another type throws.
        /// </summary>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty undoProp = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propId = undoProp.Id;
            object value = undoProp.Value;
            switch (propId)
            {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadColumn_FeatureIsBright:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldFeatureIsBright.ToString() + "] Orig Value = [" + ((null != value) ? value.ToString() : null) + "].", "Undo");
                    // The current field value is boxed into a temporary before the assignment so
                    // it can take the stored value's place in the local variable, which makes the
                    // step a swap.
                    object tmpFeatureIsBright = _fieldFeatureIsBright;
                    _fieldFeatureIsBright = (bool)value;
                    value = tmpFeatureIsBright;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadColumn_Diameter:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldDiameter.ToString() + "] Orig Value = [" + ((null != value) ? value.ToString() : null) + "].", "Undo");
                    object tmpDiameter = _fieldDiameter;
                    _fieldDiameter = (double)value;
                    value = tmpDiameter;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadColumn_DiameterTol:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldDiameterTol.ToString() + "] Orig Value = [" + ((null != value) ? value.ToString() : null) + "].", "Undo");
                    object tmpDiameterTol = _fieldDiameterTol;
                    _fieldDiameterTol = (double)value;
                    value = tmpDiameterTol;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadColumn_Color:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldColor.ToString() + "] Orig Value = [" + ((null != value) ? value.ToString() : null) + "].", "Undo");
                    object tmpColor = _fieldColor;
                    _fieldColor = (global::System.Drawing.Color)value;
                    value = tmpColor;
                    break;
                default:
                    // Property ids from other types are passed to the custom undo hook, and its
                    // result replaces the local value.
                    value = OnCustomUndo(propId, value);
                    break;
            }
        }

        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// A matching OID returns this object itself. Any other OID is looked up by the base hook.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }
                else
                {
                    return OnInternalFindObject(nOid);
                }
            }
            catch (global::System.Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("LeadColumn.InternalFindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same own-OID check as InternalFindObject, but other OIDs go to the deep-search hook
        /// instead.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }
                else
                {
                    return OnInternalFindObjectDeep(nOid);
                }
            }
            catch (global::System.Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("LeadColumn.InternalFindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// The object does not compare its own id here, so every lookup is answered by the base
        /// hook.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (global::System.Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("LeadColumn.InternalFindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// The hierarchy level is raised by one before the hook sees it. A call with 2 passes 3,
        /// and the caller's own variable is unchanged because the parameter is passed by value.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, global::System.Collections.Generic.Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (global::System.Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("LeadColumn.InternalGetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// The object adds itself to the list before its sub-objects, so its own entry comes before
        /// whatever the hook appends.
        /// </summary>
        public override void InternalGetChildSubObjects(global::System.Collections.Generic.List<Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (global::System.Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("LeadColumn.InternalGetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// The object counts as referenced when the OID is its own. Otherwise the base hook
        /// decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }
                else
                {
                    return OnInternalIsReferencedInHierarchy(nOid);
                }
            }
            catch (global::System.Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("LeadColumn.InternalIsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

    }
}
