/*
 * Acts as the client-side proxy for a polygon body whose state lives on a remote service.
 * Constructors, property setters, queries and methods forward to the IBodyPolygon channel taken
 * from the session, each inside the same retry loop that waits for a keep-alive while the service
 * is down and hands communication and socket errors to ReliableChannelHelper. Server replies
 * arrive as data-contract objects, and LoadData copies them into private fields and into a
 * ListProxy of PolygonPoint children, reusing existing child proxies on reload. Edits to the point
 * list are pushed to the server through handlers attached to that list, while notifications from
 * the service update fields and children locally. Setters record the old value with
 * RollbackManager so IUndo.Undo can swap it back, and the Find and GetChild methods search this
 * object and its point list by OID.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.ServiceModel;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using SObjs = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using CObjs = Cyretix.As.Oib.SiplacePro.Contracts.Callback.Business.Objects;
	using CDObjs = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using CDArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
    using Types = Cyretix.As.Oib.SiplacePro.Proxy.Types;
    
    
    /// <summary>Automatically generated class</summary>
    [global::System.Serializable()]
    public sealed class BodyPolygon : ProxyArch.BaseClasses.NonServerObjectBase, global::System.Runtime.Serialization.IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
    {
        #region Fields

        /// <summary>
        /// Holds the PolygonPoint children. It stays null until one of the constructors or the
        /// first LoadData creates it, which is why every Internal search method tests it for null
        /// first. For a non-resource object the list carries the BodyPolygon_m_spPolygonPoints
        /// association and the five change handlers that forward list edits to the server.
        /// </summary>
        private ProxyArch.Collections.ListProxy<PolygonPoint> _fieldPolygonPoints;
        /// <summary>
        /// Cached angle in radians, as last loaded, set or notified. The initializer matches the
        /// DefaultValue attribute on Angle and matters only for proxies built without data;
        /// LoadData overwrites it.
        /// </summary>
        private double _fieldAngle = 0; 
        /// <summary>
        /// Cached colour; it holds default(Color) until LoadData or an update notification assigns
        /// it.
        /// </summary>
        private System.Drawing.Color _fieldColor; 
        /// <summary>
        /// Starts at -1, the same value as the DefaultValue attribute on Reflectivity, until
        /// LoadData copies the server value.
        /// </summary>
        private int _fieldReflectivity = -1; 
        /// <summary>
        /// Starts at 1, matching the DefaultValue attribute on Height, and is replaced by the
        /// server value on load.
        /// </summary>
        private double _fieldHeight = 1; 

        #endregion

        #region Contructors

        #region One Adapter Applications 

        /// <summary>
        /// Constructor for "BodyPolygon", 
        /// </summary>
        /// <param name="dAngle">Called when no previous instance was found. </param> 
        /// <param name="objColor">Called when no previous instance was found. </param> 
        /// <param name="nReflectivity">Called when no previous instance was found. </param> 
        /// <param name="dHeight">Called when no previous instance was found. </param> 
        [global::System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use BodyPolygon(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public BodyPolygon(double? dAngle, System.Drawing.Color? objColor, int? nReflectivity, double? dHeight)
        {
            // With no explicit base call, this constructor runs the parameterless base
            // constructor, so SessionInstance, its retry limit and its channel come from whatever
            // session that constructor selects.
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting BodyPolygon(dAngle,objColor,nReflectivity,dHeight)");
            }
            
            // The create call runs inside a TransactionScope. Commit is reached only when nothing
            // escapes the loop; if the generic catch rethrows, the using block disposes the scope
            // without committing it.
            using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                // Retry counter. Only ForceCheckAlive and HandleCommunicationError receive it by
                // ref, so they are the only calls that can move it toward
                // MaxNumberOfRetryAttempts; a successful call leaves the loop through break
                // instead.
                int iCounter = 0;
                while (iCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // When the session reports the service down and is not initializing, no
                        // create call is attempted in this pass; the loop waits for a keep-alive
                        // and tries again. While the session is initializing, the call goes ahead
                        // even if IsServiceAlive is false.
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            // Force a Keep-Alive wait, for retry / reconnect
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref iCounter);
                        }
                        else
                        {
                            // Only arguments that have a value are copied into the data object;
                            // the others keep whatever a new CDObjs.BodyPolygon holds. For
                            // example, arguments (null, null, 50, null) send an object whose
                            // Reflectivity is 50 and whose other members are left as constructed.
                            CDObjs.BodyPolygon objInitialData = new CDObjs.BodyPolygon();
                            if (dAngle.HasValue) { objInitialData.Angle = dAngle.Value; }
                            if (objColor.HasValue) { objInitialData.Color = objColor.Value; }
                            if (nReflectivity.HasValue) { objInitialData.Reflectivity = nReflectivity.Value; }
                            if (dHeight.HasValue) { objInitialData.Height = dHeight.Value; }
                            // The server creates the object from the initial data and returns its
                            // full state, which LoadData copies into this proxy, including the OID
                            // and the point list.
                            LoadData(this.GetChannel().CreateWithInitialData(objInitialData));
                            // A successful call marks the service alive, so later calls skip the
                            // keep-alive wait until something clears the flag again.
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException comEx)
                    {
                        // The counter is passed by ref so the helper can count this failure
                        // against the retry limit before the loop condition is checked again.
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iCounter, comEx, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iCounter, sockEx, this.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Any exception other than a communication or socket error ends the
                        // retries at once: it is logged and rethrown, and the scope is disposed
                        // uncommitted.
                        Common.Proxy.Logging.Logger.DoLog("BodyPolygon(double? dAngle,System.Drawing.Color? objColor,int? nReflectivity,double? dHeight): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                
                // Commit runs once the loop has ended, whether by break after a successful create
                // or by the counter reaching the retry limit.
                scope.Commit();
            }
        }
        #endregion
        
        #region One or More Adapter Applications 

        /// <summary>
        /// Constructor for "BodyPolygon", 
        /// </summary>
        /// <param name="dAngle">Called when no previous instance was found. </param> 
        /// <param name="objColor">Called when no previous instance was found. </param> 
        /// <param name="nReflectivity">Called when no previous instance was found. </param> 
        /// <param name="dHeight">Called when no previous instance was found. </param> 
        /// <param name="session">See OISCC Application Programmers Guide for details about sessions.</param>
		public BodyPolygon(double? dAngle, System.Drawing.Color? objColor, int? nReflectivity, double? dHeight, ProxyArch.Objects.Session session) : 
				base(session)
        {
            // Follows the same create-with-initial-data sequence, but the session is passed
            // explicitly to the base, so the retry limit, the alive flag and the channel all
            // belong to that session; this is the form for applications connected to more than one
            // adapter.
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting BodyPolygon(dAngle,objColor,nReflectivity,dHeight)");
            }
            
            using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                // The counter starts at zero for each construction, so the retry budget is per
                // call and not shared with other operations on the session.
                int iCounter = 0;
                while (iCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            // Force a Keep-Alive wait, for retry / reconnect
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref iCounter);
                        }
                        else
                        {
                            // Null arguments are skipped as above, so the server sees only the
                            // members the caller supplied.
                            CDObjs.BodyPolygon objInitialData = new CDObjs.BodyPolygon();
                            if (dAngle.HasValue) { objInitialData.Angle = dAngle.Value; }
                            if (objColor.HasValue) { objInitialData.Color = objColor.Value; }
                            if (nReflectivity.HasValue) { objInitialData.Reflectivity = nReflectivity.Value; }
                            if (dHeight.HasValue) { objInitialData.Height = dHeight.Value; }
                            // LoadData also registers this proxy in SessionInstance.ObjectCache
                            // under the OID the server returned.
                            LoadData(this.GetChannel().CreateWithInitialData(objInitialData));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException comEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iCounter, comEx, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iCounter, sockEx, this.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // The log text names this overload so a failure can be told apart from the
                        // single-adapter constructor.
                        Common.Proxy.Logging.Logger.DoLog("BodyPolygon(double? dAngle,System.Drawing.Color? objColor,int? nReflectivity,double? dHeight, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                
                // The scope is committed only after the create has either succeeded or run out of
                // retries without an unexpected exception.
                scope.Commit();
            }
        }
        #endregion
        #endregion //  Constructors
        #region My Properties 

        /// <remarks>Angle declared in public section </remarks>
		[global::System.ComponentModel.DefaultValue(0d)]
        [ProxyArch.Attributes.Documentation("Assign the angle of rotation (degrees)")]
        public double AngleDegrees
		{
			// The getter reads the cached Angle and converts it through Globals.RADTODEG; it makes
			// no server call.
			get
			{
				return Globals.RADTODEG * Angle;
			}
			// Assigning goes through the Angle setter, so a change in degrees triggers the same
			// equality check, server call and rollback record as setting Angle directly.
			set
			{
				Angle = value * Globals.DEGTORAD;
			}
		}
        #endregion //  My Properties

        #region My Methods 

        /// <remarks>Method declared in public section </remarks>
		private void OnSetCenterBusinessRuleCheck()
		{
			// SetCenter calls this only after its transaction scope has been committed and
			// disposed; if the server call throws, this reload is skipped.
			BusinessRuleReload();
		}
        #endregion //  My Methods

        #region Serialization 

        /// <summary>
        /// Runs after the serializer has rebuilt the object graph, so parents and children exist
        /// when parent links are restored at the end.
        /// </summary>
        void global::System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // Rebinds the object to the session held by
            // Session.InitializingSessionForDeserialization before any cache work reads _session.
            SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
            if (_session != null)
            {
                // Only resource objects are put back into the static non-server cache, keyed by
                // their OID; other deserialized objects are not registered here.
                if (IsResourceObject)
                {
                    _session.ObjectCache.AddStaticNonServer(OID, this);
                }
            }
            // Parent links are restored last, after the session and cache registration are in
            // place.
            SetParentsAfterDeserialization();
        }
        #endregion //  Serialization


        #region Unused Constructors

		#region One Adapter Applications 

        /// <summary>
        /// Constructor for "BodyPolygon", 
        /// </summary>
        [global::System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use BodyPolygon(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public BodyPolygon()
        {
            // Asks the server for a new object with its own defaults through Create() and loads
            // the reply. Unlike the initial-data constructors, no TransactionScope is opened
            // around the call.
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting BodyPolygon()");
            }
            
            // Same retry scheme: only the helper calls can advance the counter, and a successful
            // create breaks out.
            int iCounter = 0;
            while (iCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                    {
                        // Force a Keep-Alive wait, for retry / reconnect
                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref iCounter);
                    }
                    else
                    {
                        // The returned data sets the OID, the scalar fields and the point list
                        // through LoadData.
                        LoadData(this.GetChannel().Create());
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException comEx)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iCounter, comEx, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sockEx)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iCounter, sockEx, this.SessionInstance);
                }
                catch (Exception ex)
                {
                    // Unexpected exceptions are logged and rethrown; there is no scope to roll
                    // back here.
                    Common.Proxy.Logging.Logger.DoLog("BodyPolygon(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        #endregion

		#region One or More Adapter Applications 

        /// <summary>
        /// Constructor for "BodyPolygon", 
        /// </summary>
        /// <param name="session">See OISCC Application Programmers Guide for details about sessions.</param>
        public BodyPolygon(ProxyArch.Objects.Session session) : 
				base(session)
        {
            // Session-specific form of the parameterless create; the log text is the same as the
            // single-adapter version.
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting BodyPolygon()");
            }
            
            // The counter is local to this constructor, so each construction gets the full retry
            // budget.
            int iCounter = 0;
            while (iCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                    {
                        // Force a Keep-Alive wait, for retry / reconnect
                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref iCounter);
                    }
                    else
                    {
                        // Create() returns the initial server state, which LoadData copies into
                        // fields and the point list.
                        LoadData(this.GetChannel().Create());
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException comEx)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iCounter, comEx, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sockEx)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iCounter, sockEx, this.SessionInstance);
                }
                catch (Exception ex)
                {
                    Common.Proxy.Logging.Logger.DoLog("BodyPolygon(ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        #endregion
        
        #region For Instantiate Only (no initialization or SPI call)

        /// <remarks>Constructor declared as protected in public section </remarks>
        internal BodyPolygon(CDObjs.BodyPolygon data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session) : 
                base(session)
        {
            // Wraps data the caller already holds without any server call. The parent is set first
            // so that LoadData and the sub-object cache registration can use it; this overload
            // passes true as the second SetParent argument, where the other internal constructors
            // pass false.
            SetParent(parent, true, true);
            
            // LoadData assigns the OID and fills the fields and point list from the supplied data.
            LoadData(data);
            
            // Registration with the parent's sub-object cache happens last, once the OID is known.
            AddToServerObjectSubObjectCache(parent);
        }
       
        /// <remarks>Constructor declared as protected in public section </remarks>
        internal BodyPolygon(CDObjs.BodyPolygon data, ProxyArch.Interfaces.IObject parent, Types.AssociationId aid, ProxyArch.Objects.Session session) : 
                base(session)
        {
            // Same as the constructor above, but also records the association under which this
            // object hangs from its parent.
            SetParent(parent, false, true);
            
            LoadData(data);
            
            // _aid is stored after LoadData; OnUpdatedAssociation later sends it to the server as
            // an int.
            _aid = aid;
            
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <remarks>Constructor declared as protected in public section </remarks>
        internal BodyPolygon(ProxyArch.Interfaces.IObject parent, CDArch.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session) : 
                base(session, notificationCreate)
        {
			// Builds the proxy from a create notification: the base receives the notification, the
			// object type is set explicitly, and any update packets carried in the notification
			// are applied before the point list exists and before IsLoaded is set.
			SetParent(parent, false, true);
            UpdateObjectType(Types.ObjectType.BodyPolygon);
                
            if (notificationCreate.NotificationUpdate != null)
			{ 
				// Packets are applied through the same method used for live update notifications,
				// so versions are handled as they are for any other update.
				this.ProcessUpdateNotification(notificationCreate.NotificationUpdate); 
			} 
            // The list starts empty with the association id and change handlers; its members
            // arrive through later create notifications that ProcessCreateNotification routes to
            // it.
            _fieldPolygonPoints = new ProxyArch.Collections.ListProxy<PolygonPoint>(this.SessionInstance, this, Types.AssociationId.BodyPolygon_m_spPolygonPoints);
            _fieldPolygonPoints.ListAdding += OnPolygonPointsAdding;
            _fieldPolygonPoints.ListRemoving += OnPolygonPointsRemoving;
            _fieldPolygonPoints.ListClearing += OnPolygonPointsClearing;
            _fieldPolygonPoints.ListSwapping += OnPolygonPointsSwapping;
            _fieldPolygonPoints.ListMoving += OnPolygonPointsMoving;
            // IsLoaded is set without LoadData ever running, so the object counts as loaded with
            // only the notification's data.
            IsLoaded = true;
            // Cache registration comes after the list exists, so lookups through the parent find a
            // complete object.
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <remarks>Constructor declared as protected in public section </remarks>
        internal BodyPolygon(ProxyArch.Interfaces.IObject parent, Types.AssociationId aid, ProxyArch.Objects.Session session) : 
                base(session)
        {
            // Creates an empty proxy under a parent for association aid with no server call and no
            // data; every scalar field keeps its initializer value until a load or notification
            // arrives.
            SetParent(parent, false, true);
            UpdateObjectType(Types.ObjectType.BodyPolygon);
            
            // The list gets the association id and handlers as for any non-resource object, so
            // later edits on it are forwarded to the server.
            _fieldPolygonPoints = new ProxyArch.Collections.ListProxy<PolygonPoint>(this.SessionInstance, this, Types.AssociationId.BodyPolygon_m_spPolygonPoints);
            _fieldPolygonPoints.ListAdding += OnPolygonPointsAdding;
            _fieldPolygonPoints.ListRemoving += OnPolygonPointsRemoving;
            _fieldPolygonPoints.ListClearing += OnPolygonPointsClearing;
            _fieldPolygonPoints.ListSwapping += OnPolygonPointsSwapping;
            _fieldPolygonPoints.ListMoving += OnPolygonPointsMoving;

            // The association id is kept for OnUpdatedAssociation.
            _aid = aid;
            // IsLoaded is set even though nothing was loaded; code that checks the flag treats
            // this proxy as populated.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion  //  For Instantiate Only (no initialization or SPI call)

        #endregion //  Unused Constructors

        #region Unused Properties

 


        #endregion //  unused Properties

        #region Unused Methods

        /// <exclude />
        internal override void LoadDataFromBase(CDArch.BaseClasses.ObjectBase  data)
        {
            // Accepts the base data type and forwards only when it is a CDObjs.BodyPolygon; any
            // other type, or null, is ignored without error.
            CDObjs.BodyPolygon objData = data as CDObjs.BodyPolygon;
            if (objData != null)
            {
                LoadData(objData);
            }
        }
        
        /// <exclude />
        internal void LoadData(CDObjs.BodyPolygon data)
        {
            // The lock on LockObject stops two LoadData calls on this proxy from interleaving
            // their field and list updates.
            lock (LockObject)
            {
                // An already loaded resource object keeps its current state: repeated loads return
                // at once, so a Reload of such an object fetches data but leaves the fields and
                // list as they were.
                if (IsLoaded && IsResourceObject)
				{
					return;
				}
                
                Common.Proxy.Logging.Logger.DoLog("Loading BodyPolygon with OID: {0}", data.OID);          
                
            	// IsLoaded is cleared for the length of the load and set again only at the end; if
            	// an exception escapes midway the flag stays false, since no finally restores it.
            	IsLoaded = false;
            	// Negative OIDs are looked up in SessionInstance.MapOids and, when an entry
            	// exists, replaced in the data object itself. For example, with MapOids[-3] = 517,
            	// data.OID -3 becomes 517 before SetOid; a negative OID with no entry is kept as
            	// it is.
            	if (data.OID < 0)
           		{
            		if (SessionInstance.MapOids.ContainsKey(data.OID))
           			{
            			data.OID = SessionInstance.MapOids[data.OID];
           			}
          		}
                // SetOid runs before base.LoadData and before cache registration, so both work
                // with the final OID.
                SetOid(data.OID);
                base.LoadData(data);
                
                // The proxy is entered in the session cache as a newly created non-server object
                // before its scalar and list data are copied.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

                // Scalar fields are copied directly, bypassing the setters, so loading makes no
                // server call and adds no rollback entry.
                _fieldAngle = data.Angle;
                _fieldColor = data.Color;
                _fieldReflectivity = data.Reflectivity;
                _fieldHeight = data.Height;
                
                // The first load builds the list; later loads update the existing list in place,
                // so PolygonPoint proxies that callers already hold stay the same objects where
                // they are reused.
                if (this._fieldPolygonPoints == null)
                {
					// Resource objects get a list built without the association id and without
					// change handlers, so edits on that list are not forwarded by this class's
					// handlers.
					if (IsResourceObject)
					{
						this._fieldPolygonPoints = new ProxyArch.Collections.ListProxy<PolygonPoint>(this.SessionInstance, this, false);
					}
					else
					{
						// Non-resource objects get the association id and all five handlers, the
						// same wiring the internal constructors set up.
						this._fieldPolygonPoints = new ProxyArch.Collections.ListProxy<PolygonPoint>(this.SessionInstance, this, Types.AssociationId.BodyPolygon_m_spPolygonPoints);
            			this._fieldPolygonPoints.ListAdding += OnPolygonPointsAdding;
            			this._fieldPolygonPoints.ListRemoving += OnPolygonPointsRemoving;
            			this._fieldPolygonPoints.ListClearing += OnPolygonPointsClearing;
            			this._fieldPolygonPoints.ListSwapping += OnPolygonPointsSwapping;
            			this._fieldPolygonPoints.ListMoving += OnPolygonPointsMoving;
					}
                    
					// A null point list on the first load leaves the new list empty.
					if (data.PolygonPoints != null)
					{
                    	foreach (CDObjs.PolygonPoint myData in data.PolygonPoints)
                    	{
                    		// Each point is fetched from or created by ObjectInstanceHelper with
                    		// this list as its parent, then added with AddInternal in the order of
                    		// data.PolygonPoints.
                    		PolygonPoint obj = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<CDObjs.PolygonPoint, PolygonPoint>(SessionInstance, myData, this._fieldPolygonPoints, Types.AssociationId.BodyPolygon_m_spPolygonPoints, false);
							_fieldPolygonPoints.AddInternal(obj, -1);
						}
                	}
				}
				else
				{
					// On later loads the incoming list decides both the membership and the order
					// of the local list.
					if (data.PolygonPoints != null)
					{
						// Surgically update the Polygon Points and sort them in order

                        Dictionary<int, PolygonPoint> dict = ProxyArch.Collections.CollectionHelper.GetNewIndexesAndObjects<CDObjs.PolygonPoint, PolygonPoint>(this._fieldPolygonPoints, data.PolygonPoints);
                    	// Sized to the incoming count, because exactly one proxy is added per
                    	// incoming point.
                    	List<PolygonPoint> sortedList = new List<PolygonPoint>(data.PolygonPoints.Count);

                        // Example: three incoming points where the dictionary holds keys 0 and 2.
                        // The proxies at 0 and 2 are reused and reloaded with their new data,
                        // position 1 comes from GetOrCreateNonserver, and sortedList ends as p0,
                        // p1, p2 in server order.
                        int nCount = 0;
                        foreach (CDObjs.PolygonPoint myData in data.PolygonPoints)
                        {
                            PolygonPoint obj;
                            if (dict.ContainsKey(nCount))
                            {
                                obj = dict[nCount];
                                // Reloading the reused proxy updates it in place instead of
                                // replacing it.
                                obj.LoadData(myData);
                            }
                            else
                            {
                                obj = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<CDObjs.PolygonPoint, PolygonPoint>(SessionInstance, myData, this._fieldPolygonPoints, Types.AssociationId.BodyPolygon_m_spPolygonPoints, false);
                            }
                            sortedList.Add(obj);
                            nCount++;
                        }
                        // SyncInternal brings the list into line with sortedList, so the final
                        // contents and order match the server data.
                        this._fieldPolygonPoints.SyncInternal(sortedList);
					}
					else
					{
						// A null point list on reload empties the local list.
						this._fieldPolygonPoints.ClearInternal();
					}
				}
                
                // Resource objects are also entered in the static non-server cache, the same call
                // OnDeserialization makes.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }
                // The type is set on every load, including loads of objects first built from data.
                UpdateObjectType(Types.ObjectType.BodyPolygon);
                // The OnLoadDataComplete hook receives the data after fields and list are filled
                // but before IsLoaded turns true again.
                OnLoadDataComplete(data);

                IsLoaded = true;
            }
        }
        
        /// <summary>Reload the object from the server.</summary>
        public override void Reload()
        {
            // Fetches the current state by OID, ParentId and ServerObjectId and loads it, with the
            // usual retry loop but without a transaction scope.
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting BodyPolygon.Reload()");
            }
            
            int iCounter = 0;
            while (iCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                    {
                        // Force a Keep-Alive wait, for retry / reconnect
                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref iCounter);
                    }
                    else
                    {
                        // The returned object goes through LoadData, so the negative-OID mapping,
                        // the list synchronisation and the resource-object early return all apply.
                        CDObjs.BodyPolygon data = this.GetChannel().Reload(this.OID, this.ParentId, this.ServerObjectId);
                        LoadData(data);
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException comEx)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iCounter, comEx, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sockEx)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iCounter, sockEx, this.SessionInstance);
                }
                catch (Exception ex)
                {
                    Common.Proxy.Logging.Logger.DoLog("BodyPolygon.Reload(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Handler for ListAdding. It checks that the added item belongs to this object's session
        /// and then tells the server to add the point by OID, inside its own transaction scope.
        /// There is no retry loop, so a communication error reaches the list operation that raised
        /// the event.
        /// </summary>
        private int OnPolygonPointsAdding(object sender, ProxyArch.Collections.ListChangeArgs args)
        {
            int iResult = -1; 
            using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
            	ValidateObjectSessionInstances(args.Item);
            	// Only the point's OID crosses the channel; the point must already have an OID the
            	// server can resolve.
            	this.GetChannel().PolygonPointsAdd(this.OID, this.ParentId, this.ServerObjectId, ((PolygonPoint)args.Item).OID);
            	scope.Commit();
            }
            // All five list handlers return -1 regardless of what the server did.
            return iResult;;
        }
        
        /// <summary>
        /// Handler for ListRemoving; the server is told the position of the item, not its OID.
        /// </summary>
        private int OnPolygonPointsRemoving(object sender, ProxyArch.Collections.ListChangeArgs args)
        {
            int iResult = -1; 
            using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
            	// The index is read from PolygonPoints at the moment the event fires, so the
            	// position sent reflects the list before the removal is applied.
            	this.GetChannel().PolygonPointsRemove(this.OID, this.ParentId, this.ServerObjectId, PolygonPoints.IndexOf((PolygonPoint)args.Item));
            	scope.Commit();
            }
            return iResult;;
        }
        
        /// <summary>
        /// Handler for ListClearing; one server call clears the whole point list, inside its own
        /// scope.
        /// </summary>
        private int OnPolygonPointsClearing(object sender, ProxyArch.Collections.ListChangeArgs args)
        {
            int iResult = -1; 
            using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
            	this.GetChannel().PolygonPointsClear(this.OID, this.ParentId, this.ServerObjectId);
            	scope.Commit();
            }
            return iResult;;
        }
        
        /// <summary>
        /// Handler for ListSwapping; args.Value1 and args.Value2 are passed to the server
        /// unchanged.
        /// </summary>
        private int OnPolygonPointsSwapping(object sender, ProxyArch.Collections.ListChangeArgs args)
        {
            int iResult = -1; 
            using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
            	this.GetChannel().PolygonPointsSwap(this.OID, this.ParentId, this.ServerObjectId, args.Value1, args.Value2);
            	scope.Commit();
            }
            return iResult;;
        }
        
        /// <summary>
        /// Handler for ListMoving; like swapping, it forwards the two values from the event
        /// arguments and commits its own scope.
        /// </summary>
        private int OnPolygonPointsMoving(object sender, ProxyArch.Collections.ListChangeArgs args)
        {
            int iResult = -1; 
            using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
            	this.GetChannel().PolygonPointsMove(this.OID, this.ParentId, this.ServerObjectId, args.Value1, args.Value2);
            	scope.Commit();
            }
            return iResult;;
        }
        #endregion //  Unused Methods


        #region Mapped Properties

		#region Associations
		


        /// <remarks>PolygonPoints declared in private section </remarks>
        [ProxyArch.Attributes.Documentation("Reference to the interface of PolygonPointCollection. A Polygon Point object holds three-dimensional information relating to a point in the representation of a package form (ComponentShape) in the Package Form editor of the Desk.  Only X and Y information is currently used.")]
        [global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
		[ProxyArch.Attributes.Model(true)]
            [ProxyArch.Attributes.CollectionType("PolygonPoint", ProxyArch.Attributes.CollectionTypeAttribute.PartType.Value, 1, Types.ObjectStereotype.Object)]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
		public ProxyArch.Collections.ListProxy<PolygonPoint> PolygonPoints
        {  get { return _fieldPolygonPoints; } }

        #endregion //  Associations
        #region Misc Properties


        /// <remarks>Angle declared in private section </remarks>
        [global::System.ComponentModel.DefaultValue(0)]
        [ProxyArch.Attributes.Documentation("Body angle, as expressed in radians for offset purposes. Default: 0.0")]
        [ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double Angle
		{
			// The getter returns the cached radians value and never calls the server.
			get
			{
				return _fieldAngle ;
			}
			set
			{
				// An equal value returns without a server call, rollback entry or scope.
				// double.Equals treats NaN as equal to NaN, so assigning NaN over a stored NaN is
				// also skipped.
				if (_fieldAngle.Equals(value))
				{
					return;
				}

    			// The scope groups the server call and the rollback record into one unit of work.
    			using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            	{
            		int iCounter = 0;
                	while (iCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                	{
                    	try
                    	{
                        	if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        	{
                            	// Force a Keep-Alive wait, for retry / reconnect
                            	ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref iCounter);
                        	}
                        	else
                        	{
                        		// The server is called first; the rollback record and the local
                        		// field change only after it returns, so a failed call leaves the
                        		// proxy's value unchanged.
                        		this.GetChannel().set_Angle(this.OID, this.ParentId, this.ServerObjectId, value);
                            	// RollbackManager.Set receives the old value before it is
                            	// overwritten; that is the value IUndo.Undo later restores.
                            	RollbackManager.Set(_fieldAngle, Types.PropertyId.BodyPolygon_Angle, this);
								_fieldAngle = value;
                            	this.SessionInstance.IsServiceAlive = true;
                            	break;
                        	}
                    	}
                    	catch (CommunicationException comEx)
                    	{
                        	ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iCounter, comEx, this.SessionInstance);
                    	}
                    	catch (System.Net.Sockets.SocketException sockEx)
                    	{
                        	ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iCounter, sockEx, this.SessionInstance);
                    	}
                    	catch (Exception ex)
                    	{
                       	 	Common.Proxy.Logging.Logger.DoLog("BodyPolygon:double Angle: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                       	 	throw;
                    	}
                	}
                	// Commit runs after the loop, also when retries ran out and the field was
                	// never changed.
                	scope.Commit();
            	}
			}
		}
		

        /// <remarks>Color declared in private section </remarks>
        [ProxyArch.Attributes.Documentation("Changes an object's color in SIPLACE Pro Desk.")]
        [global::System.ComponentModel.DefaultValue((String)null)]
        [ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public System.Drawing.Color Color
		{
			// The getter returns the cached colour with no server call.
			get
			{
				return _fieldColor ;
			}
			set
			{
				// Color.Equals compares the name and state as well as the ARGB channels, so
				// assigning Color.Red over FromArgb(255, 255, 0, 0) counts as a change and is sent
				// to the server.
				if (_fieldColor.Equals(value))
				{
					return;
				}

    			using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            	{
            		int iCounter = 0;
                	while (iCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                	{
                    	try
                    	{
                        	if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        	{
                            	// Force a Keep-Alive wait, for retry / reconnect
                            	ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref iCounter);
                        	}
                        	else
                        	{
                        		// Server first, then the rollback record of the old colour, then
                        		// the local field.
                        		this.GetChannel().set_Color(this.OID, this.ParentId, this.ServerObjectId, value);
                            	RollbackManager.Set(_fieldColor, Types.PropertyId.BodyPolygon_Color, this);
								_fieldColor = value;
                            	this.SessionInstance.IsServiceAlive = true;
                            	break;
                        	}
                    	}
                    	catch (CommunicationException comEx)
                    	{
                        	ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iCounter, comEx, this.SessionInstance);
                    	}
                    	catch (System.Net.Sockets.SocketException sockEx)
                    	{
                        	ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iCounter, sockEx, this.SessionInstance);
                    	}
                    	catch (Exception ex)
                    	{
                       	 	Common.Proxy.Logging.Logger.DoLog("BodyPolygon:System.Drawing.Color Color: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                       	 	throw;
                    	}
                	}
                	// The scope is committed once the loop ends.
                	scope.Commit();
            	}
			}
		}
		

        /// <remarks>Reflectivity declared in private section </remarks>
        [ProxyArch.Attributes.RangeValue(-1, 100)]
		[global::System.ComponentModel.DefaultValue(-1)]
        [ProxyArch.Attributes.Documentation("Illumination values between -1 (dull) and 100 (reflective) to be used with a placement machine vision system.  Default = -1.")]
        [ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public int Reflectivity
		{
			// The getter returns the cached value; no server call.
			get
			{
				return _fieldReflectivity ;
			}
			// The RangeValue attribute records -1 to 100, but this setter itself sends the value
			// to the server as given, without a local check.
			set
			{
				// Equal values skip the server call and the rollback record entirely.
				if (_fieldReflectivity.Equals(value))
				{
					return;
				}

    			using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            	{
            		int iCounter = 0;
                	while (iCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                	{
                    	try
                    	{
                        	if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        	{
                            	// Force a Keep-Alive wait, for retry / reconnect
                            	ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref iCounter);
                        	}
                        	else
                        	{
                        		// The field changes only after the server call has returned.
                        		this.GetChannel().set_Reflectivity(this.OID, this.ParentId, this.ServerObjectId, value);
                            	RollbackManager.Set(_fieldReflectivity, Types.PropertyId.BodyPolygon_Reflectivity, this);
								_fieldReflectivity = value;
                            	this.SessionInstance.IsServiceAlive = true;
                            	break;
                        	}
                    	}
                    	catch (CommunicationException comEx)
                    	{
                        	ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iCounter, comEx, this.SessionInstance);
                    	}
                    	catch (System.Net.Sockets.SocketException sockEx)
                    	{
                        	ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iCounter, sockEx, this.SessionInstance);
                    	}
                    	catch (Exception ex)
                    	{
                       	 	Common.Proxy.Logging.Logger.DoLog("BodyPolygon:int Reflectivity: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                       	 	throw;
                    	}
                	}
                	scope.Commit();
            	}
			}
		}
		

        /// <remarks>Height declared in private section </remarks>
        [ProxyArch.Attributes.RangeValue(0, 300)]
		[global::System.ComponentModel.DefaultValue(1)]
        [ProxyArch.Attributes.Documentation("Height of specified object in mm's.")]
        [ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double Height
		{
			// The getter returns the cached height; no server call.
			get
			{
				return _fieldHeight ;
			}
			// The RangeValue attribute records 0 to 300, and the setter sends the value to the
			// server without checking it locally.
			set
			{
				if (_fieldHeight.Equals(value))
				{
					return;
				}

    			using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            	{
            		int iCounter = 0;
                	while (iCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                	{
                    	try
                    	{
                        	if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        	{
                            	// Force a Keep-Alive wait, for retry / reconnect
                            	ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref iCounter);
                        	}
                        	else
                        	{
                        		// As in the other setters, the order is server call, then rollback
                        		// record of the old height, then local assignment.
                        		this.GetChannel().set_Height(this.OID, this.ParentId, this.ServerObjectId, value);
                            	RollbackManager.Set(_fieldHeight, Types.PropertyId.BodyPolygon_Height, this);
								_fieldHeight = value;
                            	this.SessionInstance.IsServiceAlive = true;
                            	break;
                        	}
                    	}
                    	catch (CommunicationException comEx)
                    	{
                        	ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iCounter, comEx, this.SessionInstance);
                    	}
                    	catch (System.Net.Sockets.SocketException sockEx)
                    	{
                        	ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iCounter, sockEx, this.SessionInstance);
                    	}
                    	catch (Exception ex)
                    	{
                       	 	Common.Proxy.Logging.Logger.DoLog("BodyPolygon:double Height: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                       	 	throw;
                    	}
                	}
                	scope.Commit();
            	}
			}
		}

		/// <remarks>Length has no private member </remarks>
        [ProxyArch.Attributes.Documentation("Determine the total lenght")]
        [ProxyArch.Attributes.Model(false)]
		public double Length
		{
			get
			{
				// The length is computed on the server on every read; nothing is cached, and no
				// transaction scope is opened. dValue stays 0 and is returned if the loop ends
				// without a successful call.
				double dValue = 0;
            
            	int iCounter = 0;
                while (iCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            // Force a Keep-Alive wait, for retry / reconnect
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref iCounter);
                        }
                        else
                        {
                            // Identifies the object by OID, ParentId and ServerObjectId, like
                            // every other channel call in this class.
                            dValue = this.GetChannel().get_Length(this.OID, this.ParentId, this.ServerObjectId);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException comEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iCounter, comEx, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iCounter, sockEx, this.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog("BodyPolygon:double Length: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
				return dValue;
			}
		}

		/// <remarks>Width has no private member </remarks>
        [ProxyArch.Attributes.Documentation("Determine the total width")]
        [ProxyArch.Attributes.Model(false)]
		public double Width
		{
			get
			{
				// Same pattern as Length: one server call per read, no cache and no scope, and 0
				// is returned when no call succeeds.
				double dValue = 0;
            
            	int iCounter = 0;
                while (iCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            // Force a Keep-Alive wait, for retry / reconnect
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref iCounter);
                        }
                        else
                        {
                            dValue = this.GetChannel().get_Width(this.OID, this.ParentId, this.ServerObjectId);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException comEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iCounter, comEx, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iCounter, sockEx, this.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog("BodyPolygon:double Width: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
				return dValue;
			}
		}
        #endregion //  Misc Properties
        #endregion // Mapped Properties

        #region Mapped Methods

        /// <remarks>SetCenter declared in public section </remarks>
        public void SetCenter()
        {
        	// The outer try logs and rethrows any exception. The inner loop catches only
        	// communication and socket errors, so any other exception leaves before Commit and
        	// before the business-rule reload.
        	try
        	{
        		using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            	{
            		int iCounter = 0;
                	while (iCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                	{
                    	try
                    	{
                        	if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        	{
                            	// Force a Keep-Alive wait, for retry / reconnect
                            	ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref iCounter);
                        	}
                        	else
                        	{
                        		// Only the server-side call is made; no local field or list entry
                        		// is changed here.
                        		this.GetChannel().SetCenter(this.OID, this.ParentId, this.ServerObjectId);
                            	this.SessionInstance.IsServiceAlive = true;
                            	break;
                        	}
                    	}
                    	catch (CommunicationException comEx)
                    	{
                        	ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iCounter, comEx, this.SessionInstance);
                    	}
                    	catch (System.Net.Sockets.SocketException sockEx)
                    	{
                        	ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iCounter, sockEx, this.SessionInstance);
                    	}
                	}
                	scope.Commit();
            	}
            	// The reload runs after the scope is disposed, so it is not part of the committed
            	// unit of work.
            	OnSetCenterBusinessRuleCheck();
			}
			catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("BodyPolygon.SetCenter(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <remarks>GetCenter declared in public section </remarks>
        public PolygonPoint GetCenter()
        {
        	try
        	{
            	// Stays null when the server returns null or when the loop ends without a
            	// successful call.
            	PolygonPoint objResult = null;
            	CDObjs.PolygonPoint dataResult = null;
            	using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            	{
            		int iCounter = 0;
                	while (iCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                	{
                    	try
                    	{
                        	if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        	{
                            	// Force a Keep-Alive wait, for retry / reconnect
                            	ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref iCounter);
                        	}
                        	else
                        	{
                        		dataResult = this.GetChannel().GetCenter(this.OID, this.ParentId, this.ServerObjectId);
                            	this.SessionInstance.IsServiceAlive = true;
                            	break;
                        	}
                    	}
                    	catch (CommunicationException comEx)
                    	{
                        	ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iCounter, comEx, this.SessionInstance);
                    	}
                    	catch (System.Net.Sockets.SocketException sockEx)
                    	{
                        	ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iCounter, sockEx, this.SessionInstance);
                    	}
                	}
                	if (dataResult != null)
                	{
                    	// The returned point is wrapped, or fetched if already known, with this
                    	// BodyPolygon as parent; it is not added to PolygonPoints.
                    	objResult = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<CDObjs.PolygonPoint, PolygonPoint>(SessionInstance, dataResult, this, true);
                	}
                	scope.Commit();
            	}
            	// The result is returned after the scope is committed.
            	return objResult;
			}
			catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("BodyPolygon.GetCenter(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <remarks>FindExtrema declared in public section </remarks>
        public void FindExtrema(ref double dXLo, ref double dXHi, ref double dYLo, ref double dYHi)
        {
        	try
        	{
            	// The four bounds are copied into locals, passed by ref to the service, and copied
            	// back only after the scope commits; if an exception escapes, the caller's
            	// variables keep the values they came in with.
            	double dRefDXLo = dXLo;
            	double dRefDXHi = dXHi;
            	double dRefDYLo = dYLo;
            	double dRefDYHi = dYHi;
            	using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            	{
            		int iCounter = 0;
                	while (iCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                	{
                    	try
                    	{
                        	if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        	{
                            	// Force a Keep-Alive wait, for retry / reconnect
                            	ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref iCounter);
                        	}
                        	else
                        	{
                        		// The incoming values of the four bounds are sent to the service
                        		// as well as received back.
                        		this.GetChannel().FindExtrema(this.OID, this.ParentId, this.ServerObjectId, ref dRefDXLo, ref dRefDXHi, ref dRefDYLo, ref dRefDYHi);
                            	this.SessionInstance.IsServiceAlive = true;
                            	break;
                        	}
                    	}
                    	catch (CommunicationException comEx)
                    	{
                        	ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iCounter, comEx, this.SessionInstance);
                    	}
                    	catch (System.Net.Sockets.SocketException sockEx)
                    	{
                        	ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iCounter, sockEx, this.SessionInstance);
                    	}
                	}
                	scope.Commit();
            	}
            	// The values are written back to the caller only here, after the whole call and
            	// the commit have finished.
            	dXLo = dRefDXLo;
            	dXHi = dRefDXHi;
            	dYLo = dRefDYLo;
            	dYHi = dRefDYHi;
			}
			catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("BodyPolygon.FindExtrema(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <remarks>FindExtrema2 declared in public section </remarks>
        public void FindExtrema(ref double dXLo, ref double dXHi, ref double dYLo, ref double dYHi, PolygonPoint newPoint, double newValue, bool bNewXVal)
        {
        	try
        	{
            	// A PolygonPoint crosses the channel only as its OID; a null point is sent as a
            	// null int?.
            	int? nNewPoint = (newPoint != null) ? (int?)newPoint.OID : null;
            	double dRefNewValue = newValue;
            	bool bRefNewXVal = bNewXVal;
            	// As in the four-argument overload, the bounds reach the caller only after the
            	// commit.
            	double dRefDXLo = dXLo;
            	double dRefDXHi = dXHi;
            	double dRefDYLo = dYLo;
            	double dRefDYHi = dYHi;
            	using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            	{
            		int iCounter = 0;
                	while (iCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                	{
                    	try
                    	{
                        	if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        	{
                            	// Force a Keep-Alive wait, for retry / reconnect
                            	ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref iCounter);
                        	}
                        	else
                        	{
                        		// The extra point, value and flag go to the separate FindExtrema2
                        		// operation on the channel.
                        		this.GetChannel().FindExtrema2(this.OID, this.ParentId, this.ServerObjectId, ref dRefDXLo, ref dRefDXHi, ref dRefDYLo, ref dRefDYHi, nNewPoint, dRefNewValue, bRefNewXVal);
                            	this.SessionInstance.IsServiceAlive = true;
                            	break;
                        	}
                    	}
                    	catch (CommunicationException comEx)
                    	{
                        	ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iCounter, comEx, this.SessionInstance);
                    	}
                    	catch (System.Net.Sockets.SocketException sockEx)
                    	{
                        	ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iCounter, sockEx, this.SessionInstance);
                    	}
                	}
                	scope.Commit();
            	}
            	// Only the four bounds are written back; newValue and bNewXVal are inputs only.
            	dXLo = dRefDXLo;
            	dXHi = dRefDXHi;
            	dYLo = dRefDYLo;
            	dYHi = dRefDYHi;
			}
			catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("BodyPolygon.FindExtrema2(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <exclude />
        protected override void OnUpdatedAssociation()
        {
            // Tells the service that the association this object sits in has changed, sending _aid
            // as an int, with the usual retry loop and no transaction scope.
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting BodyPolygon.OnUpdatedAssociation()");
            }
            
            int iCounter = 0;
            while (iCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                    {
                        // Force a Keep-Alive wait, for retry / reconnect
                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref iCounter);
                    }
                    else
                    {
                        // _aid is set only by the two internal constructors that take an
                        // association id.
                        this.GetChannel().AssociationChanged_Int(this.ServerObjectId, this.ParentId, this.ServerObjectId, (int)_aid);
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException comEx)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iCounter, comEx, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sockEx)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iCounter, sockEx, this.SessionInstance);
                }
                catch (Exception ex)
                {
                    Common.Proxy.Logging.Logger.DoLog("BodyPolygon.OnUpdatedAssociation(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
		}

        /// <summary>
        /// Each call asks SessionManager for this session's IBodyPolygon channel by name; the
        /// channel is not held in a field, so it follows any change made in the session.
        /// </summary>
        private SObjs.IBodyPolygon GetChannel()
        {
            return ProxyArch.Objects.SessionManager.GetChannel<SObjs.IBodyPolygon>("IBodyPolygon", this.SessionInstance);
        }
        
        #region Explicit Interface Methods

        /// <summary>
        /// Exposes the same channel that every call in this class uses, through the IProxy
        /// interface.
        /// </summary>
        object ProxyArch.Interfaces.IProxy.GetProxy()
        {
            return this.GetChannel();
        }
        #endregion // Explicit Interface Methods
        #endregion //  Mapped Methods

        #region Notification

        #region Notification Create Processing

        internal override void ProcessCreateNotification(CDArch.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // Create notifications are routed by association id.
            Types.AssociationId aid = (Types.AssociationId)notificationCreate.AID_Int;
            switch (aid)
            {
                // Creates under the point list association go to the list itself; every other id
                // goes to OnCustomProcessCreateNotification.
                case Types.AssociationId.BodyPolygon_m_spPolygonPoints: // PolygonPoints
                    this._fieldPolygonPoints.ProcessCreateNotification(notificationCreate);
                break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                break;
            }
        }
        #endregion //  Notification Create
        
        #region Notification Delete Processing

        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
			// Returns true as soon as the point list reports that it handled the deletion;
			// otherwise the custom hook decides.
			if (this._fieldPolygonPoints.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) { return true; }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        #endregion //  Notification Delete
        
        #region Notification Update Processing

        internal override void ProcessUpdateNotification(CDArch.Notifications.NotificationUpdate notificationUpdate)
        {
            // Packets are applied in order, so when two packets update the same property, the
            // later one wins unless SetVersionAndUpdate rejects it by version.
            foreach (CDArch.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int nVersion = packet.Version;
                switch ((Types.PropertyId )packet.PropertyId_Int)
                {
                    case Types.PropertyId.BodyPolygon_Angle:
                        // Angle, Reflectivity and Height go through SetVersionAndUpdate with the
                        // packet's version, which decides whether the field changes; no server
                        // call and no rollback entry is made.
                        SetVersionAndUpdate(Types.PropertyId.BodyPolygon_Angle, nVersion, ref _fieldAngle, (double)packet.NewValue);
                    break;
                    case Types.PropertyId.BodyPolygon_Color:
                        // Colour is assigned straight from packet.ColorValue, without a version
                        // check.
                        _fieldColor = packet.ColorValue;
                    break;
                    case Types.PropertyId.BodyPolygon_Reflectivity:
                        // If NewValue is typed as object, these casts are unboxing conversions
                        // that need exactly a boxed int or double, and throw InvalidCastException
                        // otherwise.
                        SetVersionAndUpdate(Types.PropertyId.BodyPolygon_Reflectivity, nVersion, ref _fieldReflectivity, (int)packet.NewValue);
                    break;
                    case Types.PropertyId.BodyPolygon_Height:
                        SetVersionAndUpdate(Types.PropertyId.BodyPolygon_Height, nVersion, ref _fieldHeight, (double)packet.NewValue);
                    break;
                    default:
                        // Unknown property ids are passed to OnCustomProcessUpdateNotification.
                        OnCustomProcessUpdateNotification(packet);
                    break;
                }
            }
        }
        #endregion //  Notification Update
        #endregion Notification

        #region Find Server Object

        #region FindObject

        /// <summary>
        /// Will search moduleComponent for an object with specified OID.  Parent OM will not be considered.
        /// </summary>
        /// <param name="nOid">OID to find</param>
        /// <returns>null if not found</returns>
        public override ProxyArch.Interfaces.IObject FindObject(int nOid)
        {
            // Wraps InternalFindObject with logging. The finally block runs on both paths; when
            // the search throws, objFound is still null, so the log reads as not found before the
            // exception is rethrown.
            ProxyArch.Interfaces.IObject objFound = null;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting BodyPolygon[{1}]:FindObject({0})", nOid, this.OID);
            }
        
            try
            {
                // The actual search order is defined in InternalFindObject: this object, the
                // points, the list, then the custom hook.
                objFound = InternalFindObject(nOid);
            }
            catch(Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("BodyPolygon.FindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objFound != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("BodyPolygon[{2}].FindObject({0}) found object type: {1}", nOid, objFound.GetType().Name, this.OID);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("BodyPolygon[{1}].FindObject({0}) did not find Object", nOid, this.OID);
                }
            }
            return objFound;
        }
		#endregion // FindObject

        #region FindObjectDeep

        /// <summary>
        /// Searches for an object with OID within any children OMs. It will search all children OMs.
        /// </summary>
        /// <param name="nOid">OID to find.</param>
        /// <returns>null if not found.</returns>
        public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
        {
            // Same wrapper pattern as FindObject, around the recursive InternalFindObjectDeep.
            ProxyArch.Interfaces.IObject objFound = null;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting BodyPolygon[{1}]:FindObjectDeep({0})", nOid, this.OID);
            }
        
            try
            {
                objFound = InternalFindObjectDeep(nOid);
            }
            catch(Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("BodyPolygon.FindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objFound != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("BodyPolygon[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objFound.GetType().Name, this.OID);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("BodyPolygon[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID);
                }
            }
            return objFound;
		}
        #endregion // FindObjectDeep

        #region GetChildServerObjects

        /// <summary>
        /// Returns a list of all loaded child server objects. Nonservers are not included.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If true, will only include Loaded Objects, no attempt will be made to reload TBL</param>
        /// <param name="nHierarchyLevel">Specify hierarchy level, currently only support 0 (Only includes the current OM In list)</param>
        /// <param name="dictServerObjects">hierarchy level will be returned for each object</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // The null check comes before the logging and the try, so a null dictionary is
            // rejected before anything is logged.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting BodyPolygon[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID);
            }
        
            try
            {
                // Results are added to the caller's dictionary, together with their hierarchy
                // level.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch(Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("BodyPolygon.GetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The count is logged even after an exception and includes entries that were in
                // the dictionary before the call.
                Common.Proxy.Logging.Logger.DoLog("BodyPolygon[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID, dictServerObjects.Count);
            }
        }
        #endregion // GetChildServerObjects

        #region GetChildSubObjects

        /// <summary>
        /// Returns a list of all loaded child objects. Server Objects (aka OM's) are not included. 
        /// </summary>
        /// <param name="childObjects">all sub objects will be returned</param>
        public override void GetChildSubObjects(System.Collections.Generic.List<ProxyArch.Interfaces.IObject> childObjects)
        {
            // A null list is rejected before the search starts.
            if (childObjects == null) throw new ArgumentNullException("childObjects");
            
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch(Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("BodyPolygon.GetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion // GetChildSubObjects

        #region FindServerObject

        /// <summary>
        /// Will search for the server object OM with OID passed.
        /// </summary>
        /// <param name="nServerObjectId">OID to find</param>
        /// <returns>null if not found</returns>
        public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            // Same wrapper pattern, delegating to InternalFindServerObject; the finally block logs
            // the outcome even on failure.
            ProxyArch.Interfaces.IObject objFound = null;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting BodyPolygon[{1}]:FindServerObject({0})", nServerObjectId, this.OID);
            }
        
            try
            {
                objFound = InternalFindServerObject(nServerObjectId);
            }
            catch(Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("BodyPolygon.FindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objFound != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("BodyPolygon[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objFound.GetType().Name, this.OID);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("BodyPolygon[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID);
                }
            }
            return objFound;
    
        }
        #endregion // FindServerObject

        #region IsReferencedInHierarchy

        /// <summary>
        /// Will search for nOid in ALL OM's in the hierarchy.
        /// </summary>
        /// <param name="nOid">The object id to locate</param>
        /// <returns>True if nOid was found in ANY OM</returns>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Wraps InternalIsReferencedInHierarchy; the result is logged in finally, so a thrown
            // search logs false before rethrowing.
            bool bFound = false;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting BodyPolygon[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID);
            }
        
            try
            {
                bFound = InternalIsReferencedInHierarchy(nOid);
            }
            catch(Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("BodyPolygon.IsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Common.Proxy.Logging.Logger.DoLog("BodyPolygon[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bFound, this.OID);
            }
            return bFound;
		}
        #endregion // IsReferencedInHierarchy
        #endregion // Find Object

        #region IUndo

        void ProxyArch.Interfaces.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
        {
			// Only the first UndoProperty of the operation is read, so the operation must hold at
			// least one entry.
			ProxyArch.Rollback.UndoProperty prop = operation[0];
            Types.PropertyId propId = prop.Id;
            object objValue = prop.Value;
            switch (propId)
            {
                case Types.PropertyId.BodyPolygon_Angle:
                    // Each case swaps values: the current field is saved, the field takes the
                    // stored value, and objValue then holds the value being undone. Example: after
                    // Angle went from 0.5 to 1.0, the stored value is 0.5, so Undo sets
                    // _fieldAngle to 0.5 and objValue becomes 1.0. Undo changes only the local
                    // field and makes no server call.
                    Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propId + "] Value ] [" + _fieldAngle + "] Orig Value = [" + objValue + "].", "Undo");
					object propAngleObjectValue = _fieldAngle;
                    // The stored value must be a boxed double, as RollbackManager.Set received it
                    // from the Angle setter; any other type throws InvalidCastException.
                    _fieldAngle = (double)objValue;
                    objValue = propAngleObjectValue;
                break;
                case Types.PropertyId.BodyPolygon_Color:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propId + "] Value ] [" + _fieldColor + "] Orig Value = [" + objValue + "].", "Undo");
					object propColorObjectValue = _fieldColor;
                    // The colour case unboxes to System.Drawing.Color, the type the Color setter
                    // recorded.
                    _fieldColor = (System.Drawing.Color)objValue;
                    objValue = propColorObjectValue;
                break;
                case Types.PropertyId.BodyPolygon_Reflectivity:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propId + "] Value ] [" + _fieldReflectivity + "] Orig Value = [" + objValue + "].", "Undo");
					object propReflectivityObjectValue = _fieldReflectivity;
                    // Reflectivity is restored as the int recorded by its setter.
                    _fieldReflectivity = (int)objValue;
                    objValue = propReflectivityObjectValue;
                break;
                case Types.PropertyId.BodyPolygon_Height:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propId + "] Value ] [" + _fieldHeight + "] Orig Value = [" + objValue + "].", "Undo");
					object propHeightObjectValue = _fieldHeight;
                    // Height is restored as the double recorded by its setter.
                    _fieldHeight = (double)objValue;
                    objValue = propHeightObjectValue;
                break;
                default:
                    // Property ids not handled here go to OnCustomUndo.
                    objValue = OnCustomUndo(propId, objValue);
                break;
            }
        }
        #endregion // IUndo

        #region InternalFindObject

        /// <exclude/>
        public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
        {
            // The search order is this object, then the points inside the list, then the list's
            // own OID, then the custom hook; the first match wins.
            try
            {
                // Check us for oid
                if (this.OID == nOid)
                {
                    return this;
                }
                ProxyArch.Interfaces.IObject objFound = null;
                // Now check children with oid
                if (_fieldPolygonPoints != null)
                {
                    // The list searches its own points.
                    objFound = ((ProxyArch.Interfaces.InternalIObject)_fieldPolygonPoints).InternalFindObject(nOid);
                    if (objFound != null)
                    {
                        return objFound;
                    }
                    // The list has its own OID, so it can be the object found.
                    if (((ProxyArch.Interfaces.IObject)_fieldPolygonPoints).OID == nOid)
                    {
                        return _fieldPolygonPoints;
                    }
                }
                // Only when nothing matched does the custom hook get the OID.
                objFound = OnInternalFindObject(nOid);
                return objFound;
             }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("BodyPolygon.InternalFindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion // InternalFindObject

        #region InternalFindObjectDeep
        /// <summary>
        /// Does recursive descent with createIfNotFound set to false
        /// etc.
        /// </summary>
        /// <param name="nOid">OID to find</param>
        /// <returns>null if not found</returns>
        /// <exclude/>
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            // Same order as InternalFindObject, but the list is asked for a recursive search.
            try
            {
                ProxyArch.Interfaces.IObject objFound = null;
                if (this.OID == nOid)
                {
                    return this;
                }
                if (_fieldPolygonPoints != null)
                {
                    objFound = ((ProxyArch.Interfaces.InternalIObject)_fieldPolygonPoints).InternalFindObjectDeep(nOid);
                    if (objFound != null)
                    {
                        return objFound;
                    }
                    if (((ProxyArch.Interfaces.IObject)_fieldPolygonPoints).OID == nOid)
                    {
                        return _fieldPolygonPoints;
                    }
                }
                objFound = OnInternalFindObjectDeep(nOid);
                return objFound;
             }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("BodyPolygon.InternalFindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion // InternalFindObjectDeep

        #region InternalFindServerObject
        /// <exclude/>
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                // This object's own OID is not compared; the search starts at the point list and
                // falls back to the custom hook.
                ProxyArch.Interfaces.IObject objFound = null;
                if (_fieldPolygonPoints != null)
                {
                    objFound = ((ProxyArch.Interfaces.InternalIObject)_fieldPolygonPoints).InternalFindServerObject(nServerObjectId);
                    if (objFound != null)
                    {
                        return objFound;
                    }
                }
                objFound = OnInternalFindServerObject(nServerObjectId);
                return objFound;
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("BodyPolygon.InternalFindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion // InternalFindServerObject

        #region InternalGetChildServerObjects

        /// <summary>
        /// Does recursive descent with bOnlyIncludeLoaded set to false
        /// etc.
        /// </summary>
        /// <exclude/>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
   				// The level is increased before descending, so a call made with 0 passes 1 to the
   				// list and to the hook.
   				nHierarchyLevel++;
    	        // A resource list is not searched for server objects.
    	        if (this._fieldPolygonPoints != null && !_fieldPolygonPoints.IsResourceObject)
        	    {
               		((ProxyArch.Interfaces.InternalIObject)_fieldPolygonPoints).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            	}
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("BodyPolygon.InternalGetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion // InternalGetChildServerObjects

        #region InternalGetChildSubObjects

        /// <summary>
        /// Does recursive descent on PolygonPoints
        /// </summary>
        /// <exclude/>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<ProxyArch.Interfaces.IObject> childObjects)
        {
            try
            {
                // This object is added first, then the points unless the list is a resource or
                // named object, then whatever the hook adds.
                childObjects.Add(this);
    	        // Resource and named lists are skipped, so their points are not reported as
    	        // sub-objects.
    	        if (this._fieldPolygonPoints != null && !_fieldPolygonPoints.IsResourceObject && !_fieldPolygonPoints.IsNamedObject)
        	    {
               		((ProxyArch.Interfaces.InternalIObject)_fieldPolygonPoints).InternalGetChildSubObjects(childObjects);
    	        }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("BodyPolygon.InternalGetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion // InternalGetChildSubObjects

        #region InternalIsReferencedInHierarchy

        /// <summary>
        /// Does recursive descent searching for OID in all descendants.
        /// </summary>
        /// <param name="nOid">Oid to find</param>
        /// <returns>true if found</returns>
        /// <exclude/>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Same order as InternalFindObject: this object, the points, the list's own OID, then
            // the custom hook, returning true on the first match.
            try
            {
            	// Check us for oid
            	if (this.OID == nOid)
            	{
                	return true;
            	}
            	// Now check children with oid
            	if (this._fieldPolygonPoints != null)
            	{
                	if (((ProxyArch.Interfaces.InternalIObject)_fieldPolygonPoints).InternalIsReferencedInHierarchy(nOid)) { return true; }
                	if (((ProxyArch.Interfaces.IObject)_fieldPolygonPoints).OID == nOid) { return true; }
            	}
            	return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("BodyPolygon.InternalIsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
		#endregion // InternalIsReferencedInHierarchy

        #region De-Proxy Rule Methods

        #endregion // De-Proxy Rule Methods
	}
}
