using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region

	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using System.Net.Sockets;
	using System.Runtime.Serialization;
	using System.ServiceModel;

	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
	using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;

	using ProxyData = Cyretix.As.Oib.SiplacePro.Contracts.Data;

	#endregion

	/// <summary>
	/// Nozzle business object 
	/// </summary>
	[Serializable]
	[SuppressMessage("StyleCop.CSharp.NamingRules", "SA1300:ElementMustBeginWithUpperCaseLetter", Justification = "All IDs must end with ID.")]
	[SuppressMessage("StyleCop.CSharp.NamingRules", "SA1310:FieldNamesMustNotContainUnderscore", Justification = "Fields always contain an underscore for readability.")]
	public sealed class Nozzle : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region FIELDS
		/// <summary>Internal field for 'Type' associated object.</summary>
		private NozzleType _fieldType;

		/// <summary>Internal field associated object OID, named as associated plus 'XOID', eg. 'FileXOID'.</summary>
		private readonly Coupler _fieldTypeId = new Coupler();
		#endregion

		#region PUBLIC METHODS///=====================================================================
		///=== Public and protected constructors for this Class =========================================
		/// <summary>Default .NET attribute constructor.</summary>
		/// <param name="objType">the Type to be set</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Nozzle(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Nozzle(NozzleType objType)
		{
			// No session is passed to the base constructor, so SessionInstance is whatever the
			// base class supplies by default.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Nozzle(objType==null?0:objType.OID)");
			}
            using (var scope = new TransactionScope(SessionInstance))
                {
                    int retryAttempt = 0;
                    // Only ForceCheckAlive and HandleCommunicationError advance retryAttempt,
                    // through the ref argument; a successful call leaves through break. If
                    // MaxNumberOfRetryAttempts is zero or less, the body never runs and no server
                    // object is created.
                    while (retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the session is initializing, the call is tried even if the
                            // service is not marked alive.
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
                            }
                            else
                            {
                                ProxyData.Business.Objects.Nozzle tempData = new ProxyData.Business.Objects.Nozzle();
                                
                                // With a null type the server object is created without a type
                                // reference.
                                if (objType != null)
                                { 
                                    tempData.Type = objType.OID; 
                                }
                                
                                this.LoadData(this.GetChannel().CreateWithInitialData(tempData));
                                // The service is marked alive only after both the create and the
                                // load returned.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException commexc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commexc, this.SessionInstance);
                        }
                        catch (SocketException sokexc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sokexc, this.SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            // Only CommunicationException and SocketException are retried.
                            // Anything else is logged and rethrown at once, leaving the using
                            // block without reaching Commit.
                            Logger.DoLog("Nozzle(ProxyBiz.NozzleType objType): Got exception!", Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                    scope.Commit();
                }
			
		}

        /// <summary>Default .NET attribute constructor.</summary>
        /// <param name="objType">the Type to be set</param>
        /// <param name="session">Proxy session</param>
        public Nozzle(NozzleType objType, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Nozzle(objType==null?0:objType.OID)");
            }
            using (var scope = new TransactionScope(SessionInstance))
            {
                int retryAttempt = 0;
                while (retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
                        }
                        else
                        {
                            ProxyData.Business.Objects.Nozzle tempData = new ProxyData.Business.Objects.Nozzle();

                            if (objType != null)
                            {
                                tempData.Type = objType.OID;
                            }

                            this.LoadData(this.GetChannel().CreateWithInitialData(tempData));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException commexc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commexc, this.SessionInstance);
                    }
                    catch (SocketException sokexc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sokexc, this.SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("Nozzle(ProxyBiz.NozzleType objType, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                scope.Commit();
            }

        }

		/// <summary>IDeserializationCallback member method to set session attributes after server object deserialization.</summary>
		/// <param name="sender">Source</param>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// The object is bound to the deserialization session first, because the cache
			// registration and parent setup below use that session.
			this.SetSessionInstance(Session.InitializingSessionForDeserialization);
			if (((this._session != null) && this.IsResourceObject))
			{
				this._session.ObjectCache.AddStaticNonServer(this.OID, this);
			}
			// Parents are restored last, after the session and cache entry are in place.
			this.SetParentsAfterDeserialization();
		}

		/// <summary>Default .NET attribute constructor.</summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Nozzle(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Nozzle()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Nozzle()");
			}
			int retryAttempt = 0;
			while (retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
					}
					else
					{
						// The server object is created without initial data, so the type reference
						// starts unset.
						this.LoadData(this.GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
					}
		        }
				catch (CommunicationException commexc)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commexc, this.SessionInstance);
				}
				catch (SocketException sokexc)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sokexc, this.SessionInstance);
				}
				catch (Exception exc)
				{
					Logger.DoLog("Nozzle(): Got exception!", Logger.LogLevel.Error, exc);
					throw;
				}
			}
		}

		/// <summary>Default .NET attribute constructor.</summary>
		/// <param name="session">Proxy session</param>
		public Nozzle(Session session)
			: base(session) 
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Nozzle()");
			}
			int retryAttempt = 0;
			while (retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
					{
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
					}
					else
					{
						this.LoadData(this.GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
                                catch (CommunicationException commexc)
                                {
                                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commexc, this.SessionInstance);
                                }
                                catch (SocketException sokexc)
                                {
                                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sokexc, this.SessionInstance);
                                }
				catch (Exception exc)
				{
					Logger.DoLog("Nozzle(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
					throw;
				}
			}
		}
				
		/// <summary>Internal constructor called from Proxy infrastructure.</summary>
		/// <param name="data">Server (root) object data</param>
		/// <param name="parent">Parent object</param> 		/// <param name="session">Proxy session.</param>
		internal Nozzle(ProxyData.Business.Objects.Nozzle data, IObject parent, Session session)
			: base(session)
		{
			this.SetParent(parent, true, true);
			this.LoadData(data);
			AddToServerObjectSubObjectCache(parent);
            
		}


        internal Nozzle(ProxyData.Business.Objects.Nozzle data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            this.SetParent(parent, false, true);
            this.LoadData(data);
            this._aid = aid;
            AddToServerObjectSubObjectCache(parent);
            
        }
		/// <summary>Internal constructor to create SDK analysis object called from Proxy infrastructure.</summary>
		/// <param name="parent">Parent object</param>
		/// <param name="notificationCreate">Create notification object from which object will be created.</param>
        /// <param name="session">Proxy session.</param>
		internal Nozzle(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
			: base(session, notificationCreate)
		{ 
			this.SetParent(parent, false, true);
			// State comes from the notification, not from the server. The object is marked loaded
			// without any service call. The object type is set before the update packets are
			// applied.
			this.UpdateObjectType(ObjectType.Nozzle); 
			if (notificationCreate.NotificationUpdate != null)
			{
				this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
		}

			
		/// <summary>Internal constructor to create SDK analysis object called from Proxy infrastructure.</summary>
		/// <param name="parent">Parent object</param>
		/// <param name="aid">The AssociationID to be set.</param>
        /// <param name="session">Proxy session.</param>
        internal Nozzle(IObject parent, AssociationId aid, Session session)
			: base(session)
		{
            this.SetParent(parent, false, true);
			this.UpdateObjectType(ObjectType.Nozzle);
			this._aid = aid;
			// No server call is made. The object is marked loaded with only its parent and
			// association id set.
			IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
		
		/// <summary>Load all properties of this instance from retrieved data.</summary>
		/// <param name="data">Block data</param>
		internal override void LoadDataFromBase(ProxyData.Architecture.BaseClasses.ObjectBase data)
		{ 
			// Data of any other type is ignored without error.
			ProxyData.Business.Objects.Nozzle tempData = data as ProxyData.Business.Objects.Nozzle;
			if (tempData != null)
			{
				this.LoadData(tempData);
			}
		}
		
		/// <summary>
		/// Load all properties of this instance from retrieved data.
		/// </summary>
		/// <param name="data">Block data</param>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Need to support this method - code generation requirement.")]
		internal void LoadData(ProxyData.Business.Objects.Nozzle data)
        {
            lock (LockObject)
            {
                // A resource object that is already loaded ignores any further load, including a
                // reload. The incoming data is dropped without being read, and its OID is not
                // mapped.
                if (IsLoaded && IsResourceObject) return;
                Logger.DoLog("Loading Nozzle with OID: {0}", data.OID);
                // IsLoaded stays false until the last step, so an exception anywhere in the load
                // leaves the object marked as not loaded.
                IsLoaded = false;
                // A negative OID is swapped for its entry in the session's MapOids when one
                // exists, otherwise it is kept. The swap is written back into data, so the
                // caller's data object carries the new OID as well.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                        data.OID = SessionInstance.MapOids[data.OID];
                }

                // The OID must be set before the cache registrations below, which key this object
                // by OID.
                SetOid(data.OID);

                base.LoadData(data);

                // register this object with the Cache as part of the parent object
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
                _fieldTypeId.SetOID(data.Type, SessionInstance);
                // need to clean up any old references if loading new instance of this business object
                this._fieldType = null;
                
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }
                UpdateObjectType(ObjectType.Nozzle); 

                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
		#endregion
		
		#region Server Methods
		/// <summary>
		/// Reload the object.
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Nozzle.Reload()");
			}
			int retryAttempt = 0;
			// Same retry rules as the constructors: only communication and socket errors are
			// retried.
			while (retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
					{
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
					}
					else
					{
						// The reply goes through LoadData. For a resource object that is already
						// loaded, LoadData returns at once, so the reloaded data is not applied.
						var tempData = GetChannel().Reload(OID, ParentId, ServerObjectId);
						LoadData(tempData);
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
                                catch (CommunicationException commexc)
                                {
                                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commexc, this.SessionInstance);
                                }
                                catch (SocketException sokexc)
                                {
                                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sokexc, this.SessionInstance);
                                }
				catch (Exception exc)
				{
					Logger.DoLog("Nozzle.Reload(): Got exception!", Logger.LogLevel.Error, exc);
					throw;
				}
			}
		}
		
		/// <summary>
		/// Type association.
		/// </summary>
		[Documentation("Use TypeRef object property to maintain a connection to a live 'type' object (e.g., INozzleType for Station).")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")] 
		[DefaultValue(null)]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
		public NozzleType Type
		{
			get 
			{
				try
				{
					if (this._fieldType == null)
					{ 
						if (this._fieldTypeId.IsLoaded)
						{
                            // The reference is resolved from the coupler on first read and then
                            // cached. The getter returns null while the coupler holds no loaded
                            // OID.
                            this._fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleType>(SessionInstance, _fieldTypeId);
						}
					}
					return this._fieldType; 
				}
				catch (Exception exc)
				{
					Logger.DoLog("Nozzle:ProxyBiz.NozzleType Type: Got exception!", Logger.LogLevel.Error, exc);
					throw;
				}
			}

			[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Need to support this method - code generation requirement.")]
			set
			{
				// Nothing is sent when the new value equals the cached reference, or when clearing
				// a type that was never set. The equality test uses only the cached _fieldType. A
				// type held in the coupler but not yet resolved is therefore sent again, even when
				// it is the same.
				if (((this._fieldType != null) && this._fieldType.Equals(value)) || (!this._fieldTypeId.IsLoaded && (value == null)))
				{
					return;
				}
				// This runs before the transaction opens and before any server call.
				ValidateObjectSessionInstances(value);
				using (var scope = new TransactionScope(this.SessionInstance))
                {
                    int retryAttempt = 0;
                    while (retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
                            }
                            else
                            {
                                if (value != null)
					            { 
						            // The server is changed first and local state only afterwards.
						            // If the call throws, the coupler and _fieldType keep their
						            // old values, and the next retry starts from unchanged state.
						            this.GetChannel().set_TypeRef(this.OID, this.ParentId, this.ServerObjectId, value.OID);
						            this._fieldTypeId.SetOID(value.OID, SessionInstance);
                                    // The rollback entry must be recorded while _fieldType still
                                    // holds the previous value. Moving it below the assignment
                                    // would make undo restore the new value. It runs only after
                                    // the server call returned, so a failed call leaves no undo
                                    // entry.
                                    this.RollbackManager.Set(this._fieldType, PropertyId.Nozzle_TypeRef, this);
						            this._fieldType = value; 
					            }
					            else
					            { 
						            this.GetChannel().set_Type(this.OID, this.ParentId, this.ServerObjectId, null); 
						            // 0 is what this class writes into the coupler to mean no
						            // type; Undo writes the same value.
						            this._fieldTypeId.SetOID(0, SessionInstance);
                                    this.RollbackManager.Set(this._fieldType, PropertyId.Nozzle_TypeRef, this);
						            this._fieldType = null; 											
					            }
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException commexc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commexc, this.SessionInstance);
                        }
                        catch (SocketException sokexc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sokexc, this.SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            Logger.DoLog("Nozzle:ProxyBiz.NozzleType Type: Got exception!", Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                    scope.Commit();
                }
			}
		}
		
		/// <summary>Sends update notification to server.
		/// This method is a callback method implemented in a specific object
		/// The method is called from ServerObjectBase.UpdateAssociation method.</summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Nozzle.OnUpdatedAssociation()");
			}
			int retryAttempt = 0;
			while (retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
					{
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
					}
					else
					{
						// The association id is sent as its int value.
						GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
                                catch (CommunicationException commexc)
                                {
                                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, commexc, this.SessionInstance);
                                }
                                catch (SocketException sokexc)
                                {
                                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sokexc, this.SessionInstance);
                                }
				catch (Exception exc)
				{
					Logger.DoLog("Nozzle.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exc);
					throw;
				}
			}
		}
		#endregion
	
		#region Private Methods
		
		/// <summary>Get the Service interface from this Proxy object.</summary>
		private INozzle GetChannel()
		{
			// The channel is fetched from the SessionManager on every call, by contract name, for
			// this object's own session.
			return SessionManager.GetChannel<INozzle>("INozzle", this.SessionInstance);
		
		}
		#region IProxy Members
			/// <summary>
			/// Get the Service interface from this Proxy object.
			/// </summary>
			object IProxy.GetProxy()
			{

				return GetChannel();			
			}
			#endregion
        #endregion
        #region NOTIFICATION Methods


        /// <summary>Process server notifications of type creating new sub object (CREATE) in receiving side.</summary>
        /// <param name="notificationCreate">Create notification object to be processed.</param>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
           AssociationId aid = (AssociationId)notificationCreate.AID_Int;
            OnCustomProcessCreateNotification(notificationCreate);
        }


		/// <summary>Process server notifications of type deleting sub object (DELETE) in receiving side.</summary>
        /// <param name="nDeleteSubObjectOid">Oid of object to be deleted.</param>
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Process server notifications of type property changed (UPDATE) in receiving side.
		/// </summary>
		/// <param name="notificationUpdate">Update notification.</param>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			// Packets are applied in the order received. Property ids other than the type
			// reference go to the custom handler.
			foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int nVersion = packet.Version;
				PropertyId propId = (PropertyId)packet.PropertyId_Int;

				switch(propId)
				{
					case PropertyId.Nozzle_TypeRef:
                        // NewValue is unboxed with a cast, so it must hold a boxed int; any other
                        // boxed type throws InvalidCastException. The packet version is passed
                        // with the new OID so the reference and the coupler change together.
                        this.SetVersionAndUpdateReference<NozzleType>(PropertyId.Nozzle_TypeRef, nVersion, ref _fieldType, _fieldTypeId, (int)packet.NewValue);
						break;
					default:
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}

		/// <summary>Find own or children object by OID.</summary>
		/// <param name="nOid">Object OID to find.</param>
		/// <returns>Found object.</returns>
		public override IObject FindObject(int nOid)
		{
			IObject foundObject = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Nozzle[{1}]:FindObject({0})", nOid, OID);
			}
			try
			{
					foundObject = InternalFindObject(nOid);
			}
			catch (Exception exc)
			{	
				Logger.DoLog("Nozzle.FindObject(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				// The finally block logs at any log level. It also runs after an exception, when
				// foundObject is still null, so a failed search is logged as not found before the
				// exception propagates.
				if (foundObject != null)
				{
					Logger.DoLog("Nozzle[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("Nozzle[{1}].FindObject({0}) did not find Object", nOid, OID);
				}
			}

			return foundObject;
		}

		/// <summary>Find own, children or further children object by OID.</summary>
		/// <param name="nOid">Object OID to find.</param>
		/// <returns>Found object.</returns>
		public override IObject FindObjectDeep(int nOid)
		{
			IObject foundObject = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Nozzle[{1}]:FindObjectDeep({0})", nOid, OID);
			}
			try
			{
					foundObject = InternalFindObjectDeep(nOid);
			}
			catch (Exception exc)
			{	
				Logger.DoLog("Nozzle.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				if (foundObject != null)
				{
					Logger.DoLog("Nozzle[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("Nozzle[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
				}
			}

			return foundObject;
		}

		/// <summary>Recursively get all custom/root server objects, and include if loaded flag is as set.</summary>
		/// <param name="bOnlyIncludeLoaded">Should we only include objects that have their Loaded flag set?</param>
		/// <param name="nHierarchyLevel">The hierarchy level of the object, so we know what level the objects are.</param>
		/// <param name="dictServerObjects">List of server objects.</param>
		public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// The null check comes before any logging or traversal, so a null dictionary throws
			// ArgumentNullException without touching the hierarchy.
			if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
			
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Nozzle[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
			}
			try
			{
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception exc)
			{	
				Logger.DoLog("Nozzle.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				// This also runs after an exception and reports the count reached so far.
				Logger.DoLog("Nozzle[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
			}
		}
	
		/// <summary>Get direct child Server and Sub Objects not referenced by other resource objects	 
		/// Used by SiplaceProExplorer.Proxy.Executor.ExeShowStructure for demo of structure
		/// Note:  Should not be used by other connectors for now!</summary>
        /// <param name="childObjects">List of child objects.</param>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null) throw new ArgumentNullException("childObjects");
			try
			{
					InternalGetChildSubObjects(childObjects);
			}
			catch (Exception exc)
			{
				Logger.DoLog("Nozzle.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}

		/// <summary>Find own or children object by ServerObjectID.</summary>
		/// <param name="nServerObjectId">The server object ID.</param>
		/// <returns>The found object.</returns>
		public override IObject FindServerObject(Int32 nServerObjectId)
		{
			IObject foundObject = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Nozzle[{1}]:FindServerObject({0})", nServerObjectId, OID);
			}
			try
			{
					foundObject = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception exc)
			{	
				Logger.DoLog("Nozzle.FindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				if (foundObject != null)
				{
					Logger.DoLog("Nozzle[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("Nozzle[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
				}
			}

			return foundObject;
		}

		/// <summary>Check if Oid is already referenced in structure</summary>
		/// <param name="nOid">The OID of the object to find.</param>
		/// <returns>Boolean indicating if found.</returns>
		public override Boolean IsReferencedInHierarchy(Int32 nOid)
		{
			Boolean bIsInHierarchy = false;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Nozzle[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
			}
			try
			{
					bIsInHierarchy = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception exc)
			{
				Logger.DoLog("Nozzle.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				Logger.DoLog("Nozzle[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsInHierarchy, OID);
			}
			return bIsInHierarchy;
		}
		#endregion

		#region "IUndo Implementation"

		/// <summary>
		/// Implementation of IUndo.Undo to undo the action expressed in the given
		/// UndoOperation object.
		/// </summary>
		/// <param name="operation">UndoOperation object containing the undo operation to perform.</param>
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property of the operation is applied. The reference and coupler are
			// restored locally; no server call is made here.
			UndoProperty up = operation[0];
			PropertyId pId = up.Id;
			object value = up.Value;

			switch(pId)
			{
				case PropertyId.Nozzle_TypeRef:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + pId + "] Value ] [" + _fieldType + "] " + "Orig Value = [" + value + "].", "Undo");
					var temp = this._fieldType;
					// value must be a NozzleType or null; any other type throws
					// InvalidCastException.
					this._fieldType = (NozzleType)value;
					if (this._fieldType != null)
					{
						this._fieldTypeId.SetOID(this._fieldType.OID, SessionInstance);
					}
					else
					{
						this._fieldTypeId.SetOID(0, SessionInstance);
					}
					value = temp;
					break;
				default: value = OnCustomUndo(pId, value);
					break;
			}
		}
		#endregion

		#region Internal Methods
		
		/// <summary>Internally find own or children object by OID.</summary>
		/// <param name="nOid">Object OID to find.</param>
		/// <returns>Found object.</returns>
		public override IObject InternalFindObject(Int32 nOid)
		{
			try
			{
                // Only the own OID is compared here; further search is left to the custom hook.
                if (OID == nOid)
                {
                    return this;
                }
					
				IObject retVal = null;
                // Call the custom code for further drill down.
                retVal = OnInternalFindObject(nOid);
                
				return retVal;
			}
			catch (Exception exc)
			{
				Logger.DoLog("Nozzle.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}

		/// <summary>Internally find own, children or further children object by OID.</summary>
		/// <param name="nOid">Object OID to find.</param>
		/// <returns>Found object.</returns>
		public override IObject InternalFindObjectDeep(Int32 nOid)
		{
			try
			{
				IObject retVal = null;
				if (OID == nOid)
				{
					return this;
				}
				// Deep search resolves the type reference on demand, so it can create the
				// NozzleType proxy as a side effect. The type's own subtree is searched before its
				// OID is compared.
				if ((this._fieldType == null) && this._fieldTypeId.IsLoaded)
		        {
                    this._fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleType>(SessionInstance, _fieldTypeId);
		        }
				
				if (this._fieldType != null)
				{
					retVal = ((InternalIObject)this._fieldType).InternalFindObjectDeep(nOid);
					if (retVal != null)
					{
						return retVal;
					}

					if (this._fieldType.OID == nOid) 
					{	
						return this._fieldType;
					}
				}
                // Call the custom code for further drill down.
                retVal = OnInternalFindObjectDeep(nOid);
                
				return retVal;
			}
			catch (Exception exc)
			{	
				Logger.DoLog("Nozzle.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}

		/// <summary>Internal method to find own or children object by ServerObjectID</summary>
		/// <param name="nServerObjectId">ServerObjectId to find.</param>
		/// <returns>Found object.</returns>
		public override IObject InternalFindServerObject(Int32 nServerObjectId)
		{
			try
			{
			        IObject foundObject = null;
			        // The type is matched by comparing its coupler OID with the server object id.
			        // It is resolved only after a match, so a miss never creates the proxy.
			        if (this._fieldTypeId.IsLoaded && (this._fieldTypeId.OID == nServerObjectId))
			        {
				        if (this._fieldType == null)
				        {
                          this._fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleType>(SessionInstance, _fieldTypeId);
				        }
                        Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, this._fieldType.ObjectType);
				        return this._fieldType;
			        }
                // Call the custom code for further drill down.
                foundObject = OnInternalFindServerObject(nServerObjectId);
                
			    return foundObject;
            }
			catch (Exception exc)
			{
				Logger.DoLog("Nozzle.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}

		/// <summary>Internal code for recursively getting all custom/root server objects, and include if loaded flag is as set.</summary>
		/// <param name="bOnlyIncludeLoaded">Should we only include objects that have their Loaded flag set?</param>
		/// <param name="nHierarchyLevel">The hierarchy level of the object, so we know what level the objects are.</param>
		/// <param name="dictServerObjects">List of server objects.</param>
		public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is incremented first, so the type is recorded one level below the
				// caller. For example, when called with 0, the type is stored with level 1.
				nHierarchyLevel++;

				if (!bOnlyIncludeLoaded)
				{
					// The type is resolved on demand only when unloaded objects are wanted. With
					// bOnlyIncludeLoaded set, a type not yet resolved is left out.
					if ((this._fieldType == null) && this._fieldTypeId.IsLoaded)
					{
					    this._fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleType>(SessionInstance, _fieldTypeId);
					}	
				}

				if ((this._fieldType != null) && this._fieldType.IsServerObject)
                {
                    // An object already in the dictionary keeps the first level recorded for it,
                    // and the recursion into it still runs.
                    if (!dictServerObjects.ContainsKey(this._fieldType))
                    {
                        dictServerObjects.Add(this._fieldType, nHierarchyLevel);
                    }

                    ((InternalIObject)this._fieldType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
					
                // Call the custom code for getting child server objects.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception exc)
			{	
				Logger.DoLog("Nozzle.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}

		/// <summary>Internal method to get direct child Server and Sub Objects not referenced by other resource objects</summary>
        /// <param name="childObjects">The list of objects to return.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// Only this object is added; the type reference is not added here.
				childObjects.Add(this);
                // Call the custom code to add child subobjects.
                OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception exc)
			{
				Logger.DoLog("Nozzle.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}

		/// <summary>Internal method to find out if it has Oid already referenced in structure.</summary>
		/// <param name="nOid">Object OID to find.</param>
		/// <returns>If Reference.</returns>
		public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
		{
			try
			{
                if (OID == nOid)
                {
                    return true;
                }

                // Unlike the deep search, only an already resolved type is checked. A type held
                // only in the coupler is not looked at.
                if (this._fieldType != null)
                {
                    if (((InternalIObject)this._fieldType).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }

                    if (this._fieldType.OID == nOid) 
					{	
						return true;
					}
                }

                // Call the custom code for further checking.
                return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception exc)
			{
				Logger.DoLog("Nozzle.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}
		#endregion
    }
}
