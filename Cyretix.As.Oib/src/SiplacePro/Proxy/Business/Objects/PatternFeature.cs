/*
 * Client-side proxy for one pattern feature: it keeps a local copy of four scalar values and a
 * list of edgels, and sends every change to a remote service channel. Constructors and Reload
 * fetch a data object over that channel and pass it to LoadData, which fills the fields and either
 * builds or re-synchronises the edgel list. Property setters and the list event handlers push
 * changes to the service before or while updating local state. Incoming notifications and Undo
 * write the fields directly without calling the service. The find and child-collection methods
 * walk this object, then the edgel list, then an overridable hook.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Windows.Forms;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region PatternFeature
	
	/// <summary>
	/// A pattern feature contains information about a feature that can be searched at a combined mark to use it as a mark for the correction of X/Y position and angle.
	/// </summary>
	[Serializable]
	public sealed class PatternFeature : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, 
			
			IDeserializationCallback,
			IProxy, IUndo
	{
	
		/// <summary>
		/// Local copy of the feature length. It is overwritten by LoadData, the SizeX setter after
		/// a successful service call, update notifications and Undo.
		/// </summary>
		double _fieldSizeX;
		double _fieldSizeY;
		/// <summary>
		/// Local copy of the colour. Unlike the double fields, update notifications assign it
		/// straight from the packet's ColorValue.
		/// </summary>
		Color _fieldColor;
		double _fieldPointPairDistance;
		/// <summary>
		/// Proxy list of edgels. It stays null until LoadData or one of the notification or
		/// association constructors creates it, so the find methods check it for null before using
		/// it.
		/// </summary>
		ListProxy<Business.Objects.PatternFeatureEdgel> _fieldEdgels;
	#region Constructors
		/// <summary>
		/// Constructs a new PatternFeature with an AutoFactory (if connected to one SPI adapter) and initial data that will eventually be transferred over the wire
		/// </summary>
		/// <param name="dSizeX">Length of the feature</param>
		/// <param name="dSizeY">Width of the feature.</param>
		/// <param name="objColor">Color of the feature.</param>
		/// <param name="dPointPairDistance">Distance of points of each point pair</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use PatternFeature(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public PatternFeature( double? dSizeX,  double? dSizeY,  System.Drawing.Color? objColor,  double? dPointPairDistance)
		{
		
			// The message text is only built when debug logging is on, which keeps the string work
			// off the normal path.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PatternFeature(dSizeX,dSizeY,objColor,dPointPairDistance)");
			}
		
			// Commit is called only after the retry loop exits normally. If an exception is
			// rethrown, control leaves the using block without Commit, so the scope is disposed
			// uncommitted.
			using (TransactionScope trans = new TransactionScope(SessionInstance))
			{
				// Retry counter shared with the reliable-channel helpers. They receive it by ref,
				// so they can change it, and the while condition compares it against the session's
				// MaxNumberOfRetryAttempts.
				int nNumberOfRetries = 0;
		    	
				// The lock is taken on LockObject, and LoadData locks the same object again. That
				// works because Monitor locks are re-entrant on the same thread.
				lock (LockObject)
				{
					// The loop ends in one of three ways: the break after a successful create, the
					// counter reaching the session maximum, or a non-communication exception being
					// rethrown.
					while (nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// The service is only called when the session believes it is alive, or
							// while it is still initializing. Otherwise ForceCheckAlive is asked
							// to re-check the connection and the loop comes round again.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries); 
							}
							else
							{
								// The initial data is built on a fresh contract object. A null
								// argument leaves that member at the contract type's own default
								// instead of overwriting it. For example, passing (5.0, null,
								// null, null) sends only SizeX = 5.0.
								var dataTypeSdkObject = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PatternFeature();
								
				                if (dSizeX != null)
				                {
				                	dataTypeSdkObject.SizeX = dSizeX.Value;
				                }
    
				                if (dSizeY != null)
				                {
				                	dataTypeSdkObject.SizeY = dSizeY.Value;
				                }
    
				                if (objColor != null)
				                {
				                	dataTypeSdkObject.Color = objColor.Value;
				                }
    
				                if (dPointPairDistance != null)
				                {
				                	dataTypeSdkObject.PointPairDistance = dPointPairDistance.Value;
				                }
    
								// The service creates the object from the initial data and returns
								// the full data object. LoadData then takes the OID, the field
								// values and any edgels from that reply.
								var dataTypeObject = GetChannel().CreateWithInitialData(dataTypeSdkObject);
								LoadData(dataTypeObject);
								// A successful round trip marks the service alive, so later calls
								// on the session skip the ForceCheckAlive branch.
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							// Communication and socket failures are handed to the helper with the
							// counter instead of being rethrown, so the loop can try again.
							ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ex, SessionInstance); 
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ex, SessionInstance); 
						}
						catch (Exception ex)
						{
							// Any other exception is logged with the constructor signature and
							// rethrown unchanged. This ends the loop and skips the transaction
							// commit.
							Logger.DoLog("PatternFeature(double? dSizeX,double? dSizeY,System.Drawing.Color? objColor,double? dPointPairDistance): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
				trans.Commit();
			}
		
		}
		
		/// <summary>
		/// Constructs a new PatternFeature with initial data that will eventually be transferred over the wire
		/// </summary>
		/// <param name="dSizeX">Length of the feature</param>
		/// <param name="dSizeY">Width of the feature.</param>
		/// <param name="objColor">Color of the feature.</param>
		/// <param name="dPointPairDistance">Distance of points of each point pair</param>
		/// <param name="session">Session. Used to connect to a specific SPI adapter. Can be null when connecting to only one SPI adapter</param>
		public PatternFeature( double? dSizeX,  double? dSizeY,  System.Drawing.Color? objColor,  double? dPointPairDistance, Session session) : base(session)
		{
		
			// Same flow as the constructor above. The difference is that the session passed to
			// base decides which SessionInstance, retry limit and channel are used.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PatternFeature(dSizeX,dSizeY,objColor,dPointPairDistance)");
			}
		
			using (TransactionScope trans = new TransactionScope(SessionInstance))
			{
				int nNumberOfRetries = 0;
		    	
				lock (LockObject)
				{
					while (nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries); 
							}
							else
							{
								var dataTypeSdkObject = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PatternFeature();
								
				                if (dSizeX != null)
				                {
				                	dataTypeSdkObject.SizeX = dSizeX.Value;
				                }
    
				                if (dSizeY != null)
				                {
				                	dataTypeSdkObject.SizeY = dSizeY.Value;
				                }
    
				                if (objColor != null)
				                {
				                	dataTypeSdkObject.Color = objColor.Value;
				                }
    
				                if (dPointPairDistance != null)
				                {
				                	dataTypeSdkObject.PointPairDistance = dPointPairDistance.Value;
				                }
    
								// The create call goes through the channel that GetChannel
								// resolves for this constructor's session.
								var dataTypeObject = GetChannel().CreateWithInitialData(dataTypeSdkObject);
								LoadData(dataTypeObject);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ex, SessionInstance); 
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ex, SessionInstance); 
						}
						catch (Exception ex)
						{
							Logger.DoLog("PatternFeature(double? dSizeX,double? dSizeY,System.Drawing.Color? objColor,double? dPointPairDistance, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
				// Commit runs even when the loop ran out of retries without reaching the break,
				// because leaving the while loop normally does not throw.
				trans.Commit();
			}
		
		}
		
		/// <summary>
		/// Runs after binary deserialization of this object. It rebinds the object to the session
		/// that is set up for deserialization, because no session is passed in at this point.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// The session has to be set first, because the cache registration below reads _session
			// and IsResourceObject depends on the object's state.
			SetSessionInstance(Session.InitializingSessionForDeserialization);
		
			// add static non-server objects to cache (the server objects are added on LoadData)
			if (_session != null && IsResourceObject)
			{
				// Only resource objects are cached here, keyed by OID_Long. Other objects are
				// cached when LoadData runs.
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
		
			// Parent links are restored last, after the session and the cache entry are in place.
			SetParentsAfterDeserialization();
		}
		/// <summary>
		/// Constructs a new PatternFeature with an AutoFactory (if connected to one SPI adapter)
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use PatternFeature(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public PatternFeature()
		{
		
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PatternFeature()");
			}
		
			// Unlike the initial-data constructors, this default constructor has no
			// TransactionScope. The create call and LoadData run only under the lock and the retry
			// loop.
			int nNumberOfRetries = 0;
	    	
			lock (LockObject)
			{
				while (nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries); 
						}
						else
						{
							// Create takes no arguments, so the service supplies every initial
							// value and the OID.
							var dataTypeObject = GetChannel().Create();
							LoadData(dataTypeObject);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ex, SessionInstance); 
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ex, SessionInstance); 
					}
					catch (Exception ex)
					{
						Logger.DoLog("PatternFeature(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		
		}
		
		/// <summary>
		/// Constructs a new PatternFeature and wraps it around a Session object.
		/// </summary>
		/// <param name="session">Session. Used to connect to a specific SPI adapter. Can be null when connecting to only one SPI adapter</param>
		public PatternFeature(Session session) : base(session)
		{
		
			// The log text is the same as the parameterless constructor's, so the log does not
			// show which of the two ran.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PatternFeature()");
			}
		
			int nNumberOfRetries = 0;
	    	
			lock (LockObject)
			{
				while (nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries); 
						}
						else
						{
							// The channel comes from the session passed to base, which is what
							// separates this constructor from the parameterless one.
							var dataTypeObject = GetChannel().Create();
							LoadData(dataTypeObject);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ex, SessionInstance); 
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ex, SessionInstance); 
					}
					catch (Exception ex)
					{
						Logger.DoLog("PatternFeature(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		
		
		}
		
		
		/// <summary>
		/// Wraps data the caller already has, without a service call. The parent is set before
		/// LoadData so that loading and the sub-object cache registration after it can use it.
		/// </summary>
		internal PatternFeature(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PatternFeature data, IObject parent, Session session) : base(session)
		{
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}
				
		/// <summary>
		/// Like the constructor above, but it passes different SetParent flags and records the
		/// association id. OnUpdatedAssociation later sends that id to the service.
		/// </summary>
		internal PatternFeature(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PatternFeature data, IObject parent, AssociationId aid, Session session) : base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// Builds the proxy from a create notification. Update packets carried with it are applied
		/// before the edgel list exists, which is possible because ProcessUpdateNotification only
		/// touches the scalar fields.
		/// </summary>
		internal PatternFeature(IObject parent,
								   NotificationCreateSubObject notificationCreate,
								   Session session) 
			: base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			
			UpdateObjectType(ObjectType.PatternFeature);
			
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			
			// The list is created with the edgel association id and all five change handlers.
			// Adds, removals, clears, swaps and moves made through it are then forwarded to the
			// service.
			_fieldEdgels = new ListProxy<Business.Objects.PatternFeatureEdgel>(SessionInstance, this, AssociationId.PatternFeature_m_spEdgels, false, false);
			_fieldEdgels.ListAdding += OnEdgelsAdding;
			_fieldEdgels.ListRemoving += OnEdgelsRemoving;
			_fieldEdgels.ListClearing += OnEdgelsClearing;
			_fieldEdgels.ListSwapping += OnEdgelsSwapping;
			_fieldEdgels.ListMoving += OnEdgelsMoving;
			
			// The object counts as loaded straight away. The values it holds are whatever the
			// notification packets set, with defaults for the rest.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// Creates an empty proxy for an association with no data and no service call. The fields
		/// keep their default values and the edgel list starts empty with handlers attached.
		/// </summary>
		internal PatternFeature(IObject parent,
								   AssociationId aid, 
								   Session session) 
			: base(session)
		{
			SetParent(parent, false, true);
			
			UpdateObjectType(ObjectType.PatternFeature);
			_fieldEdgels = new ListProxy<Business.Objects.PatternFeatureEdgel>(SessionInstance, this, AssociationId.PatternFeature_m_spEdgels, false, false);
			_fieldEdgels.ListAdding += OnEdgelsAdding;
			_fieldEdgels.ListRemoving += OnEdgelsRemoving;
			_fieldEdgels.ListClearing += OnEdgelsClearing;
			_fieldEdgels.ListSwapping += OnEdgelsSwapping;
			_fieldEdgels.ListMoving += OnEdgelsMoving;
		
			// The association id is recorded for OnUpdatedAssociation, which sends it to the
			// service as an int.
			_aid = aid;
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}
		
		#endregion
		
		/// <summary>
		/// Entry point for callers that hold only the base contract type. Data of any other type is
		/// ignored without an error.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			var dataObject = data as Contracts.Data.Business.Objects.PatternFeature;
			
			if (dataObject != null)
			{
				LoadData(dataObject);
			}
		}
		
		/// <summary>
		/// Central loader used by the constructors, Reload and LoadDataFromBase. It maps the OID,
		/// copies the scalar values, then creates or synchronises the edgel list. IsLoaded is false
		/// while this runs and set true at the end.
		/// </summary>
		internal void LoadData(Contracts.Data.Business.Objects.PatternFeature data)
		{
			lock (LockObject)
			{
				// A resource object that is already loaded is never reloaded. Because of this,
				// Reload on such an object gets the data from the service but leaves the fields
				// unchanged.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}
			
				Logger.DoLog("Loading PatternFeature with OID: {0}", data.OID_Long);
				IsLoaded = false;
				
				// A negative OID is replaced when the session has a mapping for it. For example,
				// if MapOids maps -5 to 1234, the data's OID becomes 1234 before SetOid. A
				// negative OID without a mapping is kept as it is.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				SetOid(data.OID_Long);
				
				base.LoadData(data);
				// The object is registered in the non-server cache under the OID that may have
				// just been remapped, so the cache key matches OID_Long.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
				_fieldSizeX = data.SizeX;
				_fieldSizeY = data.SizeY;
				_fieldColor = data.Color;
				_fieldPointPairDistance = data.PointPairDistance;
			
				//Handling collection property _fieldEdgels
				if (_fieldEdgels == null)
				{
					//Creation
					if (IsResourceObject)
					{
						// Resource objects get a list without an association id and without
						// handlers. Changes made to it are therefore not forwarded to the service
						// by this class.
						_fieldEdgels = new ListProxy<Business.Objects.PatternFeatureEdgel>(SessionInstance, this, false, false);
					}
					else
					{
						_fieldEdgels = new ListProxy<Business.Objects.PatternFeatureEdgel>(SessionInstance, this, AssociationId.PatternFeature_m_spEdgels, false, false);
						_fieldEdgels.ListAdding += OnEdgelsAdding;
						_fieldEdgels.ListRemoving += OnEdgelsRemoving;
						_fieldEdgels.ListClearing += OnEdgelsClearing;
						_fieldEdgels.ListSwapping += OnEdgelsSwapping;
						_fieldEdgels.ListMoving += OnEdgelsMoving;
					}
					// When the data carries no edgels, the newly created list simply stays empty.
					if (data.Edgels != null)
					{
						
						// Make sure to create new objects
						foreach (var member in data.Edgels)
						{
							// Each incoming edgel is resolved to a proxy, either found or created
							// by the helper, with this list and the edgel association id. It is
							// then appended through AddInternal instead of the public add path.
							var  obj = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.PatternFeatureEdgel, Business.Objects.PatternFeatureEdgel>(
																								SessionInstance, 
																								member, 
																								_fieldEdgels,
																								AssociationId.PatternFeature_m_spEdgels,
																								false);
							_fieldEdgels.AddInternal(obj);
						}
					}
				}
				else
				{
					// Existing list: when the data has no edgels at all, the list is cleared
					// through ClearInternal.
					if (data.Edgels != null)
					{
						//Synchronization
						// Make sure to remove and add references, but reuse proxy objects whenever possible
						var existingMapping = CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.Business.Objects.PatternFeatureEdgel, Business.Objects.PatternFeatureEdgel>(_fieldEdgels, data.Edgels);
						var newCollection = new List<Business.Objects.PatternFeatureEdgel>(data.Edgels.Count);
						int i = 0;
			
						foreach (var member in data.Edgels)
						{
							Business.Objects.PatternFeatureEdgel obj = null;
							
							// Reused proxies are reloaded with the member data at the same
							// position. For example, if the map holds {0 → B} for two incoming
							// edgels, position 0 reuses B with fresh data and position 1 gets a
							// new or cached proxy.
							if (existingMapping.ContainsKey(i))
							{
								obj = existingMapping[i];
								obj.LoadData(member);
							}
							else
							{
								obj = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.PatternFeatureEdgel, Business.Objects.PatternFeatureEdgel>(
																				SessionInstance, 
																				member, 
																				_fieldEdgels,
																				AssociationId.PatternFeature_m_spEdgels,
																				false);
							}
							
							newCollection.Add(obj);
							
							i++;
						}
						// The list is replaced in one step with the rebuilt order, which has one
						// proxy per incoming edgel in the same sequence.
						_fieldEdgels.SyncInternal(newCollection);
					}
					else
					{
						_fieldEdgels.ClearInternal();
					}
				}
			
				if (IsResourceObject)
				{
					// Resource objects are also registered in the static cache, keyed by the final
					// OID, which is the same registration OnDeserialization performs.
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}
			
				UpdateObjectType(ObjectType.PatternFeature);
			
				// The completion hook receives the raw data after all fields and the list are set,
				// but before IsLoaded becomes true.
				OnLoadDataComplete(data);
			
				IsLoaded = true;
			}
		}
		
		/// <summary>
		/// Re-fetches this object by OID, parent id and server object id, and runs the reply
		/// through LoadData under the same retry loop that the constructors use.
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PatternFeature.Reload()");
			}
		
			int nNumberOfRetries = 0;
		
			lock (LockObject)
			{
				while (nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries); 
						}
						else
						{
							var dataTypeObject = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
							LoadData(dataTypeObject);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ex, SessionInstance); 
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ex, SessionInstance); 
					}
					catch (Exception ex)
					{
						Logger.DoLog("PatternFeature.Reload(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}
		
		#region Collection handling
		
		/// <summary>
		/// Called when an edgel is added through the list. The add is sent to the service by OID
		/// inside a transaction. The returned context id is always -1.
		/// </summary>
		private long OnEdgelsAdding(object sender, ListChangeArgs args)
		{
			long nContextId = -1;
			using (var trans = new TransactionScope(SessionInstance))
			{
				// The item's session is checked before the service call, so an edgel from another
				// session is rejected before anything is sent.
				ValidateObjectSessionInstances(args.Item);
				lock (LockObject)
				{
					GetChannel().EdgelsAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((Business.Objects.PatternFeatureEdgel)args.Item).OID_Long);
				}
				 trans.Commit();
			}
		
			return nContextId;
		}
			
		/// <summary>
		/// The removal is sent to the service as the item's index in the current Edgels list, not
		/// as its OID.
		/// </summary>
		private long OnEdgelsRemoving(object sender, ListChangeArgs args)
		{
			long nContextId = -1;
			using (var trans = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().EdgelsRemove_Long(OID_Long, ParentId_Long, ServerObjectId, Edgels.IndexOf((Business.Objects.PatternFeatureEdgel)args.Item));
				}
				 trans.Commit();
			}
		
			return nContextId;
		}
			
		/// <summary>
		/// Clearing sends one clear call for the whole list, so the service does not need each
		/// edgel's identity.
		/// </summary>
		private long OnEdgelsClearing(object sender, ListChangeArgs args)
		{
			long nContextId = -1;
			using (var trans = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().EdgelsClear_Long(OID_Long, ParentId_Long, ServerObjectId);
				}
				 trans.Commit();
			}
		
			return nContextId;
		}
			
		/// <summary>
		/// Value1 and Value2 from the list event are passed through to the service unchanged as the
		/// two swap arguments.
		/// </summary>
		private long OnEdgelsSwapping(object sender, ListChangeArgs args)
		{
			long nContextId = -1;
			using (var trans = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().EdgelsSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
				}
				 trans.Commit();
			}
		
			return nContextId;
		}
			
		/// <summary>
		/// Moves also pass Value1 and Value2 straight through. The service call is the only effect
		/// here, and the return value is always -1.
		/// </summary>
		private long OnEdgelsMoving(object sender, ListChangeArgs args)
		{
			long nContextId = -1;
			using (var trans = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().EdgelsMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
				}
				 trans.Commit();
			}
		
			return nContextId;
		}
			
		#endregion
		
		
		#region Properties
		
		#region Property SizeX

		/// <summary>
		/// Length of the feature
		/// (nullable=True, readOnly=False) 
		/// </summary>
		[RangeValue(0, 1000)]
		[DefaultValue(0)]
		[Documentation(@"Length of the feature")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		
		public double SizeX 
		{ 
			get
			{
				return _fieldSizeX;
			}
			// Setter order: send the value to the service, record the old value for rollback, then
			// store the new value. A failed call therefore changes nothing locally.
			set
			{
				// No changes, so no need to do anything
				if (_fieldSizeX.Equals(value))
				{
					return;
				}
			
				using (TransactionScope trans = new TransactionScope(SessionInstance))
				{
					int nNumberOfRetries = 0;
			    	
					lock (LockObject)
					{
						while (nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries); 
								}
								else
								{
									GetChannel().set_SizeX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// RollbackManager.Set is given the field's value before it is
									// overwritten. This is the value that IUndo.Undo later swaps
									// back in.
									RollbackManager.Set(_fieldSizeX, PropertyId.PatternFeature_SizeX, this);
									_fieldSizeX = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ex, SessionInstance); 
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ex, SessionInstance); 
							}
							catch (Exception ex)
							{
								Logger.DoLog("PatternFeature:double SizeX: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					trans.Commit();
				}
			}
		}
		#endregion
		
		#region Property SizeY

		/// <summary>
		/// Width of the feature.
		/// (nullable=True, readOnly=False) 
		/// </summary>
		[RangeValue(0, 1000)]
		[DefaultValue(0)]
		[Documentation(@"Width of the feature.")]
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
				// No changes, so no need to do anything
				if (_fieldSizeY.Equals(value))
				{
					return;
				}
			
				using (TransactionScope trans = new TransactionScope(SessionInstance))
				{
					int nNumberOfRetries = 0;
			    	
					lock (LockObject)
					{
						while (nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries); 
								}
								else
								{
									// Same order as SizeX: the service call happens first, then
									// the old value is recorded for rollback before the field is
									// overwritten.
									GetChannel().set_SizeY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldSizeY, PropertyId.PatternFeature_SizeY, this);
									_fieldSizeY = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ex, SessionInstance); 
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ex, SessionInstance); 
							}
							catch (Exception ex)
							{
								Logger.DoLog("PatternFeature:double SizeY: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					trans.Commit();
				}
			}
		}
		#endregion
		
		#region Property Color

		/// <summary>
		/// Color of the feature.
		/// (nullable=True, readOnly=False) 
		/// </summary>
		[DefaultValue(null)]
		[Documentation(@"Color of the feature.")]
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
				// No changes, so no need to do anything
				if (_fieldColor.Equals(value))
				{
					return;
				}
			
				using (TransactionScope trans = new TransactionScope(SessionInstance))
				{
					int nNumberOfRetries = 0;
			    	
					lock (LockObject)
					{
						while (nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries); 
								}
								else
								{
									// The full Color value is sent to the service, and the
									// previous colour is recorded for rollback after the call
									// succeeds.
									GetChannel().set_Color_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldColor, PropertyId.PatternFeature_Color, this);
									_fieldColor = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ex, SessionInstance); 
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ex, SessionInstance); 
							}
							catch (Exception ex)
							{
								Logger.DoLog("PatternFeature:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					trans.Commit();
				}
			}
		}
		#endregion
		
		#region Property PointPairDistance

		/// <summary>
		/// Distance of points of each point pair
		/// (nullable=True, readOnly=False) 
		/// </summary>
		[RangeValue(0, 1000)]
		[DefaultValue(0)]
		[Documentation(@"Distance of points of each point pair")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		
		public double PointPairDistance 
		{ 
			get
			{
				return _fieldPointPairDistance;
			}
			set
			{
				// No changes, so no need to do anything
				if (_fieldPointPairDistance.Equals(value))
				{
					return;
				}
			
				using (TransactionScope trans = new TransactionScope(SessionInstance))
				{
					int nNumberOfRetries = 0;
			    	
					lock (LockObject)
					{
						while (nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries); 
								}
								else
								{
									// The new distance is pushed first. Only after the service
									// accepts it is the old distance recorded and the field
									// replaced.
									GetChannel().set_PointPairDistance_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldPointPairDistance, PropertyId.PatternFeature_PointPairDistance, this);
									_fieldPointPairDistance = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ex, SessionInstance); 
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ex, SessionInstance); 
							}
							catch (Exception ex)
							{
								Logger.DoLog("PatternFeature:double PointPairDistance: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					trans.Commit();
				}
			}
		}
		#endregion
		
		#region Collection Property Edgels
		/// <summary>
		/// Vector of edgels (point pairs).
		/// (nullable=True, readOnly=False)
		/// </summary>
		[Documentation(@"Vector of edgels (point pairs).")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("PatternFeatureEdgel", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.PatternFeatureEdgelCollection_Token1)]
		[PropertyStereoType(PropertyType.Collection)]
		public ListProxy<Business.Objects.PatternFeatureEdgel> Edgels
		{
			// Getter only. The list itself cannot be replaced, and changes made to its contents go
			// through the handlers that LoadData or the constructors attached.
			get
			{
				return _fieldEdgels;
			}
		}
		#endregion
		#endregion
		
		/// <summary>
		/// Tells the service that this object's association changed, sending the stored _aid as an
		/// int under the usual retry loop.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PatternFeature.OnUpdatedAssociation()");
			}
		
			int nNumberOfRetries = 0;
		
			lock (LockObject)
			{
				while (nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries); 
						}
						else
						{
							GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ex, SessionInstance); 
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ex, SessionInstance); 
					}
					catch (Exception ex)
					{
						Logger.DoLog("PatternFeature.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}
		/// <summary>
		/// The channel is resolved again on every call from the session manager, keyed by the
		/// interface name and this object's session.
		/// </summary>
		private IPatternFeature GetChannel()
		{
			return SessionManager.GetChannel<IPatternFeature>("IPatternFeature", SessionInstance);
		}
		
		/// <summary>
		/// Explicit IProxy member that gives callers the raw service channel for this session.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}
		
		#region Object Update Methods
		
		/// <summary>
		/// Create notifications for the edgel association go to the list. Any other association id
		/// goes to the custom hook.
		/// </summary>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			if (notificationCreate.AID_Int == (int)AssociationId.PatternFeature_m_spEdgels)
			{
				_fieldEdgels.ProcessCreateNotification(notificationCreate);
				return;
			}
			else
			{
				OnCustomProcessCreateNotification(notificationCreate);
			}
		}
		
		/// <summary>
		/// The edgel list gets the first chance to handle the delete. The custom hook only sees
		/// OIDs that the list did not claim.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			if (_fieldEdgels.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
				
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		
		
		/// <summary>
		/// Applies each packet in order. SizeX, SizeY and PointPairDistance go through
		/// SetVersionAndUpdate with the packet version. Colour is assigned directly. Unknown
		/// property ids go to the custom hook.
		/// </summary>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{		
			foreach (var packet in notificationUpdate.Packets)
			{
				var notificationVersion = packet.Version;
				switch ((PropertyId )packet.PropertyId_Int)
				{
					case PropertyId.PatternFeature_SizeX:
						this.SetVersionAndUpdate<double>(PropertyId.PatternFeature_SizeX, notificationVersion, ref _fieldSizeX, (double)packet.NewValue);
						break;
					
					case PropertyId.PatternFeature_SizeY:
						this.SetVersionAndUpdate<double>(PropertyId.PatternFeature_SizeY, notificationVersion, ref _fieldSizeY, (double)packet.NewValue);
						break;
					
					case PropertyId.PatternFeature_Color:
						// The colour comes from the packet's ColorValue rather than NewValue, and
						// no version is passed for it.
						_fieldColor = packet.ColorValue;
						break;
					
					case PropertyId.PatternFeature_PointPairDistance:
						this.SetVersionAndUpdate<double>(PropertyId.PatternFeature_PointPairDistance, notificationVersion, ref _fieldPointPairDistance, (double)packet.NewValue);
						break;
					
					default:
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
			
			
		}
		
		#endregion
		
		#region Find object methods
				
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		public override IObject FindObject(int nOid)
		{
			// The int OID is widened to long, so every value maps to the same long OID.
			return FindObject((long)nOid);
		}

		/// <summary>
		/// Public wrapper around InternalFindObject that adds logging. The finally block also runs
		/// on an exception, and because obj is still null then, it logs "did not find".
		/// </summary>
		public override IObject FindObject(long nOid)
		{
			IObject obj = null;
		
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PatternFeature[{1}]:FindObject({0})", nOid, OID_Long);
			}
		
			try
			{
				obj = InternalFindObject(nOid);
				return obj;
			}
			catch (Exception ex)
			{
				Logger.DoLog("PatternFeature.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (obj != null)
				{
					Logger.DoLog("PatternFeature[{2}].FindObject({0}) found object type: {1}", nOid, obj.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("PatternFeature[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
		}
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Same wrapper pattern around InternalFindObjectDeep: it returns the result, logs and
		/// rethrows any exception, and always logs the outcome.
		/// </summary>
		public override IObject FindObjectDeep(long nOid)
		{
			IObject obj = null;
		
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PatternFeature[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			}
		
			try
			{
				obj = InternalFindObjectDeep(nOid);
				return obj;
			}
			catch (Exception ex)
			{
				Logger.DoLog("PatternFeature.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (obj != null)
				{
					Logger.DoLog("PatternFeature[{2}].FindObjectDeep({0}) found object type: {1}", nOid, obj.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("PatternFeature[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}
			}
		}
		
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			// A null dictionary is rejected before any logging or traversal, because the finally
			// block reads its Count.
			if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
		
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PatternFeature[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			}
		
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				return;
			}
			catch (Exception ex)
			{
				Logger.DoLog("PatternFeature.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The logged count includes everything already in the dictionary, not only the
				// objects this call added.
				Logger.DoLog("PatternFeature[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}
		
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// A null list is rejected up front, because the internal walk adds this object to it
			// right away.
			if (childObjects == null) throw new ArgumentNullException("childObjects");
		
			try
			{
				InternalGetChildSubObjects(childObjects);
				return;
			}
			catch (Exception ex)
			{
				Logger.DoLog("PatternFeature.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
	
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Logging wrapper around InternalFindServerObject. Only the edgel list and the hook are
		/// searched, because this object is not itself a server object.
		/// </summary>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject obj = null;
		
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PatternFeature[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}
		
			try
			{
				obj = InternalFindServerObject(nServerObjectId);
				return obj;
			}
			catch (Exception ex)
			{
				Logger.DoLog("PatternFeature.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (obj != null)
				{
					Logger.DoLog("PatternFeature[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, obj.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("PatternFeature[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
		}
		
		
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}
		
		/// <summary>
		/// Returns the internal result and logs it in finally. If an exception occurs, the logged
		/// value is false.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool result = false;
		
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PatternFeature[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			}
		
			try
			{
				result = InternalIsReferencedInHierarchy(nOid);
				return result;
			}
			catch (Exception ex)
			{
				Logger.DoLog("PatternFeature.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("PatternFeature[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID_Long);
			}
		}
		
		#endregion
			
		#region Undo
			
		/// <summary>
		/// Handles only the first property of the operation. It swaps the recorded value into the
		/// field without calling the service or any setter.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			var property = operation[0]; 
			var id = property.Id;
			var value = property.Value;
			
			
			switch (id)
			{
				case PropertyId.PatternFeature_SizeX:
				
					// The current value and the recorded value are logged before the swap, with
					// "Undo" as the second argument.
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldSizeX + "] Orig Value = [" + value + "].", "Undo");
					var fieldSizeX  = _fieldSizeX;
					// The cast must match the recorded type. For this id, SizeX setters recorded a
					// double.
					_fieldSizeX = (double)value;
					value = fieldSizeX;
					break;
				
				case PropertyId.PatternFeature_SizeY:
				
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldSizeY + "] Orig Value = [" + value + "].", "Undo");
					var fieldSizeY  = _fieldSizeY;
					_fieldSizeY = (double)value;
					value = fieldSizeY;
					break;
				
				case PropertyId.PatternFeature_Color:
				
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldColor + "] Orig Value = [" + value + "].", "Undo");
					var fieldColor  = _fieldColor;
					// The recorded colour is unboxed back to Color here.
					_fieldColor = (Color)value;
					value = fieldColor;
					break;
				
				case PropertyId.PatternFeature_PointPairDistance:
				
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldPointPairDistance + "] Orig Value = [" + value + "].", "Undo");
					var fieldPointPairDistance  = _fieldPointPairDistance;
					_fieldPointPairDistance = (double)value;
					value = fieldPointPairDistance;
					break;
				
				default:
				
					// Property ids this class does not know are passed to the custom undo hook.
					value =  OnCustomUndo(id, value);
					break;
			}
		}
		
		#endregion
			
		#region Internal methods
		
		
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}
		
		/// <summary>
		/// Search order: this object, then the edgel list itself, then anything inside the list,
		/// then the hook. The first match wins.
		/// </summary>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return this;
				}
				
				IObject objectToReturn = null;
		
				if (_fieldEdgels != null)
				{
					// The list proxy has its own OID, so it can be the object that is found.
					if (_fieldEdgels.OID_Long == nOid)
					{
						return _fieldEdgels;
					}
					
					objectToReturn = ((InternalIObject)_fieldEdgels).InternalFindObject(nOid);
					if (objectToReturn != null)
					{
						return objectToReturn;
					}
				}
				
				// The hook is only reached when neither this object nor the list matched.
				objectToReturn = OnInternalFindObject(nOid);
				return objectToReturn;
			}
			catch (Exception ex)
			{
				Logger.DoLog("PatternFeature.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}
		
		/// <summary>
		/// Same order as InternalFindObject, but the list is searched with its deep variant.
		/// </summary>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				IObject objectToReturn = null;
				
				if (OID_Long == nOid)
				{
					return this;
				}
		
				if (_fieldEdgels != null)
				{
					if (_fieldEdgels.OID_Long == nOid)
					{
						return _fieldEdgels;
					}
					
					objectToReturn = ((InternalIObject)_fieldEdgels).InternalFindObjectDeep(nOid);
					if (objectToReturn != null)
					{
						return objectToReturn;
					}
				}
				
				objectToReturn = OnInternalFindObjectDeep(nOid);
				return objectToReturn;
			}
			catch (Exception ex)
			{
				Logger.DoLog("PatternFeature.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}
		
		/// <summary>
		/// Does not compare against this object's own id. Only the edgel list and the hook are
		/// searched.
		/// </summary>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				IObject objectToReturn = null;
				
		
				if (_fieldEdgels != null)
				{
					objectToReturn = ((InternalIObject)_fieldEdgels).InternalFindServerObject(nServerObjectId);
					if (objectToReturn != null)
					{
						return objectToReturn;
					}
				}
				
				objectToReturn = OnInternalFindServerObject(nServerObjectId);
				return objectToReturn;
			}
			catch (Exception ex)
			{
				Logger.DoLog("PatternFeature.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		
				
		/// <summary>
		/// Raises the level by one before descending. For example, a call with level 2 passes 3
		/// both to the edgel list and to the hook.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				++nHierarchyLevel;
		
				// Resource edgel lists are skipped, so their server objects are not collected.
				if (_fieldEdgels != null && !_fieldEdgels.IsResourceObject)
				{
					((InternalIObject)_fieldEdgels).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PatternFeature.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object is added before its children, so the results come in
				// parent-then-child order.
				childObjects.Add(this);
		
		
				// Edgel lists that are resource or named objects are not walked here.
				if (_fieldEdgels != null && !_fieldEdgels.IsResourceObject && !_fieldEdgels.IsNamedObject)
				{
					((InternalIObject)_fieldEdgels).InternalGetChildSubObjects(childObjects);
				}
				
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PatternFeature.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}
		
		/// <summary>
		/// True when the OID is this object, the edgel list, or anything inside the list. Otherwise
		/// the hook decides.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return true;
				}
                
                if (_fieldEdgels != null) 
                {
	                if (_fieldEdgels.OID_Long == nOid)
	                {
	                	return true;
	                }
	                
	                // The list is searched recursively through its internal interface before
	                // falling back to the hook.
	                if (((InternalIObject)_fieldEdgels).InternalIsReferencedInHierarchy(nOid))
	                {
	                	return true;
	                }
                }
				
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PatternFeature.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion
	}
	#endregion
}
