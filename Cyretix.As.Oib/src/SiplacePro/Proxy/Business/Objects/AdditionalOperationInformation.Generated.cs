using System;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ContractsArch = Cyretix.As.Oib.SiplacePro.Contracts;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	[global::System.Serializable()]
	public sealed class AdditionalOperationInformation : ProxyArch.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback , ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
	{
		// Contains key/value pairs of ComponentShape/ValidPlacementOption  
		private ProxyArch.Collections.DictionaryProxy<ComponentShape, ValidPlacementOption> _fieldValidPlacementOptions;
		
		/// <summary>
		/// Runs after the whole object graph has been deserialized. It reattaches this object to a
		/// session, which is not part of the serialized data.
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			// The deserialization session has to be set before the cache lookup below, because
			// _session is read right after it.
			SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
			if (this._session != null)
			{
				if (IsResourceObject)
				{
					// Only resource objects go back into the static cache after deserialization.
					// Ordinary objects are left out of it.
					this._session.ObjectCache.AddStaticNonServer(OID_Long, this);
				}
			}
			// Parent links are restored last, after the object has its session.
			SetParentsAfterDeserialization();
		}
		
		/// <summary>
		/// Constructor - Uses the session of the first loaded adapter
		/// </summary>
		[global::System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use "
					+ "AdditionalOperationInformation(ProxyArch.Session session) if you are connecting to more "
					+ "than one adapter.")]
		public AdditionalOperationInformation() : 
				base()
		{
		    if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
			    Common.Proxy.Logging.Logger.DoLog("Starting AdditionalOperationInformation()");
			}
			
			// The retry loop runs until the session's MaxNumberOfRetryAttempts is reached.
			// intRetryCounter is passed by ref, so ForceCheckAlive and HandleCommunicationError
			// decide how far each failure moves the counter. If MaxNumberOfRetryAttempts is 0 or
			// less, the server is never called and the object is left unloaded without an
			// exception.
			int intRetryCounter = 0;
			lock(LockObject)
			{
				while(intRetryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// While the service is marked dead, the channel is not used until
						// ForceCheckAlive has run. During session initialization the call goes
						// ahead even if the service is not yet marked alive.
						if(!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
						{
						    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref intRetryCounter);
						}
						else
						{
							// The server creates the object and its data is loaded into this proxy
							// while LockObject is held.
							this.LoadData(this.GetChannel().Create());
							
							// A successful call marks the service alive again, so other objects in
							// the session stop probing before they call.
							this.SessionInstance.IsServiceAlive = true;
							return;
						}
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						// Connection and socket failures are retried. Any other exception is
						// logged and rethrown at once, with no retry.
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref intRetryCounter, ex, this.SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref intRetryCounter, se, this.SessionInstance);
					}
					catch (Exception ex)
					{
						Common.Proxy.Logging.Logger.DoLog("AdditionalOperationInformation(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
		                throw;
					}
				}
			}
		}
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="session">The current session</param>
		public AdditionalOperationInformation(ProxyArch.Objects.Session session): 
				base(session)
		{
		    if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
			    Common.Proxy.Logging.Logger.DoLog("Starting AdditionalOperationInformation(ProxyArch.Session session)");
			}
			
			int intRetryCounter = 0;
			// The same retry pattern as the parameterless constructor, but bound to the given
			// session instead of the first loaded adapter.
			lock(LockObject)
			{
				while(intRetryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
						{
						    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref intRetryCounter);
						}
						else
						{
							this.LoadData(this.GetChannel().Create());
							
							this.SessionInstance.IsServiceAlive = true;
							return;
						}
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref intRetryCounter, ex, this.SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref intRetryCounter, se, this.SessionInstance);
					}
					catch (Exception ex)
					{
						Common.Proxy.Logging.Logger.DoLog("AdditionalOperationInformation(ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
		                throw;
					}
				}
			}
		}
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="data">The AdditionalOperationInformation data</param>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", 
				Justification = "Generated code")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", 
				Justification = "Generated code")]
		internal AdditionalOperationInformation(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdditionalOperationInformation data, ProxyArch.Interfaces.IObject parent, 
				ProxyArch.Objects.Session session) : 
				base(session)
		{
		    // The parent is set before LoadData, because loading registers this object and its
		    // collection in caches that are tied to the parent hierarchy.
		    SetParent(parent, false, true);
			
		    LoadData(data);
		    AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="data">The AdditionalOperationInformation data</param>
		/// <param name="parent">The parent object</param>
		/// <param name="aid">The AID</param>
		/// <param name="session">The current session</param>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity",
				Justification = "Generated code")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling",
				Justification = "Generated code")]
		internal AdditionalOperationInformation(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdditionalOperationInformation data, ProxyArch.Interfaces.IObject parent, 
				Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, ProxyArch.Objects.Session session) : 
				base(session)
		{
		    SetParent(parent, false, true);
			
		    LoadData(data);
		    // _aid is set after LoadData and before the object is added to the parent's sub-object
		    // cache. OnUpdatedAssociation later sends it as an int to tell the server which
		    // association changed.
		    _aid = aid;
		    AddToServerObjectSubObjectCache(parent);
		}

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity",
				Justification = "Generated code")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling",
				Justification = "Generated code")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity",
				Justification = "Generated code")]
		internal AdditionalOperationInformation(ProxyArch.Interfaces.IObject parent, 
			Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session) : 
			base(session, notificationCreate)
		{
		    SetParent(parent, false, true);
			UpdateObjectType(ProxyTypes.ObjectType.AdditionalOperationInformation);
			
			if (notificationCreate.NotificationUpdate != null)
			{
			    ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			
			// The single false flag is passed to the DictionaryProxy. The same list is used
			// everywhere the collection is built, so changes stay consistent.
			var lstParameters = new global::System.Collections.Generic.List<bool>();
			lstParameters.Add(false);
			
			_fieldValidPlacementOptions = new ProxyArch.Collections.DictionaryProxy<ComponentShape, ValidPlacementOption>
					(SessionInstance, this, ProxyTypes.AssociationId.AdditionalOperationInformation_m_spValidPlacementOptions, false, lstParameters);
			
			// The handlers are attached before IsLoaded is set, so from then on every change to
			// ValidPlacementOptions is sent to the server.
			_fieldValidPlacementOptions.DictionaryAdding += OnValidPlacementOptionsAdding;
			_fieldValidPlacementOptions.DictionaryRemoving += OnValidPlacementOptionsRemoving;
			_fieldValidPlacementOptions.DictionaryClearing += OnValidPlacementOptionsClearing;
			
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// Used by client to create new instance
		/// </summary>
		/// <param name="parent">The parent object</param>
		/// <param name="aid">The AID</param>
		/// <param name="session">The current session</param>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", 
				Justification = "Generated code")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", 
				Justification = "Generated code")]
		internal AdditionalOperationInformation(ProxyArch.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId 
				aid, ProxyArch.Objects.Session session) : 
				base(session)
		{
		    SetParent(parent, false, true);
			UpdateObjectType(ProxyTypes.ObjectType.AdditionalOperationInformation);
			
			var lstParameters = new global::System.Collections.Generic.List<bool>();
			lstParameters.Add(false);
			
			_fieldValidPlacementOptions = new ProxyArch.Collections.DictionaryProxy<ComponentShape, ValidPlacementOption>
					(SessionInstance, this, ProxyTypes.AssociationId.AdditionalOperationInformation_m_spValidPlacementOptions, false, lstParameters);
			
			_fieldValidPlacementOptions.DictionaryAdding += OnValidPlacementOptionsAdding;
			_fieldValidPlacementOptions.DictionaryRemoving += OnValidPlacementOptionsRemoving;
			_fieldValidPlacementOptions.DictionaryClearing += OnValidPlacementOptionsClearing;
			
			_aid = aid;

			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		
        /// <summary>
		/// Loads the object data.
		/// </summary>
		/// <param name="data">Contain the required data.</param>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2234:PassSystemUriObjectsInsteadOfStrings",
				Justification = "Generated code")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "data-1", 
				Justification = "Generated code")]
		internal override void LoadDataFromBase(ContractsArch.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// Data of any other contract type is ignored without a message.
			var specificData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdditionalOperationInformation;
			if(specificData != null)
			{
				LoadData(specificData);
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", 
				Justification = "Generated code")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", 
				Justification = "Generated code")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily", 
				Justification = "Generated code")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", 
				Justification = "Generated code")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", 
				Justification = "Generated code")]
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdditionalOperationInformation data)
		{
			lock(this.LockObject)
			{
			    Common.Proxy.Logging.Logger.DoLog("Loading AdditionalOperationInformation with OID: {0}", 
						new object[]{data.OID_Long});

				// If already loaded and the reference is a resource object then don't load it!
				// The resource objects are shared among all collections and don't need to be reloaded 
				if(this.IsLoaded && this.IsResourceObject)
				{
					return;
				}
				// IsLoaded stays false from here until the last line, so a load that throws leaves
				// the object marked unloaded.
				this.IsLoaded = false;
				
				// A negative OID is replaced by the server OID the session has mapped to it, so an
				// object first created on the client gets its server identity on reload. Negative
				// OIDs with no mapping are kept as they are.
				if ((data.OID_Long < 0) && this.SessionInstance.MapOids.ContainsKey(data.OID_Long) )
				{
					data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
				}
				SetOid(data.OID_Long);
				
				base.LoadData(data);
				
				this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
				
				#region ValidPlacementOptions
				// The collection is built on the first load only. On later loads the existing
				// instance is updated in place, so any handler or reference held on
				// ValidPlacementOptions stays valid.
				if (this._fieldValidPlacementOptions == null)
				{
					var lstParameters = new global::System.Collections.Generic.List<bool>();
					lstParameters.Add(false);
					
					// A resource object's collection gets no association id and no change
					// handlers, so changes made to it locally are never sent to the server by this
					// object.
					if (this.IsResourceObject)
					{
						this._fieldValidPlacementOptions = new ProxyArch.Collections.DictionaryProxy<ComponentShape, ValidPlacementOption>
								(this.SessionInstance, this, false, lstParameters);
					}
					else
					{
						this._fieldValidPlacementOptions = new ProxyArch.Collections.DictionaryProxy<ComponentShape, ValidPlacementOption>
								(this.SessionInstance, this, ProxyTypes.AssociationId.AdditionalOperationInformation_m_spValidPlacementOptions, 
								false, lstParameters);
						
						this._fieldValidPlacementOptions.DictionaryAdding += OnValidPlacementOptionsAdding;
						this._fieldValidPlacementOptions.DictionaryRemoving += OnValidPlacementOptionsRemoving;
						this._fieldValidPlacementOptions.DictionaryClearing += OnValidPlacementOptionsClearing;
					}
				
				    // Add new items
				    if(data.ValidPlacementOptions != null)
				    {
						// The collection is built here from the server data with AddInternal,
						// which is used throughout the load, so filling it from the server does
						// not call the add handler and echo each entry back to the server.
						foreach (global::System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, 
								Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidPlacementOption> kvp in data.ValidPlacementOptions)
						{
							var key = kvp.Key;
							ComponentShape serverKey = 
									Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, 
									ComponentShape>(this.SessionInstance, key);
						
							var value = kvp.Value;
							var value2 = Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidPlacementOption, 
									ValidPlacementOption>(this.SessionInstance, value, this._fieldValidPlacementOptions, 
									ProxyTypes.AssociationId.AdditionalOperationInformation_m_spValidPlacementOptions, false);
						
							// Entries whose shape key cannot be resolved to a proxy object are
							// skipped, so the collection can hold fewer entries than the server
							// data.
							if(serverKey != null) 
							{
						    	this._fieldValidPlacementOptions.AddInternal(serverKey, value2);
							}
						}
				    }
				}
				else
				{
					// _fieldValidPlacementOptions not null, Remove extra items
				    if(data.ValidPlacementOptions != null)
				    {
						// The keys to remove are collected before any adds or replacements. This
						// way a key added in the loop below is never counted as extra.
						var listItemsToBeRemoved = 
								Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemoved<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, 
								Contracts.Data.Business.Objects.ValidPlacementOption, ComponentShape, ValidPlacementOption>
								(ref this._fieldValidPlacementOptions, (global::System.Collections.Generic.IDictionary<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, 
								Contracts.Data.Business.Objects.ValidPlacementOption>)data.ValidPlacementOptions);

				        // Update or create dictionary items
						foreach (global::System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, 
								Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidPlacementOption> kvp in data.ValidPlacementOptions)
						{
							var key = kvp.Key;
							ComponentShape serverKey = 
									Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape,
										ComponentShape> (this.SessionInstance, key);
					
							var value = kvp.Value;
							var value2 = Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidPlacementOption, ValidPlacementOption>(this.SessionInstance, value, this._fieldValidPlacementOptions, ProxyTypes.AssociationId.AdditionalOperationInformation_m_spValidPlacementOptions, false);
						
							if(serverKey != null) 
							{
							    var exists = this._fieldValidPlacementOptions.ContainsKey(serverKey);
								// An entry is replaced only when the resolved value is a different
								// instance. If GetOrCreateNonserver returned the cached instance
								// already stored under that key, the entry is left alone and no
								// remove/add is recorded.
								if (exists && !ReferenceEquals(value2, this._fieldValidPlacementOptions[serverKey]))
								{
									// replace with new value
									this._fieldValidPlacementOptions.RemoveInternal(serverKey);
						            this._fieldValidPlacementOptions.AddInternal(serverKey, value2);
								}
								else if(!exists)
								{
						        	this._fieldValidPlacementOptions.AddInternal(serverKey, value2);
								}
							}
						}
						
				        // Remove listItemsToBeRemoved
				        foreach(var item in listItemsToBeRemoved)
				        {
				            // Removal runs last, after all adds and replacements. For example,
				            // with local keys {A, B} and server keys {B, C}, B is checked, C is
				            // added and then A is removed, leaving {B, C}.
				            this._fieldValidPlacementOptions.RemoveInternal(item);
				        }
				    }
				    else
				    {
				        // A null collection in the server data means the server has no entries, so
				        // the local collection is emptied rather than left unchanged.
				        this._fieldValidPlacementOptions.ClearInternal();
				    }
				}
				#endregion
				
				// Resource objects are also put in the session's static cache so later loads and
				// deserialization can reach this same shared instance by OID.
				if (IsResourceObject)
				{
					this.SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}
			                
				UpdateObjectType(ProxyTypes.ObjectType.AdditionalOperationInformation);
				// OnLoadDataComplete runs before IsLoaded is set to true, so code it calls still
				// sees the object as loading.
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}
		
		/// <summary>
		/// Refresh/reload the current object with the data of its SPI Service counter part
		/// </summary>
		/// <remarks></remarks>
		public override void Reload()
		{
		    // Write debug to logfile
		    if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
			    Common.Proxy.Logging.Logger.DoLog("Starting AdditionalOperationInformation.Reload()");
			}
			
			int intRetryCounter = 0;
			lock(LockObject)
			{
				while(intRetryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
						{
						    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref intRetryCounter);
						}
						else
						{
							// Reload fetches by OID, parent id and server object id, and then goes
							// through the same LoadData merge, so the collection instance is kept.
							var data = this.GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
							
							LoadData(data);
							
							this.SessionInstance.IsServiceAlive = true;
							return;
						}
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref intRetryCounter, ex, this.SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref intRetryCounter, se, this.SessionInstance);
					}
					catch (Exception ex)
					{
						Common.Proxy.Logging.Logger.DoLog("AdditionalOperationInformation.Reload(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
		                throw;
					}
				}
			}
		}
		
		#region Internaly called dictionary methods
		/// <summary>
		/// Adds the key/value to the dictionary
		/// </summary>
		/// <param name="sender">Sender of the event</param>
		/// <param name="args">The arguments</param>
		private long OnValidPlacementOptionsAdding(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
		{
			long nAddSubObjectOid = -1;
            // Each change runs in its own transaction scope and is committed only after the server
            // call succeeds. If the call throws, the scope is disposed without a commit.
            using (var transScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
			    // Key and value must belong to this object's session before their OIDs are sent to
			    // the server.
			    ValidateObjectSessionInstances(args.Key);
			    ValidateObjectSessionInstances(args.Value);

				lock(this.LockObject)
				{
					// The key must be a ComponentShape and the value a ValidPlacementOption. Any
					// other type fails on the cast before the server is called.
					this.GetChannel().ValidPlacementOptionsAdd_Long(OID_Long, ParentId_Long, ServerObjectId, 
							((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape)(args.Key)).OID_Long, 
							((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ValidPlacementOption)(args.Value)).OID_Long);
				}

				transScope.Commit();
			}
			// The value is always -1, because no sub-object OID is produced here.
			return nAddSubObjectOid;
		}
		
		/// <summary>
		/// Remove the key/value from the dictionary
		/// </summary>
		/// <param name="sender">Sender of the event</param>
		/// <param name="args">The arguments</param>
		private long OnValidPlacementOptionsRemoving(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
		{
			long nAddSubObjectOid = -1;
			using (var transScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				lock(this.LockObject)
				{
					// Only the shape OID is sent. The server removes the entry by its key.
					this.GetChannel().ValidPlacementOptionsRemove_Long(OID_Long, ParentId_Long, ServerObjectId, 
							((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape)(args.Key)).OID_Long);
				}

				transScope.Commit();
			}
			return nAddSubObjectOid;
		}
		
		/// <summary>
		/// Clear all dictionary entries.
		/// </summary>
		/// <param name="sender">Sender of the event</param>
		/// <param name="args">The arguments</param>
		private long OnValidPlacementOptionsClearing(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
		{
			long nAddSubObjectOid = -1;
			using (var transScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				lock(LockObject)
				{
					// Clear sends only this object's identity. The server empties the whole
					// collection in one call.
					GetChannel().ValidPlacementOptionsClear_Long(OID_Long, ParentId_Long, ServerObjectId);
				}

				transScope.Commit();
			}
			return nAddSubObjectOid;
		}
		#endregion
		

		#region Properties
		/// <summary>
		/// Contains key/value pairs of ComponentShape/ValidPlacementOption
		/// </summary>
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The collection contains all head operation mode restrictions for the " +
				"whole recipe.")]
		[global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("ComponentShape",
				global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, 
				global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.ServerObject, 
				global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ValidPlacementOptionCollection_Token1)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("ValidPlacementOption",
				global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, 
				global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, 
				global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ValidPlacementOptionCollection_Token2)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(
				global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		public ProxyArch.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ValidPlacementOption> 
				ValidPlacementOptions
		{
			// Always returns the same collection instance after the first load. It is null only if
			// the object was never loaded or created.
			get 
			{
				return _fieldValidPlacementOptions; 
			}
			}
		#endregion

		#region Methods
		/// <summary>
		/// Called by the adapter if the list has changed (adding, removing)
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
		    // Write debug to logfile
		    if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
			    Common.Proxy.Logging.Logger.DoLog("Starting AdditionalOperationInformation.OnUpdatedAssociation()");
			}
			
			int intRetryCounter = 0;
			lock(LockObject)
			{
				while(intRetryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
						{
						    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref intRetryCounter);
						}
						else
						{
							
							// Sent after an entry of the association changed. _aid identifies
							// which association this object belongs to and is passed as an int.
							GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
							
							this.SessionInstance.IsServiceAlive = true;
							return;
						}
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref intRetryCounter, ex, this.SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref intRetryCounter, se, this.SessionInstance);
					}
					catch (Exception ex)
					{
						Common.Proxy.Logging.Logger.DoLog("AdditionalOperationInformation.OnUpdatedAssociation(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
		                throw;
					}
				}
			}
		}
		
		/// <summary>
		/// Gets the channel from the session instance.
		/// </summary>
		/// <returns>Instance of channel interface</returns>
		private Contracts.Service.Business.Objects.IAdditionalOperationInformation GetChannel()
		{
			// The channel is looked up from the session on every call and is not stored on the
			// object. This means a reconnect is picked up on the next call.
			return ProxyArch.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.IAdditionalOperationInformation>("IAdditionalOperationInformation", this.SessionInstance);
		}

		/// <summary>
		/// Runs GetChannel()  .
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ComponentModel.Design", "1.4.0.0")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1811:AvoidUncalledPrivateCode",
				Justification="Should be used in custom code")]
		object ProxyArch.Interfaces.IProxy.GetProxy()
		{
		    return GetChannel();
		}
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", 
				Justification = "Generated code")]
        internal override void ProcessCreateNotification(
				Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
		    // Create notifications with this association id belong to the collection. All others
		    // go to the custom handler.
		    if (notificationCreate.AID_Int == 467)
		    {
		        _fieldValidPlacementOptions.ProcessCreateNotification(notificationCreate);
		        return;
		    }
		    
		    OnCustomProcessCreateNotification(notificationCreate);
		}
		
		/// <summary>
		/// Processing the structure update.
		/// </summary>
		/// <param name="nDeleteSubObjectOid">OID of the subobject, which is the root of the children to be deleted</param>
		/// <returns>True if operation was successful; false otherwise</returns>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
		    // The collection is asked first. The custom handler runs only if the collection did
		    // not own the deleted sub-object.
		    if (_fieldValidPlacementOptions.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
		    {
		        return true;
		    }
		    
		    return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		
		/// <summary>
		/// Determines the object, which is to be updated, and passes the UpdateData to it.
		/// </summary>
		/// <param name="notificationUpdate">Notification update data for an object</param>
		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// Every packet is passed to the custom handler. This class has no properties of its
			// own to update from a packet.
			foreach(var updatePack in notificationUpdate.Packets)
			{
				var version = updatePack.Version;
                var nPropertyId = updatePack.PropertyId_Int;
                
                OnCustomProcessUpdateNotification(updatePack);
			}
		}
		
		/// <summary>
		/// Finds an object by OID via binary search.
		/// </summary>
		/// <param name="nOid">The OID in question.</param>
		/// <returns>Object</returns>
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindObject(int nOid)
		{
			// The int OID is widened to long without loss.
			return FindObject((long) nOid);
		}
		
		/// <summary>
		/// Finds an object by OID via binary search.
		/// </summary>
		/// <param name="nOid">The OID in question.</param>
		/// <returns>Object</returns>
		public override ProxyArch.Interfaces.IObject FindObject(long nOid)
		{
		    // Write debug to logfile
		    if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting AdditionalOperationInformation[{1}]:FindObject({0})",
						new object[] { nOid, OID_Long });
			}

			// finalResult stays null if the search throws, so the finally block then logs "did not
			// find" after the error entry.
			ProxyArch.Interfaces.IObject finalResult = null;

			try
			{
				finalResult = InternalFindObject(nOid);
				return finalResult;
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("AdditionalOperationInformation.FindObject(): Got exception!", 
						Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (finalResult != null)
				{
				    Common.Proxy.Logging.Logger.DoLog("AdditionalOperationInformation[{2}].FindObject({0}) found object type: {1}",
				            new object[] { nOid, finalResult.GetType().Name, OID_Long });
				}
				else
				{
				    Common.Proxy.Logging.Logger.DoLog("AdditionalOperationInformation[{1}].FindObject({0}) did not find Object",
				            new object[] { nOid, OID_Long });
				}
			}
		}

		/// <summary>
		/// Finds an object by OID. This method compares each OID with a linear search.
		/// </summary>
		/// <param name="nOid">The OID in question</param>
		/// <returns>Object</returns>
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long) nOid);
		}
		
		/// <summary>
		/// Finds an object by OID. This method compares each OID with a linear search.
		/// </summary>
		/// <param name="nOid">The OID in question</param>
		/// <returns>Object</returns>
		public override ProxyArch.Interfaces.IObject FindObjectDeep(long nOid)
		{
		    // Write debug to logfile
		    if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting AdditionalOperationInformation[{1}]:FindObjectDeep({0})",
						new object[] { nOid, OID_Long });
			}

			ProxyArch.Interfaces.IObject finalResult = null;

			try
			{
				finalResult = InternalFindObjectDeep(nOid);
				return finalResult;
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("AdditionalOperationInformation.FindObjectDeep(): Got exception!", 
						Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (finalResult != null)
				{
				    Common.Proxy.Logging.Logger.DoLog("AdditionalOperationInformation[{2}].FindObjectDeep({0}) found object type: {1}",
				            new object[] { nOid, finalResult.GetType().Name, OID_Long });
				}
				else
				{
				    Common.Proxy.Logging.Logger.DoLog("AdditionalOperationInformation[{1}].FindObjectDeep({0}) did not find Object",
				            new object[] { nOid, OID_Long });
				}
			}
		}

		/// <summary>
		/// Gets all child server objects, optionally only those loaded, and puts
		/// them in the dictionary.
		/// </summary>
		/// <remarks>
		/// The caller must clear the dictionary if it wants to use this method to get just the
		/// objects in the hierarchy below the starting object.
		/// </remarks>
		/// <param name="bOnlyIncludeLoaded">true to only include loaded server objects.</param>
		/// <param name="nHierarchyLevel">Current level in hierarchy, the caller should always pass 0 as
		/// the starting point. Recursive calls will then increment by 1 and propegate downward through the hierarchy.</param>
		/// <param name="dictServerObjects">Dictionary that is populated with all ServerObjects.</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
			System.Collections.Generic.Dictionary<Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			if (dictServerObjects == null)
			{
				throw new System.ArgumentNullException("dictServerObjects");
			}
			
		    // Write debug to logfile
		    if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting AdditionalOperationInformation[{2}]:GetChildServerObjects({0},{1})",
						new object[] { bOnlyIncludeLoaded, nHierarchyLevel, OID_Long });
			}

			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("AdditionalOperationInformation.GetChildServerObjects(): Got exception!", 
						Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The count in this log line includes whatever the caller's dictionary already
				// held before the call.
				Common.Proxy.Logging.Logger.DoLog("AdditionalOperationInformation[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",
						new object[] { bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count });
			}
		}
		
		/// <summary>
		/// Gets all child subobjects including following sibling and their children
		/// </summary>
		/// <param name="childObjects">List of objects, which is extended</param>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists", MessageId = "childObjects-1", 
				Justification = "Caller owns the returned set")]
		public override void GetChildSubObjects(System.Collections.Generic.List<ProxyArch.Interfaces.IObject> childObjects)
		{
			if (childObjects == null)
			{
				throw new System.ArgumentNullException("childObjects");
			}
			
		    try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("AdditionalOperationInformation.GetChildSubObjects(): Got exception!", 
						Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		/// <summary>
		/// Finds a ServerObject in the catalog.
		/// </summary>
		/// <param name="nServerObjectId">The AID in question</param>
		/// <returns>Object</returns>
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long) nServerObjectId);
		}

		/// <summary>
		/// Finds a ServerObject in the catalog.
		/// </summary>
		/// <param name="nServerObjectId">The AID in question</param>
		/// <returns>Object</returns>
		public override ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId)
		{
		    // Write debug to logfile
		    if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting AdditionalOperationInformation[{1}]:FindServerObject({0})",
						new object[] { nServerObjectId, OID_Long });
			}

			ProxyArch.Interfaces.IObject finalResult = null;

			try
			{
				finalResult = InternalFindServerObject(nServerObjectId);
				return finalResult;
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("AdditionalOperationInformation.FindServerObject(): Got exception!", 
						Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (finalResult != null)
				{
				    Common.Proxy.Logging.Logger.DoLog("AdditionalOperationInformation[{2}].FindServerObject({0}) found object type: {1}",
				            new object[] { nServerObjectId, finalResult.GetType().Name, OID_Long });
				}
				else
				{
				    Common.Proxy.Logging.Logger.DoLog("AdditionalOperationInformation[{1}].FindServerObject({0}) did not find Object",
				            new object[] { nServerObjectId, OID_Long });
				}
			}
		}
		
		/// <summary>
		/// Used to determine, if the object in question is referenced as a child in this hierarchy at all.
		/// Finds an object by OID via binary search.
		/// </summary>
		/// <param name="nOid">The OID in question.</param>
		/// <returns>True: Object is referenced; False: Object is not referenced</returns>
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long) nOid);
		}
		
		/// <summary>
		/// Used to determine, if the object in question is referenced as a child in this hierarchy at all.
		/// Finds an object by OID via binary search.
		/// </summary>
		/// <param name="nOid">The OID in question.</param>
		/// <returns>True: Object is referenced; False: Object is not referenced</returns>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool bResult = false;
			
		    // Write debug to logfile
		    if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting AdditionalOperationInformation[{1}]:IsReferencedInHierarchy({0})",
						new object[] { nOid, OID_Long });
			}

			try
			{
				bResult = InternalIsReferencedInHierarchy(nOid);
				return bResult;
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("AdditionalOperationInformation.IsReferencedInHierarchy(): Got exception!", 
						Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
			    Common.Proxy.Logging.Logger.DoLog("AdditionalOperationInformation[{2}].IsReferencedInHierarchy({0}) returning: {1}",
			            new object[] { nOid, bResult, OID_Long });
			}
		}

        /// <summary>
		/// Method will be called when a client undos an operation.
		/// </summary>
		/// <param name="operation">Contains Id of property, which has been changed and the information about the versions.</param>
		void ProxyArch.Interfaces.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
		{
			// Only the first property in the operation is undone. The custom handler may replace
			// its value before it is written back.
			var prop = operation[0];

		    var propId = prop.Id;
			var value = prop.Value;
		    value = OnCustomUndo(propId, value);
			prop.Value = value;
		}
		
		/// <summary>
		/// Finds an object by OID via hash. This method uses an internal catalog to find the object.
		/// </summary>
		/// <param name="nOid">OID in question</param>
		/// <returns>Object</returns>
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Finds an object by OID via hash. This method uses an internal catalog to find the object.
		/// </summary>
		/// <param name="nOid">OID in question</param>
		/// <returns>Object</returns>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", 
				Justification = "Generated code")]
		public override ProxyArch.Interfaces.IObject InternalFindObject(long nOid)
		{
		    try
			{
				// The search order is: this object, then the collection itself, then the
				// collection's contents, then the custom hook. The first match wins.
				if (OID_Long == nOid)
				{
				    return this;
				}
				
				ProxyArch.Interfaces.IObject result = null;
				#region ValidPlacementOptions
				if (this._fieldValidPlacementOptions != null)
				{
					if(this._fieldValidPlacementOptions.OID_Long == nOid)
					{
						return this._fieldValidPlacementOptions;
					}
				    result = ((ProxyArch.Interfaces.InternalIObject)this._fieldValidPlacementOptions).InternalFindObject(nOid);
					if(result != null)
					{
					    return result;
					}
				}
				#endregion
				
				result = OnInternalFindObject(nOid);
				
				// Result can be null and this has to be returned
				return result;

			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("AdditionalOperationInformation.InternalFindObject(): Got exception!", 
						Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		/// <summary>
		/// Finds an object by OID. This method compares each OID with a linear search.
		/// </summary>
		/// <param name="nOid">The OID in question</param>
		/// <returns>Object</returns>
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Finds an object by OID. This method compares each OID with a linear search.
		/// </summary>
		/// <param name="nOid">The OID in question</param>
		/// <returns>Object</returns>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", 
				Justification = "Generated code")]
		public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid)
		{
	        try
			{
				ProxyArch.Interfaces.IObject result = null;
				if (OID_Long == nOid)
				{
				    return this;
				}
				
				#region ValidPlacementOptions
				if (this._fieldValidPlacementOptions != null)
				{
					if(this._fieldValidPlacementOptions.OID_Long == nOid)
					{
						return this._fieldValidPlacementOptions;
					}
				    result = ((ProxyArch.Interfaces.InternalIObject)this._fieldValidPlacementOptions).InternalFindObjectDeep(nOid);
					if(result != null)
					{
					    return result;
					}
				}
				#endregion
				
				result = OnInternalFindObjectDeep(nOid);
				
		        // Result can be null and this has to be returned
				return result;

			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("AdditionalOperationInformation.InternalFindObjectDeep(): Got exception!", 
						Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Finds an object by OID via hash. This method uses an internal catalog to find the object.
		/// </summary>
		/// <param name="nServerObjectId">AID in question</param>
		/// <returns>Object</returns>
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Finds an object by OID via hash. This method uses an internal catalog to find the object.
		/// </summary>
		/// <param name="nServerObjectId">AID in question</param>
		/// <returns>Object</returns>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", 
				Justification = "Generated code")]
		public override ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
		{
		    try
			{
				ProxyArch.Interfaces.IObject result = null;
				#region ValidPlacementOptions
				// Server objects are searched only in the collection. This object is not itself a
				// server object, so it is not checked.
				if (this._fieldValidPlacementOptions != null)
				{
				    result = ((ProxyArch.Interfaces.InternalIObject)this._fieldValidPlacementOptions).InternalFindServerObject(nServerObjectId);
					if(result != null)
					{
					    return result;
					}
				}
				#endregion
				
				result = OnInternalFindServerObject(nServerObjectId);
				
				// Result can be null and this has to be returned
				return result;

			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("AdditionalOperationInformation.InternalFindServerObject(): Got exception!", 
						Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", 
				Justification = "Generated code")]
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
			System.Collections.Generic.Dictionary<Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
		    try
			{
				// The level is raised once for this object's children and is passed down to both
				// the collection and the custom hook.
				nHierarchyLevel++;
				
				#region ValidPlacementOptions

				// Only inlude collection, if not empty, and not a resource
				if (this._fieldValidPlacementOptions != null)
				{
					// Resource collections are skipped because they are shared. Listing them would
					// add server objects that do not belong to this hierarchy.
					if (!this._fieldValidPlacementOptions.IsResourceObject)
					{
				    	((ProxyArch.Interfaces.InternalIObject)this._fieldValidPlacementOptions).
								InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
				}
				#endregion
				
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("AdditionalOperationInformation.InternalGetChildServerObjects(): Got exception!", 
						Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", 
				Justification = "Generated code")]
		public override void InternalGetChildSubObjects(System.Collections.Generic.List<ProxyArch.Interfaces.IObject> childObjects)
		{
		    try
			{
    			// This object is added before its children, so the list is in parent-first order.
    			childObjects.Add(this);
				
				// Process sub objects if loaded
				#region ValidPlacementOptions

				// Only inlude collection, if not empty, and not a resource, and not a named object
				if (this._fieldValidPlacementOptions != null)
				{
					if (!this._fieldValidPlacementOptions.IsResourceObject)
					{
						// Named and resource collections are left out, because their entries are
						// not owned by this hierarchy.
						if (!this._fieldValidPlacementOptions.IsNamedObject)
						{
							((ProxyArch.Interfaces.InternalIObject)this._fieldValidPlacementOptions).InternalGetChildSubObjects(childObjects);
						}
					}
				}
				#endregion
				
				OnInternalGetChildSubObjects(childObjects);

			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("AdditionalOperationInformation.InternalGetChildSubObjects(): Got exception!", 
						Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Used to determine, if the object in question is referenced as a child in this hierarchy at all.
		/// Finds an object by OID via linear search.
		/// </summary>
		/// <param name="nOid">The OID in question.</param>
		/// <returns>True: Object is referenced; False: Object is not referenced</returns>
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}
		
		/// <summary>
		/// Used to determine, if the object in question is referenced as a child in this hierarchy at all.
		/// Finds an object by OID via linear search.
		/// </summary>
		/// <param name="nOid">The OID in question.</param>
		/// <returns>True: Object is referenced; False: Object is not referenced</returns>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", 
				Justification = "Generated code")]
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
		    try
			{
				// Matches on this object, on the collection or inside the collection count as
				// referenced. Otherwise the custom hook decides.
				if (OID_Long == nOid)
				{
				    return true;
				}
				
				#region ValidPlacementOptions
				if (this._fieldValidPlacementOptions != null)
				{
					if(this._fieldValidPlacementOptions.OID_Long == nOid)
					{
						return true;
					}
				    if (((ProxyArch.Interfaces.InternalIObject)this._fieldValidPlacementOptions).InternalIsReferencedInHierarchy(nOid))
					{
					    return true;
					}
				}
				#endregion
				
				return OnInternalIsReferencedInHierarchy(nOid);

			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("AdditionalOperationInformation.InternalIsReferencedInHierarchy(): Got exception!", 
						Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion
	}
}
