/*
 * Represents a recipe element on the client and forwards its reads and writes to a server through
 * an IRecipeElement channel looked up from the session. Constructors either create the server
 * object or wrap data already fetched, and LoadData copies that data into local fields, maps
 * temporary negative OIDs and registers the instance in the session's object cache. Priority and
 * the Recipe link are held locally, kept current by update notifications, recorded with
 * RollbackManager by their setters and swapped back by Undo. Quantity, ConveyorLane and Setup are
 * fetched from or written to the server on every access. Every server call runs under LockObject
 * inside the same retry loop, and constructors and property setters also run inside a
 * TransactionScope that is committed after that loop.
 */
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ServiceModel;
using System.Runtime.Serialization;
using ProxyData = Cyretix.As.Oib.SiplacePro.Contracts.Data;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Sealed and serializable. After deserialization the IDeserializationCallback handler
	/// reattaches the session and parents. The IUndo implementation restores the Priority and
	/// Recipe values that the setters recorded with RollbackManager.
	/// </summary>
	[Serializable]
	public sealed class RecipeElement : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		// Default constructor
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use " +
			"RecipeElement(ProxyBiz.Recipe objRecipe,int? nPriority, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public RecipeElement(Recipe objRecipe, int? nPriority)
		{
			// Obsolete overload that takes its session from the parameterless base constructor. It
			// creates a new element on the server and passes only the values it was given. A null
			// objRecipe leaves Recipe_Long as the data object was constructed, and a null
			// nPriority does the same for Priority.
			using (var log4NetRuntimeContextScope = new Log4NetRuntimeContextScope("RecipeElement"))
			{
				if (Logger.IsDebugEnabled)
					Logger.DoLog("Starting RecipeElement(objRecipe==null?0:objRecipe.OID,nPriority)");
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					// nAttempts is changed only by reference inside ForceCheckAlive and
					// HandleCommunicationError. The loop therefore ends either at a successful
					// call's break or once those helpers push it to MaxNumberOfRetryAttempts.
					int nAttempts = 0;
					// Holding LockObject for the whole loop serialises this object's server calls
					// with LoadData and the property accessors, which lock the same object.
					// LoadData's own lock re-enters without blocking, because C# locks are
					// reentrant on the owning thread.
					lock (LockObject)
					{
						while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// When the session is marked dead and is not initializing, no call
								// is made in this pass. The liveness check runs instead and the
								// loop tries again.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
								else
								{
									ProxyData.Business.Objects.RecipeElement data = new ProxyData.Business.Objects.RecipeElement();
									if (objRecipe!=null)
										data.Recipe_Long=objRecipe.OID_Long;
									if (nPriority.HasValue)
										data.Priority=nPriority.Value;
									// The server returns the created object's data. LoadData
									// copies it in, assigns the OID and adds this instance to the
									// session cache.
									LoadData(GetChannel().CreateWithInitialData(data));
									// A successful call marks the session alive, so the next call
									// skips the liveness check.
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException communicationException) { ReliableChannelHelper.HandleCommunicationError(ref nAttempts, communicationException, SessionInstance); }
							catch (System.Net.Sockets.SocketException socketException) { ReliableChannelHelper.HandleCommunicationError(ref nAttempts, socketException, SessionInstance); }
							catch (Exception e)
							{ 
								// Exceptions other than communication and socket errors are not
								// retried. They are logged and rethrown, so the scope is disposed
								// without reaching Commit.
								Logger.DoLog("RecipeElement(ProxyBiz.Recipe objRecipe,int? nPriority): Got exception!", Logger.LogLevel.Error, e); 
								throw; 
							}
						}
					}
					// Reached whenever the loop ends without an escaping exception. That includes
					// a loop that stopped because the attempts ran out.
					scope.Commit();
				}
			}
		}
		/// <summary>
		/// Same creation path as the obsolete overload. The difference is that base(session) binds
		/// the instance to the given session before SessionInstance is read for the scope, the
		/// retry limit and the channel.
		/// </summary>
		public RecipeElement(Recipe objRecipe, int? nPriority, Session session)
			: base(session)
		{
			using (var log4NetRuntimeContextScope = new Log4NetRuntimeContextScope("RecipeElement"))
			{
				if (Logger.IsDebugEnabled)
					Logger.DoLog("Starting RecipeElement(objRecipe==null?0:objRecipe.OID,nPriority)");
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int nAttempts = 0;
					lock (LockObject)
					{
                        while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
								else
								{
									// Example: an objRecipe with OID_Long 42 and a null nPriority
									// send data with Recipe_Long 42 and Priority left as
									// constructed.
									ProxyData.Business.Objects.RecipeElement data = new ProxyData.Business.Objects.RecipeElement();
									if (objRecipe!=null)
										data.Recipe_Long=objRecipe.OID_Long;
									if (nPriority.HasValue)
										data.Priority=nPriority.Value;
									LoadData(GetChannel().CreateWithInitialData(data));
									SessionInstance.IsServiceAlive = true;
									break;
								}
                            }
                            catch (CommunicationException communicationException) { ReliableChannelHelper.HandleCommunicationError(ref nAttempts, communicationException, SessionInstance); }
                            catch (System.Net.Sockets.SocketException socketException) { ReliableChannelHelper.HandleCommunicationError(ref nAttempts, socketException, SessionInstance); }
                            catch (Exception e)
                            { 
								Logger.DoLog("RecipeElement(ProxyBiz.Recipe objRecipe,int? nPriority, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e); 
								throw; 
							}
						}
					}
					scope.Commit();
				}
			}
		}

		// Provides shortcut to access RecipeElement Boards
		public ListProxy<BoardElement> BoardElements
		{
			get
			{
                // Reading Recipe here may resolve the linked recipe from its coupler. When no
                // recipe is linked, the shortcut yields null rather than an empty list.
                if (Recipe != null)
				{
					return Recipe.BoardElements;
				}
                else
				{
					return null;
				}   
			}
		}

		// Provides shortcut to access the Recipe's second list of boards
		public ListProxy<BoardElement> Board2Elements
		{
			get
			{
                // Same null rule as BoardElements, written with the null-conditional operator.
                return Recipe?.Board2Elements;
			}
		}

        // Implement IDeserializationCallback since some properties have to be set manually.
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// Proxy classes contain a reference to the session they belong to.
			// After deserializing we need to reconnect the proxy classes to the session.
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			
			// Also we need to manually re-add ourselves to the cache if we are a Resource object
			if (_session != null && IsResourceObject)
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			
			// Call the parent so the Parent of all subobjects are set
			SetParentsAfterDeserialization();
		}

		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use RecipeElement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public RecipeElement()
		{
			// Obsolete parameterless create. Create takes no arguments, so every initial value is
			// whatever the server returns for a new element.
			using (var log4NetRuntimeContextScope = new Log4NetRuntimeContextScope("RecipeElement()"))
			{
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int nAttempts = 0;
					lock (LockObject)
					{
                        while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
								else
								{
									LoadData(GetChannel().Create());
									SessionInstance.IsServiceAlive = true;
									break;
								}
                            }
                            catch (CommunicationException communicationException) { ReliableChannelHelper.HandleCommunicationError(ref nAttempts, communicationException, SessionInstance); }
                            catch (System.Net.Sockets.SocketException socketException) { ReliableChannelHelper.HandleCommunicationError(ref nAttempts, socketException, SessionInstance); }
                            catch (Exception e)
                            { 
								Logger.DoLog("RecipeElement(): Got exception!", Logger.LogLevel.Error, e); 
								throw; 
							}
						}
					}
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// Takes the transaction scope, retry limit and liveness state from initObj's session.
		/// GetChannel and LoadData still use this instance's own SessionInstance from the
		/// parameterless base constructor. A null initObj throws NullReferenceException at the
		/// first initObj.SessionInstance access, before any server call.
		/// </summary>
		public RecipeElement(Recipe initObj)
		{
			using (var log4NetRuntimeContextScope = new Log4NetRuntimeContextScope("RecipeElement(ProxyBiz.Recipe initObj)"))
			{
				using (TransactionScope scope = new TransactionScope(initObj.SessionInstance))
				{
					int nAttempts = 0;
					lock (LockObject)
					{
                        while (nAttempts < initObj.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!initObj.SessionInstance.IsServiceAlive && !initObj.SessionInstance.IsInitializing) 
									ReliableChannelHelper.ForceCheckAlive(initObj.SessionInstance, ref nAttempts);
								else
								{
									// Only the recipe's OID is passed to the server-side create.
									LoadData(GetChannel().Create_Long(initObj.OID_Long));
									initObj.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
                            catch (CommunicationException communicationException) { ReliableChannelHelper.HandleCommunicationError(ref nAttempts, communicationException, initObj.SessionInstance); }
                            catch (System.Net.Sockets.SocketException socketException) { ReliableChannelHelper.HandleCommunicationError(ref nAttempts, socketException, initObj.SessionInstance); }
                            catch (Exception e)
                            { 
								Logger.DoLog("RecipeElement(ProxyBiz.Recipe initObj): Got exception!", Logger.LogLevel.Error, e); 
								throw; 
							}
						}
					}
					scope.Commit();
				}
			}
		}
		
		/// <summary>
		/// Creates a server object with the server's initial values through Create, bound to the
		/// given session.
		/// </summary>
		public RecipeElement(Session session)
			: base(session)
		{
			using (var log4NetRuntimeContextScope = new Log4NetRuntimeContextScope("RecipeElement(ProxyArch.Session session)"))
			{
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int nAttempts = 0;
					lock (LockObject)
					{
                        while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
								else
								{
									LoadData(GetChannel().Create());
									SessionInstance.IsServiceAlive = true;
									break;
								}
                            }
                            catch (CommunicationException communicationException) { ReliableChannelHelper.HandleCommunicationError(ref nAttempts, communicationException, SessionInstance); }
                            catch (System.Net.Sockets.SocketException socketException) { ReliableChannelHelper.HandleCommunicationError(ref nAttempts, socketException, SessionInstance); }
                            catch (Exception e)
                            { 
								Logger.DoLog("RecipeElement(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e); 
								throw; 
							}
						}
					}
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// Like RecipeElement(Recipe), except that every session value comes from the given session
		/// and initObj is used only for its OID. A null initObj therefore throws
		/// NullReferenceException inside the try, which reaches the general catch and is logged and
		/// rethrown.
		/// </summary>
		public RecipeElement(Recipe initObj, Session session)
			: base(session)
		{
			using (var log4NetRuntimeContextScope = new Log4NetRuntimeContextScope("RecipeElement(ProxyBiz.Recipe initObj, ProxyArch.Session session)"))
			{
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int nAttempts = 0;
					lock (LockObject)
					{
                        while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
								else
								{
									LoadData(GetChannel().Create_Long(initObj.OID_Long));
									SessionInstance.IsServiceAlive = true;
									break;
								}
                            }
                            catch (CommunicationException communicationException) { ReliableChannelHelper.HandleCommunicationError(ref nAttempts, communicationException, SessionInstance); }
                            catch (System.Net.Sockets.SocketException socketException) { ReliableChannelHelper.HandleCommunicationError(ref nAttempts, socketException, SessionInstance); }
                            catch (Exception e)
                            { 
								Logger.DoLog("RecipeElement(OverloadedConstructorType% initObj, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e); 
								throw; 
							}
						}
					}
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// Wraps data already fetched from the server as a sub-object of parent, with no server
		/// call or retry loop. The parent is set first, LoadData then assigns the OID, and the
		/// sub-object cache registration runs last.
		/// </summary>
		internal RecipeElement(ProxyData.Business.Objects.RecipeElement data , IObject parent, Session session) : base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);			
		}

		/// <summary>
		/// Same as the previous constructor, but also keeps the association id that
		/// OnUpdatedAssociation sends to the server.
		/// </summary>
		internal RecipeElement(ProxyData.Business.Objects.RecipeElement data , IObject parent, AssociationId aid, Session session) : base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			// Assigned after LoadData, so the value set during loading is overwritten by the given
			// aid.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);			
		}

		/// <summary>
		/// Builds the instance from a create notification instead of fetched data. No LoadData runs
		/// here; the base constructor receives notificationCreate and the object type is set
		/// explicitly.
		/// </summary>
		internal RecipeElement(IObject parent, NotificationCreateSubObject notificationCreate, Session session)	: base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.RecipeElement);

			// A bundled update notification, when present, is applied before the object is marked
			// loaded.
			if (notificationCreate.NotificationUpdate!=null) 
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			IsLoaded=true;
			AddToServerObjectSubObjectCache(parent);			
		}

		/// <summary>
		/// Creates an instance that is marked loaded without fetching any data. Priority therefore
		/// reads 0 until a notification, a Reload or Undo changes _fieldPriority.
		/// </summary>
		internal RecipeElement(IObject parent, AssociationId aid, Session session)	: base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.RecipeElement);
			_aid = aid;
			IsLoaded=true;
			AddToServerObjectSubObjectCache(parent);			
		}

		/// <summary>
		/// Refetches this element from the server and reloads it; unlike the setters, it opens no
		/// TransactionScope. For a resource object that is already loaded, LoadData returns at
		/// once, so Reload then changes no local field.
		/// </summary>
		public override void Reload()
		{
			using (var log4NetRuntimeContextScope = new Log4NetRuntimeContextScope("Reload"))
			{
				var nAttempts = 0;
				lock (LockObject)
				{
                    while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
							else
							{
								// The same three ids, in this order, are passed to each property
								// getter and setter below.
								ProxyData.Business.Objects.RecipeElement data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
								LoadData(data);
								SessionInstance.IsServiceAlive = true;
								break;
							}
                        }
                        catch (CommunicationException communicationException) { ReliableChannelHelper.HandleCommunicationError(ref nAttempts, communicationException, SessionInstance); }
                        catch (System.Net.Sockets.SocketException socketException) { ReliableChannelHelper.HandleCommunicationError(ref nAttempts, socketException, SessionInstance); }
                        catch (Exception e)
                        { 
							Logger.DoLog("RecipeElement.Reload(): Got exception!", Logger.LogLevel.Error, e); 
							throw; 
						}
					}
				}
			}
		}
		
		// This method allows the buffering classes to load the data from the buffering get function
		internal override void LoadDataFromBase(ObjectBase data)
		{
			// The as cast yields null for any other data type, and such input is ignored without
			// error.
			ProxyData.Business.Objects.RecipeElement d = data as ProxyData.Business.Objects.RecipeElement;
			if (d != null) LoadData(d);
		}
		
		// This method allows for loading data from the server.
		internal void LoadData(ProxyData.Business.Objects.RecipeElement data)
		{
			lock (LockObject)
			{
				// data must not be null, because data.OID_Long is read for this log line before
				// any check.
				Logger.DoLog("Loading RecipeElement with OID: {0}", data.OID_Long);
				// A resource object is loaded only once; later loads, including those from Reload,
				// are skipped.
				if (IsLoaded && IsResourceObject) return;
				// IsLoaded stays false while the fields are replaced and becomes true only at the
				// end. If a step throws, it stays false.
				IsLoaded = false;

				// Example: data.OID_Long of -3 with MapOids[-3] equal to 1050 loads as OID 1050. A
				// value of -3 with no map entry is kept as -3, and non-negative OIDs are never
				// looked up.
				if(data.OID_Long<0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))    //replace objects creates with negative OID's with those oid's returned from server
					data.OID_Long = SessionInstance.MapOids[data.OID_Long] ;
					
				// SetOid must run before the cache calls below, which key this instance by
				// OID_Long.
				SetOid(data.OID_Long);
				base.LoadData(data);
				
				// Add the not loaded object to the cache. For new objects we do want to fetch
				// them from the server again since the object might have a state on the server
				// that does not equal a default new object.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
				
				// Load properties
				_fieldPriority = data.Priority;
				// The coupler keeps only the recipe's OID. Clearing _fieldRecipe makes the Recipe
				// getter resolve the object again from that OID on the next access, so an instance
				// cached for an earlier recipe is not kept.
				_fieldRecipeId.SetOID(data.Recipe_Long, SessionInstance);
				_fieldRecipe = null;
				// Register the object using a Resource ID
                if (IsResourceObject)
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				// OnLoadDataComplete is called with the same data after the standard fields and
				// cache entries are set, and before IsLoaded turns true.
				UpdateObjectType(ObjectType.RecipeElement);
				OnLoadDataComplete(data);

				IsLoaded = true;
			}
		}
	
		/// <summary>
		/// Link to the recipe, stored as an OID in _fieldRecipeId plus a lazily resolved instance
		/// in _fieldRecipe.
		/// </summary>
		[Documentation("Link to associated Recipe object.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[DefaultValue(null)]
		[Model(ModelInButtonPart:true)]
		[PropertyStereoType(PropertyType.Coupler)]
		public Recipe Recipe
		{
			get
			{
				using (var log4NetRuntimeContextScope = new Log4NetRuntimeContextScope("get_ProxyBiz.Recipe Recipe"))
				{
					try
					{
						// The instance is resolved from the coupler only on first need and then
						// cached. With no loaded coupler and nothing cached, the getter returns
						// null.
						if (_fieldRecipe == null && _fieldRecipeId.IsLoaded == true)
						{
							_fieldRecipe = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Recipe>(SessionInstance, _fieldRecipeId);
						}
						return _fieldRecipe;
					}
					catch (Exception e_TxAutogen)
					{ 
						Logger.DoLog("RecipeElement:ProxyBiz.Recipe Recipe: Got exception!", Logger.LogLevel.Error, e_TxAutogen); 
						throw; 
					}
				}
			}
			set
			{
				using (var log4NetRuntimeContextScope = new Log4NetRuntimeContextScope("set_ProxyBiz.Recipe Recipe"))
				{
					// Returns early when the cached recipe equals value, or when no recipe is
					// linked and value is null. With a recipe linked but not yet resolved,
					// _fieldRecipe is null, so assigning that same recipe still goes to the
					// server.
					if ((_fieldRecipe != null && _fieldRecipe.Equals(value)) || (_fieldRecipeId.IsLoaded == false && value == null))
						return;
					ValidateObjectSessionInstances(value);
					using (TransactionScope scope = new TransactionScope(SessionInstance))
					{
						int nAttempts = 0;
						lock (LockObject)
						{
                            while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
									else
									{
										if (value != null)
										{
											// The server call comes first. The coupler, the
											// rollback record and the cache change only if it
											// returns, so a failed attempt leaves the local state
											// as it was.
											GetChannel().set_RecipeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
											_fieldRecipeId.SetOID(value.OID_Long, SessionInstance);
											// RollbackManager.Set receives the old _fieldRecipe,
											// so it must run before the assignment on the next
											// line; Undo later swaps that value back in.
											RollbackManager.Set(_fieldRecipe, ProxyTypes.PropertyId.RecipeElement_RecipeRef, this);
											_fieldRecipe = value; 
										}
                                        else
										{
											// Clearing sends null through set_Recipe_Long and then
											// sets the coupler OID to 0, the same value Undo uses
											// when it restores a null recipe.
											GetChannel().set_Recipe_Long(OID_Long, ParentId_Long, ServerObjectId, null);
											_fieldRecipeId.SetOID(0, SessionInstance);
											RollbackManager.Set(_fieldRecipe, ProxyTypes.PropertyId.RecipeElement_RecipeRef, this);
											_fieldRecipe = null; 
										}
										SessionInstance.IsServiceAlive = true;
										break;
									}
                                }
                                catch (CommunicationException communicationException) { ReliableChannelHelper.HandleCommunicationError(ref nAttempts, communicationException, SessionInstance); }
                                catch (System.Net.Sockets.SocketException socketException) { ReliableChannelHelper.HandleCommunicationError(ref nAttempts, socketException, SessionInstance); }
                                catch (Exception e_TxAutogen)
                                { 
									Logger.DoLog("RecipeElement:ProxyBiz.Recipe Recipe: Got exception!", Logger.LogLevel.Error, e_TxAutogen); 
									throw; 
								}
							}
						}
						scope.Commit();
					}
				}
			}
		}
	
		/// <summary>
		/// Priority is served from the local field with no server call. Only LoadData, update
		/// notifications, this setter and Undo change it.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Specifies the importance of a particular Recipe in a Job so that the optimization process produces an algorithm especially efficient for the production of the Recipe's board " +
		"(as opposed to other boards in the Job if the Job contains multiple Recipes.).  In general, you assign higher priorities to Recipes with the largest lotsizes (or quantities) of boards in the Job.  Default: 0." +
		"Note: The FabMaster optimizer does not use the Priority property." +
		"")]
		[Model(ModelInButtonPart:true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int Priority
		{
		    get
		    {
		        return _fieldPriority;
		    }
		    set
		    {
				using (var log4NetRuntimeContextScope = new Log4NetRuntimeContextScope("set_int Priority"))
				{
					// Setting the current value returns early, so no server call, transaction or
					// rollback entry is made.
					if (_fieldPriority.Equals(value))
						return;
					using (TransactionScope scope = new TransactionScope(SessionInstance))
					{
						int nAttempts = 0;
						lock (LockObject)
						{
                            while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
									else
									{
										GetChannel().set_Priority_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										// Recorded after the server accepts the change and before
										// the field is overwritten, so the rollback entry holds
										// the old priority.
										RollbackManager.Set(_fieldPriority, ProxyTypes.PropertyId.RecipeElement_Priority, this);
										_fieldPriority = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
                                }
                                catch (CommunicationException communicationException) { ReliableChannelHelper.HandleCommunicationError(ref nAttempts, communicationException, SessionInstance); }
                                catch (System.Net.Sockets.SocketException socketException) { ReliableChannelHelper.HandleCommunicationError(ref nAttempts, socketException, SessionInstance); }
                                catch (Exception exception)
                                { 
									Logger.DoLog("RecipeElement:int Priority: Got exception!", Logger.LogLevel.Error, exception); 
									throw; 
								}
							}
						}
						scope.Commit();
					}
				}
		    }
		}
	
		/// <summary>
		/// Quantity has no local copy: every read and write is a server round trip, and no rollback
		/// entry is made for it here.
		/// </summary>
		[DefaultValue(1)]
		[Documentation("Assign the number (Quantity) of PCBs to produce")]
		[Model(ModelInButtonPart:false)]
		public int Quantity
		{
			get
			{
				using (var log4NetRuntimeContextScope = new Log4NetRuntimeContextScope("get_int Quantity"))
				{
					int nReturn = 0;
					int nAttempts = 0;
					// With no session, the getter skips the server and returns 0. It also returns
					// 0 when the loop ends after the attempts run out without a successful call.
					if(SessionInstance!=null)
					{
						lock (LockObject)
						{
                            while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
									else
									{
										nReturn = GetChannel().get_Quantity_Long(OID_Long, ParentId_Long, ServerObjectId);
										SessionInstance.IsServiceAlive = true;
										break;
									}
                                }
                                catch (CommunicationException communicationException) { ReliableChannelHelper.HandleCommunicationError(ref nAttempts, communicationException, SessionInstance); }
                                catch (System.Net.Sockets.SocketException socketException) { ReliableChannelHelper.HandleCommunicationError(ref nAttempts, socketException, SessionInstance); }
                                catch (Exception e_TxAutogen)
                                { 
									Logger.DoLog("RecipeElement:int Quantity: Got exception!", Logger.LogLevel.Error, e_TxAutogen); 
									throw; 
								}
							}
						}
					}
					return nReturn;
				}
			}
			set
			{
				using (var log4NetRuntimeContextScope = new Log4NetRuntimeContextScope("set_int Quantity"))
				{
					// Unlike Priority, the setter has no equal-value check, so writing the current
					// quantity still calls the server.
					using (TransactionScope scope = new TransactionScope(SessionInstance))
					{
						int nAttempts = 0;
						lock (LockObject)
						{
                            while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
									else
									{
										GetChannel().set_Quantity_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										SessionInstance.IsServiceAlive = true;
										break;
									}
                                }
                                catch (CommunicationException communicationException) { ReliableChannelHelper.HandleCommunicationError(ref nAttempts, communicationException, SessionInstance); }
                                catch (System.Net.Sockets.SocketException socketException) { ReliableChannelHelper.HandleCommunicationError(ref nAttempts, socketException, SessionInstance); }
                                catch (Exception e_TxAutogen)
                                { 
									Logger.DoLog("RecipeElement:int Quantity: Got exception!", Logger.LogLevel.Error, e_TxAutogen); 
									throw; 
								}
							}
						}
						scope.Commit();
					}
				}
			}
		}
	
		/// <summary>
		/// Not cached. The server exchanges the lane as an int, which is cast to and from
		/// ConveyorLaneType.
		/// </summary>
		[DefaultValue(ProxyBizTypes.ConveyorLaneType.RightLane)]
		[Documentation("Assign the type of the conveyor lane")]
		[Model(ModelInButtonPart:false)]
		public ProxyBizTypes.ConveyorLaneType ConveyorLane
		{
			get
			{
				using (var log4NetRuntimeContextScope = new Log4NetRuntimeContextScope("get_ProxyBizTypes.ConveyorLaneType ConveyorLane"))
				{
					// Undefined is returned when the loop ends without a successful call. Unlike
					// Quantity there is no null-session check, so a null SessionInstance throws
					// when MaxNumberOfRetryAttempts is read.
					ProxyBizTypes.ConveyorLaneType eReturn = ProxyBizTypes.ConveyorLaneType.Undefined;
					int nAttempts = 0;
					lock (LockObject)
					{
                        while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
								else
								{
									// An int that matches no named member is still cast without
									// error, because C# enum casts do not validate the value.
									eReturn = (ProxyBizTypes.ConveyorLaneType)GetChannel().get_ConveyorLane_Int_Long(OID_Long, ParentId_Long, ServerObjectId);
									SessionInstance.IsServiceAlive = true;
									break;
								}
                            }
                            catch (CommunicationException communicationException) { ReliableChannelHelper.HandleCommunicationError(ref nAttempts, communicationException, SessionInstance); }
                            catch (System.Net.Sockets.SocketException socketException) { ReliableChannelHelper.HandleCommunicationError(ref nAttempts, socketException, SessionInstance); }
                            catch (Exception exception)
                            { 
								Logger.DoLog("RecipeElement:ProxyBizTypes.ConveyorLaneType ConveyorLane: Got exception!", Logger.LogLevel.Error, exception); 
								throw; 
							}
						}
					}
					return eReturn;
				}
			}
			set
			{
				using (var log4NetRuntimeContextScope = new Log4NetRuntimeContextScope("set_ProxyBizTypes.ConveyorLaneType ConveyorLane"))
				{
					using (TransactionScope scope = new TransactionScope(SessionInstance))
					{
						int nAttempts = 0;
						lock (LockObject)
						{
                            while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
									else
									{
										// No equal-value check and no rollback entry, so each
										// assignment is sent to the server as is.
										GetChannel().set_ConveyorLane_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
										SessionInstance.IsServiceAlive = true;
										break;
									}
                                }
                                catch (CommunicationException communicationException) { ReliableChannelHelper.HandleCommunicationError(ref nAttempts, communicationException, SessionInstance); }
                                catch (System.Net.Sockets.SocketException socketException) { ReliableChannelHelper.HandleCommunicationError(ref nAttempts, socketException, SessionInstance); }
                                catch (Exception exception)
                                { 
									Logger.DoLog("RecipeElement:ProxyBizTypes.ConveyorLaneType ConveyorLane: Got exception!", Logger.LogLevel.Error, exception); 
									throw; 
								}
							}
						}
						scope.Commit();
					}
				}
			}
		}
	
		/// <summary>
		/// Not cached. Each read fetches the setup data and maps it to a proxy instance, and writes
		/// are not recorded for rollback.
		/// </summary>
		[Documentation("Specify which Setup this recipe is for")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[DefaultValue(null)]
		[Model(ModelInButtonPart:false)]
		public Setup Setup
		{
			get
			{
				using (var log4NetRuntimeContextScope = new Log4NetRuntimeContextScope("get_ProxyBiz.Setup Setup"))
				{
					Setup oReturn = null;
					int nAttempts = 0;
					lock (LockObject)
					{
                        while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
								else
								{
									ProxyData.Business.Objects.Setup objReturn = GetChannel().get_SetupNi_Long(OID_Long, ParentId_Long, ServerObjectId);
									// A null reply leaves oReturn null, which the getter returns
									// as "no setup".
									if (objReturn != null)
										oReturn = ObjectInstanceHelper.GetOrCreateServer<ProxyData.Business.Objects.Setup, Setup>(SessionInstance, objReturn);
									SessionInstance.IsServiceAlive = true;
									break;
								}
                            }
                            catch (CommunicationException communicationException) { ReliableChannelHelper.HandleCommunicationError(ref nAttempts, communicationException, SessionInstance); }
                            catch (System.Net.Sockets.SocketException socketException) { ReliableChannelHelper.HandleCommunicationError(ref nAttempts, socketException, SessionInstance); }
                            catch (Exception e_TxAutogen)
                            { 
								Logger.DoLog("RecipeElement:ProxyBiz.Setup Setup: Got exception!", Logger.LogLevel.Error, e_TxAutogen); 
								throw; 
							}
						}
					}
					return oReturn;
				}
			}
			set
			{
				using (var log4NetRuntimeContextScope = new Log4NetRuntimeContextScope("set_ProxyBiz.Setup Setup"))
				{
					// The setter first reads the current Setup through the getter, which costs its
					// own server round trip and retry loop before the comparison.
					Setup oOrg = Setup;
					// Returns early when both values are null or equal. Equals is called only on a
					// non-null current value.
					if ((oOrg != null && oOrg.Equals(value)) || (oOrg == null && value == null))
						return;
					ValidateObjectSessionInstances(value);
					using (TransactionScope scope = new TransactionScope(SessionInstance))
					{
						int nAttempts = 0;
						lock (LockObject)
						{
                            while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
									else
									{
										// A setup is linked by its OID through set_SetupRef_Long,
										// and clearing goes through set_Setup_Long with null, in
										// the same pattern as the Recipe setter.
										if (value != null)
										{
											GetChannel().set_SetupRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
										}
										else
										{
											GetChannel().set_Setup_Long(OID_Long, ParentId_Long, ServerObjectId, null);
										}
										SessionInstance.IsServiceAlive = true;
										break;
									}
                                }
                                catch (CommunicationException communicationException) { ReliableChannelHelper.HandleCommunicationError(ref nAttempts, communicationException, SessionInstance); }
                                catch (System.Net.Sockets.SocketException socketException) { ReliableChannelHelper.HandleCommunicationError(ref nAttempts, socketException, SessionInstance); }
                                catch (Exception e_TxAutogen)
                                { 
									Logger.DoLog("RecipeElement:ProxyBiz.Setup Setup: Got exception!", Logger.LogLevel.Error, e_TxAutogen); 
									throw; 
								}
							}
						}
						scope.Commit();
					}
				}
			}
		}
	
		/// <summary>
		/// Sends the association id held in _aid to the server as an int. It opens no
		/// TransactionScope and changes no local state.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			using (var log4NetRuntimeContextScope = new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
			{
				var nAttempts = 0;
				lock (LockObject)
				{
                    while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
							else
							{
								GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
								SessionInstance.IsServiceAlive = true;
								break;
							}
                        }
                        catch (CommunicationException communicationException) { ReliableChannelHelper.HandleCommunicationError(ref nAttempts, communicationException, SessionInstance); }
                        catch (System.Net.Sockets.SocketException socketException) { ReliableChannelHelper.HandleCommunicationError(ref nAttempts, socketException, SessionInstance); }
                        catch (Exception e)
                        { 
							Logger.DoLog("RecipeElement.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e); 
							throw; 
						}
					}
				}
			}
		}

        /// <summary>
        /// The channel is looked up from SessionManager by interface name and session on each call
        /// rather than kept in a field.
        /// </summary>
        IRecipeElement GetChannel()
        {
            return SessionManager.GetChannel<IRecipeElement>("IRecipeElement", SessionInstance);
        }

		object IProxy.GetProxy()
		{
			// Gives IProxy callers the same channel object that the property accessors use.
			return this.GetChannel();
		}

		/// <summary>
		/// Create notifications have no handling of their own here and go straight to the custom
		/// hook.
		/// </summary>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			OnCustomProcessCreateNotification(notificationCreate);
		}

		/// <summary>
		/// The delete hook's result is returned unchanged.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			// Packets are applied in the order received. Each packet's Version is passed, together
			// with its new value, to the base update helpers.
			foreach (NotificationUpdatePacket oCurrRecieve in notificationUpdate.Packets)
			{
				int nCurrRecieve = oCurrRecieve.Version;
				ProxyTypes.PropertyId eCurrPropertyId = (ProxyTypes.PropertyId)oCurrRecieve.PropertyId_Int;
				switch (eCurrPropertyId)
				{
					case ProxyTypes.PropertyId.RecipeElement_Priority:
						// NewValue is unboxed with (int), which throws InvalidCastException unless
						// the boxed value is an int.
						SetVersionAndUpdate(ProxyTypes.PropertyId.RecipeElement_Priority, nCurrRecieve, ref _fieldPriority, (int)oCurrRecieve.NewValue);
						break;
					case ProxyTypes.PropertyId.RecipeElement_RecipeRef:
						// Recipe reference updates arrive as a long OID and are handed over
						// together with the cached recipe, by reference, and its coupler.
						SetVersionAndUpdateReference<Recipe>(ProxyTypes.PropertyId.RecipeElement_RecipeRef, nCurrRecieve, ref _fieldRecipe, _fieldRecipeId, (long)oCurrRecieve.NewValue);
						break;
					default:
						// Every other property id is left to OnCustomProcessUpdateNotification.
						OnCustomProcessUpdateNotification(oCurrRecieve);
						break;
				}
			}
		}

		#region IObject Members
		/// <summary>
		/// The int overloads widen the OID to long and forward it, so both overloads give the same
		/// result.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			return FindObject((long)nOid);
		}
		/// <summary>
		/// Logging wrapper around InternalFindObject. The finally block also runs when the search
		/// throws; oReturn is then still null, so "did not find" is logged before the exception
		/// propagates.
		/// </summary>
		public override IObject FindObject(long nOid)
		{
			IObject oReturn = null;
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting RecipeElement[{1}]:FindObject({0})", nOid, OID_Long);
			try
			{
				oReturn = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("RecipeElement.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (oReturn != null)
					Logger.DoLog("RecipeElement[{2}].FindObject({0}) found object type: {1}", nOid, oReturn.GetType().Name, OID_Long);
				else
					Logger.DoLog("RecipeElement[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
			}
			return oReturn;
		}
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}
		/// <summary>
		/// Same wrapper pattern as FindObject, around the deep search that also descends into the
		/// linked recipe.
		/// </summary>
		public override IObject FindObjectDeep(long nOid)
		{
			using (var log4NetRuntimeContextScope = new Log4NetRuntimeContextScope("FindObjectDeep"))
			{
				IObject oReturn = null;
				if (Logger.IsDebugEnabled)
					Logger.DoLog("Starting RecipeElement[{1}]:FindObjectDeep({0})", nOid, OID_Long);
				try
				{
					oReturn = InternalFindObjectDeep(nOid);
				}
				catch (Exception ex)
				{
					Logger.DoLog("RecipeElement.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					if (oReturn != null)
						Logger.DoLog("RecipeElement[{2}].FindObjectDeep({0}) found object type: {1}", nOid, oReturn.GetType().Name, OID_Long);
					else
						Logger.DoLog("RecipeElement[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}
				return oReturn;
			}
		}
		
		/// <summary>
		/// dictServerObjects is checked before anything else because the finally block logs its
		/// Count.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			using (var log4NetRuntimeContextScope = new Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
				if (Logger.IsDebugEnabled)
					Logger.DoLog("Starting RecipeElement[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
				try
				{
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				catch (Exception ex)
				{
					Logger.DoLog("RecipeElement.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally 
				{
					Logger.DoLog("RecipeElement[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
				}
			}
		}
		
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// A null list is rejected before InternalGetChildSubObjects tries to add to it.
			if (childObjects == null) throw new ArgumentNullException("childObjects");
			try 
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("RecipeElement.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// Same wrapper pattern, around a lookup by server object id.
		/// </summary>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject oReturn = null;
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting RecipeElement[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            try
			{
            	oReturn = InternalFindServerObject(nServerObjectId);
            }
			catch (Exception ex)
			{
				Logger.DoLog("RecipeElement.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (oReturn != null)
					Logger.DoLog("RecipeElement[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, oReturn.GetType().Name, OID_Long);
				else
					Logger.DoLog("RecipeElement[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
			}
            return oReturn;
		}
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}
		/// <summary>
		/// When the internal search throws, the finally block logs false, because bReturn keeps its
		/// initial value.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			using (var log4NetRuntimeContextScope = new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
				var bReturn = false;
				if (Logger.IsDebugEnabled)
					Logger.DoLog("Starting RecipeElement[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
				try
				{
					bReturn = InternalIsReferencedInHierarchy(nOid);
				}
				catch (Exception ex)
				{
					Logger.DoLog("RecipeElement.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					Logger.DoLog("RecipeElement[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReturn, OID_Long);
				}
				return bReturn;
			}
		}
		#endregion
		#region IUndo Members
		
		/// <summary>
		/// Only the first UndoProperty in the operation is used. The stored value and the current
		/// field are swapped, and the value being replaced goes back into up.Value, so applying the
		/// same operation again reverses the undo. Example: Priority 7 with a stored 3 becomes 3,
		/// and up.Value becomes 7.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			UndoProperty up = operation[0];
			var id = up.Id;
			object o = up.Value;
			switch (id)
			{
				case ProxyTypes.PropertyId.RecipeElement_Priority:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldPriority + "] Orig Value = [" + o + "].", "Undo");
					object oPriority = _fieldPriority;
					_fieldPriority = (int)o;
					o = oPriority;
					break;
				case ProxyTypes.PropertyId.RecipeElement_RecipeRef:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldRecipe + "] Orig Value = [" + o + "].", "Undo");
					Recipe oRecipe = _fieldRecipe;
					_fieldRecipe = (Recipe)o;
					// The coupler follows the restored recipe, with OID 0 for null as in the
					// Recipe setter, so later lazy lookups agree with _fieldRecipe.
					if(_fieldRecipe!=null)
						_fieldRecipeId.SetOID(_fieldRecipe.OID_Long, SessionInstance);
					else
						_fieldRecipeId.SetOID(0, SessionInstance);
					o = oRecipe;
					break;
				default:
					// Any other property id goes to OnCustomUndo, whose return value becomes
					// up.Value.
					o = OnCustomUndo(id, o);
					break;
			}
			up.Value = o;
		}
		#endregion
		
		
		#region IInternalObject Members
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}
		/// <summary>
		/// Shallow search. It matches only this element's own OID and otherwise defers to
		/// OnInternalFindObject; the linked recipe is not searched here, unlike in
		/// InternalFindObjectDeep.
		/// </summary>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return this;
				}
				return OnInternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("RecipeElement.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				IObject oReturn = null;
				if (OID_Long == nOid)
				{
					return this;
				}
				
				// The deep search resolves the recipe from its coupler when needed, so a search
				// can fetch or create the Recipe instance as a side effect.
				if (_fieldRecipe == null && _fieldRecipeId.IsLoaded == true)
				{
					_fieldRecipe = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Recipe>(SessionInstance, _fieldRecipeId);
				}
				if (_fieldRecipe != null)
				{
					if (_fieldRecipe.OID_Long == nOid)
						return _fieldRecipe;
					// Search order is this element, the recipe itself, the recipe's own hierarchy,
					// then the custom hook, and the first hit is returned.
					oReturn = ((InternalIObject)_fieldRecipe).InternalFindObjectDeep(nOid);
					if (oReturn != null)
						return oReturn;
				}
				
				oReturn = OnInternalFindObjectDeep(nOid);
				return oReturn;
			}
			catch (Exception ex)
			{
				Logger.DoLog("RecipeElement.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				// Matches against the coupler's stored OID, so a linked recipe is found by its
				// server id even before it is resolved; resolution then happens here.
				if (_fieldRecipeId.IsLoaded && _fieldRecipeId.OID == nServerObjectId)
				{
					if (_fieldRecipe == null) _fieldRecipe = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Recipe>(SessionInstance, _fieldRecipeId);
					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldRecipe.ObjectType);
					return _fieldRecipe;
				}
				return OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("RecipeElement.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try 
			{
                // The level is raised before use, so children sit one level below the caller.
                // Called with 0, the recipe is recorded at 1, and its own children start at 2.
                nHierarchyLevel++;
				// Our child Recipe
				if (!bOnlyIncludeLoaded && _fieldRecipe == null && _fieldRecipeId.IsLoaded == true)
				{
					// With bOnlyIncludeLoaded false, an unresolved recipe is resolved here so it
					// can be reported. With true, an unresolved recipe is skipped entirely.
					_fieldRecipe = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Recipe>(SessionInstance, _fieldRecipeId);
				}
				if (_fieldRecipe!=null && _fieldRecipe.IsServerObject)
				{
					// An object already in the dictionary keeps its first recorded level, but the
					// recursion below still runs for it.
					if (!dictServerObjects.ContainsKey(_fieldRecipe))
						dictServerObjects.Add(_fieldRecipe, nHierarchyLevel);
					((InternalIObject)_fieldRecipe).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("RecipeElement.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try 
			{
				// This element is added before anything the hook adds, so it precedes its own
				// sub-objects in the list.
				childObjects.Add(this);
#pragma warning disable CS0618
				// CS0618 is the obsolete-member warning, silenced for this hook call only.
				OnInternalGetChildSubObjects(childObjects);
#pragma warning restore CS0618
			}
			catch (Exception ex)
			{
				Logger.DoLog("RecipeElement.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return true;
				}
				
				// Unlike the deep find, this check does not resolve the recipe from its coupler.
				// An unresolved link is neither matched nor searched here.
				if (_fieldRecipe != null)
				{
					if (_fieldRecipe.OID_Long == nOid)
						return true;
					if (((InternalIObject)_fieldRecipe).InternalIsReferencedInHierarchy(nOid))
						return true;
				}
				
				Boolean bOnCustomInternalIsReferencedInHierarchy = this.OnInternalIsReferencedInHierarchy(nOid);
				return bOnCustomInternalIsReferencedInHierarchy;
			}
			catch (Exception ex)
			{
				Logger.DoLog("RecipeElement.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion
		
		#region Fields
		/// <summary>
		/// Cached Recipe instance. It is null either when no recipe is linked or when the link in
		/// _fieldRecipeId has not been resolved yet.
		/// </summary>
		Recipe _fieldRecipe;
		/// <summary>
		/// Holds the linked recipe's OID (0 after clearing) and tells the getters whether a link is
		/// loaded. It is readonly, so it is only ever updated in place through SetOID.
		/// </summary>
		readonly Coupler _fieldRecipeId = new Coupler();
		/// <summary>
		/// Local copy of Priority and the only value its getter reads.
		/// </summary>
		int _fieldPriority;
		#endregion
	}
}
