/*
 * Client-side proxy for a precedence record that links a predecessor and a successor component
 * placement and carries an integer type. Writes and most reads go to a remote IPrecedence service
 * channel. Each remote operation follows one pattern: take LockObject, loop up to the session's
 * retry limit, revive a dead service through ReliableChannelHelper, call the channel, mark the
 * service alive, and hand communication and socket errors back to the helper while logging and
 * rethrowing anything else. Writes run inside a TransactionScope committed after the loop, and
 * changed values are recorded with RollbackManager so IUndo.Undo can swap them back. LoadData,
 * server notifications and deserialization refresh the cached type and the two reference couplers,
 * while the find and child-enumeration methods walk only placements already resolved in memory.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using System.Resources;
    using System.Runtime.Serialization;
    using ProxyArch             = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using Cyretix.As.Oib.Common.Proxy.Logging;

    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    
    /// <summary>
    /// Describes dependency of placement positions of components.
    /// </summary>
    [Serializable()]
    public sealed class Precedence : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        /// <summary>
        /// Constructor
        /// Create new Object
        /// </summary>
        /// <param name="objPredecessorComponentPlacement">ComponentPlacement</param>
        /// <param name="objSuccessorComponentPlacement">ComponentPlacement</param>
        /// <param name="nPrecedenceType">const int</param>
        /// <remarks>This Constructor only works when connecting to ONE SPI adapter! Use the other Constructor if you are connecting to two or more adapters.</remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Precedence(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Precedence( ComponentPlacement objPredecessorComponentPlacement,  ComponentPlacement objSuccessorComponentPlacement,  Nullable<int> nPrecedenceType)
        {
            if(Logger.IsDebugEnabled) Logger.DoLog("Starting Precedence(objPredecessorComponentPlacement==null?0:objPredecessorComponentPlacement.OID,objSuccessorComponentPlacement==null?0:objSuccessorComponentPlacement.OID,nPrecedenceType)");
                  
           // The scope is opened before the lock so the create call runs inside one transaction.
           // Commit is reached only when the loop ends without an exception escaping; an exception
           // leaves the using block without Commit.
           using(var transScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
           {
            // Shared attempt count. ForceCheckAlive and HandleCommunicationError receive it by ref
            // and can change it, and the loop stops once it reaches the session's
            // MaxNumberOfRetryAttempts.
            var nRetryCounter = 0;
            lock(LockObject)
            {
             while(nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
             {
              try
              {
                // When the service is marked dead and the session is not still initializing, this
                // pass only tries to revive the connection and then loops again. The create call
                // is tried on a later pass, once IsServiceAlive is true or initialization is under
                // way.
                if(!SessionInstance.IsServiceAlive && (!SessionInstance.IsInitializing))
                {
                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryCounter);
                }
                else
                { 
                 // A null placement leaves its two id fields at the contract's defaults. Example:
                 // a predecessor with OID_Long 17 whose ServerParent is null gives
                 // PredecessorComponentPlacement_Long 17 and
                 // PredecessorComponentPlacement_ServerOID_Long 0.
                 var data = new Contracts.Data.Business.Objects.Precedence();
                if(objPredecessorComponentPlacement!=null)
                {
                    		data.PredecessorComponentPlacement_Long = objPredecessorComponentPlacement.OID_Long;
                    		data.PredecessorComponentPlacement_ServerOID_Long = objPredecessorComponentPlacement.ServerParent == null ? 0 : objPredecessorComponentPlacement.ServerParent.OID_Long;
                }
                if(objSuccessorComponentPlacement!=null)
                {
                    		data.SuccessorComponentPlacement_Long = objSuccessorComponentPlacement.OID_Long;
                    		data.SuccessorComponentPlacement_ServerOID_Long = objSuccessorComponentPlacement.ServerParent == null ? 0 : objSuccessorComponentPlacement.ServerParent.OID_Long;
                }
                // A null nPrecedenceType leaves PrecedenceType at whatever the new contract object
                // holds, so the server gets that default rather than an explicit value.
                if(nPrecedenceType.HasValue)
                    		data.PrecedenceType = nPrecedenceType.Value;
                	// The server creates the record from the initial data and returns its stored
                	// state. LoadData copies that state into this proxy, including its OID.
                	LoadData(GetChannel().CreateWithInitialData(data));
                // A successful call shows the channel works, so the flag is set for later
                // operations on the same session.
                SessionInstance.IsServiceAlive = true;
                 break;
                }
              }
              catch(System.ServiceModel.CommunicationException exc) {
                // Communication and socket failures stay inside the loop. The helper gets the
                // counter by ref, so it controls how many attempts remain.
                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,exc,SessionInstance);
              }
              catch(System.Net.Sockets.SocketException exc) {
                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,exc,SessionInstance);
              }
              catch(Exception exc) {
				  // Any other exception is logged and rethrown at once. It leaves the loop, the
				  // lock and the transaction scope without Commit.
				  Logger.DoLog("Precedence(ProxyBiz.ComponentPlacement objPredecessorComponentPlacement,ProxyBiz.ComponentPlacement objSuccessorComponentPlacement,int? nPrecedenceType): Got exception!",Logger.LogLevel.Error,exc);
                throw;
              }
             }
            }

            transScope.Commit();
           }
        }
        
        /// <summary>
        /// Constructor
        /// Create new Object
        /// </summary>
        /// <param name="objPredecessorComponentPlacement">ComponentPlacement</param>
        /// <param name="objSuccessorComponentPlacement">ComponentPlacement</param>
        /// <param name="nPrecedenceType">const int</param>
        /// <param name="session">Session object to connect with</param>
        /// <remarks>Use this constructor if you are connecting to two or more SPI adapters.</remarks>
        public Precedence( ComponentPlacement objPredecessorComponentPlacement,  ComponentPlacement objSuccessorComponentPlacement,  Nullable<int> nPrecedenceType, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // Same creation sequence as the obsolete overload, but SessionInstance is the session
            // passed to the base constructor, so the create call goes to that session's channel.
            // This is the form to use with more than one adapter.
            if(Logger.IsDebugEnabled) Logger.DoLog("Starting Precedence(objPredecessorComponentPlacement==null?0:objPredecessorComponentPlacement.OID,objSuccessorComponentPlacement==null?0:objSuccessorComponentPlacement.OID,nPrecedenceType)");
            using(var transScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
           {
            var nRetryCounter = 0;
            lock(LockObject)
            {
             while(nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
             {
              try
              {
                if(!SessionInstance.IsServiceAlive && (!SessionInstance.IsInitializing))
                {
                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryCounter);
                }
                else
                { 
                 var data = new Contracts.Data.Business.Objects.Precedence();
                if(objPredecessorComponentPlacement!=null)
                {
                    		data.PredecessorComponentPlacement_Long = objPredecessorComponentPlacement.OID_Long;
                    		data.PredecessorComponentPlacement_ServerOID_Long = objPredecessorComponentPlacement.ServerParent == null ? 0 : objPredecessorComponentPlacement.ServerParent.OID_Long;
                }
                if(objSuccessorComponentPlacement!=null)
                {
                    		data.SuccessorComponentPlacement_Long = objSuccessorComponentPlacement.OID_Long;
                    		data.SuccessorComponentPlacement_ServerOID_Long = objSuccessorComponentPlacement.ServerParent == null ? 0 : objSuccessorComponentPlacement.ServerParent.OID_Long;
                }
                if(nPrecedenceType.HasValue)
                    		data.PrecedenceType = nPrecedenceType.Value;
                	// The server's reply replaces everything set locally, so the proxy reflects
                	// what was actually stored.
                	LoadData(GetChannel().CreateWithInitialData(data));
                SessionInstance.IsServiceAlive = true;
                 break;
                }
              }
              catch(System.ServiceModel.CommunicationException exc) {
                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,exc,SessionInstance);
              }
              catch(System.Net.Sockets.SocketException exc) {
                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,exc,SessionInstance);
              }
              catch(Exception exc) {
				  Logger.DoLog("Precedence(ProxyBiz.ComponentPlacement objPredecessorComponentPlacement,ProxyBiz.ComponentPlacement objSuccessorComponentPlacement,int? nPrecedenceType, ProxyArch.Session session): Got exception!",Logger.LogLevel.Error,exc);
                throw;
              }
             }
            }

            transScope.Commit();
           }
        }
                                   

        #region Deserialization

		/// <summary>
        /// Additional OnDeserialization method.
        /// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// The deserialization session is set first because the cache registration below reads
			// _session.
			SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);

			// Only resource objects are put back into the static cache, keyed by OID_Long. Other
			// instances are not registered here.
			if(_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}

			// Parent links are restored last, after the session has been assigned.
			SetParentsAfterDeserialization();
		}
		#endregion

        #region Private Attributes

        /// <summary>
        /// Local copy of PrecedenceType. The getter returns it without a server call, so it stays
        /// current only through LoadData, the setter, update notifications and undo.
        /// </summary>
        private int _fieldPrecedenceType;
        /// <summary>
        /// Holds only the OID of the predecessor placement. It is set by LoadData, the getter and
        /// the setter, and is consulted before the instance below is resolved.
        /// </summary>
        private readonly ProxyArch.Objects.Coupler _fieldPredecessorComponentPlacementId = new ProxyArch.Objects.Coupler();
        /// <summary>
        /// Lazily resolved predecessor instance. Null means not resolved yet or no reference at
        /// all; LoadData resets it to null so the getter resolves it again from the coupler.
        /// </summary>
        private ComponentPlacement _fieldPredecessorComponentPlacement;
        /// <summary>
        /// Successor OID holder, kept with the same rules as the predecessor coupler.
        /// </summary>
        private readonly ProxyArch.Objects.Coupler _fieldSuccessorComponentPlacementId = new ProxyArch.Objects.Coupler();
        /// <summary>
        /// Lazily resolved successor instance; null means unresolved or absent.
        /// </summary>
        private ComponentPlacement _fieldSuccessorComponentPlacement;

        #endregion

		#region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <remarks>This Constructor only works when connecting to ONE SPI adapter! Use the other Constructor if you are connecting to two or more adapters.</remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Precedence(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Precedence()
        {
            // Asks the server for a new record with its defaults through Create and loads the
            // result. Unlike the data-initializing constructors, it opens no TransactionScope.
            if(Logger.IsDebugEnabled) Logger.DoLog("Starting Precedence()");

            var nRetryCounter = 0;
            lock(LockObject)
            {
             while(nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
             {
              try
              {
                if(!SessionInstance.IsServiceAlive && (!SessionInstance.IsInitializing))
                {
                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryCounter);
                }
                else
                { 
                  // Create takes no initial values, so the type and both references come back as
                  // the server's defaults.
                  LoadData(GetChannel().Create());               
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch(System.ServiceModel.CommunicationException exc) {
                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,exc,SessionInstance);
              }
              catch(System.Net.Sockets.SocketException exc) {
                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,exc,SessionInstance);
              }
              catch(Exception exc) {
				  Logger.DoLog("Precedence(): Got exception!",Logger.LogLevel.Error,exc);
                throw;
              }
             }
            }

        }

        /// <summary>
        /// Constructor        
        /// </summary>
        /// <param name="session">Session object to connect with</param>
        /// <remarks>Use this constructor if you are connecting to two or more SPI adapters.</remarks>
        public Precedence(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // Same as the parameterless constructor, but it runs against the session handed to the
            // base constructor.
            if(Logger.IsDebugEnabled) Logger.DoLog("Starting Precedence()");

            var nRetryCounter = 0;
            lock(LockObject)
            {
             while(nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
             {
              try
              {
                if(!SessionInstance.IsServiceAlive && (!SessionInstance.IsInitializing))
                {
                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryCounter);
                }
                else
                { 
                  LoadData(GetChannel().Create());               
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch(System.ServiceModel.CommunicationException exc) {
                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,exc,SessionInstance);
              }
              catch(System.Net.Sockets.SocketException exc) {
                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,exc,SessionInstance);
              }
              catch(Exception exc) {
				  Logger.DoLog("Precedence(ProxyArch.Session session): Got exception!",Logger.LogLevel.Error,exc);
                throw;
              }
             }
            }

        }
                                  
        /// <summary>
        /// Builds a proxy from data already fetched, with no server call. The parent is set before
        /// LoadData, and the object is then registered in the server object's sub-object cache
        /// under that parent.
        /// </summary>
        internal Precedence(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Precedence data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            :base(session)
        {
            SetParent(parent);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the previous constructor, but SetParent is called with false and the association
        /// id is stored for OnUpdatedAssociation.
        /// </summary>
        internal Precedence(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Precedence data, IObject parent,Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            :base(session)
        {
            SetParent(parent,false);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a create notification instead of loaded data. The base constructor
        /// takes the notification, any update packets it carries go through
        /// ProcessUpdateNotification, and IsLoaded is set without calling LoadData.
        /// </summary>
        internal Precedence(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            :base(session,notificationCreate)
        {
            SetParent(parent,false);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.Precedence);
            // A create notification may carry no update part. In that case the fields keep their
            // defaults.
            if(notificationCreate.NotificationUpdate != null)
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			
			IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty proxy that counts as loaded for an association, with no data. The
        /// fields stay at their defaults until notifications or LoadData fill them.
        /// </summary>
        internal Precedence(IObject parent,Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session):
            base(session)
        {
            SetParent(parent,false);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.Precedence);
            _aid = aid;
			IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion  
        
        #region Data loading

        /// <summary>
        /// Load the data from a base object
        /// </summary>
        /// <param name="data">Data to load from.</param>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Data of any other contract type is ignored without error, leaving the object
            // unchanged.
            var dataObject = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Precedence;
            if (dataObject != null)
                LoadData(dataObject);
        }

        /// <summary>
        /// The method is the place where all local members are loaded with the data values.
        /// </summary>
        /// <param name="data">The object instance where to get the data from.</param>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Precedence data)
        {
            // The lock keeps a concurrent getter or setter from seeing a half-loaded object.
            lock( LockObject )
            {
                //already loaded?
                if (IsLoaded && IsResourceObject)
                    return;

                Logger.DoLog("Loading Precedence with OID: {0}", data.OID_Long);

                // IsLoaded is cleared for the copy and set again only at the end. An exception
                // part way through therefore leaves the object marked unloaded.
                IsLoaded = false;

                //replace any temporary OIDs with new ones
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // Negative OIDs are temporary; when the session has mapped one to a real OID,
                    // the data object itself is rewritten. Example: data.OID_Long -3 with
                    // MapOids[-3] = 1050 makes this proxy's OID 1050, while an unmapped -3 is kept
                    // as is.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                SetOid( data.OID_Long );
                // SetOid runs before the cache registration below, so the newly-created entry is
                // keyed by the mapped OID.
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
        	    // References are stored only as OIDs in the couplers. The resolved instances are
        	    // cleared so the getters look them up again against the new ids.
        	    _fieldPrecedenceType = data.PrecedenceType;
                    _fieldPredecessorComponentPlacementId.SetOID(data.PredecessorComponentPlacement_Long, SessionInstance);
                    _fieldPredecessorComponentPlacement = null;
                    _fieldSuccessorComponentPlacementId.SetOID(data.SuccessorComponentPlacement_Long, SessionInstance);
                    _fieldSuccessorComponentPlacement = null;

                // Resource objects are also kept in the static cache, which is why the early
                // return above skips reloading them.
                if (IsResourceObject)
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);

                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.Precedence);
                // OnLoadDataComplete runs while IsLoaded is still false.
                OnLoadDataComplete(data);
		        IsLoaded = true;
            }
        }

        #endregion      
        
        #region Reload  
        
        /// <summary>
        /// Reload the object from back-end
        /// </summary>
        public override void Reload()
        {
            // Fetches the current state by OID, parent id and server object id and passes it to
            // LoadData. For a resource object that is already loaded, LoadData returns early, so
            // the fetched data is not applied.
            if(Logger.IsDebugEnabled) Logger.DoLog("Starting Precedence.Reload()");

            var nRetryCounter = 0;
            lock(LockObject)
            {
             while(nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
             {
              try
              {
                if(!SessionInstance.IsServiceAlive && (!SessionInstance.IsInitializing))
                {
                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryCounter);
                }
                else
                { 
                  // Both ids are sent with the OID so the server can locate the record under its
                  // parent.
                  var data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);  
                  LoadData(data);
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch(System.ServiceModel.CommunicationException exc) {
                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,exc,SessionInstance);
              }
              catch(System.Net.Sockets.SocketException exc) {
                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,exc,SessionInstance);
              }
              catch(Exception exc) {
				  Logger.DoLog("Precedence.Reload(): Got exception!",Logger.LogLevel.Error,exc);
                throw;
              }
             }
            }
        }
        
        #endregion
        
        #region Attributes & Associations
                                           
         
        ///<summary>
        ///Type of the precedence found by the  precedence finder tool. (For internal use only)
        ///</summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Type of the precedence found by the  precedence finder tool. (For internal use only)")]
        [System.ComponentModel.DefaultValue(0)]        
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]        
        public int PrecedenceType
        {
            get 
            { 
             // Returns the cached value with no server call and no retry loop.
             return _fieldPrecedenceType;
            }
            
            set 
            {
             // Assigning the current value does nothing: no server call, no undo record and no
             // transaction.
             if (_fieldPrecedenceType.Equals(value)) 
              return;

            using(var transScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
             var nRetryCounter = 0;
             lock(LockObject)
             {

             while(nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
             {
              try
              {
                if(!SessionInstance.IsServiceAlive && (!SessionInstance.IsInitializing))
                {
                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryCounter);
                }
                else
                { 
                 
                 // The server is updated first. Only when that call succeeds is the old value
                 // recorded for undo and the local field replaced, so a failed call leaves both
                 // unchanged.
                 GetChannel().set_PrecedenceType_Long(OID_Long, ParentId_Long, ServerObjectId,value);
                 RollbackManager.Set(_fieldPrecedenceType, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Precedence_PrecedenceType, this);
                 _fieldPrecedenceType = value;
                 SessionInstance.IsServiceAlive = true;
                 break;
                }
              }
              catch(System.ServiceModel.CommunicationException exc) {
                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,exc,SessionInstance);
              }
              catch(System.Net.Sockets.SocketException exc) {
                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,exc,SessionInstance);
              }
              catch(Exception exc) {
                  Logger.DoLog("Precedence:int PrecedenceType: Got exception!",Logger.LogLevel.Error,exc);
                throw;
              }
             }
             }
                // Commit happens after the lock has been released.
                transScope.Commit();
            }
            }
        }
        
        ///<summary>
        ///Reference to component placement that has to placed first.
        ///</summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Reference to component placement that has to placed first.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Reference)]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        public ComponentPlacement PredecessorComponentPlacement
        {
                 
        // Resolution order: a cached instance is returned at once. Otherwise a loaded coupler OID
        // is looked up in the session's object cache, and the server is asked only if the coupler
        // is empty or the cache has no such object.
        get 
        {
         var nRetryCounter = 0;
         lock(LockObject)
         {

        while(nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
        {
         try
         {
                // Even a cached instance waits for the service to be alive here, because the
                // liveness check comes before the cache test.
                if(!SessionInstance.IsServiceAlive && (!SessionInstance.IsInitializing))
                {
                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryCounter);
                }
                else
                { 
         
                      if(_fieldPredecessorComponentPlacement == null)
            {
                if(_fieldPredecessorComponentPlacementId.IsLoaded)
                {
                    _fieldPredecessorComponentPlacement = SessionInstance.ObjectCache.GetSubObject<ComponentPlacement>(_fieldPredecessorComponentPlacementId.OID,false);
                }

                // Example: the coupler holds OID 88 but the cache has no ComponentPlacement 88, so
                // the instance stays null and the server is queried. An empty coupler always goes
                // to the server.
                if(_fieldPredecessorComponentPlacementId.IsEmpty || _fieldPredecessorComponentPlacement == null)
                {
                 var data = GetChannel().get_PredecessorComponentPlacementNi_Long(OID_Long, ParentId_Long, ServerObjectId);
                 SessionInstance.IsServiceAlive = true;
                 // A null reply leaves the getter returning null and the coupler unchanged, so the
                 // next read asks the server again.
                 if(data != null)
                 {
                    _fieldPredecessorComponentPlacementId.SetOID(data.OID_Long,SessionInstance);
                    // The coupler is updated to the server's OID first. The returned contract data
                    // is then turned into a proxy through GetOrCreateNonserverReference, with this
                    // precedence and ServerParentNamed passed in.
                    _fieldPredecessorComponentPlacement = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverReference<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement,ComponentPlacement>(SessionInstance,data,this,ServerParentNamed);
                 }
                }
            }
            // The break is reached on every path through this branch, including when nothing had
            // to be loaded.
            break;
                }
            }
         catch(System.ServiceModel.CommunicationException exc) {
           ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,exc,SessionInstance);
         }
         catch(System.Net.Sockets.SocketException exc) {
           ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,exc,SessionInstance);
         }
         catch(Exception exc) {
             Logger.DoLog("Precedence:ProxyBiz.ComponentPlacement PredecessorComponentPlacement: Got exception!",Logger.LogLevel.Error,exc);
           throw;
         }
        }
         }
            return _fieldPredecessorComponentPlacement;
        }
        
        set 
        {
         // The call is skipped when the cached instance equals the new value, or when value is
         // null and the coupler has no loaded id. Example: a null cache, a coupler loaded with 88
         // and a value that is placement 88 still go to the server, because only the cached
         // instance is compared.
         if ((_fieldPredecessorComponentPlacement != null && _fieldPredecessorComponentPlacement.Equals(value)) || (!_fieldPredecessorComponentPlacementId.IsLoaded && value == null)) 
         return;

            // ValidateObjectSessionInstances runs on the new value before any transaction is
            // opened.
            ValidateObjectSessionInstances(value);

         using(var transScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
         {
         var nRetryCounter = 0;
         lock(LockObject)
         {

        while(nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
        {
         try
         {
                if(!SessionInstance.IsServiceAlive && (!SessionInstance.IsInitializing))
                {
                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryCounter);
                }
                else
                { 
             if(value != null)
            {
                // A new record with a temporary negative OID and no server object of its own sends
                // the target's ServerObjectId instead. Example: OID_Long -4, ServerObjectId 0 and
                // value.ServerObjectId 12 send 12, while OID_Long 40 sends this object's own
                // ServerObjectId.
                if (OID_Long < 0 && ServerObjectId == 0)
                {
                    GetChannel().set_PredecessorComponentPlacementRef_Long(OID_Long, ParentId_Long, value.ServerObjectId, new Nullable<long>(value.OID_Long));
                }
                else
                {
                    GetChannel().set_PredecessorComponentPlacementRef_Long(OID_Long, ParentId_Long, ServerObjectId, new Nullable<long>(value.OID_Long));
                }

                 // Local state changes only after the server call returns. The coupler is updated
                 // first, then the old instance is recorded for undo, then the field is replaced.
                 _fieldPredecessorComponentPlacementId.SetOID(value.OID_Long, SessionInstance);
                 RollbackManager.Set(_fieldPredecessorComponentPlacement, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Precedence_PredecessorComponentPlacement, this);
                _fieldPredecessorComponentPlacement = value;
            }
            else
            {
                 // Clearing uses a different channel operation from assignment, passing null, and
                 // resets the coupler to OID 0.
                 GetChannel().set_PredecessorComponentPlacement_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                 _fieldPredecessorComponentPlacementId.SetOID(0L, SessionInstance);
                 RollbackManager.Set(_fieldPredecessorComponentPlacement, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Precedence_PredecessorComponentPlacement, this);

                // The old instance, which is null if it was never resolved, is removed from the
                // named server parent before the field is cleared. The undo record above still
                // holds it.
                if(ServerParentNamed != null)
                    ServerParentNamed.RemoveSubObject(_fieldPredecessorComponentPlacement);
                _fieldPredecessorComponentPlacement = null;
            }
                 SessionInstance.IsServiceAlive = true;
                 break;
                }
              }
              catch(System.ServiceModel.CommunicationException exc) {
                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,exc,SessionInstance);
              }
              catch(System.Net.Sockets.SocketException exc) {
                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,exc,SessionInstance);
              }
              catch(Exception exc) {
                  Logger.DoLog("Precedence:ProxyBiz.ComponentPlacement PredecessorComponentPlacement: Got exception!",Logger.LogLevel.Error,exc);
                throw;
              }
             }
             }
                transScope.Commit();
            }
            }
    }
        
        ///<summary>
        ///Reference to component placement that has to placed afterwards.
        ///</summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Reference to component placement that has to placed afterwards.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Reference)]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        public ComponentPlacement SuccessorComponentPlacement
        {
                 
        // Same resolution order as PredecessorComponentPlacement, using the successor coupler,
        // cache lookup and channel operation.
        get 
        {
         var nRetryCounter = 0;
         lock(LockObject)
         {

        while(nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
        {
         try
         {
                if(!SessionInstance.IsServiceAlive && (!SessionInstance.IsInitializing))
                {
                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryCounter);
                }
                else
                { 
         
                      if(_fieldSuccessorComponentPlacement == null)
            {
                if(_fieldSuccessorComponentPlacementId.IsLoaded)
                {
                    _fieldSuccessorComponentPlacement = SessionInstance.ObjectCache.GetSubObject<ComponentPlacement>(_fieldSuccessorComponentPlacementId.OID,false);
                }

                if(_fieldSuccessorComponentPlacementId.IsEmpty || _fieldSuccessorComponentPlacement == null)
                {
                 var data = GetChannel().get_SuccessorComponentPlacementNi_Long(OID_Long, ParentId_Long, ServerObjectId);
                 SessionInstance.IsServiceAlive = true;
                 if(data != null)
                 {
                    _fieldSuccessorComponentPlacementId.SetOID(data.OID_Long,SessionInstance);
                    _fieldSuccessorComponentPlacement = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverReference<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement,ComponentPlacement>(SessionInstance,data,this,ServerParentNamed);
                 }
                }
            }
            break;
                }
            }
         catch(System.ServiceModel.CommunicationException exc) {
           ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,exc,SessionInstance);
         }
         catch(System.Net.Sockets.SocketException exc) {
           ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,exc,SessionInstance);
         }
         catch(Exception exc) {
             Logger.DoLog("Precedence:ProxyBiz.ComponentPlacement SuccessorComponentPlacement: Got exception!",Logger.LogLevel.Error,exc);
           throw;
         }
        }
         }
            return _fieldSuccessorComponentPlacement;
        }
        
        set 
        {
         // Same early-return rules as the predecessor setter: the cached instance equals value, or
         // value is null with no loaded coupler id.
         if ((_fieldSuccessorComponentPlacement != null && _fieldSuccessorComponentPlacement.Equals(value)) || (!_fieldSuccessorComponentPlacementId.IsLoaded && value == null)) 
         return;

            ValidateObjectSessionInstances(value);

         using(var transScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
         {
         var nRetryCounter = 0;
         lock(LockObject)
         {

        while(nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
        {
         try
         {
                if(!SessionInstance.IsServiceAlive && (!SessionInstance.IsInitializing))
                {
                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryCounter);
                }
                else
                { 
             if(value != null)
            {
                // Same temporary-OID rule as the predecessor setter: with a negative OID_Long and
                // ServerObjectId 0, the target's ServerObjectId is sent.
                if (OID_Long < 0 && ServerObjectId == 0)
                {
                    GetChannel().set_SuccessorComponentPlacementRef_Long(OID_Long, ParentId_Long, value.ServerObjectId, new Nullable<long>(value.OID_Long));
                }
                else
                {
                    GetChannel().set_SuccessorComponentPlacementRef_Long(OID_Long, ParentId_Long, ServerObjectId, new Nullable<long>(value.OID_Long));
                }

                 _fieldSuccessorComponentPlacementId.SetOID(value.OID_Long, SessionInstance);
                 RollbackManager.Set(_fieldSuccessorComponentPlacement, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Precedence_SuccessorComponentPlacement, this);
                _fieldSuccessorComponentPlacement = value;
            }
            else
            {
                 // Clearing resets the coupler to 0 and detaches the old successor from
                 // ServerParentNamed, mirroring the predecessor case.
                 GetChannel().set_SuccessorComponentPlacement_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                 _fieldSuccessorComponentPlacementId.SetOID(0L, SessionInstance);
                 RollbackManager.Set(_fieldSuccessorComponentPlacement, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Precedence_SuccessorComponentPlacement, this);

                if(ServerParentNamed != null)
                    ServerParentNamed.RemoveSubObject(_fieldSuccessorComponentPlacement);
                _fieldSuccessorComponentPlacement = null;
            }
                 SessionInstance.IsServiceAlive = true;
                 break;
                }
              }
              catch(System.ServiceModel.CommunicationException exc) {
                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,exc,SessionInstance);
              }
              catch(System.Net.Sockets.SocketException exc) {
                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,exc,SessionInstance);
              }
              catch(Exception exc) {
                  Logger.DoLog("Precedence:ProxyBiz.ComponentPlacement SuccessorComponentPlacement: Got exception!",Logger.LogLevel.Error,exc);
                throw;
              }
             }
             }
                transScope.Commit();
            }
            }
    }
 
       /// <summary>
       /// Not part of the model, per Model(false). The Lookup attribute names
       /// PlacementPositionList, the string-array property of this class, and the editor attribute
       /// names a lookup editor by type and assembly.
       /// </summary>
       [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Editors.LookupEditor","Siemens.SiplacePro.Framework")]
     	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Lookup("PlacementPositionList")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]        
        public string PredecessorPlacement
        {
        // No local field backs this value. Each read is a server round trip, and null is returned
        // without any call when SessionInstance is null.
        get 
        {
            string @field = null;

         var nRetryCounter = 0;
         if(SessionInstance!=null)
         {
         lock(LockObject)
         {

        while(nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
        {
         try
         {
                if(!SessionInstance.IsServiceAlive && (!SessionInstance.IsInitializing))
                {
                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryCounter);
                }
                else
                { 
         
                  @field = GetChannel().get_PredecessorPlacement_Long(OID_Long, ParentId_Long, ServerObjectId);
         
                 SessionInstance.IsServiceAlive = true;
                 break;
                }
            }
         catch(System.ServiceModel.CommunicationException exc) {
           ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,exc,SessionInstance);
         }
         catch(System.Net.Sockets.SocketException exc) {
           ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,exc,SessionInstance);
         }
         catch(Exception exc) {
             Logger.DoLog("Precedence:string PredecessorPlacement: Got exception!",Logger.LogLevel.Error,exc);
           throw;
         }
        }
         }
         }

        return @field;
        }

        // Every assignment, even of an unchanged value, is sent to the server inside a
        // transaction. Nothing is cached or recorded with RollbackManager.
        set 
        {

            using(var transScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
         var nRetryCounter = 0;
         lock(LockObject)
         {

        while(nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
        {
         try
         {
                if(!SessionInstance.IsServiceAlive && (!SessionInstance.IsInitializing))
                {
                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryCounter);
                }
                else
                { 
         
                  GetChannel().set_PredecessorPlacement_Long(OID_Long, ParentId_Long, ServerObjectId,value);
                   SessionInstance.IsServiceAlive = true;
                 break;
                }
              }
              catch(System.ServiceModel.CommunicationException exc) {
                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,exc,SessionInstance);
              }
              catch(System.Net.Sockets.SocketException exc) {
                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,exc,SessionInstance);
              }
              catch(Exception exc) {
                  Logger.DoLog("Precedence:string PredecessorPlacement: Got exception!",Logger.LogLevel.Error,exc);
                throw;
              }
             }
             }
                transScope.Commit();
            }
            }


        
        }            
 
       /// <summary>
       /// Same lookup and editor attributes as PredecessorPlacement, for the successor side.
       /// </summary>
       [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Editors.LookupEditor","Siemens.SiplacePro.Framework")]
     	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Lookup("PlacementPositionList")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]        
        public string SuccessorPlacement
        {
        // Read straight from the server on each access; null when there is no session.
        get 
        {
            string @field = null;

         var nRetryCounter = 0;
         if(SessionInstance!=null)
         {
         lock(LockObject)
         {

        while(nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
        {
         try
         {
                if(!SessionInstance.IsServiceAlive && (!SessionInstance.IsInitializing))
                {
                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryCounter);
                }
                else
                { 
         
                  @field = GetChannel().get_SuccessorPlacement_Long(OID_Long, ParentId_Long, ServerObjectId);
         
                 SessionInstance.IsServiceAlive = true;
                 break;
                }
            }
         catch(System.ServiceModel.CommunicationException exc) {
           ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,exc,SessionInstance);
         }
         catch(System.Net.Sockets.SocketException exc) {
           ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,exc,SessionInstance);
         }
         catch(Exception exc) {
             Logger.DoLog("Precedence:string SuccessorPlacement: Got exception!",Logger.LogLevel.Error,exc);
           throw;
         }
        }
         }
         }

        return @field;
        }

        // Like the PredecessorPlacement setter, every assignment goes to the server in a
        // transaction, with no equality check and no undo record.
        set 
        {

            using(var transScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
         var nRetryCounter = 0;
         lock(LockObject)
         {

        while(nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
        {
         try
         {
                if(!SessionInstance.IsServiceAlive && (!SessionInstance.IsInitializing))
                {
                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryCounter);
                }
                else
                { 
         
                  GetChannel().set_SuccessorPlacement_Long(OID_Long, ParentId_Long, ServerObjectId,value);
                   SessionInstance.IsServiceAlive = true;
                 break;
                }
              }
              catch(System.ServiceModel.CommunicationException exc) {
                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,exc,SessionInstance);
              }
              catch(System.Net.Sockets.SocketException exc) {
                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,exc,SessionInstance);
              }
              catch(Exception exc) {
                  Logger.DoLog("Precedence:string SuccessorPlacement: Got exception!",Logger.LogLevel.Error,exc);
                throw;
              }
             }
             }
                transScope.Commit();
            }
            }


        
        }            
 
        /// <summary>
        /// Read-only list fetched from the server on every access. It has no local field and no
        /// setter.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]        
        public string[] PlacementPositionList
        {
        get 
        {
            string[] @field = null;
 
            string[] valueData = null;

         var nRetryCounter = 0;
         // With no session the property returns null.
         if(SessionInstance!=null)
         {
         lock(LockObject)
         {

        while(nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
        {
         try
         {
                if(!SessionInstance.IsServiceAlive && (!SessionInstance.IsInitializing))
                {
                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryCounter);
                }
                else
                { 
         
                      valueData = GetChannel().get_PlacementPositionList_Long(OID_Long, ParentId_Long, ServerObjectId);
         
                 SessionInstance.IsServiceAlive = true;
                 break;
                }
            }
         catch(System.ServiceModel.CommunicationException exc) {
           ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,exc,SessionInstance);
         }
         catch(System.Net.Sockets.SocketException exc) {
           ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,exc,SessionInstance);
         }
         catch(Exception exc) {
             Logger.DoLog("Precedence:string [] PlacementPositionList: Got exception!",Logger.LogLevel.Error,exc);
           throw;
         }
        }
         }
         }

            // The server's array is copied into a new array, so the caller owns the result.
            // Example: a reply of two strings gives a fresh two-element array with the same
            // strings, and a null reply gives null.
            if(valueData != null && @field == null)
            {

            var list = new System.Collections.Generic.List<string>();
            foreach(string val in valueData)
            {
               list.Add(val);
            }
            @field = list.ToArray();

            }

        return @field;
        }
        }

        /// <summary>
        /// Read-only string fetched from the server on each access; null when there is no session.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]        
        public string ConflictNumber
        {
        get 
        {
            string @field = null;

         var nRetryCounter = 0;
         if(SessionInstance!=null)
         {
         lock(LockObject)
         {

        while(nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
        {
         try
         {
                if(!SessionInstance.IsServiceAlive && (!SessionInstance.IsInitializing))
                {
                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryCounter);
                }
                else
                { 
         
                  @field = GetChannel().get_ConflictNumber_Long(OID_Long, ParentId_Long, ServerObjectId);
         
                 SessionInstance.IsServiceAlive = true;
                 break;
                }
              }
              catch(System.ServiceModel.CommunicationException exc) {
                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,exc,SessionInstance);
              }
              catch(System.Net.Sockets.SocketException exc) {
                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,exc,SessionInstance);
              }
              catch(Exception exc) {
                  Logger.DoLog("Precedence:string ConflictNumber: Got exception!",Logger.LogLevel.Error,exc);
                throw;
              }
             }
             }
         }

        return @field;
        }
        }

        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]        
        public int ConflictRow
        {
        get 
        {
            // With no session the getter yields 0, which cannot be told apart from a server value
            // of 0.
            int @field = 0;

         var nRetryCounter = 0;
         if(SessionInstance!=null)
         {
         lock(LockObject)
         {

        while(nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
        {
         try
         {
                if(!SessionInstance.IsServiceAlive && (!SessionInstance.IsInitializing))
                {
                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryCounter);
                }
                else
                { 
         
                  @field = GetChannel().get_ConflictRow_Long(OID_Long, ParentId_Long, ServerObjectId);
         
                 SessionInstance.IsServiceAlive = true;
                 break;
                }
              }
              catch(System.ServiceModel.CommunicationException exc) {
                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,exc,SessionInstance);
              }
              catch(System.Net.Sockets.SocketException exc) {
                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,exc,SessionInstance);
              }
              catch(Exception exc) {
                  Logger.DoLog("Precedence:int ConflictRow: Got exception!",Logger.LogLevel.Error,exc);
                throw;
              }
             }
             }
         }

        return @field;
        }

        // Sent to the server in a transaction on every assignment, with no local copy, no equality
        // check and no undo record.
        set 
        {

            using(var transScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
         var nRetryCounter = 0;
         lock(LockObject)
         {

        while(nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
        {
         try
         {
                if(!SessionInstance.IsServiceAlive && (!SessionInstance.IsInitializing))
                {
                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryCounter);
                }
                else
                { 
         
                  GetChannel().set_ConflictRow_Long(OID_Long, ParentId_Long, ServerObjectId,value);
                   SessionInstance.IsServiceAlive = true;
                 break;
                }
              }
              catch(System.ServiceModel.CommunicationException exc) {
                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,exc,SessionInstance);
              }
              catch(System.Net.Sockets.SocketException exc) {
                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,exc,SessionInstance);
              }
              catch(Exception exc) {
                  Logger.DoLog("Precedence:int ConflictRow: Got exception!",Logger.LogLevel.Error,exc);
                throw;
              }
             }
             }
                transScope.Commit();
            }
            }


        
        }            

        #endregion
        
        #region Association        
        
        /// <summary>
        /// Tells the server that the association held in _aid has changed, passing the enum as its
        /// int value. It uses the same lock and retry pattern but opens no transaction scope.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if(Logger.IsDebugEnabled) Logger.DoLog("Starting Precedence.OnUpdatedAssociation()");

            var nRetryCounter = 0;
            lock(LockObject)
            {
             while(nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
             {
              try
              {
                if(!SessionInstance.IsServiceAlive && (!SessionInstance.IsInitializing))
                {
                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryCounter);
                }
                else
                { 
                 GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int) _aid);
                SessionInstance.IsServiceAlive = true;
                 break;
                }
              }
              catch(System.ServiceModel.CommunicationException exc) {
                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,exc,SessionInstance);
              }
              catch(System.Net.Sockets.SocketException exc) {
                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter,exc,SessionInstance);
              }
              catch(Exception exc) {
				  Logger.DoLog("Precedence.OnUpdatedAssociation(): Got exception!",Logger.LogLevel.Error,exc);
                throw;
              }
             }
            }

        }
        
        #endregion
        
        #region IManagedObject members
        
		/// <summary>
		/// Looks up the channel by contract name and this object's session on every call. Each
		/// retry pass therefore asks SessionManager again instead of keeping a channel.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPrecedence GetChannel()
		{
			return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPrecedence>("IPrecedence",SessionInstance);
		}
        
	#endregion

		#region IProxy Members

		/// <summary>
		/// Returns the ServiceChannel.
		/// </summary>
		/// <returns>Proxy</returns>
		object IProxy.GetProxy()
		{
			// Exposes the same channel through IProxy.
			return GetChannel();
		}

		#endregion
		
		#region Notifications       

		/// <summary>
		/// Create notifications go straight to the custom hook; this class adds no handling of its
		/// own.
		/// </summary>
		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			OnCustomProcessCreateNotification(notificationCreate);

		}

		/// <summary>
		/// The custom hook decides whether the deleted sub-object concerned this precedence, and
		/// its result is returned unchanged.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// Packets are applied in order. Each carries its own version, which is passed to the
			// update helpers together with the property id.
			foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
			{
				int nVersion = updatePacket.Version;

				switch((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)updatePacket.PropertyId_Int)
				{
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Precedence_PrecedenceType:
					// NewValue is unboxed, so a packet whose value is not a boxed int throws
					// InvalidCastException here.
					SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Precedence_PrecedenceType, nVersion, ref _fieldPrecedenceType, (int)updatePacket.NewValue);
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Precedence_PredecessorComponentPlacement:
					// A reference arrives as a boxed long OID. The helper gets both the instance
					// field by ref and its coupler.
					SetVersionAndUpdateReference<ComponentPlacement>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Precedence_PredecessorComponentPlacement,nVersion, ref _fieldPredecessorComponentPlacement, _fieldPredecessorComponentPlacementId, (long)updatePacket.NewValue);
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Precedence_SuccessorComponentPlacement:
					SetVersionAndUpdateReference<ComponentPlacement>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Precedence_SuccessorComponentPlacement,nVersion, ref _fieldSuccessorComponentPlacement, _fieldSuccessorComponentPlacementId, (long)updatePacket.NewValue);
					break;
				default:
					// Property ids this class does not handle go to the custom hook.
					OnCustomProcessUpdateNotification(updatePacket);
					break;
				}
			}
		}

		#endregion
		
		#region BaseObject functions
        #region FindObject
       
       
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
       {
           // The int overload widens to long, so both overloads give the same result.
           return FindObject((long)nOid);
       }
        
        /// <summary>
        /// Public wrapper over InternalFindObject that adds logging. The finally block logs the
        /// outcome even when the search throws; retObject is then still null and the log says
        /// nothing was found.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retObject = null;
			if(Logger.IsDebugEnabled) Logger.DoLog("Starting Precedence[{1}]:FindObject({0})",nOid,OID_Long);

        try
        {
            retObject = InternalFindObject(nOid);
			return retObject;
        }
        catch(Exception exc)
        {
            Logger.DoLog("Precedence.FindObject(): Got exception!",Logger.LogLevel.Error,exc);
            throw;
        }
        finally
        {

            if (retObject != null)
			{
				Logger.DoLog("Precedence[{2}].FindObject({0}) found object type: {1}",nOid,retObject.GetType().Name,OID_Long);
			}
			else
			{
				Logger.DoLog("Precedence[{1}].FindObject({0}) did not find Object",nOid,OID_Long);
			}
        }
        }
        
        #endregion
        
        #region FindObjectDeep
       
       
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
       {
           return FindObjectDeep((long)nOid);
       }
        
        /// <summary>
        /// Same wrapper pattern as FindObject, around InternalFindObjectDeep.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retObject = null;
			if(Logger.IsDebugEnabled) Logger.DoLog("Starting Precedence[{1}]:FindObjectDeep({0})",nOid,OID_Long);
            
        try
        {
            retObject = InternalFindObjectDeep(nOid);
			return retObject;
        }
        catch(Exception exc)
        {
            Logger.DoLog("Precedence.FindObjectDeep(): Got exception!",Logger.LogLevel.Error,exc);
            throw;
        }
        finally
        {

            if (retObject != null)
			{
				Logger.DoLog("Precedence[{2}].FindObjectDeep({0}) found object type: {1}",nOid,retObject.GetType().Name,OID_Long);
			}
			else
			{
				Logger.DoLog("Precedence[{1}].FindObjectDeep({0}) did not find Object",nOid,OID_Long);
			}
        }
        }
        
        #endregion

        #region GetChildServerObjects


        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // Checked before the try, so a null dictionary fails with ArgumentNullException and
            // never reaches the finally block that reads its Count.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled) Logger.DoLog("Starting Precedence[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);

        try
        {
            InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        catch(Exception exc)
        {
            Logger.DoLog("Precedence.GetChildServerObjects(): Got exception!",Logger.LogLevel.Error,exc);
            throw;
        }
        finally
        {
            // Logs the dictionary's total size, which includes any entries the caller had already
            // put in it.
            Logger.DoLog("Precedence[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
        }
        }

        #endregion

        #region GetChildSubObjects

        public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            // Null is rejected before the traversal. Unlike the other wrappers, this one logs only
            // on failure.
            if (childObjects == null) throw new ArgumentNullException("childObjects");

        try
        {
            InternalGetChildSubObjects(childObjects);          
        }
        catch(Exception exc)
        {
            Logger.DoLog("Precedence.GetChildSubObjects(): Got exception!",Logger.LogLevel.Error,exc);
            throw;
        }
        }

        #endregion
       
        #region FindServerObject
       
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
       {
           return FindServerObject((long)nServerObjectId);
       }
        
        /// <summary>
        /// Same wrapper pattern as FindObject, around InternalFindServerObject.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retObject = null;
			if(Logger.IsDebugEnabled) Logger.DoLog("Starting Precedence[{1}]:FindServerObject({0})",nServerObjectId,OID_Long);
            
        try
        {
            retObject = InternalFindServerObject(nServerObjectId);
			return retObject;
        }
        catch(Exception exc)
        {
            Logger.DoLog("Precedence.FindServerObject(): Got exception!",Logger.LogLevel.Error,exc);
            throw;
        }
        finally
        {

            if (retObject != null)
			{
				Logger.DoLog("Precedence[{2}].FindServerObject({0}) found object type: {1}",nServerObjectId,retObject.GetType().Name,OID_Long);
			}
			else
			{
				Logger.DoLog("Precedence[{1}].FindServerObject({0}) did not find Object",nServerObjectId,OID_Long);
			}
        }
        }
        
        #endregion

        #region IsReferencedInHierarchy
       
       
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       public override bool IsReferencedInHierarchy(int nOid)
       {
           return IsReferencedInHierarchy((long)nOid);
       }
        
        /// <summary>
        /// The finally block logs retValue, which stays false if the search throws.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool retValue = false;
			if(Logger.IsDebugEnabled) Logger.DoLog("Starting Precedence[{1}]:IsReferencedInHierarchy({0})",nOid,OID_Long);

        try
        {
            retValue = InternalIsReferencedInHierarchy(nOid);
			return retValue;
        }
        catch(Exception exc)
        {
            Logger.DoLog("Precedence.IsReferencedInHierarchy(): Got exception!",Logger.LogLevel.Error,exc);
            throw;
        }
        finally
        {
            Logger.DoLog("Precedence[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retValue, OID_Long);
        }
        }

        #endregion    
        #endregion
		
		#region IUndo Members

		void IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
		{
			// Only the first property of the operation is handled. Each case swaps values: the
			// current value is saved, the recorded value is written back, and val ends up holding
			// the value just replaced.
			ProxyArch.Rollback.UndoProperty undoProperty = operation[0];
			Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propId = undoProperty.Id;
			object val = undoProperty.Value;

			switch((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)propId)
			{
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Precedence_PrecedenceType:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] " +
					"Value ] [" + _fieldPrecedenceType.ToString() + "] " +
					"Orig Value = [" + (((val != null) ? val.ToString() : null)) + "].","Undo");

				object tempprecedencetype = _fieldPrecedenceType;
				// Example: a field of 3 with a recorded value of 1 leaves the field at 1 and val
				// at 3. The server is not called.
				_fieldPrecedenceType = (int)val;
				val = tempprecedencetype;
				break;
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Precedence_PredecessorComponentPlacement:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] " +
					"Value ] [" + (((_fieldPredecessorComponentPlacement != null) ? _fieldPredecessorComponentPlacement.ToString() : null)) + "] " +
					"Orig Value = [" + (((val != null) ? val.ToString() : null)) + "].","Undo");
				// The current placement is detached from the sub-object cache and its parent only
				// if it is a different instance from the one being restored. Restoring the same
				// instance keeps it attached.
				if(_fieldPredecessorComponentPlacement != null && !ReferenceEquals(_fieldPredecessorComponentPlacement,(ComponentPlacement)val))
					_fieldPredecessorComponentPlacement.RemoveFromSubObjectCacheAndSetParentNull();
				ComponentPlacement temppredecessorcomponentplacement = _fieldPredecessorComponentPlacement;
				_fieldPredecessorComponentPlacement = (ComponentPlacement)val;

				// A restored non-null placement is reattached with this precedence as parent and
				// put back into the server object's sub-object cache. Restoring null leaves the
				// reference empty.
				if (_fieldPredecessorComponentPlacement != null)
				{
					_fieldPredecessorComponentPlacement.SetParent(this, false);
					_fieldPredecessorComponentPlacement.AddToServerObjectSubObjectCache(this);
				}
				val = temppredecessorcomponentplacement;
				break;
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Precedence_SuccessorComponentPlacement:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] " +
					"Value ] [" + (((_fieldSuccessorComponentPlacement != null) ? _fieldSuccessorComponentPlacement.ToString() : null)) + "] " +
					"Orig Value = [" + (((val != null) ? val.ToString() : null)) + "].","Undo");
				// Same detach rule as the predecessor case, applied to the successor.
				if(_fieldSuccessorComponentPlacement != null && !ReferenceEquals(_fieldSuccessorComponentPlacement,(ComponentPlacement)val))
					_fieldSuccessorComponentPlacement.RemoveFromSubObjectCacheAndSetParentNull();
				ComponentPlacement tempsuccessorcomponentplacement = _fieldSuccessorComponentPlacement;
				_fieldSuccessorComponentPlacement = (ComponentPlacement)val;

				if (_fieldSuccessorComponentPlacement != null)
				{
					_fieldSuccessorComponentPlacement.SetParent(this, false);
					_fieldSuccessorComponentPlacement.AddToServerObjectSubObjectCache(this);
				}
				val = tempsuccessorcomponentplacement;
				break;
			default:
				// Unknown property ids go to the custom undo hook.
				val = OnCustomUndo((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)propId, val);
				break;
			}
		}
		#endregion

		#region Internal FindObject FindObjectDeep

        
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject (int nOid)
       {
           return InternalFindObject((long)nOid);
       }
        
        /// <summary>
        /// Searches only in memory by reading the fields rather than the properties, so unresolved
        /// references are not fetched from the server. The order is this object, the predecessor
        /// and its subtree, the successor and its subtree, then the custom hook.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                if(OID_Long == nOid)
                    return this;

                //If not found, look deeper
                //1 find in components
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject tmpObj;

            if (_fieldPredecessorComponentPlacement != null)
            {
            // Example: with a resolved predecessor of OID 88 and nOid 88, the predecessor is
            // returned before the successor is looked at.
            if( _fieldPredecessorComponentPlacement.OID_Long == nOid )
            return _fieldPredecessorComponentPlacement;

                tmpObj =  ((InternalIObject)_fieldPredecessorComponentPlacement).InternalFindObject(nOid);
                if(tmpObj != null)
                return tmpObj;
            }
            if (_fieldSuccessorComponentPlacement != null)
            {
            if( _fieldSuccessorComponentPlacement.OID_Long == nOid )
            return _fieldSuccessorComponentPlacement;

                tmpObj =  ((InternalIObject)_fieldSuccessorComponentPlacement).InternalFindObject(nOid);
                if(tmpObj != null)
                return tmpObj;
            }
            //if not found anywhere try to do custom FindObject
                return OnInternalFindObject(nOid);
            }
            catch(Exception exc)
            {
                Logger.DoLog("Precedence.InternalFindObject(): Got exception!",Logger.LogLevel.Error,exc);
                throw;
            }
        }
        
       
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
       {
           return InternalFindObjectDeep((long)nOid);
       }
        
        /// <summary>
        /// Same order and in-memory limits as InternalFindObject. It recurses through
        /// InternalFindObjectDeep on each resolved placement before the custom hook.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject tmpObj;
                if(OID_Long == nOid)
                    return this;

                //If not found, look deeper
                //1 find in components

            if (_fieldPredecessorComponentPlacement != null)
            {
            if( _fieldPredecessorComponentPlacement.OID_Long == nOid )
            return _fieldPredecessorComponentPlacement;

                tmpObj = ((InternalIObject)_fieldPredecessorComponentPlacement).InternalFindObjectDeep(nOid);
                if(tmpObj != null)
                    return tmpObj;
            }
            if (_fieldSuccessorComponentPlacement != null)
            {
            if( _fieldSuccessorComponentPlacement.OID_Long == nOid )
            return _fieldSuccessorComponentPlacement;

                tmpObj = ((InternalIObject)_fieldSuccessorComponentPlacement).InternalFindObjectDeep(nOid);
                if(tmpObj != null)
                    return tmpObj;
            }
            //if not found anywhere try to do custom FindObject
                tmpObj = OnInternalFindObjectDeep(nOid);

                return tmpObj;
            }
            catch(Exception exc)
            {
                Logger.DoLog("Precedence.InternalFindObjectDeep(): Got exception!",Logger.LogLevel.Error,exc);
                throw;
            }
        }
        
        #endregion
        
        #region InternalGetChildServerObjects

        /// <summary>
        /// Collects server objects below this precedence into dictServerObjects. The level is
        /// raised once, so both placements and the custom hook see the caller's level plus one;
        /// example: called with 2, they all receive 3.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
        try
        {
            nHierarchyLevel++;
            if(_fieldPredecessorComponentPlacement != null )
            {
                // Resource placements are not descended into.
                if (!_fieldPredecessorComponentPlacement.IsResourceObject)
				    ((InternalIObject)_fieldPredecessorComponentPlacement).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            if(_fieldSuccessorComponentPlacement != null )
            {
                if (!_fieldSuccessorComponentPlacement.IsResourceObject)
				    ((InternalIObject)_fieldSuccessorComponentPlacement).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }

            OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        catch(Exception exc)
        {
            Logger.DoLog("Precedence.InternalGetChildServerObjects(): Got exception!",Logger.LogLevel.Error,exc);
            throw;
        }
        }

        #endregion

        #region InternalGetChildSubObjects

        /// <summary>
        /// Adds this precedence first, then descends only into placements that are neither resource
        /// nor named objects, then calls the custom hook.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
        try
        {
            childObjects.Add(this);
            if (_fieldPredecessorComponentPlacement != null)
            {
                if (!_fieldPredecessorComponentPlacement.IsResourceObject && !_fieldPredecessorComponentPlacement.IsNamedObject)
                    ((InternalIObject)_fieldPredecessorComponentPlacement).InternalGetChildSubObjects(childObjects);                
             }
            if (_fieldSuccessorComponentPlacement != null)
            {
                if (!_fieldSuccessorComponentPlacement.IsResourceObject && !_fieldSuccessorComponentPlacement.IsNamedObject)
                    ((InternalIObject)_fieldSuccessorComponentPlacement).InternalGetChildSubObjects(childObjects);                
             }
            

            OnInternalGetChildSubObjects(childObjects);   
        }
        catch(Exception exc)
        {
            Logger.DoLog("Precedence.InternalGetChildSubObjects(): Got exception!",Logger.LogLevel.Error,exc);
            throw;
        }
        }

        #endregion
        #region InternalFindServerObject
       
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
       {
           return InternalFindServerObject((long)nServerObjectId);
       }
        
        /// <summary>
        /// Unlike InternalFindObject, this never matches itself. It delegates to the resolved
        /// placements in order and then to the custom hook.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject tmpObj;

                //find in components
			if (_fieldPredecessorComponentPlacement != null)
			{
                tmpObj =  ((InternalIObject)_fieldPredecessorComponentPlacement).InternalFindServerObject(nServerObjectId);
                if(tmpObj != null)
                    return tmpObj;
			}
			if (_fieldSuccessorComponentPlacement != null)
			{
                tmpObj =  ((InternalIObject)_fieldSuccessorComponentPlacement).InternalFindServerObject(nServerObjectId);
                if(tmpObj != null)
                    return tmpObj;
			}

                //if not found anywhere try to do custom FindObject
                tmpObj = OnInternalFindServerObject(nServerObjectId);
                return tmpObj;
            }
            catch(Exception exc)
            {
                Logger.DoLog("Precedence.InternalFindServerObject(): Got exception!",Logger.LogLevel.Error,exc);
                throw;
            }
        }
        
        #endregion

        #region InternalIsReferencedInHierarchy
       
       
       [Obsolete("Please use the new overloaded method which uses OID of type long.")]
       public override bool InternalIsReferencedInHierarchy (int nOid)
       {
           return InternalIsReferencedInHierarchy((long)nOid);
       }
        
        /// <summary>
        /// Returns true when nOid is this object, either resolved placement, or anything referenced
        /// below them; otherwise the custom hook decides. Unresolved references are not fetched.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                    return true;

            if(_fieldPredecessorComponentPlacement != null)
            {
                //is contained in a property of another KNOW object
                if(_fieldPredecessorComponentPlacement.OID_Long == nOid)
                    return true;
                //look deeper

                if (((InternalIObject)_fieldPredecessorComponentPlacement).InternalIsReferencedInHierarchy(nOid))
                    return true;
            }
            if(_fieldSuccessorComponentPlacement != null)
            {
                //is contained in a property of another KNOW object
                if(_fieldSuccessorComponentPlacement.OID_Long == nOid)
                    return true;
                //look deeper

                if (((InternalIObject)_fieldSuccessorComponentPlacement).InternalIsReferencedInHierarchy(nOid))
                    return true;
            }
 
                //not found, check with custom object as well
                return OnInternalIsReferencedInHierarchy(nOid);

            }
            catch(Exception exc)
            {
                Logger.DoLog("Precedence.InternalIsReferencedInHierarchy(): Got exception!",Logger.LogLevel.Error,exc);
                throw;
            }
        }

        #endregion    
        
    }
}
