/*
 * Client-side mirror of one server-side production schedule record: a display path string plus a
 * list of recipe sub-objects, kept in step with the server through a service channel. Public
 * constructors ask the server to create the record, and LoadData copies the returned contract data
 * into the fields and reconciles the recipe list. The property setter and the list's add, remove
 * and clear events push changes back through the channel. Server notifications update local state
 * directly, and the Find and GetChild methods walk the object and its list. The constructors,
 * Reload, the setter and OnUpdatedAssociation share one retry loop driven by the session's retry
 * limit, alive flag and ReliableChannelHelper.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Serializable non-server proxy. IDeserializationCallback rebinds a deserialized copy to a
	/// session, IProxy hands out the service channel, and IUndo lets rollback restore the display
	/// path. The shared mutable state is the two private fields at the end of the class, guarded by
	/// LockObject only inside LoadData.
	/// </summary>
	[global::System.SerializableAttribute()]
	public  sealed class NextManufacturedProductionScheduleData : global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, global::System.Runtime.Serialization.IDeserializationCallback, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{
		/// <summary>
		/// Creates the record on the server with an optional initial display path, using whatever
		/// session the parameterless base constructor supplies. Apart from the log text and the
		/// missing session argument, the flow matches the session overload below.
		/// </summary>
		[global::System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use NextManufacturedProductionScheduleData(ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
		public NextManufacturedProductionScheduleData(string strProductionScheduleDisplayPath) 
		{
			if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NextManufacturedProductionScheduleData(strProductionScheduleDisplayPath)");
			}

			// The transaction spans the whole retry loop. Commit runs whenever the loop ends
			// without an exception escaping, which includes the loop ending because the attempt
			// counter reached the limit.
			using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			{				
				// The counter only changes through the ref arguments of the ReliableChannelHelper
				// calls. With a MaxNumberOfRetryAttempts of zero the loop body never runs and no
				// data is loaded.
				int nRetryAttempts = 0;
				while (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// While the session is marked dead and not initializing, no server call is
						// made. The helper is asked to check liveness, and `continue` re-tests the
						// loop condition with the possibly updated counter.
						if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
							continue;
						}

						global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedProductionScheduleData initialData =
							new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedProductionScheduleData();

						// A null path leaves whatever default the contract object has, so null and
						// an explicit value are not sent the same way.
						if (strProductionScheduleDisplayPath != null)
						{
							initialData.ProductionScheduleDisplayPath = strProductionScheduleDisplayPath;
						}

						// The server returns the created record, including its OID, and LoadData
						// copies it in. The session is marked alive only after both steps succeed,
						// and `break` ends the retries.
						LoadData(this.GetChannel().CreateWithInitialData(initialData));
						this.SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (global::System.ServiceModel.CommunicationException ceException)
					{
						// Communication faults are not rethrown here. The helper receives the
						// counter by ref and decides how the next iteration behaves.
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ceException, this.SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException seException)
					{
						// Socket errors get the same handling as communication faults.
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, seException, this.SessionInstance);
					}
					catch (global::System.Exception ex)
					{
						// Any other exception is logged and rethrown, so it leaves the transaction
						// uncommitted and aborts construction.
						global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NextManufacturedProductionScheduleData(string strProductionScheduleDisplayPath): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				ts.Commit();
			}
		}

		/// <summary>
		/// Same create-with-initial-path flow as the obsolete overload, but bound to the given
		/// session, so each adapter connection keeps its own cache and retry settings.
		/// </summary>
		public NextManufacturedProductionScheduleData(string strProductionScheduleDisplayPath, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)			
			: base(session)
		{			
			if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NextManufacturedProductionScheduleData(strProductionScheduleDisplayPath)");
			}
			// The transaction is disposed without Commit if an exception escapes the loop.
			using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			{				
				int nRetryAttempts = 0;
				while (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// Skips the server call while the session is known to be down, letting the
						// helper probe and count the attempt.
						if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
							continue;
						}

						global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedProductionScheduleData initialData =
							new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedProductionScheduleData();

						if (strProductionScheduleDisplayPath != null)
						{
							initialData.ProductionScheduleDisplayPath = strProductionScheduleDisplayPath;
						}

						// LoadData also registers the object in the session cache, so it is
						// findable as soon as this returns.
						LoadData(this.GetChannel().CreateWithInitialData(initialData));
						this.SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (global::System.ServiceModel.CommunicationException ceException)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ceException, this.SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException seException)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, seException, this.SessionInstance);
					}
					catch (global::System.Exception ex)
					{
						// Non-communication failures are not retried.
						global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NextManufacturedProductionScheduleData(string strProductionScheduleDisplayPath, ProxyArch.Session session): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				ts.Commit();
			}
		}

		/// <summary>
		/// Runs after the whole graph is deserialized. The session must be set first because the
		/// cache registration reads _session, and parent links are restored last.
		/// </summary>
		void global::System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			this.SetSessionInstance(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
			
	
			// Only resource objects go back into the static cache, mirroring the IsResourceObject
			// branch in LoadData.
			if ((this._session != null) && (this.IsResourceObject == true)) {
				this._session.ObjectCache.AddStaticNonServer(this.OID,this);
			}
			this.SetParentsAfterDeserialization();
		}
		/// <summary>
		/// Creates an empty record on the server with no initial data. Unlike the path-taking
		/// constructors, this runs without a TransactionScope.
		/// </summary>
		[global::System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use NextManufacturedProductionScheduleData(ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
		public NextManufacturedProductionScheduleData() 
		{
			if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NextManufacturedProductionScheduleData()");
			}

			int nRetryAttempts = 0;
			while (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
						continue;
					}

					// Create() sends nothing, so the display path comes entirely from what the
					// server returns.
					LoadData(this.GetChannel().Create());
					this.SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (global::System.ServiceModel.CommunicationException ceException)
				{
					global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ceException, this.SessionInstance);
				}
				catch (global::System.Net.Sockets.SocketException seException)
				{
					global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, seException, this.SessionInstance);
				}
				catch (global::System.Exception ex)
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NextManufacturedProductionScheduleData(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Session-bound form of the parameterless constructor, with the same retry flow and
		/// likewise no TransactionScope.
		/// </summary>
		public NextManufacturedProductionScheduleData(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) 
			: base(session)
		{
			if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NextManufacturedProductionScheduleData()");
			}

			int nRetryAttempts = 0;
			while (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
						continue;
					}

					// The service is marked alive only after the returned data has been loaded.
					LoadData(this.GetChannel().Create());
					this.SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (global::System.ServiceModel.CommunicationException ceException)
				{
					global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ceException, this.SessionInstance);
				}
				catch (global::System.Net.Sockets.SocketException seException)
				{
					global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, seException, this.SessionInstance);
				}
				catch (global::System.Exception ex)
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NextManufacturedProductionScheduleData(ProxyArch.Session session): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Wraps data already received from the server as a child of parent, with no server call.
		/// Unlike the association overloads, it passes true as the second SetParent argument and
		/// stores no association id.
		/// </summary>
		internal NextManufacturedProductionScheduleData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedProductionScheduleData data, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) 
			: base(session)
		{
			// The parent is set before LoadData runs and before the object is added to the
			// parent's sub-object cache.
			this.SetParent(parent, true, true);

			this.LoadData(data);

			AddToServerObjectSubObjectCache (parent);
		}

		/// <summary>
		/// Like the overload above, but it also records the association id under which parent holds
		/// this object. OnUpdatedAssociation later sends that id to the server.
		/// </summary>
		internal NextManufacturedProductionScheduleData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedProductionScheduleData data, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) 
			: base(session)
		{
 			this.SetParent(parent, false, true);

			this.LoadData(data);
			// _aid is assigned after LoadData, so LoadData itself never sees it.
			this._aid = aid;

			AddToServerObjectSubObjectCache (parent);
		}

		/// <summary>
		/// Builds the object from a server create notification instead of full data, and no
		/// LoadData call is made. The update packets it carries are applied before the recipe list
		/// exists, so they can only reach the display path or the custom hook.
		/// </summary>
		internal NextManufacturedProductionScheduleData(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) 
			: base(session, notificationCreate)
		{
 			this.SetParent(parent, false, true);

			this.UpdateObjectType(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.NextManufacturedProductionScheduleData);

			// A create notification may carry no update, in which case the display path keeps its
			// initial empty string.
			if (notificationCreate.NotificationUpdate != null)
			{
				this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			// Starts with an empty recipe list wired to the three server-forwarding handlers.
			// Because the field is no longer null, a later LoadData takes its reconcile branch
			// rather than rebuilding the list.
			this._fieldNextManufacturedRecipes = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NextManufacturedRecipeDataPS>(this.SessionInstance, this, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.NextManufacturedProductionScheduleData_m_spNextManufacturedRecipes, false, true);
			this._fieldNextManufacturedRecipes.ListAdding += new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnNextManufacturedRecipesAdding);
			this._fieldNextManufacturedRecipes.ListRemoving += new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnNextManufacturedRecipesRemoving);
			this._fieldNextManufacturedRecipes.ListClearing += new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnNextManufacturedRecipesClearing);
			// The object is marked loaded even though only notification data was applied.
			this.IsLoaded = true;
			
			AddToServerObjectSubObjectCache (parent);
		}

		/// <summary>
		/// Creates an empty, loaded placeholder attached to parent under aid, without contacting
		/// the server or loading any data.
		/// </summary>
		internal NextManufacturedProductionScheduleData(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) 
			: base(session)
		{
 			this.SetParent(parent, false, true);

			this.UpdateObjectType(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.NextManufacturedProductionScheduleData);
			
			this._fieldNextManufacturedRecipes = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NextManufacturedRecipeDataPS>(this.SessionInstance, this, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.NextManufacturedProductionScheduleData_m_spNextManufacturedRecipes, false, true);
			this._fieldNextManufacturedRecipes.ListAdding += new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnNextManufacturedRecipesAdding);
			this._fieldNextManufacturedRecipes.ListRemoving += new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnNextManufacturedRecipesRemoving);
			this._fieldNextManufacturedRecipes.ListClearing += new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnNextManufacturedRecipesClearing);
			this._aid = aid;
			this.IsLoaded = true;
			
			AddToServerObjectSubObjectCache (parent);
		}

		/// <summary>
		/// Entry point for callers holding only the base contract type. Data of any other type
		/// fails the `as` cast and is silently ignored.
		/// </summary>
		internal override void LoadDataFromBase(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedProductionScheduleData dataCast =
				data as global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedProductionScheduleData;
			if (dataCast != null)
			{
				this.LoadData(dataCast);
			}
		}
		/// <summary>
		/// Copies one contract snapshot into this proxy under LockObject. IsLoaded is cleared for
		/// the duration and set again only at the very end, so it stays false if any step throws.
		/// </summary>
		internal void LoadData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedProductionScheduleData data)
		{
			lock (this.LockObject)
			{
				// An already loaded resource object is never overwritten, so Reload and repeated
				// loads have no effect on it.
				if (this.IsLoaded == true && this.IsResourceObject == true)
					return;

				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading NextManufacturedProductionScheduleData with OID: {0}", data.OID);
				this.IsLoaded = false;
				// Negative OIDs are looked up in the session's MapOids. For example, -5 becomes
				// 1234 when the map holds -5 → 1234, and stays -5 when it has no entry. The
				// incoming data object itself is modified.
				if (data.OID < 0)
				{
					if (this.SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID = this.SessionInstance.MapOids[data.OID];
					}
				}
				this.SetOid(data.OID);
				base.LoadData(data);
				// The cache entry uses the OID set just above, so it reflects any remapping.
				this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID, this);
				// The path is copied as is, so a null from the server replaces the "" default.
				this._fieldProductionScheduleDisplayPath = data.ProductionScheduleDisplayPath;
 
 
				// First load: build the list, attach the server-forwarding handlers and fill it in
				// the order the server sent. A null recipe collection leaves it empty.
				if (this._fieldNextManufacturedRecipes == null)
				{
					this._fieldNextManufacturedRecipes = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NextManufacturedRecipeDataPS>(this.SessionInstance, this, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.NextManufacturedProductionScheduleData_m_spNextManufacturedRecipes, false, true);
					this._fieldNextManufacturedRecipes.ListAdding += new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnNextManufacturedRecipesAdding);
					this._fieldNextManufacturedRecipes.ListRemoving += new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnNextManufacturedRecipesRemoving);
					this._fieldNextManufacturedRecipes.ListClearing += new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnNextManufacturedRecipesClearing);
					if (data.NextManufacturedRecipes != null)
					{
						foreach (var dataNext in data.NextManufacturedRecipes) {
							global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NextManufacturedRecipeDataPS @new =
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedRecipeDataPS, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NextManufacturedRecipeDataPS>(this.SessionInstance, dataNext, this._fieldNextManufacturedRecipes, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.NextManufacturedProductionScheduleData_m_spNextManufacturedRecipes, false);
							this._fieldNextManufacturedRecipes.AddInternal(@new);
						}
					}
				}
				else
				{
					if (data.NextManufacturedRecipes != null)
					{
						// The removal set is computed from the list as it stands before any
						// additions from this snapshot. It is applied only after the additions
						// below.
						global::System.Collections.Generic.List<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NextManufacturedRecipeDataPS> notPresentItems =
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetListItemsToBeRemoved<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedRecipeDataPS, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NextManufacturedRecipeDataPS>(ref this._fieldNextManufacturedRecipes, data.NextManufacturedRecipes);
						foreach (var dataNext in data.NextManufacturedRecipes) {
							global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NextManufacturedRecipeDataPS @new =
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedRecipeDataPS, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NextManufacturedRecipeDataPS>(this.SessionInstance, dataNext, this._fieldNextManufacturedRecipes, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.NextManufacturedProductionScheduleData_m_spNextManufacturedRecipes, false);
							// GetOrCreateNonserver can return an instance already in the list; the
							// Contains check stops it from being added a second time.
							if (!this._fieldNextManufacturedRecipes.Contains(@new))
							{
								this._fieldNextManufacturedRecipes.AddInternal(@new);
							}
						}
						foreach (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NextManufacturedRecipeDataPS nonPresentItem in notPresentItems)
						{
							// Removal uses the RemoveInternal path of the list, as the additions
							// use AddInternal.
							this._fieldNextManufacturedRecipes.RemoveInternal(nonPresentItem);
						}
					}
					else
					{
						// On a reload, a null recipe collection from the server empties the local
						// list. On first load the same null simply leaves the new list empty.
						this._fieldNextManufacturedRecipes.ClearInternal();
					}
				}
				// Resource objects are also kept in the static cache, which is what the early
				// return at the top of this method relies on.
				if (this.IsResourceObject)
				{
					this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID, this);
				}
				this.UpdateObjectType(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.NextManufacturedProductionScheduleData);
				// The completion hook runs while IsLoaded is still false.
				OnLoadDataComplete(data);
				this.IsLoaded = true;
			}
		}
		/// <summary>
		/// Fetches the current state using this object's OID, parent id and server object id, with
		/// the shared retry loop but no transaction. LoadData discards the result for loaded
		/// resource objects.
		/// </summary>
		public override void Reload()
		{
			if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NextManufacturedProductionScheduleData.Reload()");
			}

			int nRetryAttempts = 0;
			while (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
						continue;
					}

					// Reload needs the identity set by an earlier load; nothing here checks that
					// OID has been assigned.
					global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedProductionScheduleData data = this.GetChannel().Reload(OID, ParentId, ServerObjectId);
					LoadData(data);
					this.SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (global::System.ServiceModel.CommunicationException ceException)
				{
					global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ceException, this.SessionInstance);
				}
				catch (global::System.Net.Sockets.SocketException seException)
				{
					global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, seException, this.SessionInstance);
				}
				catch (global::System.Exception ex)
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NextManufacturedProductionScheduleData.Reload(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
		
		/// <summary>
		/// Adds method for collection NextManufacturedRecipes. 
		/// </summary>
		private int OnNextManufacturedRecipesAdding(object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
		{
			// The handler returns -1 on every path. If the channel call throws, the scope is
			// disposed without Commit and the exception reaches the list operation that raised the
			// event.
			int ret = -1;
			using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			{ 
				// Runs before anything is sent. Only the item's OID goes to the server, and an
				// item that is not a NextManufacturedRecipeDataPS makes the cast throw
				// InvalidCastException.
				this.ValidateObjectSessionInstances(args.Item);
				this.GetChannel().NextManufacturedRecipesAdd(OID, ParentId, ServerObjectId, ((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NextManufacturedRecipeDataPS)args.Item).OID);
				ts.Commit();
			}
			return ret;
		}
		/// <summary>
		/// Remove method for collection NextManufacturedRecipes.
		/// </summary>
		private int OnNextManufacturedRecipesRemoving(object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
		{
			// Mirrors the add handler without the session validation step, and makes a single
			// channel call with no retry loop.
			int ret = -1;
			using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			{ 
				this.GetChannel().NextManufacturedRecipesRemove(OID, ParentId, ServerObjectId, ((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NextManufacturedRecipeDataPS)args.Item).OID);
				ts.Commit();
			}
			return ret;
		}
		/// <summary>
		/// Clear method for collection NextManufacturedRecipes. 
		/// </summary>
		private int OnNextManufacturedRecipesClearing(object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
		{
			int ret = -1;
			using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			{ 
				// Clear sends only the owner's identity; the server clears the whole association.
				this.GetChannel().NextManufacturedRecipesClear(OID, ParentId, ServerObjectId);
				ts.Commit();
			}
			return ret;
		}

		/// <summary>
		/// Declared limit of 200 and default "". The setter below does not enforce the length
		/// itself.
		/// </summary>
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue((int)(200))]
		[System.ComponentModel.DefaultValue("")]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Display path of the production schedule.")]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public string ProductionScheduleDisplayPath
		{
			get 
			{
				return _fieldProductionScheduleDisplayPath;
			}
			set
			{
				// string.Equals is ordinal, and null differs from "". An unchanged value skips the
				// server, the transaction and the rollback record entirely.
				if (string.Equals(this._fieldProductionScheduleDisplayPath, value))
					return;

				using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
				{				
					int nRetryAttempts = 0;
					while (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
							{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
								continue;
							}

							// The server is updated first. If this call fails, the field and the
							// rollback log stay unchanged.
							this.GetChannel().set_ProductionScheduleDisplayPath(OID, ParentId, ServerObjectId, value);
							// The old value is recorded before the overwrite so that IUndo.Undo
							// can put it back if the transaction rolls back.
							RollbackManager.Set(this._fieldProductionScheduleDisplayPath, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NextManufacturedProductionScheduleData_ProductionScheduleDisplayPath, this);
							this._fieldProductionScheduleDisplayPath = value;
							// The alive flag is set only after server and local state agree.
							this.SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (global::System.ServiceModel.CommunicationException ceException)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ceException, this.SessionInstance);
						}
						catch (global::System.Net.Sockets.SocketException seException)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, seException, this.SessionInstance);
						}
						catch (global::System.Exception ex)
						{
							global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NextManufacturedProductionScheduleData:string ProductionScheduleDisplayPath: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					// Reached after success, and also when the retry counter hits the limit
					// without the value being sent, in which case the field keeps its old value.
					ts.Commit();
				}
			}
		}

		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Holds recipe data that belongs to the production schedule.")]
		[System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("NextManufacturedRecipeDataPS", global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		public global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NextManufacturedRecipeDataPS> NextManufacturedRecipes
		{
			// Read-only: callers change membership through the list, whose events forward to the
			// server. The value is null until a constructor or LoadData has created the list.
			get {return this._fieldNextManufacturedRecipes; }			
		}
		/// <summary>
		/// Reports to the server that this object's association, identified by the _aid stored at
		/// construction, has changed. It uses the same retry loop as the other server calls,
		/// without a transaction.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NextManufacturedProductionScheduleData.OnUpdatedAssociation()");
			}

			int nRetryAttempts = 0;
			while (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
						continue;
					}

					// The association id enum travels as its integer value.
					this.GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
					this.SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (global::System.ServiceModel.CommunicationException ceException)
				{
					global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ceException, this.SessionInstance);
				}
				catch (global::System.Net.Sockets.SocketException seException)
				{
					global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, seException, this.SessionInstance);
				}
				catch (global::System.Exception ex)
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NextManufacturedProductionScheduleData.OnUpdatedAssociation(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
		/// <summary>
		/// The channel is looked up from SessionManager on every call by interface name and this
		/// object's session. Nothing is cached in the proxy, so each call uses the session's
		/// current channel.
		/// </summary>
		private global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.INextManufacturedProductionScheduleData GetChannel()
		{
			return 
				(global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.INextManufacturedProductionScheduleData)
				global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.INextManufacturedProductionScheduleData>("INextManufacturedProductionScheduleData", this.SessionInstance);
		}

		/// <summary>
		/// Exposes the raw service channel for this object's session.
		/// </summary>
		object global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
		{
			return this.GetChannel();
		}
		/// <summary>
		/// Routes a server create notification by its association id. Recipe creations go to the
		/// list, which creates the child locally, and any other id goes to the custom hook.
		/// </summary>
		internal override void ProcessCreateNotification (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid = 
					(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int; 
			switch (aid)
			{
				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.NextManufacturedProductionScheduleData_m_spNextManufacturedRecipes :
					// The list is used without a null check, so it must already exist, as it does
					// after any constructor that loads or builds it.
					this._fieldNextManufacturedRecipes.ProcessCreateNotification (notificationCreate);
					break;
				
				default :
					this.OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}
		/// <summary>
		/// Sub-objects are checked first. True means the list consumed the delete; otherwise the
		/// custom hook decides.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			if (this._fieldNextManufacturedRecipes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) 
            { // check sub-objects first.
                return true;
            }
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		/// <summary>
		/// Applies each property packet of a server update. Changes arrive from the server, so
		/// unlike the setter nothing is sent back and no rollback entry is made.
		/// </summary>
		internal override void ProcessUpdateNotification (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			foreach (global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket np in notificationUpdate.Packets)
			{
				int version = np.Version;
				global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId ePropertyId = 
					(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)np.PropertyId_Int; 
				switch (ePropertyId)
				{
					case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NextManufacturedProductionScheduleData_ProductionScheduleDisplayPath :
						// SetVersionAndUpdate receives the packet's version with the field by ref,
						// leaving it to the base class whether the new value replaces the current
						// one.
						this.SetVersionAndUpdate<string>(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NextManufacturedProductionScheduleData_ProductionScheduleDisplayPath, version, ref this._fieldProductionScheduleDisplayPath, (string)np.NewValue);
						break;
					
						default :
						// Property ids this class does not know are passed to the custom hook
						// rather than dropped.
						this.OnCustomProcessUpdateNotification(np);
						break;
				  }
			}
		}
		/// <summary>
		/// Logging wrapper around InternalFindObject. If the search throws, the finally block runs
		/// with ret still null and logs "did not find" before the exception is rethrown.
		/// </summary>
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
		{
			global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject ret = null;
			if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NextManufacturedProductionScheduleData[{1}]:FindObject({0})", nOid, OID);
			}

			try
			{
				ret = this.InternalFindObject(nOid);
			}
			catch (System.Exception ex)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NextManufacturedProductionScheduleData.FindObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}

			finally
			{
				if (ret != null)
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NextManufacturedProductionScheduleData[{2}].FindObject({0}) found object type: {1}", nOid, ret.GetType().Name, OID);
				}
				else
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NextManufacturedProductionScheduleData[{1}].FindObject({0}) did not find Object", nOid, OID);
				}
			}
			return ret;
		}
		/// <summary>
		/// Same wrapper pattern around InternalFindObjectDeep.
		/// </summary>
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
		{
			global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject ret = null;
			if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NextManufacturedProductionScheduleData[{1}]:FindObjectDeep({0})", nOid, OID);
			}

			try
			{
				ret = this.InternalFindObjectDeep(nOid);
			}
			catch (System.Exception ex)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NextManufacturedProductionScheduleData.FindObjectDeep(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}

			finally
			{
				if (ret != null)
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NextManufacturedProductionScheduleData[{2}].FindObjectDeep({0}) found object type: {1}", nOid, ret.GetType().Name, OID);
				}
				else
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NextManufacturedProductionScheduleData[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
				}
			}
			return ret;
		}
		/// <summary>
		/// The dictionary is required because children are accumulated into it. The finally block
		/// logs its size whether the walk succeeded or threw.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			if (dictServerObjects == null) 
				throw new global::System.ArgumentNullException("dictServerObjects");

			if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NextManufacturedProductionScheduleData[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
			}

			try
			{
				this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (System.Exception ex)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NextManufacturedProductionScheduleData.GetChildServerObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}

			finally
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NextManufacturedProductionScheduleData[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
			}
		}
		/// <summary>
		/// Collects this object and its sub-objects into the caller's list through
		/// InternalGetChildSubObjects, rejecting a null list up front.
		/// </summary>
		public override void GetChildSubObjects (global::System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) 
		{
			if (childObjects == null)
				throw new global::System.ArgumentNullException("childObjects");

			try
			{
				this.InternalGetChildSubObjects(childObjects);
			}
			catch (System.Exception ex)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NextManufacturedProductionScheduleData.GetChildSubObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Same wrapper pattern around InternalFindServerObject.
		/// </summary>
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject ret = null;
			if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NextManufacturedProductionScheduleData[{1}]:FindServerObject({0})", nServerObjectId, OID);
			}

			try
			{
				ret = this.InternalFindServerObject(nServerObjectId);
			}
			catch (System.Exception ex)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NextManufacturedProductionScheduleData.FindServerObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}

			finally
			{
				if (ret != null)
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NextManufacturedProductionScheduleData[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, ret.GetType().Name, OID);
				}
				else
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NextManufacturedProductionScheduleData[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
				}
			}
			return ret;
		}
		/// <summary>
		/// Wrapper that always logs the boolean result, false included when the search throws.
		/// </summary>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			bool ret = false;
			if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting NextManufacturedProductionScheduleData[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
			}

			try
			{
				ret = this.InternalIsReferencedInHierarchy(nOid);
			}
			catch (System.Exception ex)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NextManufacturedProductionScheduleData.IsReferencedInHierarchy(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}

			finally
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NextManufacturedProductionScheduleData[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, ret, OID);
			}
			return ret;
		}
		/// <summary>
		/// Rollback callback. Only the first recorded property of the operation is used, and the
		/// old value goes straight into the field without a server call, since the rolled-back
		/// transaction's server side is not contacted here.
		/// </summary>
		void global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
		{
			global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty oldValue = operation[0];
			global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId ePropertyId = oldValue.Id;
			object obj = oldValue.Value;

			switch (ePropertyId)
			{
				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NextManufacturedProductionScheduleData_ProductionScheduleDisplayPath :
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + ePropertyId + "] Value ] [" + this._fieldProductionScheduleDisplayPath + "] Orig Value = [" + obj + "].", "Undo");
					// The current value is swapped out before the old one is written, so obj ends
					// up holding the value that was replaced.
					object ProductionScheduleDisplayPath = this._fieldProductionScheduleDisplayPath;
					this._fieldProductionScheduleDisplayPath = (string)obj;
					obj = ProductionScheduleDisplayPath;
					break;
				
					default :
					// Unknown property ids are handed to the custom undo hook along with the
					// recorded value.
					obj = this.OnCustomUndo(ePropertyId, obj);
					break;
			}
		}
		/// <summary>
		/// Search order: this object, then objects inside the recipe list, then the list itself by
		/// its own OID, then the custom hook. The first match wins.
		/// </summary>
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
		{
			try
			{
				if (this.OID == nOid)
				{
					return this;
				}

				global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject ret = null;
				if (this._fieldNextManufacturedRecipes != null)
				{
					ret = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldNextManufacturedRecipes).InternalFindObject(nOid);
					if (ret != null)
					{
						return ret;
					}
					if (this._fieldNextManufacturedRecipes.OID == nOid)
					{
						return this._fieldNextManufacturedRecipes;
					}
				}

				ret = OnInternalFindObject(nOid);
				return ret;
			}
			catch (global::System.Exception ex)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NextManufacturedProductionScheduleData.InternalFindObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Same order as InternalFindObject, using the deep search of the list.
		/// </summary>
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject ret = null;
				if (this.OID == nOid)
				{ 
					return this;
				}

				if (this._fieldNextManufacturedRecipes != null)
				{
					ret = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldNextManufacturedRecipes).InternalFindObjectDeep(nOid);
					if (ret != null)
					{
						return ret;
					}
					if (this._fieldNextManufacturedRecipes.OID == nOid)
					{
						return this._fieldNextManufacturedRecipes;
					}
				}

				ret = OnInternalFindObjectDeep(nOid);
				return ret;
			}
			catch (global::System.Exception ex)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NextManufacturedProductionScheduleData.InternalFindObjectDeep(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Unlike the OID searches, this object itself is never a match. Only the list's server
		/// objects and the custom hook are searched.
		/// </summary>
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject ret = null;
				if (this._fieldNextManufacturedRecipes != null)
				{
					ret = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldNextManufacturedRecipes).InternalFindServerObject(nServerObjectId);
					if (ret != null)
					{
						return ret;
					}
				}

				ret = OnInternalFindServerObject(nServerObjectId);
				return ret;
			}
			catch (global::System.Exception ex)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NextManufacturedProductionScheduleData.InternalFindServerObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
 			try
			{
				// The level is incremented before descending, so children are reported one level
				// below the caller. A call with 0 passes 1 to the list and the hook.
				nHierarchyLevel++;
				if (this._fieldNextManufacturedRecipes != null)
				{ // don't overwrite a resource objects parent.
					// A resource-object list is not walked, so its contents are not collected
					// under this parent.
					if (!((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldNextManufacturedRecipes).IsResourceObject)
					{
						((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldNextManufacturedRecipes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
				}
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (global::System.Exception ex)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NextManufacturedProductionScheduleData.InternalGetChildServerObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Adds this object first, then the list contents unless the list is a resource or named
		/// object, then whatever the custom hook adds.
		/// </summary>
		public override void InternalGetChildSubObjects(global::System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) 
		{
			try
			{
				childObjects.Add(this);
				if (this._fieldNextManufacturedRecipes != null)
				{ // don't overwrite a resource objects parent.
					if (!((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldNextManufacturedRecipes).IsResourceObject && !((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldNextManufacturedRecipes).IsNamedObject)
					{
						((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldNextManufacturedRecipes).InternalGetChildSubObjects(childObjects);
					}
				}
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (global::System.Exception ex)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NextManufacturedProductionScheduleData.InternalGetChildSubObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// True if the OID is this object, anything in the recipe list, the list itself, or
		/// something the custom hook reports.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				if (this.OID == nOid)
				{
					return true;
				}

				if (this._fieldNextManufacturedRecipes != null)
				{
					if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldNextManufacturedRecipes).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					if (this._fieldNextManufacturedRecipes.OID == nOid)
					{
						return true;
					}
				}

				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (global::System.Exception ex)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NextManufacturedProductionScheduleData.InternalIsReferencedInHierarchy(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Null until a constructor or LoadData creates it. The Internal* and Find methods check
		/// for null, but ProcessCreateNotification and ProcessDeleteSubObjectNotification do not.
		/// </summary>
		private global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NextManufacturedRecipeDataPS> _fieldNextManufacturedRecipes = null;
		/// <summary>
		/// Starts as "", matching the property's DefaultValue, until load, notification or setter
		/// replaces it.
		/// </summary>
		private string _fieldProductionScheduleDisplayPath = "";
 
	}
}
