/*
 * Client-side proxy for a cylinder-shaped body held by a remote service. It keeps local copies of
 * angle, color, reflectivity, length and diameter, and sends public creation, reload, property
 * writes and association changes through a per-session channel. Each remote call runs in a retry
 * loop: it checks the session's service-alive flag, passes communication and socket errors to
 * ReliableChannelHelper, and logs and rethrows anything else. Setters write remotely first, then
 * record the old value with RollbackManager and update the field. Server notifications and
 * IUndo.Undo change the fields locally, with no remote call, and lookups and child listing hand
 * off to the Internal* methods.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region Using Directives
    using System;
    using System.ServiceModel;
    using System.Runtime.Serialization;
    using System.Collections.Generic;
    using System.Drawing;
    using System.ComponentModel;

    using Cyretix.As.Oib.Common.Proxy.Logging;

    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;

    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;

    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    #endregion
    
    /// <summary>
    /// BodyHCyl
    /// </summary>
    [Serializable()]
    public sealed partial class BodyHCyl: NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Fields
        /// <summary>
        /// Starting values for the cached properties, used until LoadData or an update notification
        /// replaces them. Color has no initializer, so it starts as default(Color). The other four
        /// match the DefaultValue attributes on their properties: 0, -1, 10 and 5.
        /// </summary>
        private Color _fieldColor;
        private double _fieldAngle = 0;
        private int _fieldReflectivity = -1;
        private double _fieldLength = 10;
        private double _fieldDiameter = 5;
        #endregion

        #region Custom Code (public)

        /// <summary>
        /// Assign the angle of rotation (degrees)
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Assign the angle of rotation (degrees)")]
        [DefaultValue(0d)]
        public double AngleDegrees {
            // Reads the stored Angle and multiplies it by Globals.RADTODEG. Nothing is stored in
            // degrees, so this always reflects the current radian field.
            get {
                return Globals.RADTODEG * Angle;
            }
            // Routes through the Angle setter, so a degree write gets the same remote set_Angle
            // call, rollback entry and transaction. If the converted value equals the current one,
            // nothing is sent.
            set {
                Angle = value * Globals.DEGTORAD;
            }
        }

        #endregion

        #region Constructors
        #region Constructor: BodyHCyl (parameterized, use ProxyArch.Session based constructor)

        /// <summary>
        /// BodyHCyl
        /// </summary>
        /// <param name="dAngle">double?</param>
        /// <param name="objColor">Color?</param>
        /// <param name="nReflectivity">int?</param>
        /// <param name="dLength">double?</param>
        /// <param name="dDiameter">double?</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BodyHCyl(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public BodyHCyl(
            Nullable<double> dAngle,
            Nullable<Color> objColor,
            Nullable<int> nReflectivity,
            Nullable<double> dLength,
            Nullable<double> dDiameter
        )
        {
            // This constructor calls the parameterless base without a session, so SessionInstance
            // is whatever that base provides. The session overload below is otherwise identical.
            if (Logger.IsDebugEnabled)
                Logger.DoLog(@"Starting BodyHCyl(dAngle,objColor,nReflectivity,dLength,dDiameter)");

            // The remote create runs inside a session TransactionScope. Commit is reached whenever
            // the retry loop ends without an exception. An exception rethrown from the loop leaves
            // the scope by disposal without Commit.
            using (TransactionScope txscope = new TransactionScope(SessionInstance))
            {
                // The for header has no increment. attempt only changes through the ref calls to
                // ForceCheckAlive and HandleCommunicationError, so those helpers decide how many
                // passes run. If MaxNumberOfRetryAttempts is zero or less, the body never runs and
                // nothing is loaded.
                for(int attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        // When the session is flagged as not alive and is not initializing, no
                        // create is attempted on this pass. ForceCheckAlive gets the counter, and
                        // continue re-tests the loop condition.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                            continue;
                        }

                        // Builds a fresh data contract for the create request. Only arguments that
                        // have a value overwrite its fields. A null argument leaves the contract's
                        // own value for that property.
                        Contracts.Data.Business.Objects.BodyHCyl data = new Contracts.Data.Business.Objects.BodyHCyl();

                        if(dAngle != null)
                            data.Angle = dAngle.Value;

                        if(objColor != null)
                            data.Color = objColor.Value;

                        if(nReflectivity != null)
                            data.Reflectivity = nReflectivity.Value;

                        if(dLength != null)
                            data.Length = dLength.Value;

                        if(dDiameter != null)
                            data.Diameter = dDiameter.Value;

                        // The server returns the created object's data. LoadData copies it into
                        // the fields and registers the object in the session cache. Marking the
                        // service alive only after this succeeds is what ends the retry loop
                        // through break.
                        LoadData(GetChannel().CreateWithInitialData( data ));
                        SessionInstance.IsServiceAlive = true;
                        break;  // end retry loop
                    }
                    catch (CommunicationException ex) 
                    {
                        // WCF communication failures and socket failures are treated as retryable.
                        // The helper receives the counter by ref and the session.
                        ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                    } 
                    catch (System.Net.Sockets.SocketException ex) 
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                    }
                    catch (Exception ex) {
                        // Any other exception is logged at Error level and rethrown. This ends the
                        // loop immediately, so txscope.Commit is skipped.
                        Logger.DoLog($"BodyHCyl(double? dAngle,System.Drawing.Color? objColor,int? nReflectivity,double? dLength,double? dDiameter): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                txscope.Commit();
            }
        }	
        /// <summary>
        /// BodyHCyl
        /// </summary>
        /// <param name="dAngle">double?</param>
        /// <param name="objColor">Color?</param>
        /// <param name="nReflectivity">int?</param>
        /// <param name="dLength">double?</param>
        /// <param name="dDiameter">double?</param>
        /// <param name="session">ProxyArch.Session</param>
        public BodyHCyl(
            Nullable<double> dAngle,
            Nullable<Color> objColor,
            Nullable<int> nReflectivity,
            Nullable<double> dLength,
            Nullable<double> dDiameter, 
            Session session) : base(session)
        {
            // Same flow as the obsolete overload, but base(session) binds this object and every
            // channel lookup to the given session instead of the one the parameterless base
            // supplies.
            if (Logger.IsDebugEnabled)
                Logger.DoLog(@"Starting BodyHCyl(dAngle,objColor,nReflectivity,dLength,dDiameter)");

            // Commit runs only when the loop ends without a rethrown exception. A
            // non-communication error propagates out of the using block uncommitted.
            using (TransactionScope txscope = new TransactionScope(SessionInstance))
            {
                // attempt advances only inside ReliableChannelHelper calls; with a non-positive
                // MaxNumberOfRetryAttempts the create is never sent.
                for(int attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                            continue;
                        }

                        // Null arguments are skipped, so only supplied values go to
                        // CreateWithInitialData.
                        Contracts.Data.Business.Objects.BodyHCyl data = new Contracts.Data.Business.Objects.BodyHCyl();

                        if(dAngle != null)
                            data.Angle = dAngle.Value;

                        if(objColor != null)
                            data.Color = objColor.Value;

                        if(nReflectivity != null)
                            data.Reflectivity = nReflectivity.Value;

                        if(dLength != null)
                            data.Length = dLength.Value;

                        if(dDiameter != null)
                            data.Diameter = dDiameter.Value;

                        // LoadData fills the fields from the server's reply, then the alive flag
                        // is set and the loop exits.
                        LoadData(GetChannel().CreateWithInitialData( data ));
                        SessionInstance.IsServiceAlive = true;
                        break;  // end retry loop
                    }
                    catch (CommunicationException ex) 
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                    } 
                    catch (System.Net.Sockets.SocketException ex) 
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                    }
                    catch (Exception ex) {
                        // Non-communication exceptions are logged and rethrown without retry.
                        Logger.DoLog($"BodyHCyl(double? dAngle,System.Drawing.Color? objColor,int? nReflectivity,double? dLength,double? dDiameter, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                txscope.Commit();
            }

        }	
        #endregion

        #region Constructor: BodyHCyl (de-serialization)
        /// <summary>
        /// De-serialization of non-server objects
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object sender) 
        {
            // The session must be set first, because the next line reads _session and the
            // ObjectCache. Resource objects are re-registered in the static non-server cache under
            // their OID, and parent links are rebuilt last.
            SetSessionInstance( Session.InitializingSessionForDeserialization );
            if (_session != null && IsResourceObject)
                _session.ObjectCache.AddStaticNonServer(OID, this);
            SetParentsAfterDeserialization();
        }
        #endregion
        #region Constructor: BodyHCyl (new object)
        
        /// <summary>
        /// BodyHCyl
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BodyHCyl(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public BodyHCyl()
		{
            // Creates the object on the server with no initial data and loads whatever the server
            // returns. Unlike the parameterized constructors, there is no TransactionScope around
            // this call.
            if (Logger.IsDebugEnabled)
                Logger.DoLog(@"Starting BodyHCyl()");

            // attempt is advanced only by the ref calls to the helpers; a non-positive
            // MaxNumberOfRetryAttempts skips the create entirely.
            for(int attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                        continue;
                    }

                    // Create returns the new object's data; LoadData sets the OID, fills the
                    // fields and registers the object before the alive flag is set.
                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    break;  // end retry loop
                }
                catch (CommunicationException ex) 
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                } 
                catch (System.Net.Sockets.SocketException ex) 
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                }
                catch (Exception ex) {
                    Logger.DoLog($"BodyHCyl(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }	
        /// <summary>
        /// BodyHCyl
        /// </summary>
        public BodyHCyl(Session session) : base(session)
		{
            // Same as the parameterless constructor, but bound to the given session through
            // base(session).
            if (Logger.IsDebugEnabled)
                Logger.DoLog(@"Starting BodyHCyl()");

            for(int attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                        continue;
                    }

                    // Server-side create with defaults, then LoadData; success marks the session's
                    // service alive and ends the loop.
                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    break;  // end retry loop
                }
                catch (CommunicationException ex) 
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                } 
                catch (System.Net.Sockets.SocketException ex) 
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                }
                catch (Exception ex) {
                    Logger.DoLog($"BodyHCyl(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }	
        #endregion
        #region Constructor: BodyHCyl (data) *PARENT*
        /// <summary>
        /// Builds the proxy from data already received, with no remote call. It differs from the
        /// association-id variant below in passing true as SetParent's second argument and in
        /// storing no _aid.
        /// </summary>
        internal BodyHCyl(
            Contracts.Data.Business.Objects.BodyHCyl data, 
            IObject parent, 
            Session session
        ) : base(session)
        {
            // The parent is set before LoadData, so the parent link exists while data is loaded
            // and cached.
            SetParent(parent, true, true);

            LoadData(data);

            // Add To Client Parent's sub-object Cache 
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion
        #region Constructor: BodyHCyl (data) *NO-PARENT*
        internal BodyHCyl(
            Contracts.Data.Business.Objects.BodyHCyl data, 
            IObject parent,
            AssociationId aid,
            Session session
        ) : base(session)
        {
            // Same as the constructor above, except SetParent's second argument is false and the
            // association id is kept.
            SetParent(parent, false, true);

            LoadData(data);
            // _aid is stored after loading. OnUpdatedAssociation later sends it to the service.
            _aid = aid;

            // Add To Client Parent's sub-object Cache 
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion
        #region Constructor: BodyHCyl (notificationCreate)
        internal BodyHCyl(
            IObject parent,
            NotificationCreateSubObject notificationCreate, 
            Session session
        ) : base(session, notificationCreate)
        {
            // No data contract is available here, so LoadData is never called. The object type is
            // set explicitly, and the property values come only from the embedded update
            // notification, if there is one.
            SetParent(parent, false, true);
            UpdateObjectType( ObjectType.BodyHCyl );

            // Without an update notification, every field keeps its initializer default (angle 0,
            // reflectivity -1, length 10, diameter 5, default color).
            if (notificationCreate.NotificationUpdate != null)
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);

            // Marked loaded even when no values arrived. A later LoadData on a resource object
            // would then return early without changing anything.
            IsLoaded = true;

            // Add To Client Parent's sub-object Cache 
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion
        #region Constructor: BodyHCyl (aid)

        /// <summary>
        /// Builds a proxy with no data at all. The fields keep their initializer defaults, and only
        /// the parent, the object type and the association id are set.
        /// </summary>
        internal BodyHCyl(
            IObject parent,
            AssociationId aid, 
            Session session
        ) : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType( ObjectType.BodyHCyl );

            _aid = aid;

            // IsLoaded is set without loading data. For a resource object, this makes later
            // LoadData calls return immediately.
            IsLoaded = true;

            // Add To Client Parent's sub-object Cache 
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion
        #endregion

        #region Internal methods

        /// <summary>
        /// Accepts base-class data and loads it only when it is actually a BodyHCyl contract. Any
        /// other type, or null, is silently ignored.
        /// </summary>
        override internal void LoadDataFromBase(
            Contracts.Data.Architecture.BaseClasses.ObjectBase data
        )
        {
            Contracts.Data.Business.Objects.BodyHCyl dataObject = data as Contracts.Data.Business.Objects.BodyHCyl;
            if(dataObject != null)
                LoadData(dataObject);
        }
        #region LoadData Method
        internal void LoadData(
            Contracts.Data.Business.Objects.BodyHCyl data
        )
        {
            // The whole load runs under LockObject, so concurrent loads of the same proxy do not
            // interleave field writes.
            lock (LockObject)
            {
				// make sure we haven't already been loaded
				if (IsLoaded && IsResourceObject)
					return;

                // This log line is written on every load, whatever the debug setting, unlike the
                // debug-guarded start messages elsewhere.
                Logger.DoLog($"Loading BodyHCyl with OID: {data.OID}");

                // Cleared while the OID and fields are replaced and set again only at the end. If
                // anything in between throws, the object is left marked not loaded.
                IsLoaded = false;

                // Map temp oid to actual server oid if necessary
                if (data.OID < 0)
                {
                    // Only a negative OID with an entry in MapOids is replaced. For example,
                    // data.OID -3 mapped to 1200 becomes 1200. A negative OID with no mapping is
                    // kept as is.
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                        data.OID = SessionInstance.MapOids[data.OID];
                }

                // The OID is set before base.LoadData and before the cache registrations, which
                // both use the object's OID.
                SetOid(data.OID);

                base.LoadData(data);

                // Every load registers the object as newly created in the session cache under its
                // OID, before the fields are copied.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

				// The five cached values are overwritten straight from the contract. No range
				// checks and no rollback entries are involved here.
				_fieldAngle = data.Angle;
				_fieldColor = data.Color;
				_fieldReflectivity = data.Reflectivity;
				_fieldLength = data.Length;
				_fieldDiameter = data.Diameter;

                // Resource objects are also placed in the static non-server cache. This is the
                // same registration OnDeserialization performs.
                if (IsResourceObject)
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);

                UpdateObjectType( ObjectType.BodyHCyl );

                // The completion hook receives the raw contract after the built-in fields are set
                // and before IsLoaded turns true again.
                OnLoadDataComplete(data);

                IsLoaded = true;
            }
        }

        #endregion
        #endregion
        
        #region Reload Method
        /// <summary>
        /// Fetches this object's current data from the service, using OID, ParentId and
        /// ServerObjectId, and reloads it. For a resource object that is already loaded, LoadData
        /// returns at once, so the fetched values are discarded.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog(@"Starting BodyHCyl.Reload()");

            // Same retry pattern as the constructors, but with no TransactionScope. attempt moves
            // only through the helper calls.
            for(int attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                        continue;
                    }

                    // The service identifies the object by its own OID together with its parent's
                    // id and server object id.
                    Contracts.Data.Business.Objects.BodyHCyl data = 
                        GetChannel().Reload(
                            OID,
                            ParentId,
							ServerObjectId
                        );

                    // Successful reload replaces the fields through LoadData, then marks the
                    // session's service alive.
                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;
                    break;  // end retry loop
                }
                catch (CommunicationException ex) 
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                } 
                catch (System.Net.Sockets.SocketException ex) 
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                }
                catch (Exception ex) {
                    // Non-communication errors are logged and rethrown without retry.
                    Logger.DoLog($"BodyHCyl.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        #endregion

        #region Public Properties

        #region Angle Property
		/// <summary>
		/// Body angle, as expressed in radians for offset purposes. Default: 0.0
		/// </summary>
        [DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Body angle, as expressed in radians for offset purposes. Default: 0.0")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive )]
		public double Angle
        {
            get
            {
                return _fieldAngle;
            }
            set
            {
                // double.Equals is used, so writing the current value does nothing: no remote
                // call, no rollback entry and no transaction. Unlike ==, Equals treats NaN as
                // equal to NaN, so writing NaN over NaN is also skipped.
                if(!_fieldAngle.Equals(value))
                {
                    // The remote write and rollback registration run inside a session transaction,
                    // committed after the retry loop unless an exception escapes.
                    using (TransactionScope txscope = new TransactionScope(SessionInstance))
                    {
                        for(int attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts; )
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                    continue;
                                }

                                // The remote write comes first. If it throws, the rollback entry
                                // and field update below never happen, and the local value stays
                                // as it was.
                                GetChannel().set_Angle(
                                    OID,
                                    ParentId,
									ServerObjectId,
                                    value
                                );

                                // The old value must be handed to RollbackManager before the field
                                // is overwritten. Reversing these two lines would record the new
                                // value instead.
                                RollbackManager.Set(_fieldAngle, PropertyId.BodyHCyl_Angle, this);
                                _fieldAngle = value;

                                SessionInstance.IsServiceAlive = true;
                                break;  // end retry loop
                            }
                            catch (CommunicationException ex) 
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                            } 
                            catch (System.Net.Sockets.SocketException ex) 
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                            }
                            catch (Exception ex) {
                                // Non-communication errors end the setter with the field unchanged
                                // and the transaction uncommitted.
                                Logger.DoLog($"BodyHCyl:double Angle: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }

                        // Commit runs once the loop exits without a rethrown exception.
                        txscope.Commit();
                    }
                }
            }
        }
        #endregion

        #region Color Property
		/// <summary>
		/// Changes an object's color in SIPLACE Pro Desk.
		/// </summary>
        [DefaultValue(null)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Changes an object's color in SIPLACE Pro Desk.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive )]
		public Color Color
        {
            get
            {
                return _fieldColor;
            }
            set
            {
                // Color's != operator compares name and state as well as ARGB. A named color and
                // an ARGB-built color with the same components count as different and trigger a
                // remote write.
                if(_fieldColor != value)
                {
                    using (TransactionScope txscope = new TransactionScope(SessionInstance))
                    {
                        for(int attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts; )
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                    continue;
                                }

                                // Remote set_Color happens before the local field changes; a
                                // failure leaves _fieldColor as it was.
                                GetChannel().set_Color(
                                    OID,
                                    ParentId,
									ServerObjectId,
                                    value
                                );

                                // Records the previous color for rollback, then stores the new
                                // one.
                                RollbackManager.Set(_fieldColor, PropertyId.BodyHCyl_Color, this);
                                _fieldColor = value;

                                SessionInstance.IsServiceAlive = true;
                                break;  // end retry loop
                            }
                            catch (CommunicationException ex) 
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                            } 
                            catch (System.Net.Sockets.SocketException ex) 
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                            }
                            catch (Exception ex) {
                                // Any other exception is logged and rethrown, skipping Commit.
                                Logger.DoLog($"BodyHCyl:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }

                        txscope.Commit();
                    }
                }
            }
        }
        #endregion

        #region Reflectivity Property
		/// <summary>
		/// Illumination values between -1 (dull) and 100 (reflective) to be used with a placement machine vision system.  Default = -1.
		/// </summary>
        [RangeValue(-1, 100)]
        [DefaultValue(-1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Illumination values between -1 (dull) and 100 (reflective) to be used with a placement machine vision system.  Default = -1.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive )]
		public int Reflectivity
        {
            get
            {
                return _fieldReflectivity;
            }
            set
            {
                // The setter does not check the RangeValue bounds of -1 to 100 itself. Any int
                // that differs from the current value is sent to set_Reflectivity as given.
                if(_fieldReflectivity != value)
                {
                    using (TransactionScope txscope = new TransactionScope(SessionInstance))
                    {
                        for(int attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts; )
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                    continue;
                                }

                                // The service is updated before the local field; the rollback
                                // entry and field change follow only if this call returns.
                                GetChannel().set_Reflectivity(
                                    OID,
                                    ParentId,
									ServerObjectId,
                                    value
                                );

                                // The old reflectivity goes to RollbackManager first, then the
                                // field takes the new value.
                                RollbackManager.Set(_fieldReflectivity, PropertyId.BodyHCyl_Reflectivity, this);
                                _fieldReflectivity = value;

                                SessionInstance.IsServiceAlive = true;
                                break;  // end retry loop
                            }
                            catch (CommunicationException ex) 
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                            } 
                            catch (System.Net.Sockets.SocketException ex) 
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                            }
                            catch (Exception ex) {
                                // Non-communication errors are rethrown without retry, leaving the
                                // field unchanged.
                                Logger.DoLog($"BodyHCyl:int Reflectivity: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }

                        txscope.Commit();
                    }
                }
            }
        }
        #endregion

        #region Length Property
		/// <summary>
		/// Component body length (not including leads) as expressed in mm's.
		/// </summary>
        [RangeValue(0, 300)]
        [DefaultValue(10)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Component body length (not including leads) as expressed in mm's.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive )]
		public double Length
        {
            get
            {
                return _fieldLength;
            }
            set
            {
                // Unchanged values are skipped through double.Equals. The RangeValue bounds of 0
                // to 300 are not checked here, so the value goes to the service as given.
                if(!_fieldLength.Equals(value))
                {
                    using (TransactionScope txscope = new TransactionScope(SessionInstance))
                    {
                        for(int attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts; )
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                    continue;
                                }

                                // Remote set_Length first; local state changes only after it
                                // returns.
                                GetChannel().set_Length(
                                    OID,
                                    ParentId,
									ServerObjectId,
                                    value
                                );

                                // The previous length is recorded for rollback before the field is
                                // replaced.
                                RollbackManager.Set(_fieldLength, PropertyId.BodyHCyl_Length, this);
                                _fieldLength = value;

                                SessionInstance.IsServiceAlive = true;
                                break;  // end retry loop
                            }
                            catch (CommunicationException ex) 
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                            } 
                            catch (System.Net.Sockets.SocketException ex) 
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                            }
                            catch (Exception ex) {
                                // Logged and rethrown; the transaction is not committed.
                                Logger.DoLog($"BodyHCyl:double Length: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }

                        txscope.Commit();
                    }
                }
            }
        }
        #endregion

        #region Diameter Property
		/// <summary>
		/// Object diameter as expressed in mm's
		/// </summary>
        [RangeValue(0, 300)]
        [DefaultValue(5)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Object diameter as expressed in mm's")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive )]
		public double Diameter
        {
            get
            {
                return _fieldDiameter;
            }
            set
            {
                // Same pattern as Length: the Equals check skips unchanged values, and the
                // RangeValue bounds of 0 to 300 are not enforced by the setter.
                if(!_fieldDiameter.Equals(value))
                {
                    using (TransactionScope txscope = new TransactionScope(SessionInstance))
                    {
                        for(int attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts; )
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                    continue;
                                }

                                // Remote set_Diameter first; a failure leaves _fieldDiameter
                                // untouched.
                                GetChannel().set_Diameter(
                                    OID,
                                    ParentId,
									ServerObjectId,
                                    value
                                );

                                // Old diameter recorded for rollback, then the field is updated.
                                RollbackManager.Set(_fieldDiameter, PropertyId.BodyHCyl_Diameter, this);
                                _fieldDiameter = value;

                                SessionInstance.IsServiceAlive = true;
                                break;  // end retry loop
                            }
                            catch (CommunicationException ex) 
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                            } 
                            catch (System.Net.Sockets.SocketException ex) 
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                            }
                            catch (Exception ex) {
                                // Non-communication errors are logged and rethrown, skipping
                                // Commit.
                                Logger.DoLog($"BodyHCyl:double Diameter: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }

                        txscope.Commit();
                    }
                }
            }
        }
        #endregion

        #endregion

        #region ProcessNotification Methods

        /// <summary>
        /// Sends the stored association id _aid, cast to int, to AssociationChanged_Int. No local
        /// field changes, and there is no TransactionScope. _aid is set only by the constructors
        /// that take an AssociationId.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog(@"Starting BodyHCyl.OnUpdatedAssociation()");

            for(int attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                        continue;
                    }

                    // ServerObjectId is passed as both the first and the third argument here,
                    // where the property setters pass OID first.
                    GetChannel().AssociationChanged_Int(
                        ServerObjectId,
                        ParentId,
						ServerObjectId,
                        (int)_aid	
                    );

                    SessionInstance.IsServiceAlive = true;
                    break;  // end retry loop
                }
                catch (CommunicationException ex) 
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                } 
                catch (System.Net.Sockets.SocketException ex) 
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                }
                catch (Exception ex) {
                    Logger.DoLog($"BodyHCyl.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        #endregion

		#region Channels

        /// <summary>
        /// Looks the channel up from SessionManager on every call, keyed by interface name and this
        /// object's session. Each remote call therefore goes to the adapter of the session this
        /// proxy belongs to.
        /// </summary>
        private IBodyHCyl GetChannel()
        {
            return SessionManager.GetChannel<IBodyHCyl>("IBodyHCyl", SessionInstance);
        }
				
        /// <summary>
        /// Exposes the same session-specific channel through the IProxy interface.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
		#endregion
		#region ProcessCreateNotification
		internal override void ProcessCreateNotification( Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
            AssociationId aid = (AssociationId)notificationCreate.AID_Int;

            // Creation notifications are handled entirely by the custom hook; no built-in fields
            // change here.
            OnCustomProcessCreateNotification(notificationCreate);
		}

		#endregion
		#region ProcessDeleteSubObjectNotification
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
            // The custom hook alone decides whether a deleted sub-object concerned this body.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		#endregion
		#region ProcessUpdateNotification

		internal override void ProcessUpdateNotification( Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate )
		{
			// Applies each packet in order. Packets for the same property that come later
			// overwrite earlier ones in the same notification.
			foreach(Contracts.Data.Architecture.Notifications.NotificationUpdatePacket np in notificationUpdate.Packets)
			{
                // The packet version is passed to SetVersionAndUpdate for the numeric properties.
                int v = np.Version;
                switch ((PropertyId)np.PropertyId_Int)
                {
					case PropertyId.BodyHCyl_Angle:
                        // NewValue is unboxed with a direct cast. It must hold a boxed double
                        // here, or an int for Reflectivity, or InvalidCastException is thrown.
                        this.SetVersionAndUpdate(PropertyId.BodyHCyl_Angle, v, ref _fieldAngle, (double)np.NewValue);
                        break;
					case PropertyId.BodyHCyl_Color:
						// Color is assigned straight from ColorValue, with no version passed and
						// no SetVersionAndUpdate call, unlike the other four properties.
						_fieldColor = np.ColorValue;						
                        break;
					case PropertyId.BodyHCyl_Reflectivity:
                        this.SetVersionAndUpdate(PropertyId.BodyHCyl_Reflectivity, v, ref _fieldReflectivity, (int)np.NewValue);
                        break;
					case PropertyId.BodyHCyl_Length:
                        this.SetVersionAndUpdate(PropertyId.BodyHCyl_Length, v, ref _fieldLength, (double)np.NewValue);
                        break;
					case PropertyId.BodyHCyl_Diameter:
                        this.SetVersionAndUpdate(PropertyId.BodyHCyl_Diameter, v, ref _fieldDiameter, (double)np.NewValue);
                        break;
					default:
                        // Property ids not handled above go to the custom hook, so extra
                        // properties can be processed without changing this switch.
                        OnCustomProcessUpdateNotification(np);		
                        break;
                }
			}
		}

		#endregion

		#region FindServerObject
        /// <summary>
        /// Public wrapper around InternalFindObject that adds logging. The finally block always
        /// logs the outcome. When the search throws, objFound is still null, so "did not find
        /// Object" is logged before the exception propagates.
        /// </summary>
        public override IObject FindObject(int nOid) 
        {
            IObject objFound = null;
            
            if (Logger.IsDebugEnabled)
                Logger.DoLog($"Starting BodyHCyl[{OID}]:FindObject({nOid})");

            try
            {
                objFound = InternalFindObject(nOid);
            }
            catch (Exception ex) 
            {
                Logger.DoLog($"BodyHCyl.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objFound != null)
                    Logger.DoLog($"BodyHCyl[{OID}].FindObject({nOid}) found object type: {objFound.GetType().Name}");
                else
                    Logger.DoLog($"BodyHCyl[{OID}].FindObject({nOid}) did not find Object");
            }

            return objFound; 
        }
		
		#endregion
		#region FindServerObjectDeep

		/// <summary>
		/// Same wrapper shape as FindObject, around InternalFindObjectDeep.
		/// </summary>
		public override IObject FindObjectDeep(int nOid)
		{
            IObject objFound = null;
            
            if (Logger.IsDebugEnabled)
                Logger.DoLog($"Starting BodyHCyl[{OID}]:FindObjectDeep({nOid})");

            try
            {
                objFound = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex) 
            {
                Logger.DoLog($"BodyHCyl.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objFound != null)
                    Logger.DoLog($"BodyHCyl[{OID}].FindObjectDeep({nOid}) found object type: {objFound.GetType().Name}");
                else
                    Logger.DoLog($"BodyHCyl[{OID}].FindObjectDeep({nOid}) did not find Object");
            }

            return objFound;   
		}
		
		#endregion
		#region GetChildServerObjects

        /// <summary>
        /// The null check comes before any logging, because the finally block reads
        /// dictServerObjects.Count. It logs the dictionary's total size, including entries the
        /// caller had already added.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) {
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
                Logger.DoLog($"Starting BodyHCyl[{OID}]:GetChildServerObjects({bOnlyIncludeLoaded},{nHierarchyLevel})");

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex) 
            {
                Logger.DoLog($"BodyHCyl.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog($"BodyHCyl[{OID}]:GetChildServerObjects({bOnlyIncludeLoaded},{nHierarchyLevel}) returning {dictServerObjects.Count} objects.");
            }
        }

		#endregion
		#region GetChildSubObjects

        /// <summary>
        /// Rejects null before delegating. InternalGetChildSubObjects adds this object and any hook
        /// results to the caller's list.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects) 
        {
            if (childObjects == null) throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex) 
            {
                Logger.DoLog($"BodyHCyl.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

		#endregion
        #region FindServerObject

        /// <summary>
        /// Logging wrapper around InternalFindServerObject. The result comes from the hook alone.
        /// </summary>
        public override IObject FindServerObject(int nServerObjectId) 
        {
            IObject objFound = null;
            
            if (Logger.IsDebugEnabled)
                Logger.DoLog($"Starting BodyHCyl[{OID}]:FindServerObject({nServerObjectId})");

            try
            {
                objFound = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex) 
            {
                Logger.DoLog($"BodyHCyl.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objFound != null)
                    Logger.DoLog($"BodyHCyl[{OID}].FindServerObject({nServerObjectId}) found object type: {objFound.GetType().Name}");
                else
                    Logger.DoLog($"BodyHCyl[{OID}].FindServerObject({nServerObjectId}) did not find Object");
            }

            return objFound; 
        }
		
		#endregion

		#region IsReferencedInHierarchy

        /// <summary>
        /// Logging wrapper. The finally block logs false when the search throws, because
        /// bObjectFound keeps its initial value.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid) 
        {
            bool bObjectFound = false;
            
            if (Logger.IsDebugEnabled)
                Logger.DoLog($"Starting BodyHCyl[{OID}]:IsReferencedInHierarchy({nOid})");

            try
            {
                bObjectFound = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex) 
            {
                Logger.DoLog($"BodyHCyl.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog($"BodyHCyl[{OID}].IsReferencedInHierarchy({nOid}) returning: {bObjectFound}");
            }

            return bObjectFound; 
        }
		
		#endregion

		#region IUndo
		/// <summary>
		/// Only the first recorded property, operation[0], is restored. The field is set back to
		/// the stored value locally, with no call to the service and no new rollback entry. For
		/// example, after Angle is changed from 0 to 1.5, the recorded 0 is written back into
		/// _fieldAngle.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
            UndoProperty operationProperty = operation[0];

            PropertyId nProp = operationProperty.Id;
            object origValue = operationProperty.Value;

            switch (nProp)
            {
				case PropertyId.BodyHCyl_Angle:
					// The log shows the current value and the value being restored, before the
					// field is overwritten.
					Logger.DoLog
					(
						"Object [" +
						ObjectTypeName +
						"] OID [" +
						OID +
						"] PropertyId [" + 
						nProp + 
						"] Value ] [" +
						_fieldAngle +
						"] " +
						"Orig Value = [" +
						origValue +
						"].",
						"Undo"
					);

					object LocalvalAngle = _fieldAngle;
					// The recorded value must be a boxed double. RollbackManager.Set received the
					// double field itself, so the unboxing cast matches.
					_fieldAngle = (double)origValue;
					origValue = LocalvalAngle;

					break;
				case PropertyId.BodyHCyl_Color:
					Logger.DoLog
					(
						"Object [" +
						ObjectTypeName +
						"] OID [" +
						OID +
						"] PropertyId [" + 
						nProp + 
						"] Value ] [" +
						_fieldColor +
						"] " +
						"Orig Value = [" +
						origValue +
						"].",
						"Undo"
					);

					object LocalvalColor = _fieldColor;
					// The recorded value was the previous Color, so the unboxing cast to Color
					// matches.
					_fieldColor = (Color)origValue;
					origValue = LocalvalColor;

					break;
				case PropertyId.BodyHCyl_Reflectivity:
					Logger.DoLog
					(
						"Object [" +
						ObjectTypeName +
						"] OID [" +
						OID +
						"] PropertyId [" + 
						nProp + 
						"] Value ] [" +
						_fieldReflectivity +
						"] " +
						"Orig Value = [" +
						origValue +
						"].",
						"Undo"
					);

					object LocalvalReflectivity = _fieldReflectivity;
					// Reflectivity was recorded as an int, so the cast to int matches.
					_fieldReflectivity = (int)origValue;
					origValue = LocalvalReflectivity;

					break;
				case PropertyId.BodyHCyl_Length:
					Logger.DoLog
					(
						"Object [" +
						ObjectTypeName +
						"] OID [" +
						OID +
						"] PropertyId [" + 
						nProp + 
						"] Value ] [" +
						_fieldLength +
						"] " +
						"Orig Value = [" +
						origValue +
						"].",
						"Undo"
					);

					object LocalvalLength = _fieldLength;
					// Length is restored from the double recorded before the last successful
					// set_Length.
					_fieldLength = (double)origValue;
					origValue = LocalvalLength;

					break;
				case PropertyId.BodyHCyl_Diameter:
					Logger.DoLog
					(
						"Object [" +
						ObjectTypeName +
						"] OID [" +
						OID +
						"] PropertyId [" + 
						nProp + 
						"] Value ] [" +
						_fieldDiameter +
						"] " +
						"Orig Value = [" +
						origValue +
						"].",
						"Undo"
					);

					object LocalvalDiameter = _fieldDiameter;
					// Diameter is restored the same way, from its recorded double.
					_fieldDiameter = (double)origValue;
					origValue = LocalvalDiameter;

					break;
				default:
                    // Property ids this class does not handle go to the custom undo hook with the
                    // recorded value.
                    origValue = OnCustomUndo(nProp, origValue);
					break;
            }
		}
		#endregion
	}
}
