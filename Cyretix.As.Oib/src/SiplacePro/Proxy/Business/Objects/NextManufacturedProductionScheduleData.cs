namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region Using directives

     using System;
     using System.Collections.Generic;
     using System.Configuration;
     using System.ComponentModel;
	 using System.ServiceModel;
	 using System.Runtime.Serialization;
	 using System.Runtime.CompilerServices;
     using Cyretix.As.Oib.Common.Proxy;
	 using Cyretix.As.Oib.Common.Proxy.Logging;
	 using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
     using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
     using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
     using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
     using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
     using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
     using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
     using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
     using Cyretix.As.Oib.SiplacePro.Proxy.Types;
     using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
     using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

    #endregion

   /// <summary>
   /// Proxy for the next-manufactured production schedule, held as a non-server object. Every
   /// change is sent to the server first and then mirrored locally under LockObject. Server
   /// notifications update the local state without calling back to the server.
   /// </summary>
   [Serializable()]
   public sealed class NextManufacturedProductionScheduleData : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
   {

    #region Attributes

    	private ListProxy<NextManufacturedRecipeDataPS> _fieldNextManufacturedRecipes;
		private string _fieldProductionScheduleDisplayPath = "";

    #endregion
    //Constructors

    #region Constructor
  
      [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NextManufacturedProductionScheduleData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
      public NextManufacturedProductionScheduleData(string strProductionScheduleDisplayPath)
      {
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting NextManufacturedProductionScheduleData(strProductionScheduleDisplayPath)");
        }
        
		// The server create and the local load run inside one transaction scope, which is
		// committed only after the retry loop has left without throwing.
		using (TransactionScope scope = new TransactionScope(SessionInstance))
		{	
			int numberOfRetriesLeft = 0;
			lock(LockObject)
			{			
				// Each remote call runs in this retry loop. The counter starts at zero and only
				// the helpers advance it, through the ref argument. The loop ends on success
				// through break, or when the counter reaches the session's
				// MaxNumberOfRetryAttempts. Any exception other than a communication or socket
				// error is logged and rethrown on the first attempt.
				while(numberOfRetriesLeft < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// While the session is marked dead and is not initializing, no server call
						// is made. The helper probes the connection and updates the counter, and
						// the loop tries again.
						if(SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetriesLeft);
						}
						else
						{
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedProductionScheduleData data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedProductionScheduleData(); 
							// A null path leaves the contract's own default in place; it is not
							// copied over as null.
							if(null != strProductionScheduleDisplayPath)  data.ProductionScheduleDisplayPath = strProductionScheduleDisplayPath;
							// Create the instance		
							LoadData(GetChannel().CreateWithInitialData(data));
							// The service is marked alive only after the server call and the load
							// have both succeeded, so later calls skip the alive probe.
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch(System.ServiceModel.CommunicationException commEx)
					{					
						// Communication and socket failures go to the same helper, which decides
						// through the ref counter whether another attempt is made.
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesLeft, commEx, SessionInstance);	
					}
					catch(System.Net.Sockets.SocketException sockEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesLeft, sockEx, SessionInstance);	
					}
				    catch (Exception ex)
				    {
					  Logger.DoLog("NextManufacturedProductionScheduleData(string strProductionScheduleDisplayPath): Got exception!", Logger.LogLevel.Error, ex);
					  throw;
				    }
				}			
			}
			scope.Commit();
		}
	  }
	  
	  
	  /// <param name="session">Session ties this object to a specific Session instance of this type of object.</param>
      public NextManufacturedProductionScheduleData(string strProductionScheduleDisplayPath, ProxyArch.Session session)
	    : base(session)
      {
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting NextManufacturedProductionScheduleData(strProductionScheduleDisplayPath)");
        }
        
		using (TransactionScope scope = new TransactionScope(SessionInstance))
		{	
			int numberOfRetriesLeft = 0;
			lock(LockObject)
			{			
				while(numberOfRetriesLeft < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetriesLeft);
						}
						else
						{
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedProductionScheduleData data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedProductionScheduleData(); 
							if(null != strProductionScheduleDisplayPath)  data.ProductionScheduleDisplayPath = strProductionScheduleDisplayPath;
							// Create the instance		
							LoadData(GetChannel().CreateWithInitialData(data));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch(System.ServiceModel.CommunicationException commEx)
					{					
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesLeft, commEx, SessionInstance);	
					}
					catch(System.Net.Sockets.SocketException sockEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesLeft, sockEx, SessionInstance);	
					}
				    catch (Exception ex)
				    {
					  Logger.DoLog("NextManufacturedProductionScheduleData(string strProductionScheduleDisplayPath, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
					  throw;
				    }
				}			
			}
			scope.Commit();
		}
 	  }

    /// <summary>
	  /// Required for deserialization. Called after all fields have been deserialized.
	  /// </summary>
	  /// <remarks>This function is required to be implemented according to the IDeserializationCallback interface. This must be done to ensure proper objects hierarchy after deserialization.</remarks>
      void IDeserializationCallback.OnDeserialization(Object sender)
	  {
		// The session has to be attached before anything else, because the cache registration and
		// the parent links below need it.
		SetSessionInstance ( Session.InitializingSessionForDeserialization ); //Must be called to initialize the Node

        // Resource objects are registered in the static non-server cache again after
        // deserialization, keyed by their long OID.
        if (_session != null)
        {
			 //Must be called to set IsLocal, IsNamedObject, and IsResourceObject to the appropriate value
			if ( IsResourceObject ) _session.ObjectCache.AddStaticNonServer ( this.OID_Long, this );
		}
		// Parent links are rebuilt last, once the session and the cache entry exist.
		SetParentsAfterDeserialization();
	  }
	  	  
      [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NextManufacturedProductionScheduleData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
      public NextManufacturedProductionScheduleData()
      {
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting NextManufacturedProductionScheduleData()");
        }
        
		int numberOfRetriesLeft = 0;
		lock(LockObject)
		{			
			while(numberOfRetriesLeft < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if(SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetriesLeft);
					}
					else
					{
						// Create the instance		
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch(System.ServiceModel.CommunicationException commEx)
				{					
					ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesLeft, commEx, SessionInstance);	
				}
				catch(System.Net.Sockets.SocketException sockEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesLeft, sockEx, SessionInstance);	
				}
				catch (Exception ex)
				{
					Logger.DoLog("NextManufacturedProductionScheduleData(): Got exception!", Logger.LogLevel.Error, ex);		
					throw;
				}
			}			
		}
	  }
	  
	  
	  /// <param name="session">Session ties this object to a specific Session instance of this type of object.</param>
      public NextManufacturedProductionScheduleData(ProxyArch.Session session)
	    : base(session)
      {
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting NextManufacturedProductionScheduleData()");
        }
        
		int numberOfRetriesLeft = 0;
		lock(LockObject)
		{			
			while(numberOfRetriesLeft < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if(SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetriesLeft);
					}
					else
					{
						// Create the instance		
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch(System.ServiceModel.CommunicationException commEx)
				{					
					ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesLeft, commEx, SessionInstance);	
				}
				catch(System.Net.Sockets.SocketException sockEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesLeft, sockEx, SessionInstance);	
				}
				catch (Exception ex)
				{
					Logger.DoLog("NextManufacturedProductionScheduleData(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);		
					throw;
				}
			}			
		}
       }	 
    #endregion

      #region LoadFromData


		/// <summary>
		/// Create a instance based on the data.
		/// Setting parent, and optionally association.
		/// Used by server objects, or non-server object from method and property getters.
		/// </summary>
		internal NextManufacturedProductionScheduleData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedProductionScheduleData data, IObject parent, ProxyArch.Session session) : base(session)
		{
            // The parent is set before the data is loaded, and the object is put into the parent's
            // subobject cache only after the load has completed.
            SetParent(parent, true, true);					
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Create a instance based on the data.
		/// Setting parent, and optionally association.
		/// Used by server objects, or non-server object from method and property getters.
		/// </summary>
		internal NextManufacturedProductionScheduleData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedProductionScheduleData data, IObject parent, AssociationId aid, ProxyArch.Session session) : base(session)
		{
            SetParent(parent, false, true);					
			LoadData(data);
			// The association id is stored after LoadData, so any value the load might set for it
			// is overwritten by the caller's aid.
			this._aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		
		/// <summary>
		/// Create an instance from create notification.
		/// Used by parents from notification.
		/// </summary>	
		internal NextManufacturedProductionScheduleData(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Session session) : base(session, notificationCreate)
		{
			SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.NextManufacturedProductionScheduleData);

			// The optional update packet carried by the create notification is applied before the
			// recipe list exists. Only scalar properties such as the display path are taken from
			// it.
			if(notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			// The recipe list starts empty here. Its entries arrive later through create
			// notifications routed by ProcessCreateNotification.
			this._fieldNextManufacturedRecipes = new ListProxy<NextManufacturedRecipeDataPS>(SessionInstance, this, AssociationId.NextManufacturedProductionScheduleData_m_spNextManufacturedRecipes, false, true);

			// The add, remove and clear handlers forward public list edits to the server, so they
			// must be attached before the list is handed out.
			this._fieldNextManufacturedRecipes.ListAdding += OnNextManufacturedRecipesAdding;
			this._fieldNextManufacturedRecipes.ListRemoving += OnNextManufacturedRecipesRemoving;
			this._fieldNextManufacturedRecipes.ListClearing += OnNextManufacturedRecipesClearing;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Create an instance from create notification.
		/// Used by parents from notification.
		/// Used when association is specified eg. FCL1 is Level 2 - FCL2 is Level 1 -> Log.AID = 1234.
		/// </summary>	

		internal NextManufacturedProductionScheduleData(IObject parent, AssociationId aid, ProxyArch.Session session) : base(session)
		{
			SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.NextManufacturedProductionScheduleData);

			this._fieldNextManufacturedRecipes = new ListProxy<NextManufacturedRecipeDataPS>(SessionInstance, this, AssociationId.NextManufacturedProductionScheduleData_m_spNextManufacturedRecipes, false, true);

			this._fieldNextManufacturedRecipes.ListAdding += OnNextManufacturedRecipesAdding;
			this._fieldNextManufacturedRecipes.ListRemoving += OnNextManufacturedRecipesRemoving;
			this._fieldNextManufacturedRecipes.ListClearing += OnNextManufacturedRecipesClearing;


			
			
			this._aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		
		/// <summary>
		/// Loads a data contract and converts to an instance.
		/// This method is required to be implemented according to the object base
		/// </summary>
		/// <param name="data">A data contract which is a wrapper class for all persistent data used internally</param>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedProductionScheduleData newData = data	as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedProductionScheduleData;
			if (newData != null) LoadData(newData);
		}
	
        /// <summary>
        /// Merges a server data contract into this proxy. Calling it again updates the existing
        /// instance in place and does not replace the recipe list.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedProductionScheduleData data)
        {
			lock(LockObject)
			{
				// A resource object that is already loaded is never reloaded. Its state is kept as
				// first loaded.
				if(IsLoaded && IsResourceObject)
					return;

				Logger.DoLog("Loading NextManufacturedProductionScheduleData with OID: {0}", data.OID_Long);
				// IsLoaded stays false while loading. If an exception escapes, the flag is left
				// false.
				IsLoaded = false;

				// A negative OID is a temporary client-side id. If the session has already mapped
				// it, the server OID is used instead. For example, with MapOids[-5] = 1234, the
				// object is stored with OID 1234.
				if(data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				SetOid(data.OID_Long);

				// The base data is loaded after the OID is fixed, so the base sees the final id.
				base.LoadData(data);

				// Make sure this new object is in the non-server cache
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				#region Local Attributes
				_fieldProductionScheduleDisplayPath = data.ProductionScheduleDisplayPath;
				#endregion
				#region Composites and Association

				// On the first load the list is built, the handlers are hooked, and the server
				// items are appended in order through AddInternal.
				if (this._fieldNextManufacturedRecipes == null)
				{
					this._fieldNextManufacturedRecipes = new ListProxy<NextManufacturedRecipeDataPS>(SessionInstance, this, AssociationId.NextManufacturedProductionScheduleData_m_spNextManufacturedRecipes, false, true);

					this._fieldNextManufacturedRecipes.ListAdding += OnNextManufacturedRecipesAdding;
					this._fieldNextManufacturedRecipes.ListRemoving += OnNextManufacturedRecipesRemoving;
					this._fieldNextManufacturedRecipes.ListClearing += OnNextManufacturedRecipesClearing;


					if (data.NextManufacturedRecipes != null)
					{
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedRecipeDataPS dataItem in data.NextManufacturedRecipes)
						{
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedRecipeDataPS itemData = dataItem;
							NextManufacturedRecipeDataPS newObject = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedRecipeDataPS, NextManufacturedRecipeDataPS>(SessionInstance, itemData, this._fieldNextManufacturedRecipes, AssociationId.NextManufacturedProductionScheduleData_m_spNextManufacturedRecipes, false);
							this._fieldNextManufacturedRecipes.AddInternal(newObject);
						}
					}
				}
				else
				{
					if (data.NextManufacturedRecipes != null)
					{
						// The items to remove are worked out against the current contents before
						// any additions, so items that are newly added cannot end up on that list.
						List<NextManufacturedRecipeDataPS> listToBeRemoved = CollectionHelper.GetListItemsToBeRemoved(ref _fieldNextManufacturedRecipes, data.NextManufacturedRecipes);

						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedRecipeDataPS dataItem in data.NextManufacturedRecipes)
						{
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedRecipeDataPS itemData = dataItem;
							NextManufacturedRecipeDataPS newObject = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedRecipeDataPS, NextManufacturedRecipeDataPS>(SessionInstance, itemData, this._fieldNextManufacturedRecipes, AssociationId.NextManufacturedProductionScheduleData_m_spNextManufacturedRecipes, false);

							// GetOrCreateNonserver may return an instance that is already in the
							// list. The Contains check keeps a recipe from being listed twice.
							if(!_fieldNextManufacturedRecipes.Contains(newObject))
							{
								this._fieldNextManufacturedRecipes.AddInternal(newObject);
							}
						}

						// Removals are applied after additions, through RemoveInternal.
						foreach (NextManufacturedRecipeDataPS item in listToBeRemoved)
						{
							this._fieldNextManufacturedRecipes.RemoveInternal(item);
						}
					}
					else
					{
						// A null recipe list in the data clears the local list. An empty list
						// takes the merge path above instead.
						this._fieldNextManufacturedRecipes.ClearInternal();
					}
				}
				#endregion
				// Resource objects are also kept in the static non-server cache under their long
				// OID.
				if (IsResourceObject) SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.NextManufacturedProductionScheduleData);
				// OnLoadDataComplete runs while the lock is still held and before IsLoaded is set
				// to true again.
				OnLoadDataComplete(data);
				IsLoaded = true;
			}

        }
        #region Reload
        /// <remarks>
		/// This method can be used to ensure that the object is up-to-date with server.
		/// </remarks>
		public override void Reload()
		{			
            if (Logger.IsDebugEnabled)
            {
               Logger.DoLog("Starting NextManufacturedProductionScheduleData.Reload()");
            }

			int numberOfRetriesLeft = 0;
			lock(LockObject)
			{			
				while(numberOfRetriesLeft < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetriesLeft);
						}
						else
						{
							// Reload fetches the full contract by OID, parent id and server object
							// id, then merges it through LoadData.
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedProductionScheduleData rd = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
							LoadData(rd);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch(System.ServiceModel.CommunicationException commEx)
					{					
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesLeft, commEx, SessionInstance);	
					}
					catch(System.Net.Sockets.SocketException sockEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesLeft, sockEx, SessionInstance);	
					}
				    catch (Exception ex)
				    {
					    Logger.DoLog("NextManufacturedProductionScheduleData.Reload(): Got exception!", Logger.LogLevel.Error, ex);		
					    throw;
				    }
				}			
			}
		} 
		#endregion  
		#endregion

		#region OnAddRemoveHandlers

		
		#region Composites and Association
			
        #region NextManufacturedRecipes
		
		/// <summary>
		/// Called when an item is added through the public list. The server is told before the add
		/// completes, so if the server call throws, the transaction scope is not committed.
		/// </summary>
		private long OnNextManufacturedRecipesAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
		{
			// The handlers always return -1; no new OID comes back from these calls.
			long newOid = -1;		
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				// The session check is made only for additions. Removal and clear send the OID
				// without it.
				ValidateObjectSessionInstances(args.Item);
				lock(LockObject)
				{
					// Only the recipe's long OID is sent; the server resolves the item itself.
					GetChannel().NextManufacturedRecipesAdd_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, ((NextManufacturedRecipeDataPS)args.Item).OID_Long);					
				}
				scope.Commit();
			}
			return newOid;
		}			
		private long OnNextManufacturedRecipesRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
		{
			long newOid = -1;		
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				lock(LockObject) 
				{
					GetChannel().NextManufacturedRecipesRemove_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, ((NextManufacturedRecipeDataPS)args.Item).OID_Long);					
				}
                scope.Commit();
			}
			return newOid;
		}
		/// <summary>
		/// Clear is sent as one server call, not as one removal per item.
		/// </summary>
		private long OnNextManufacturedRecipesClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
		{
			long newOid = -1;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				lock(LockObject) 
				{
					GetChannel().NextManufacturedRecipesClear_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);					
				}
				scope.Commit();
			}
			return newOid;
		}
        #endregion

		#endregion	
		#endregion

		#region Properties

		
		#region Attributes
				
		/// <summary>
		/// Display path of the production schedule.
		/// </summary>
		[DefaultValue("")]
		[RangeValue(200)]
		[PropertyStereoType(PropertyType.Primitive)]
		[Documentation("Display path of the production schedule.")]
        [Model(true)]
        public string ProductionScheduleDisplayPath
		{
			get
			{
				return _fieldProductionScheduleDisplayPath;
			}
			set
			{
                // An unchanged value makes no server call and adds no undo record.
                if (string.Equals(_fieldProductionScheduleDisplayPath, value))
                    return;

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int numberOfRetriesLeft = 0;
					lock(LockObject)
					{			
						while(numberOfRetriesLeft < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if(SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetriesLeft);
								}
								else
								{
									// The server is updated first. If that call fails, neither the
									// undo record nor the local field changes.
									GetChannel().set_ProductionScheduleDisplayPath_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// The old value is recorded for rollback before the field is
									// overwritten, so undo restores the value from before this
									// set.
									RollbackManager.Set(this._fieldProductionScheduleDisplayPath, PropertyId.NextManufacturedProductionScheduleData_ProductionScheduleDisplayPath, this);
									// The local copy changes only after the server has accepted
									// the new value.
									_fieldProductionScheduleDisplayPath = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch(System.ServiceModel.CommunicationException commEx)
							{					
								ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesLeft, commEx, SessionInstance);	
							}
							catch(System.Net.Sockets.SocketException sockEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesLeft, sockEx, SessionInstance);	
							}
							catch (Exception ex)
							{
							    Logger.DoLog("NextManufacturedProductionScheduleData:" + "string ProductionScheduleDisplayPath" + ": Got exception!", Logger.LogLevel.Error, ex);		
								throw;
							}
						}			
					}
					scope.Commit();
				}
			}
		}

			
        #endregion 
		#region Composites and Associations
				
		/// <summary>
		/// Holds recipe data that belongs to the production schedule.
		/// </summary>
        [Model(true)]
		[CollectionType("NextManufacturedRecipeDataPS", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.NextManufacturedRecipeDataCollection_Token1)]
		[PropertyStereoType(PropertyType.Collection)]
        [TypeConverter(typeof(ExpandableObjectConverter)), Documentation("Holds recipe data that belongs to the production schedule.")]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NextManufacturedRecipeDataPS> NextManufacturedRecipes
		{
			get
			{
				// This can be null on an instance whose data has not been loaded yet.
				return this._fieldNextManufacturedRecipes;
			}
		}
			
        #endregion 
		#endregion

		#region OnUpdatedAssociation

		protected override void OnUpdatedAssociation()
		{
            if (Logger.IsDebugEnabled)
            {
               Logger.DoLog("Starting NextManufacturedProductionScheduleData.OnUpdatedAssociation()");
            }

			int numberOfRetriesLeft = 0;
			lock(LockObject)
			{			
				while(numberOfRetriesLeft < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetriesLeft);
						}
						else
						{
							GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch(System.ServiceModel.CommunicationException commEx)
					{					
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesLeft, commEx, SessionInstance);	
					}
					catch(System.Net.Sockets.SocketException sockEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfRetriesLeft, sockEx, SessionInstance);	
					}
					catch (Exception ex)
					{
						Logger.DoLog("NextManufacturedProductionScheduleData.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);		
						throw;
					}
				}			
			}
		}

		#endregion

		#region Channels

		/// <summary>
		/// Each call resolves the channel for this object's session, so objects from different
		/// sessions talk to their own adapter.
		/// </summary>
		private Contracts.Service.Business.Objects.INextManufacturedProductionScheduleData GetChannel()
		{						
			return SessionManager.GetChannel<Contracts.Service.Business.Objects.INextManufacturedProductionScheduleData>("INextManufacturedProductionScheduleData", SessionInstance);
		}
		#endregion

		#region IProxy.GetProxy	
		/// <summary>
		/// Returns the service channel for this session, not the proxy object itself.
		/// </summary>
		object IProxy.GetProxy()
		{
			return this.GetChannel();
		}		
		#endregion
	
		#region ProcessNotification

		#region Create Notification        
		
		/// <summary>
		/// Create notifications for the recipe association are handed to the list. All others go to
		/// the custom hook.
		/// </summary>
		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			if(notificationCreate.AID_Int == (int)AssociationId.NextManufacturedProductionScheduleData_m_spNextManufacturedRecipes)
			{
				this._fieldNextManufacturedRecipes.ProcessCreateNotification(notificationCreate);
				return;
			}
		
			OnCustomProcessCreateNotification(notificationCreate);
		}
		#endregion

		#region Delete SubObject Notification
				
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{				
			// A delete is offered to the recipe list first. The custom hook is asked only if the
			// list did not own the OID.
			if(this._fieldNextManufacturedRecipes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
		
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
	
		#endregion

		#region Update Notification

		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{				
			// Packets are applied in the order they arrive. Each one carries its own version.
			foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{				
				int version = packet.Version;

				if(packet.PropertyId_Int == (int)PropertyId.NextManufacturedProductionScheduleData_ProductionScheduleDisplayPath)
				{
					// The display path goes through SetVersionAndUpdate together with the packet's
					// version, and not through the property setter, so a notification makes no
					// server call and adds no undo record.
					SetVersionAndUpdate<string>(PropertyId.NextManufacturedProductionScheduleData_ProductionScheduleDisplayPath, version, ref _fieldProductionScheduleDisplayPath, (string)packet.NewValue);
				}
				else
				{	                        
					// Packets for properties this class does not handle go to the custom hook.
					OnCustomProcessUpdateNotification(packet);
				}
			}				
		}
	
		#endregion		
		#endregion

		#region Find Object
		
		/// <summary>
		/// Find a object based on the OID
		/// </summary>
		/// <param name="nOid">OID to find</param>
		/// <returns>Object</returns>
        /// <obsolete>
        /// Obsolete as of 6.3.0.0 and will be removed in the next release. Please use the new overloaded method which uses OID of type long.
        /// </obsolete>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			// Widens the int OID to long; every int value fits.
			return FindObject((long)nOid);
		}
		
		/// <summary>
		/// Find a object based on the OID
		/// </summary>
		/// <param name="nOid">OID to find</param>
		/// <returns>Object</returns>
		public override IObject FindObject(long nOid)
		{			
			IObject returnObject = null;
			if(Logger.IsDebugEnabled)
                  {
                      Logger.DoLog("Starting NextManufacturedProductionScheduleData[{1}]:FindObject({0})", nOid,this.OID_Long);
                  }
			try
			{				
				// Searches the loaded local hierarchy only. The lookup itself makes no server call
				// here.
				returnObject = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("NextManufacturedProductionScheduleData.FindObject(): Got exception!", Logger.LogLevel.Error, ex);		
				throw;
			}
			finally
			{
				// The result is logged in finally, so it is logged even when the search throws.
				if (returnObject != null)
				{
					Logger.DoLog("NextManufacturedProductionScheduleData[{2}].FindObject({0}) found object type: {1}", nOid, returnObject.GetType().Name,this.OID_Long);
				}
				else
				{
					Logger.DoLog("NextManufacturedProductionScheduleData[{1}].FindObject({0}) did not find Object", nOid,this.OID_Long);
				}
			}
			return returnObject;	
		}

		
		/// <summary>
		/// Find a object based on the OID  and returns the object.
		/// </summary>
		/// <param name="nOid">OID to find</param>
		/// <returns>Object</returns>
        /// <obsolete>
        /// Obsolete as of 6.3.0.0 and will be removed in the next release. Please use the new overloaded method which uses OID of type long.
        /// </obsolete>
		 [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}

        /// <summary>
        /// Find a object based on the OID  and returns the object.
        /// </summary>
        /// <param name="nOid">OID to find</param>
        /// <returns>Object</returns>
         public override IObject FindObjectDeep(long nOid)
        {
            IObject returnObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NextManufacturedProductionScheduleData[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
            }
            try
            {
                // The deep variant may fetch objects from the server that are not loaded yet.
                returnObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NextManufacturedProductionScheduleData.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (returnObject != null)
                {
                    Logger.DoLog("NextManufacturedProductionScheduleData[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnObject.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("NextManufacturedProductionScheduleData[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
                }
            }
            return returnObject;	
		}
				
		#endregion

		#region Get Child Objects

		
		/// <summary>
		/// Get all child server objects, skipping subobjects
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Should only loaded child objects be added.</param>
		/// <param name="nHierarchyLevel">Hierarchy Level</param>
		/// <param name="dictServerObjects">Dictionary to contain all the child server objects</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			// A null dictionary is rejected before anything is logged or searched.
			if(dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NextManufacturedProductionScheduleData[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NextManufacturedProductionScheduleData.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The count is logged from finally, so it is logged even after a failure.
                Logger.DoLog("NextManufacturedProductionScheduleData[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
            }
		}
		
		/// <summary>
		/// Get all child subobjects. 		/// </summary>
		/// <param name="childObjects">List to put all the child subobjects.</param>
		public override void GetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
		{
			// A null list is rejected before the search starts.
			if( childObjects == null) throw new ArgumentNullException("childObjects");
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("NextManufacturedProductionScheduleData.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);		
				throw;
			}
		}
		
		#endregion

		#region FindServerObject
		/// <summary>
		/// Find a object based on the OID  and returns the object.
		/// </summary>
		/// <param name="nOid">OID to find</param>
		/// <returns>Object</returns>
        /// <obsolete>
        /// Obsolete as of 6.3.0.0 and will be removed in the next release. Please use the new overloaded method which uses OID of type long.
        /// </obsolete>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{			
			return FindServerObject((long)nServerObjectId);
		}

        /// <summary>
        /// Find a object based on the OID  and returns the object.
        /// </summary>
        /// <param name="nOid">OID to find</param>
        /// <returns>Object</returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject returnObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NextManufacturedProductionScheduleData[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
            }
            try
            {
                returnObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NextManufacturedProductionScheduleData.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (returnObject != null)
                {
                    Logger.DoLog("NextManufacturedProductionScheduleData[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnObject.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("NextManufacturedProductionScheduleData[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
                }
            }
            return returnObject;			
		}
		#endregion

		#region IsReferencedInHierarchy
		/// <summary>
		/// Determines if the current object is references in the containment hierarchy.
		/// </summary>
		/// <param name="nOid">OID to find</param>
		/// <returns>Returns true if the object is found, and false if it is not found.</returns>
        /// <obsolete>
        /// Obsolete as of 6.3.0.0 and will be removed in the next release. Please use the new overloaded method which uses OID of type long.
        /// </obsolete>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Determines if the current object is references in the containment hierarchy.
		/// </summary>
		/// <param name="nOid">OID to find</param>
		/// <returns>Returns true if the object is found, and false if it is not found.</returns>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool bIsReferencedInHierarchy = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NextManufacturedProductionScheduleData[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
            }	
            try
                {
                    // A hit on this object's own OID, on the list, or anywhere inside the list
                    // returns true.
                    bIsReferencedInHierarchy = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception ex)
                {
                   Logger.DoLog("NextManufacturedProductionScheduleData.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);		
                    throw;
                }
                finally
                {
                    Logger.DoLog("NextManufacturedProductionScheduleData[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferencedInHierarchy, this.OID_Long);
                }
			return bIsReferencedInHierarchy;			
		}
		
		#endregion

        #region IUndo.Undo
        
        /// <summary>
        /// Only the first property of the operation is used. The stored value is swapped with the
        /// current display path; no server call is made.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty undoProperty = operation[0];
            PropertyId propertyId = undoProperty.Id;
            object value = undoProperty.Value;
            if (propertyId == PropertyId.NextManufacturedProductionScheduleData_ProductionScheduleDisplayPath)
            {
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldProductionScheduleDisplayPath + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
                string temp = _fieldProductionScheduleDisplayPath;
                // The undo value is cast to string; a null value sets the field to null.
                _fieldProductionScheduleDisplayPath = (string)value;
                value = temp;
                return;
            }		
            // Properties this class does not own are passed to the custom undo hook.
            value = OnCustomUndo(propertyId, value);
        }
        #endregion


        #region Internals

		#region Lookup
		
		/// <summary>
		/// Internal find object method. Could be called from the object cache.
		/// </summary>
		/// <param name="nOid">OID to find</param>
		/// <returns>Object</returns>
        /// <obsolete>
        /// Obsolete as of 6.3.0.0 and will be removed in the next release. Please use the new overloaded method which uses OID of type long.
        /// </obsolete>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}
		
		/// <summary>
		/// Internal find object method. Could be called from the object cache.
		/// </summary>
		/// <param name="nOid">OID to find</param>
		/// <returns>Object</returns>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				// Search order: this object, then the list object itself, then the list's
				// contents, then the custom hook. The first match wins.
				if(this.OID_Long == nOid) return this;			
				IObject foundObject = null;

				if(this._fieldNextManufacturedRecipes != null)
				{
			
					// The list has an OID of its own and can be returned as a result in its own
					// right.
					if(this._fieldNextManufacturedRecipes.OID_Long == nOid) return this._fieldNextManufacturedRecipes;
					foundObject = ((InternalIObject)this._fieldNextManufacturedRecipes).InternalFindObject(nOid);
					if(foundObject != null) return foundObject;				
				}
				foundObject = OnInternalFindObject(nOid);
				return foundObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog("NextManufacturedProductionScheduleData.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);		
				throw;
			}
		}
		

		/// <summary>
		/// Find a object based on the OID  and returns the object. It will retrieve the object from the server if it is not already loaded.
		/// </summary>
		/// <param name="nOid">OID to find</param>
		/// <returns>Object</returns>
        /// <obsolete>
        /// Obsolete as of 6.3.0.0 and will be removed in the next release. Please use the new overloaded method which uses OID of type long.
        /// </obsolete>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}
		
		/// <summary>
		/// Find a object based on the OID  and returns the object. It will retrieve the object from the server if it is not already loaded.
		/// </summary>
		/// <param name="nOid">OID to find</param>
		/// <returns>Object</returns>
		public override IObject InternalFindObjectDeep(long nOid)
		{
            try
            {
                IObject foundObject = null;
                // Same order as InternalFindObject, but the list is searched with its deep
                // variant.
                if (this.OID_Long == nOid) return this;

                if (this._fieldNextManufacturedRecipes != null)
                {

                    if (this._fieldNextManufacturedRecipes.OID_Long == nOid) return this._fieldNextManufacturedRecipes;
                    foundObject = ((InternalIObject)this._fieldNextManufacturedRecipes).InternalFindObjectDeep(nOid);
                    if (foundObject != null) return foundObject;
                }
                foundObject = OnInternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("NextManufacturedProductionScheduleData.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
		}

		#endregion

		#region FindServerObject
				
        /// <summary>
		/// Find a object based on the OID  and returns the object.
		/// </summary>
		/// <param name="nOid">OID to find</param>
		/// <returns>Object</returns>
        /// <obsolete>
        /// Obsolete as of 6.3.0.0 and will be removed in the next release. Please use the new overloaded method which uses OID of type long.
        /// </obsolete>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{			
			return InternalFindServerObject((long)nServerObjectId);
		}

        /// <summary>
        /// Find a object based on the OID  and returns the object.
        /// </summary>
        /// <param name="nOid">OID to find</param>
        /// <returns>Object</returns>
		public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject foundObject = null;
                // There is no check on this object's own id, because this is a non-server object.
                // Only its children and the hook can match a server object id.
                if (this._fieldNextManufacturedRecipes != null)
                {
                    foundObject = ((InternalIObject)this._fieldNextManufacturedRecipes).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null) return foundObject;
                }
                foundObject = OnInternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("NextManufacturedProductionScheduleData.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
		}
		#endregion

		#region Data Storage

		#region Get Child Objects
		
		/// <summary>
		/// Get all child server objects, skipping subobjects
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Should only loaded child objects be added.</param>
		/// <param name="nHierarchyLevel">Hierarchy Level</param>
		/// <param name="dictServerObjects">Dictionary to contain all the child server objects</param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
            try
            {
                // The level is raised before descending, so children are recorded one level
                // deeper. A call with level 2 records the list's server objects at level 3.
                nHierarchyLevel++;
                // A recipe list that is a resource object is not descended into.
                if (this._fieldNextManufacturedRecipes != null && !this._fieldNextManufacturedRecipes.IsResourceObject) 
                {
                    ((InternalIObject)this._fieldNextManufacturedRecipes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // The custom hook sees the level after it has been incremented.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NextManufacturedProductionScheduleData.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
		}
		
		/// <summary>
		/// Get all child subobjects. 		/// </summary>
		/// <param name="childObjects">List to contain all the child subobjects.</param>
		public override void InternalGetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
		{			
			try
			{
				// This object always goes into the list first, even when it has no children,
				// followed by the list's subobjects.
				childObjects.Add(this);
				// Lists that are resource objects or named objects are not expanded into
				// subobjects.
				if(this._fieldNextManufacturedRecipes != null) if(!this._fieldNextManufacturedRecipes.IsResourceObject && !this._fieldNextManufacturedRecipes.IsNamedObject) ((InternalIObject)this._fieldNextManufacturedRecipes).InternalGetChildSubObjects(childObjects);
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("NextManufacturedProductionScheduleData.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		
		#endregion

		#region InternalIsReferencedInHierarchy
		/// <summary>
		/// Determines if the current object is references in the containment hierarchy.
		/// </summary>
		/// <param name="nOid">OID to find</param>
		/// <returns>Returns true if the object is found, and false if it is not found.</returns>
        /// <obsolete>
        /// Obsolete as of 6.3.0.0 and will be removed in the next release. Please use the new overloaded method which uses OID of type long.
        /// </obsolete>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Determines if the current object is references in the containment hierarchy.
		/// </summary>
		/// <param name="nOid">OID to find</param>
		/// <returns>Returns true if the object is found, and false if it is not found.</returns>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
            try
            {
                // This object's own OID counts as referenced.
                if (this.OID_Long == nOid) return true;

                if (this._fieldNextManufacturedRecipes != null)
                {

                    if (this._fieldNextManufacturedRecipes.OID_Long == nOid) return true;
                    if (((InternalIObject)this._fieldNextManufacturedRecipes).InternalIsReferencedInHierarchy(nOid)) return true;
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NextManufacturedProductionScheduleData.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
		}
		
		#endregion

		#endregion	
		#endregion

   }
}
