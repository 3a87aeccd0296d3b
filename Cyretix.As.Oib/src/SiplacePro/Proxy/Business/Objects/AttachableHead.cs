/*
 * Client-side proxy for a head object that lives on a remote service. Each property write, query
 * and operation is forwarded through an IAttachableHead channel, addressed by OID_Long,
 * ParentId_Long and ServerObjectId, and local fields mirror what the server returns. Server data
 * enters through LoadData, which fills the primitive fields, the Segments list and the OID of the
 * linked StaticAttachableHead; that object itself is resolved lazily on first read. Writes run
 * inside a TransactionScope and record the old value with RollbackManager, so IUndo.Undo can swap
 * it back, before the field changes. Remote calls share one retry loop under LockObject that
 * checks service liveness and passes communication and socket errors to ReliableChannelHelper,
 * while notifications and the Find/GetChild methods walk the same two children: the segment list
 * and the static head.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// After deserialization, IDeserializationCallback.OnDeserialization attaches the object to the
	/// session that is initializing deserialization, re-registers resource objects in the static
	/// cache and restores parent links, so a deserialized head can be used again.
	/// </summary>
	[Serializable]
	public sealed class AttachableHead : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		/// <summary>
		/// Segments of this head. The list is built by the IDE constructors or by the first
		/// LoadData. After that, LoadData only synchronizes its content and never replaces the list
		/// object, so the change handlers wired at creation stay attached for the object's
		/// lifetime.
		/// </summary>
		private ListProxy<Segment> _fieldSegments;
		/// <summary>
		/// Resolved StaticAttachableHead object. Null means not resolved yet, and the getter then
		/// fills it from the object cache or the server using the OID held in
		/// _fieldStaticAttachableHeadId. LoadData sets it back to null each time it refreshes that
		/// OID.
		/// </summary>
		private StaticAttachableHead _fieldStaticAttachableHead;
		/// <summary>
		/// Holds only the OID of the linked StaticAttachableHead, so the link is known even while
		/// the object is unresolved. The setter writes OID 0 into it when the link is cleared.
		/// </summary>
		private readonly Coupler _fieldStaticAttachableHeadId = new Coupler();
		
#region Standard Constructors
		/// <summary>
		///  Creates a new AttachableHead with the given initial values.
		///  
		/// </summary>
	    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use AttachableHead(ProxyArch.Session session) if you are connecting to more than one adapter.")]
				public AttachableHead(ProxyBiz.StaticAttachableHead objStaticAttachableHead, int? nHeadPositionIndex, bool? bOmitHead)
		{
		  #region Interceptor pre-call
		  // No session is passed to the base class here, so SessionInstance is whatever
		  // NonServerObjectBase's parameterless constructor provides.
		  if (Logger.IsDebugEnabled) {
		    Logger.DoLog("Starting AttachableHead(objStaticAttachableHead==null?0:objStaticAttachableHead.OID,nHeadPositionIndex,bOmitHead)");
		  }
		  #endregion
		  
		  // The server create call runs inside a TransactionScope that is committed only after the
		  // retry loop ends. An exception rethrown from the loop skips Commit, and the scope is
		  // disposed uncommitted.
		  using(TransactionScope scope = new TransactionScope(SessionInstance)) {
			  // nAttempts is passed by ref to ReliableChannelHelper, which decides how it grows.
			  // The loop stops when a call succeeds or the count reaches
			  // SessionInstance.MaxNumberOfRetryAttempts.
			  int nAttempts = 0;
			  lock (LockObject) {
			    while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
			        try {

			            // When the service is marked dead and the session is not initializing, the
			            // call is not tried. ForceCheckAlive probes the service and updates
			            // nAttempts, and the loop starts over.
			            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
			                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
			                continue;
			            }
			                 
				    	// Only supplied arguments are copied into the data contract; null
				    	// arguments leave the contract's own defaults. For example, (head, null,
				    	// true) sends the head's OID_Long and OmitHead = true but no
				    	// HeadPositionIndex.
				    	Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHead dataObject = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHead();
				    	if(objStaticAttachableHead!=null)
				    		dataObject.StaticAttachableHead_Long = objStaticAttachableHead.OID_Long;
				    	if(nHeadPositionIndex.HasValue)
				    		dataObject.HeadPositionIndex = nHeadPositionIndex.Value;
				    	if(bOmitHead.HasValue)
				    		dataObject.OmitHead = bOmitHead.Value;
					// The server answers with the created object's data, and LoadData uses it to
					// give this proxy its OID, fields and segments.
					LoadData(GetChannel().CreateWithInitialData(dataObject));
			
			       // The service is marked alive only after a completed round trip, so later calls
			       // skip the liveness probe.
			       SessionInstance.IsServiceAlive = true;
			
			        break;
			            } catch (CommunicationException e) {
			                // Communication and socket failures go to ReliableChannelHelper for
			                // another attempt. Any other exception falls to the last catch, which
			                // logs it and rethrows it at once without retrying.
			                ReliableChannelHelper.HandleCommunicationError(ref nAttempts, e, SessionInstance);
			            } catch (System.Net.Sockets.SocketException e) {
			                ReliableChannelHelper.HandleCommunicationError(ref nAttempts, e, SessionInstance);		                
			            } catch (Exception e) {
			                #region Interceptor post-call
				    		Logger.DoLog("AttachableHead(ProxyBiz.StaticAttachableHead objStaticAttachableHead,int? nHeadPositionIndex,bool? bOmitHead): Got exception!", Logger.LogLevel.Error, e);
					    	throw;
					    	#endregion
			            }
			    }
			  }
			  scope.Commit();
			}
		}
		#region SessionInstance Constructors
		/// <summary>
		/// Same sequence as the obsolete constructor, but SessionInstance is the given session, so
		/// the object is created through that session's channel and lives on that adapter.
		/// </summary>
		public AttachableHead(ProxyBiz.StaticAttachableHead objStaticAttachableHead, int? nHeadPositionIndex, bool? bOmitHead, ProxyArch.Session session) : base(session)
		{
		  #region Interceptor pre-call
		  if (Logger.IsDebugEnabled) {
		    Logger.DoLog("Starting AttachableHead(objStaticAttachableHead==null?0:objStaticAttachableHead.OID,nHeadPositionIndex,bOmitHead)");
		  }
		  #endregion
		  
		  using(TransactionScope scope = new TransactionScope(SessionInstance)) {
			  int nAttempts = 0;
			  lock (LockObject) {
			    while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
			        try {

			            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
			                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
			                continue;
			            }
			                 
				    	Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHead dataObject = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHead();
				    	if(objStaticAttachableHead!=null)
				    		dataObject.StaticAttachableHead_Long = objStaticAttachableHead.OID_Long;
				    	if(nHeadPositionIndex.HasValue)
				    		dataObject.HeadPositionIndex = nHeadPositionIndex.Value;
				    	if(bOmitHead.HasValue)
				    		dataObject.OmitHead = bOmitHead.Value;
					// GetChannel resolves its channel from the session passed to this constructor,
					// not from a default session.
					LoadData(GetChannel().CreateWithInitialData(dataObject));
			
			       SessionInstance.IsServiceAlive = true;
			
			        break;
			            } catch (CommunicationException e) {
			                ReliableChannelHelper.HandleCommunicationError(ref nAttempts, e, SessionInstance);
			            } catch (System.Net.Sockets.SocketException e) {
			                ReliableChannelHelper.HandleCommunicationError(ref nAttempts, e, SessionInstance);		                
			            } catch (Exception e) {
			                #region Interceptor post-call
				    		Logger.DoLog("AttachableHead(ProxyBiz.StaticAttachableHead objStaticAttachableHead,int? nHeadPositionIndex,bool? bOmitHead, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
					    	throw;
					    	#endregion
			            }
			    }
			  }
			  scope.Commit();
			}
		}
		#endregion
		/// <summary>
		///  Reloads the business rules after the segments were initialized.
		/// </summary>
		private void OnInitSegmentsBusinessRuleCheck()
		{
			// Called only from InitSegments, after that method's transaction has been committed
			// and its lock released.
			BusinessRuleReload();
		}
		/// <summary>
		///  Deserialization callback methode. Is called after full constructed object 
		///  was deserialized.
		///  
		/// </summary>
		/// <param name="sender">The sender object.</param>
		/// <returns>void</returns>			
		void IDeserializationCallback.OnDeserialization(Object sender)
		{
		  // The session must be set first, because the cache registration on the next line goes
		  // through _session.
		  SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);
		  // Only resource objects are re-registered in the static cache here; other objects are
		  // not added to any cache by this callback.
		  if(_session != null && IsResourceObject)
		    _session.ObjectCache.AddStaticNonServer(OID_Long, this);
		    
		  // Parent links are restored last, once the object already has its session back.
		  SetParentsAfterDeserialization();
		}
		
	    
		/// <summary>
		///  AttachableHead default constructor. Creates a new instance of AttachableHead.
		///  
		/// </summary>
		/// <returns> AttachableHead </returns>
	    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use AttachableHead(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public AttachableHead()		
		{
		  #region Interceptor pre-call
		  if (Logger.IsDebugEnabled) {
		    Logger.DoLog("Starting AttachableHead()");
		  }
		  #endregion
		  // Unlike the constructors that take initial values, the plain create call runs without a
		  // TransactionScope.
		  int nAttempts = 0;
		  lock (LockObject) {
		    while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
		        try {
		            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
		                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
		                continue;
		            }
		            // Create takes no initial data. The object comes back with the server's
		            // defaults, which LoadData copies into this proxy.
		            LoadData(GetChannel().Create());
		            SessionInstance.IsServiceAlive = true;
		            break;
		        } catch (CommunicationException e) {
		            ReliableChannelHelper.HandleCommunicationError(ref nAttempts, e, SessionInstance);
		        } catch (System.Net.Sockets.SocketException e) {
			        ReliableChannelHelper.HandleCommunicationError(ref nAttempts, e, SessionInstance);	                
		        } catch (Exception e) {
		            #region Interceptor post-call
			    	Logger.DoLog("AttachableHead(): Got exception!", Logger.LogLevel.Error, e);
				    throw;
				    #endregion
		        }
		    }
		  }
		}
		#region SessionInstance Constructors
		/// <summary>
		///  AttachableHead alternative constructor with session parameter. 
		///  Creates a new instance of AttachableHead.
		///  
		/// </summary>
		/// <param name="session">The SPI Adapter instance which should created the object. Here you can control to which SIPLACE adapter your new object belongs.</param>
		///   
		/// <returns>void</returns>
		public AttachableHead(ProxyArch.Session session) : base(session)
		{
		  #region Interceptor pre-call
		  if (Logger.IsDebugEnabled) {
		    Logger.DoLog("Starting AttachableHead()");
		  }
		  #endregion
		  int nAttempts = 0;
		  lock (LockObject) {
		    while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
		        try {
		            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
		                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
		                continue;
		            }
		            // The object is created through the channel of the session given to this
		            // constructor.
		            LoadData(GetChannel().Create());
		            SessionInstance.IsServiceAlive = true;
		            break;
		        } catch (CommunicationException e) {
		            ReliableChannelHelper.HandleCommunicationError(ref nAttempts, e, SessionInstance);
		        } catch (System.Net.Sockets.SocketException e) {
			        ReliableChannelHelper.HandleCommunicationError(ref nAttempts, e, SessionInstance);	                
		        } catch (Exception e) {
		            #region Interceptor post-call
			    	Logger.DoLog("AttachableHead(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
				    throw;
				    #endregion
		        }
		    }
		  }
		}
		#endregion
		#endregion
#region Internal Constructors
		internal AttachableHead(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHead data, IObject parent, ProxyArch.Session session) : base(session)
		{
			// The parent is set first. The object is added to the parent's sub-object cache only
			// after LoadData has given it its OID.
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}
		internal AttachableHead(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHead data, IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Session session) : base(session)
		{
			// Variant for objects reached through an association.
			SetParent(parent, false, true);
			LoadData(data);
			// The association id is stored in _aid, which OnUpdatedAssociation later reports to
			// the server.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}
		
/// <summary>
        /// We need this constructor for IDE integration, so that no properties of aggregated or composited children needs to
        /// be initialized.
        /// </summary>
        internal AttachableHead(IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Session session) : base(session, notificationCreate) {
            // This constructor never calls LoadData, so the parent and object type are set
            // directly.
            SetParent(parent, false, true);
            UpdateObjectType(ProxyTypes.ObjectType.AttachableHead);
            
            // An update notification bundled with the create notification is applied first. It
            // fills whichever of HeadPositionIndex, OmitHead and the static head reference its
            // packets carry.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
           
            // The segment list is bound to AttachableHead_m_spSegments and wired to the OnSegments
            // handlers, as in LoadData for non-resource objects, so later edits are sent to the
            // server.
            _fieldSegments = new ListProxy<Segment>(SessionInstance, this, ProxyTypes.AssociationId.AttachableHead_m_spSegments, false, false);
            _fieldSegments.ListAdding += new ListChangeEvent(OnSegmentsAdding);
            _fieldSegments.ListRemoving += new ListChangeEvent(OnSegmentsRemoving);
            _fieldSegments.ListClearing += new ListChangeEvent(OnSegmentsClearing);
            _fieldSegments.ListSwapping += new ListChangeEvent(OnSegmentsSwapping);
            _fieldSegments.ListMoving += new ListChangeEvent(OnSegmentsMoving);
           

             // IsLoaded is set here because no LoadData runs. As a result, a later LoadData on a
             // resource object returns early.
             IsLoaded = true;
             

            AddToServerObjectSubObjectCache(parent);

        }
		
/// <summary>
        /// We need this constructor for IDE integration, so that no properties of aggregated or composited children needs to
        /// be initialized. Since no data is provided, we cannot load data using LoadData and hence we need to initialize the 
        /// association lists for properties too. 
        /// </summary>
        internal AttachableHead(IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Session session) : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ProxyTypes.ObjectType.AttachableHead);
            
            // The list needs the same association binding and handlers as in the notification
            // constructor, or edits to Segments would not reach the server.
            _fieldSegments = new ListProxy<Segment>(SessionInstance, this, ProxyTypes.AssociationId.AttachableHead_m_spSegments, false, false);
            _fieldSegments.ListAdding += new ListChangeEvent(OnSegmentsAdding);
            _fieldSegments.ListRemoving += new ListChangeEvent(OnSegmentsRemoving);
            _fieldSegments.ListClearing += new ListChangeEvent(OnSegmentsClearing);
            _fieldSegments.ListSwapping += new ListChangeEvent(OnSegmentsSwapping);
            _fieldSegments.ListMoving += new ListChangeEvent(OnSegmentsMoving);
           
            
            // Unlike the notification constructor, this one stores the given association id.
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
#endregion
		/// <summary>
		/// Accepts the base data type from generic callers. Data of any other concrete type is
		/// ignored without error, and the proxy stays unchanged.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHead dataObject = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHead;
			if (dataObject != null)
				LoadData(dataObject);
		}
		/// <summary>
		/// Copies a server data object into this proxy under LockObject. It is used by the
		/// constructors, Reload, LoadDataFromBase and the segment synchronization of a parent.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHead data)
		{
			lock (LockObject) {
				// A resource object that is already loaded is never reloaded. Reload on such an
				// object still fetches data but leaves every field as it was.
				if (IsLoaded && IsResourceObject)
					return;
				Logger.DoLog("Loading AttachableHead with OID: {0}", data.OID_Long);
				// IsLoaded stays false while fields are replaced and becomes true only at the end.
				// An exception in between leaves it false.
				IsLoaded = false;
				// A negative OID is replaced when the session has a mapping for it. For example,
				// data with OID -7 and MapOids[-7] = 1042 is loaded as 1042. A negative OID
				// without a mapping is kept as it is.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];

				SetOid(data.OID_Long);
				base.LoadData(data);
				// Registration uses the final OID, after any mapping above.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
				
				_fieldHeadPositionIndex = data.HeadPositionIndex;
				_fieldOmitHead = data.OmitHead;
				// First load builds the list. Resource objects get a list with no association id
				// and no change handlers, so this class sends none of their list edits to the
				// server. Other objects get a list bound to AttachableHead_m_spSegments with all
				// five handlers.
				if (_fieldSegments == null) {
					if (IsResourceObject) {
						_fieldSegments = new ListProxy<Segment>(SessionInstance, this, false, false);
					} else {
						_fieldSegments = new ListProxy<Segment>(SessionInstance, this, ProxyTypes.AssociationId.AttachableHead_m_spSegments, false, false);
						_fieldSegments.ListAdding += new ListChangeEvent(OnSegmentsAdding);
						_fieldSegments.ListRemoving += new ListChangeEvent(OnSegmentsRemoving);
						_fieldSegments.ListClearing += new ListChangeEvent(OnSegmentsClearing);
						_fieldSegments.ListSwapping += new ListChangeEvent(OnSegmentsSwapping);
						_fieldSegments.ListMoving += new ListChangeEvent(OnSegmentsMoving);
						
					}
					if (data.Segments != null) {
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Segment item in data.Segments) {
							// Each item becomes a Segment proxy through GetOrCreateNonserver,
							// bound to the segment association, and is appended in the server's
							// order.
							Segment value = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Segment,Segment>(SessionInstance, item, _fieldSegments, ProxyTypes.AssociationId.AttachableHead_m_spSegments);
							_fieldSegments.AddInternal(value);
						}
					}
				} else {
					// Later loads keep the existing list object and only synchronize its content.
					if (data.Segments != null) {
						// Maps positions in data.Segments to Segment proxies already held by the
						// list. Those proxies are refreshed in place with LoadData instead of
						// being created again.
						Dictionary<long,Segment> dictNewIndexesAndObjects = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Segment,Segment>(_fieldSegments, data.Segments);
						List<Segment> list = new List<Segment>(data.Segments.Count);
						int nIndex = 0;
						// Example: three incoming segments, with map entries for positions 0 and
						// 2. Items 0 and 2 reload their existing proxies, item 1 goes through
						// GetOrCreateNonserver, and SyncInternal receives all three in incoming
						// order.
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Segment item in data.Segments) {
							Segment newInt = null;
							// The int position is widened to long to match the dictionary key.
							if(dictNewIndexesAndObjects.ContainsKey(nIndex)) {
							  newInt = dictNewIndexesAndObjects[nIndex];
							  newInt.LoadData(item);
							} else {
							  newInt = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Segment,Segment>(SessionInstance, item, _fieldSegments, ProxyTypes.AssociationId.AttachableHead_m_spSegments);
							}
							list.Add(newInt);
							nIndex++;
						}
						_fieldSegments.SyncInternal(list);
					} else {
						// Server data without a segment collection empties the local list.
						_fieldSegments.ClearInternal();
					}
				}
				
			    // Only the OID of the static head is taken from the data. The resolved object is
			    // dropped, so the next StaticAttachableHead read resolves it again against the new
			    // OID.
			    _fieldStaticAttachableHeadId.SetOID(data.StaticAttachableHead_Long, SessionInstance);

                _fieldStaticAttachableHead = null;
				
				// Resource objects are also kept in the static cache, in addition to the
				// newly-created registration above.
				if (IsResourceObject)
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				
				UpdateObjectType(ProxyTypes.ObjectType.AttachableHead);
				// OnLoadDataComplete runs while IsLoaded is still false.
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}
		/// <summary>
		/// Fetches fresh data for this object from the server and loads it. Because LoadData
		/// returns early for loaded resource objects, those keep their current values.
		/// </summary>
		public override void Reload()
		{
		  #region Interceptor pre-call
		  if (Logger.IsDebugEnabled) {
		    Logger.DoLog("Starting AttachableHead.Reload()");
		  }
		  #endregion
		  int nAttempts = 0;
		  lock (LockObject) {
		    while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
		        try {
		            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
		                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
		                continue;
		            }
		            
				    	// The object is addressed by its own OID, its parent's id and its server
				    	// object id, as in every other channel call of this class.
				    	Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHead dataObject = GetChannel().Reload_Long(OID_Long,ParentId_Long,ServerObjectId);
					LoadData(dataObject);
				
		            SessionInstance.IsServiceAlive = true;
		            
		            break;
		        } catch (CommunicationException e) {
		            ReliableChannelHelper.HandleCommunicationError(ref nAttempts, e, SessionInstance);
		        } catch (System.Net.Sockets.SocketException e) {
			        ReliableChannelHelper.HandleCommunicationError(ref nAttempts, e, SessionInstance);	                
		        } catch (Exception e) {
		            #region Interceptor post-call
			    	Logger.DoLog("AttachableHead.Reload(): Got exception!", Logger.LogLevel.Error, e);
				    throw;
				    #endregion
		        }
		    }
		  }
		}
				// SubObject OnXXX methods.
		private long OnSegmentsAdding(object sender, ListChangeArgs args)
		{
			// The handlers always return -1; the server call is their only effect.
			long nNextId = -1;
			using(TransactionScope scope = new TransactionScope(SessionInstance)) {
				// The new segment must belong to this head's session. The check runs before the
				// server call, so a foreign segment never reaches the server.
				ValidateObjectSessionInstances(args.Item);
				lock (LockObject) {
					// The added segment is identified to the server by its OID.
					GetChannel().SegmentsAdd_Long(OID_Long,ParentId_Long,ServerObjectId,((Segment)args.Item).OID_Long);
				}
				scope.Commit();
			}
			return nNextId;
		}
		private long OnSegmentsRemoving(object sender, ListChangeArgs args)
		{
			long nNextId = -1;
			using(TransactionScope scope = new TransactionScope(SessionInstance)) {
				lock (LockObject) {
					// Removal is sent as the item's position in Segments, taken from IndexOf, not
					// as its OID.
					GetChannel().SegmentsRemove_Long(OID_Long,ParentId_Long,ServerObjectId,Segments.IndexOf(((Segment)args.Item)));
				}
				scope.Commit();
			}
			return nNextId;
		}
		private long OnSegmentsClearing(object sender, ListChangeArgs args)
		{
			long nNextId = -1;
			using(TransactionScope scope = new TransactionScope(SessionInstance)) {
				lock (LockObject) {
					// The whole server collection is cleared with one call.
					GetChannel().SegmentsClear_Long(OID_Long,ParentId_Long,ServerObjectId);
				}
				scope.Commit();
			}
			return nNextId;
		}
		private long OnSegmentsSwapping(object sender, ListChangeArgs args)
		{
			long nNextId = -1;
			using(TransactionScope scope = new TransactionScope(SessionInstance)) {
				lock (LockObject) {
					// Value1 and Value2 from the event arguments are passed unchanged as the two
					// positions to swap.
					GetChannel().SegmentsSwap_Long(OID_Long,ParentId_Long,ServerObjectId,args.Value1,args.Value2);
				}
				scope.Commit();
			}
			return nNextId;
		}
		private long OnSegmentsMoving(object sender, ListChangeArgs args)
		{
			long nNextId = -1;
			using(TransactionScope scope = new TransactionScope(SessionInstance)) {
				lock (LockObject) {
					// Value1 and Value2 are passed unchanged as the two positions of the move.
					GetChannel().SegmentsMove_Long(OID_Long,ParentId_Long,ServerObjectId,args.Value1,args.Value2);
				}
				scope.Commit();
			}
			return nNextId;
		}
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Documentation("A segment is a detachable part of a head that contains a nozzle, which picks up and places a component at a specific point and at"
			+ " a specific angle."
			+ "  This object property links to the Segment Collection.")]
		[PropertyStereoType(PropertyType.Collection)]
		[CollectionType("Segment", CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.Object, ProxyTypes.PropertyId.SegmentCollection_Token1)]
		[Model(true)]
		public ListProxy<Segment> Segments
		{
			// Returns the list object itself. For non-resource heads, edits made through it reach
			// the server via the handlers wired in LoadData or the constructors.
			get {
				return _fieldSegments;
			}
		}
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Documentation("Links to StaticAttachableHead, containing the operating range of a particular head type.")]
		[PropertyStereoType(PropertyType.Reference)]
		[Model(true)]
		public StaticAttachableHead StaticAttachableHead
		{
			// Reading may contact the server, so the getter runs under LockObject inside the retry
			// loop.
			get {
				lock(LockObject) {
			    int nAttempts = 0;
			    while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
			        try {
			            // The liveness check comes before the cache test. A dead service is
			            // therefore probed even when the object is already resolved.
			            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
			                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
			                continue;
			            }

                        // Resolution order: resolved field first, then the object cache by stored
                        // OID, then the server. The server is asked when no OID is stored or the
                        // cache has no object for it.
                        if(_fieldStaticAttachableHead == null) {
                            if(_fieldStaticAttachableHeadId.IsLoaded)
						        _fieldStaticAttachableHead = SessionInstance.ObjectCache.GetSubObject<StaticAttachableHead>(_fieldStaticAttachableHeadId.OID);

                            if (_fieldStaticAttachableHeadId.IsEmpty || _fieldStaticAttachableHead == null) {
				                // This is the only remote call in the getter, so IsServiceAlive is
				                // set right after it.
				                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticAttachableHead data = GetChannel().get_StaticAttachableHeadNi_Long(OID_Long,ParentId_Long,ServerObjectId);
				                SessionInstance.IsServiceAlive = true;
					            // A null answer leaves the field null, so the next read asks the
					            // server again.
					            if (data != null) {
					                // The OID is stored before the object is built, so the coupler
					                // and the field refer to the same object.
					                _fieldStaticAttachableHeadId.SetOID(data.OID_Long, SessionInstance);
                                    _fieldStaticAttachableHead = ObjectInstanceHelper.GetOrCreateNonserverReference<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticAttachableHead, StaticAttachableHead>(SessionInstance, data, this, ServerParentNamed);
						        }
					        }
					    }

				      break;
			            } catch (CommunicationException e) {
			                ReliableChannelHelper.HandleCommunicationError(ref nAttempts, e, SessionInstance);
			            } catch (System.Net.Sockets.SocketException e) {
			                ReliableChannelHelper.HandleCommunicationError(ref nAttempts, e, SessionInstance);		                
			            } catch (Exception e) {
			                #region Interceptor post-call
				    		Logger.DoLog("AttachableHead:ProxyBiz.StaticAttachableHead StaticAttachableHead: Got exception!", Logger.LogLevel.Error, e);
					    	throw;
					    #endregion
			            }
			    }
			  }
					// Returns the resolved object, or null when the server reported none.
					return _fieldStaticAttachableHead;
			}
			set {
				// Setting the object already held, or setting null while no OID is loaded, returns
				// without a server call, transaction or rollback entry. If the field is still
				// unresolved, assigning the same object as the stored OID still goes to the
				// server.
				if ((_fieldStaticAttachableHead != null && _fieldStaticAttachableHead.Equals(value)) || (!_fieldStaticAttachableHeadId.IsLoaded && value == null))
					return;
				// A value from another session is rejected before any transaction starts.
				ValidateObjectSessionInstances(value);
				using (TransactionScope scope = new TransactionScope(SessionInstance)) {
				lock (LockObject) {
					int nAttempts2 = 0;
					while (nAttempts2 < SessionInstance.MaxNumberOfRetryAttempts) {
						try {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts2);
								continue;
							}
							if (value != null) {
								// A new object (negative OID) with no server object id yet is
								// addressed with the value's ServerObjectId; otherwise this head's
								// own is used. For example, OID -3 with ServerObjectId 0 and a
								// value with ServerObjectId 12 sends 12.
								if ((OID_Long < 0 && ServerObjectId == 0)) {
									GetChannel().set_StaticAttachableHeadRef_Long(OID_Long, ParentId_Long, value.ServerObjectId, value.OID_Long);
								} else {
									GetChannel().set_StaticAttachableHeadRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
								}
								// Local state changes only after the server call returned: the OID
								// first, then the old object is recorded for rollback, then the
								// field is replaced.
								_fieldStaticAttachableHeadId.SetOID(value.OID_Long, SessionInstance);
								RollbackManager.Set(_fieldStaticAttachableHead, ProxyTypes.PropertyId.AttachableHead_StaticAttachableHead, this);
                                _fieldStaticAttachableHead = value;
                            } else {
								// Clearing sends null, stores OID 0 and records the old object for
								// rollback before detaching it.
								GetChannel().set_StaticAttachableHead_Long(OID_Long, ParentId_Long, ServerObjectId, null);
	                            _fieldStaticAttachableHeadId.SetOID((long)0, SessionInstance);
                                RollbackManager.Set(_fieldStaticAttachableHead, ProxyTypes.PropertyId.AttachableHead_StaticAttachableHead, this);
								
								// The old object is removed from the named server parent's
								// sub-objects only when such a parent exists; otherwise it is only
								// dropped from the field.
								if (ServerParentNamed != null)
								  ServerParentNamed.RemoveSubObject(_fieldStaticAttachableHead);
								
								_fieldStaticAttachableHead = null;
							}
							SessionInstance.IsServiceAlive = true;
							break;
						} catch (CommunicationException e) {
							ReliableChannelHelper.HandleCommunicationError(ref nAttempts2, e, SessionInstance);
	                    } catch (System.Net.Sockets.SocketException e) {
		                    ReliableChannelHelper.HandleCommunicationError(ref nAttempts2, e, SessionInstance);	                
						} catch (Exception e) {
							#region Interceptor post-call
							Logger.DoLog("AttachableHead:ProxyBiz.StaticAttachableHead StaticAttachableHead: Got exception!", Logger.LogLevel.Error, e);
							throw;
							#endregion
						}
					}
				}
				// Commit is reached only when the loop ends without a rethrown exception.
				scope.Commit();
			}
			}
		}
		/// <summary>
		/// Local copy of the server value. It is written by LoadData, the setter, update
		/// notifications and Undo.
		/// </summary>
		private int _fieldHeadPositionIndex;
		[DefaultValue((int)0)]
		[Documentation("Index pointing to an HeadPositionObject in the currently configured static attachable head.This selects e.g. the configured head height.")]
		[PropertyStereoType(PropertyType.Primitive)]
		[Model(true)]
		public int HeadPositionIndex
		{
			get {
				return _fieldHeadPositionIndex;
			}
			set {
				// An unchanged value returns early, so no server call, transaction or rollback
				// entry happens.
				if (_fieldHeadPositionIndex.Equals(value))
					return;
				using(TransactionScope scope = new TransactionScope(SessionInstance)) {
					int nAttempts = 0;
					lock(LockObject) {
					  while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
						try {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
								continue;
							}
							// Server first, rollback record second, field last. If the server call
							// throws, neither the rollback log nor the field changes.
							GetChannel().set_HeadPositionIndex_Long(OID_Long,ParentId_Long,ServerObjectId,value);
							RollbackManager.Set(_fieldHeadPositionIndex, ProxyTypes.PropertyId.AttachableHead_HeadPositionIndex, this);
			
							_fieldHeadPositionIndex = value;
							SessionInstance.IsServiceAlive = true;
							break;
						} catch (CommunicationException e) {
							ReliableChannelHelper.HandleCommunicationError(ref nAttempts, e, SessionInstance);
	                    } catch (System.Net.Sockets.SocketException e) {
		                    ReliableChannelHelper.HandleCommunicationError(ref nAttempts, e, SessionInstance);	                
						} catch (Exception e) {
							#region Interceptor post-call
							Logger.DoLog("AttachableHead:int HeadPositionIndex: Got exception!", Logger.LogLevel.Error, e);
							throw;
							#endregion
						}
					  }
					}
					scope.Commit();
				}
			}
		}
		/// <summary>
		/// Local copy of the server flag, written by the same paths as _fieldHeadPositionIndex.
		/// </summary>
		private bool _fieldOmitHead;
		[DefaultValue((bool)false)]
		[Documentation("Omits a placement head. The optmizer won't assign any placement position to the head and won't assign any fiducial measurement to the"
			+ " PCB Camera mounted on the heads gantry. This can be used to deactivate a head on the station in case of e.g.."
			+ " enduring maintainance operations.")]
		[PropertyStereoType(PropertyType.Primitive)]
		[Model(true)]
		public bool OmitHead
		{
			get {
				return _fieldOmitHead;
			}
			set {
				// An unchanged value returns early, so no server call, transaction or rollback
				// entry happens.
				if (_fieldOmitHead.Equals(value))
					return;
				using(TransactionScope scope = new TransactionScope(SessionInstance)) {
					int nAttempts = 0;
					lock(LockObject) {
					  while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
						try {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
								continue;
							}
							// Same order as HeadPositionIndex: server, rollback record, field.
							GetChannel().set_OmitHead_Long(OID_Long,ParentId_Long,ServerObjectId,value);
							RollbackManager.Set(_fieldOmitHead, ProxyTypes.PropertyId.AttachableHead_OmitHead, this);
			
							_fieldOmitHead = value;
							SessionInstance.IsServiceAlive = true;
							break;
						} catch (CommunicationException e) {
							ReliableChannelHelper.HandleCommunicationError(ref nAttempts, e, SessionInstance);
	                    } catch (System.Net.Sockets.SocketException e) {
		                    ReliableChannelHelper.HandleCommunicationError(ref nAttempts, e, SessionInstance);	                
						} catch (Exception e) {
							#region Interceptor post-call
							Logger.DoLog("AttachableHead:bool OmitHead: Got exception!", Logger.LogLevel.Error, e);
							throw;
							#endregion
						}
					  }
					}
					scope.Commit();
				}
			}
		}
		[Model(false)]
		public bool SupportsOmit
		{
			// Not cached: each read makes a server call. Without a session it returns false
			// without contacting anything.
			get {
				bool bResult = false;
				int nAttempts = 0;
				if(SessionInstance != null) {
				  lock(LockObject) {
					  while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
    					try {
						  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
						    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
						    continue;
						  }
						  // The answer is taken from the server for this object's current state.
						  bResult = GetChannel().get_SupportsOmit_Long(OID_Long,ParentId_Long,ServerObjectId);
						  SessionInstance.IsServiceAlive = true;
						  break;
						} catch (CommunicationException e) {
						  ReliableChannelHelper.HandleCommunicationError(ref nAttempts, e, SessionInstance);
						} catch (System.Net.Sockets.SocketException e) {
			              ReliableChannelHelper.HandleCommunicationError(ref nAttempts, e, SessionInstance);	                
						} catch (Exception e) {
							#region Interceptor post-call
							Logger.DoLog("AttachableHead:bool SupportsOmit: Got exception!", Logger.LogLevel.Error, e);
							throw;
							#endregion
						}
					  }
				  }
				}
				return bResult;
			}
		}
		[Model(false)]
		public bool IsAnySegmentFixed
		{
			// Not cached: each read asks the server. Without a session the result is false.
			get {
				bool bResult = false;
				int nAttempts = 0;
				if(SessionInstance != null) {
				  lock(LockObject) {
					  while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
    					try {
						  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
						    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
						    continue;
						  }
						  bResult = GetChannel().get_IsAnySegmentFixed_Long(OID_Long,ParentId_Long,ServerObjectId);
						  SessionInstance.IsServiceAlive = true;
						  break;
						} catch (CommunicationException e) {
						  ReliableChannelHelper.HandleCommunicationError(ref nAttempts, e, SessionInstance);
						} catch (System.Net.Sockets.SocketException e) {
			              ReliableChannelHelper.HandleCommunicationError(ref nAttempts, e, SessionInstance);	                
						} catch (Exception e) {
							#region Interceptor post-call
							Logger.DoLog("AttachableHead:bool IsAnySegmentFixed: Got exception!", Logger.LogLevel.Error, e);
							throw;
							#endregion
						}
					  }
				  }
				}
				return bResult;
			}
		}
		public SpatialCube GetTravelRangeCube()
		{
			// The inner loop handles only communication and socket errors. Any other exception
			// leaves the loop and is logged and rethrown by the outer catch.
			try {
				SpatialCube objResult = null;
				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SpatialCube dataResult = null;
				int nAttempts = 0;
				lock(LockObject) {
				  while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
					try {
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
							continue;
						}
						dataResult = GetChannel().GetTravelRangeCube_Long(OID_Long,ParentId_Long,ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						break;
						} catch (CommunicationException e) {
						ReliableChannelHelper.HandleCommunicationError(ref nAttempts, e, SessionInstance);
					} catch (System.Net.Sockets.SocketException e) {
			            ReliableChannelHelper.HandleCommunicationError(ref nAttempts, e, SessionInstance);	                
					}
				  }
				}
				// A null answer gives a null result. Otherwise the data is wrapped as a
				// SpatialCube with this head as parent.
				if (dataResult != null)
					objResult = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SpatialCube,SpatialCube>(SessionInstance, dataResult, this, true);
				return objResult;
			} catch(Exception ex) {
					#region Interceptor post-call
					Logger.DoLog("AttachableHead.GetTravelRangeCube(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
					#endregion
			}
		}
		public void GetTravelRangeSelectors(out ProxyBizTypes.StaticSupportPinPickerTypeTravelRangeSelector pnStaticSupportPinPickerTypeTravelRangeSelector, out ProxyBizTypes.StaticTableTravelRangeSelector pnStaticTableTravelRangeSelector)
		{
			try {
				int nStaticSupportPinPickerTypeTravelRangeSelectorOut = 0;
				int nStaticTableTravelRangeSelectorOut = 0;
				// The out parameters are given Undefined first, because C# requires them to be
				// assigned on every normal return path. They are overwritten after the loop.
				pnStaticSupportPinPickerTypeTravelRangeSelector = ProxyBizTypes.StaticSupportPinPickerTypeTravelRangeSelector.Undefined;
				pnStaticTableTravelRangeSelector = ProxyBizTypes.StaticTableTravelRangeSelector.Undefined;
				int nAttempts = 0;
				lock(LockObject) {
				  while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
					try {
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
							continue;
						}
						// The server fills two plain integers, which are converted to the enum
						// types only after the loop.
						GetChannel().GetTravelRangeSelectors_Int_Long(OID_Long,ParentId_Long,ServerObjectId,out nStaticSupportPinPickerTypeTravelRangeSelectorOut,out nStaticTableTravelRangeSelectorOut);
						SessionInstance.IsServiceAlive = true;
						break;
						} catch (CommunicationException e) {
						ReliableChannelHelper.HandleCommunicationError(ref nAttempts, e, SessionInstance);
					} catch (System.Net.Sockets.SocketException e) {
			            ReliableChannelHelper.HandleCommunicationError(ref nAttempts, e, SessionInstance);	                
					}
				  }
				}
				// The integers are cast to the enum types without a range check. A value with no
				// matching member is kept as an unnamed enum value.
				pnStaticSupportPinPickerTypeTravelRangeSelector = (ProxyBizTypes.StaticSupportPinPickerTypeTravelRangeSelector)nStaticSupportPinPickerTypeTravelRangeSelectorOut;
				pnStaticTableTravelRangeSelector = (ProxyBizTypes.StaticTableTravelRangeSelector)nStaticTableTravelRangeSelectorOut;
			} catch(Exception ex) {
					#region Interceptor post-call
					Logger.DoLog("AttachableHead.GetTravelRangeSelectors_Int(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
					#endregion
			}
		}
		public void InitSegments()
		{
			try {
				using(TransactionScope scope = new TransactionScope(SessionInstance)) {
					int nAttempts = 0;
					lock(LockObject) {
					  while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
						try {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
								continue;
							}
							// The server initializes the segments. This method does not update the
							// local Segments list itself.
							GetChannel().InitSegments_Long(OID_Long,ParentId_Long,ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
							} catch (CommunicationException e) {
							ReliableChannelHelper.HandleCommunicationError(ref nAttempts, e, SessionInstance);
						} catch (System.Net.Sockets.SocketException e) {
			                ReliableChannelHelper.HandleCommunicationError(ref nAttempts, e, SessionInstance);	                
						}
					  }
					}
					scope.Commit();
				}
				// Business rules are reloaded after the transaction is committed and outside the
				// lock. A failure there is logged and rethrown by the same catch as a server
				// failure.
				OnInitSegmentsBusinessRuleCheck();
			} catch(Exception ex) {
					#region Interceptor post-call
					Logger.DoLog("AttachableHead.InitSegments(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
					#endregion
			}
		}
		protected override void OnUpdatedAssociation()
		{
		  if (Logger.IsDebugEnabled) {
		    Logger.DoLog("Starting AttachableHead.OnUpdatedAssociation()");
		  }
		  int nAttempts = 0;
		  lock (LockObject) {
		    while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
		        try {
		            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
		                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
		                continue;
		            }
				    // Reports this object's association id _aid to the server, cast to int.
				    GetChannel().AssociationChanged_Int_Long(ServerObjectId,ParentId_Long,ServerObjectId,(int)_aid);
				
				    SessionInstance.IsServiceAlive = true;
				    
		                break;
		        } catch (CommunicationException e) {
		                ReliableChannelHelper.HandleCommunicationError(ref nAttempts, e, SessionInstance);
		        } catch (System.Net.Sockets.SocketException e) {
			                ReliableChannelHelper.HandleCommunicationError(ref nAttempts, e, SessionInstance);	                
		        } catch (Exception e) {
		                #region Interceptor post-call
				    	Logger.DoLog("AttachableHead.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
					    throw;
					    #endregion
		        }
		    }
		  }
		}
        /// <summary>
        /// Looked up on each call by interface name and session, so a head always uses the channel
        /// of its current SessionInstance.
        /// </summary>
        private IAttachableHead GetChannel()
        {
            return SessionManager.GetChannel<IAttachableHead>("IAttachableHead", SessionInstance);
        }
	    /// <summary>
	    /// Exposes the raw service channel through IProxy.
	    /// </summary>
	    Object IProxy.GetProxy()
        {
            return GetChannel();
        }
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			// Create notifications for the segment association go to the segment list; all others
			// go to the customization hook.
			if (notificationCreate.AID_Int == (int)ProxyTypes.AssociationId.AttachableHead_m_spSegments) {
				_fieldSegments.ProcessCreateNotification(notificationCreate);
			} else {
				OnCustomProcessCreateNotification(notificationCreate);
			}
		}      
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			// Delete notifications are offered to the segment list first. True means the list
			// handled the OID; otherwise the hook decides.
			if (_fieldSegments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) {
				return true;
			}
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			// Each packet updates one property together with its version. NewValue is unboxed, so
			// it must be a boxed long for the reference, int for HeadPositionIndex and bool for
			// OmitHead, or an InvalidCastException is thrown.
			foreach (NotificationUpdatePacket updatePacket in notificationUpdate.Packets) {
				int version = updatePacket.Version;
				switch ((ProxyTypes.PropertyId)updatePacket.PropertyId_Int) {
					case ProxyTypes.PropertyId.AttachableHead_StaticAttachableHead:
						// The reference update gets the coupler and the resolved field by ref,
						// together with the new OID from the packet.
						SetVersionAndUpdateReference<StaticAttachableHead>(ProxyTypes.PropertyId.AttachableHead_StaticAttachableHead, version, ref _fieldStaticAttachableHead, _fieldStaticAttachableHeadId, (long)updatePacket.NewValue);
						break;
					case ProxyTypes.PropertyId.AttachableHead_HeadPositionIndex:
						SetVersionAndUpdate<int>(ProxyTypes.PropertyId.AttachableHead_HeadPositionIndex, version, ref _fieldHeadPositionIndex,
								(int) updatePacket.NewValue);
						break;
					case ProxyTypes.PropertyId.AttachableHead_OmitHead:
						SetVersionAndUpdate<bool>(ProxyTypes.PropertyId.AttachableHead_OmitHead, version, ref _fieldOmitHead,
								(bool) updatePacket.NewValue);
						break;
					default:
						// Property ids not handled here go to the customization hook.
						OnCustomProcessUpdateNotification(updatePacket);
						break;
				}
			}
		}
		
		/// <summary>
		/// The int overloads in this class widen the OID to long and delegate.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			return FindObject((long)nOid);
		}
		/// <summary>
		/// The finally block logs on success and on exception. After an exception objResult is
		/// still null, so a "did not find" entry follows the error entry.
		/// </summary>
		public override IObject FindObject(long nOid)
		{
			IObject objResult = null;
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting AttachableHead[{1}]:FindObject({0})", nOid, OID_Long);
			}
			try {
				objResult = InternalFindObject(nOid);
				return objResult;
			} catch(Exception ex) {
				#region Interceptor post-call
				Logger.DoLog("AttachableHead.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
				#endregion
				
			} finally {
				if(objResult!=null)
					Logger.DoLog("AttachableHead[{2}].FindObject({0}) found object type: {1}", nOid, objResult.GetType().Name, OID_Long);
				else
					Logger.DoLog("AttachableHead[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
			}
		}
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}
		public override IObject FindObjectDeep(long nOid)
		{
			IObject objResult = null;
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting AttachableHead[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			}
			try {
				objResult = InternalFindObjectDeep(nOid);
				return objResult;
			} catch(Exception ex) {
				#region Interceptor post-call
				Logger.DoLog("AttachableHead.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
				#endregion
				
			} finally {
				if(objResult!=null)
					Logger.DoLog("AttachableHead[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objResult.GetType().Name, OID_Long);
				else
					Logger.DoLog("AttachableHead[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
			}
		}
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			// The null check comes before logging because the finally block reads
			// dictServerObjects.Count.
			if (dictServerObjects == null)
				throw new ArgumentNullException("dictServerObjects");
			
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting AttachableHead[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			}
			try {
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			} catch(Exception ex) {
				#region Interceptor post-call
				Logger.DoLog("AttachableHead.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
				#endregion
				
			} finally {
				Logger.DoLog("AttachableHead[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// The null check runs before any children are added.
			if (childObjects == null)
				throw new ArgumentNullException("childObjects");
			
			try {
				InternalGetChildSubObjects(childObjects);
			} catch(Exception ex) {
				#region Interceptor post-call
				Logger.DoLog("AttachableHead.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
				#endregion
				
			}
		}
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject objResult = null;
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting AttachableHead[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}
			try {
				objResult = InternalFindServerObject(nServerObjectId);
				return objResult;
			} catch(Exception ex) {
				#region Interceptor post-call
				Logger.DoLog("AttachableHead.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
				#endregion
				
			} finally {
				if(objResult!=null)
					Logger.DoLog("AttachableHead[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objResult.GetType().Name, OID_Long);
				else
					Logger.DoLog("AttachableHead[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
			}
		}
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}
		public override bool IsReferencedInHierarchy(long nOid)
		{
			// bResult starts false, so the finally block logs false when the search throws.
			bool bResult = false;
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting AttachableHead[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			}
			try {
				bResult = InternalIsReferencedInHierarchy(nOid);
				return bResult;
			} catch(Exception ex) {
				#region Interceptor post-call
				Logger.DoLog("AttachableHead.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
				#endregion
				
			} finally {
				Logger.DoLog("AttachableHead[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult, OID_Long);
			}
		}
		
	    /// <summary>
	    /// Only the first property in the operation is undone. Each case swaps the current field
	    /// with the recorded value locally, without any server call.
	    /// </summary>
	    void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty undoProperty = operation[0];
            ProxyTypes.PropertyId propertyId = undoProperty.Id;
            Object origValue = undoProperty.Value;
            switch (propertyId) {
                case ProxyTypes.PropertyId.AttachableHead_StaticAttachableHead:
                    #region DetailledLogging
                    Logger.DoLog("Object [" + ObjectTypeName +
                                    "] OID [" + OID_Long.ToString() +
                                    "] PropertyId [" + propertyId.ToString() +
                                    "] Value ] [" + _fieldStaticAttachableHead?.ToString() +
                                    "] Orig Value = [" + origValue?.ToString() + "].", "Undo");
                    #endregion
                    // The current static head is detached from its parent and cache unless it is
                    // the very object being restored.
                    if (_fieldStaticAttachableHead != null && !ReferenceEquals(_fieldStaticAttachableHead, origValue)) {
						_fieldStaticAttachableHead.RemoveFromSubObjectCacheAndSetParentNull();
                    }

                    StaticAttachableHead tmpStaticAttachableHead = _fieldStaticAttachableHead;

					_fieldStaticAttachableHead = (StaticAttachableHead)origValue;

					// A restored non-null object is re-parented to this head and put back in the
					// sub-object cache.
					if (_fieldStaticAttachableHead != null) {
						_fieldStaticAttachableHead.SetParent(this, false, true);
						_fieldStaticAttachableHead.AddToServerObjectSubObjectCache(this);
					}

                    origValue = tmpStaticAttachableHead;
                    break;
                case ProxyTypes.PropertyId.AttachableHead_HeadPositionIndex:
                    #region DetailledLogging
                    Logger.DoLog("Object [" + ObjectTypeName +
                                    "] OID [" + OID_Long.ToString() +
                                    "] PropertyId [" + propertyId.ToString() +
                                    "] Value ] [" + _fieldHeadPositionIndex.ToString() +
                                    "] Orig Value = [" + origValue?.ToString() + "].", "Undo");
                    #endregion
					{   object nTmpValue = _fieldHeadPositionIndex;
					_fieldHeadPositionIndex = (int)origValue;
					origValue = nTmpValue;}
                    break;
                case ProxyTypes.PropertyId.AttachableHead_OmitHead:
                    #region DetailledLogging
                    Logger.DoLog("Object [" + ObjectTypeName +
                                    "] OID [" + OID_Long.ToString() +
                                    "] PropertyId [" + propertyId.ToString() +
                                    "] Value ] [" + _fieldOmitHead.ToString() +
                                    "] Orig Value = [" + origValue?.ToString() + "].", "Undo");
                    #endregion
					{   object nTmpValue = _fieldOmitHead;
					_fieldOmitHead = (bool)origValue;
					origValue = nTmpValue;}
                    break;
                default:
                    // Property ids not handled here are passed to the customization hook.
                    origValue = OnCustomUndo(propertyId, origValue);
                    break;
            }
        }
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}
		/// <summary>
		/// Search order: this object, the segment list itself and its contents, the static head and
		/// its descendants, then the hook. Only a static head that is already resolved is searched,
		/// since this reads the field and never triggers the lazy server lookup.
		/// </summary>
		public override IObject InternalFindObject(long nOid)
		{
			try {
				if (OID_Long == nOid)
					return this;
				IObject objResult = null;
				if (_fieldSegments != null) {
					if (_fieldSegments.OID_Long == nOid)
						return _fieldSegments;
					objResult = ((InternalIObject)_fieldSegments).InternalFindObject(nOid);
					if (objResult != null)
						return objResult;
				}
				if (_fieldStaticAttachableHead != null) {
					if (_fieldStaticAttachableHead.OID_Long == nOid)
						return _fieldStaticAttachableHead;
					objResult = ((InternalIObject)_fieldStaticAttachableHead).InternalFindObject(nOid);
					if (objResult != null)
						return objResult;
				}
				return OnInternalFindObject(nOid);
			} catch(Exception ex) {
				#region Interceptor post-call
				Logger.DoLog("AttachableHead.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
				#endregion
			}
		}
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}
		/// <summary>
		/// Same order as InternalFindObject, descending with InternalFindObjectDeep.
		/// </summary>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try {
				if (OID_Long == nOid)
					return this;
				IObject objResult = null;
				if (_fieldSegments != null) {
					if (_fieldSegments.OID_Long == nOid)
						return _fieldSegments;
					objResult = ((InternalIObject)_fieldSegments).InternalFindObjectDeep(nOid);
					if (objResult != null)
						return objResult;
				}
				if (_fieldStaticAttachableHead != null) {
					if (_fieldStaticAttachableHead.OID_Long == nOid)
						return _fieldStaticAttachableHead;
					objResult = ((InternalIObject)_fieldStaticAttachableHead).InternalFindObjectDeep(nOid);
					if (objResult != null)
						return objResult;
				}
				return OnInternalFindObjectDeep(nOid);
			} catch(Exception ex) {
				#region Interceptor post-call
				Logger.DoLog("AttachableHead.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
				#endregion
			}
		}
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// Unlike the OID searches, this object itself is not compared; only its children and the
		/// hook are searched.
		/// </summary>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try {
				IObject objResult = null;
				if (_fieldSegments != null) {
					objResult = ((InternalIObject)_fieldSegments).InternalFindServerObject(nServerObjectId);
					if (objResult != null)
						return objResult;
				}
				if (_fieldStaticAttachableHead != null) {
					objResult = ((InternalIObject)_fieldStaticAttachableHead).InternalFindServerObject(nServerObjectId);
					if (objResult != null)
						return objResult;
				}
				return OnInternalFindServerObject(nServerObjectId);
			} catch(Exception ex) {
				#region Interceptor post-call
				Logger.DoLog("AttachableHead.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
				#endregion
			}
		}
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try {
				// The level is raised before descending. For example, a call with level 0 passes 1
				// to the segment list and the static head. Resource children are skipped.
				nHierarchyLevel++;
				if (_fieldSegments != null && !_fieldSegments.IsResourceObject)
					((InternalIObject)_fieldSegments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				if (_fieldStaticAttachableHead != null && !_fieldStaticAttachableHead.IsResourceObject)
					((InternalIObject)_fieldStaticAttachableHead).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			} catch(Exception ex) {
				#region Interceptor post-call
				Logger.DoLog("AttachableHead.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
				#endregion
			}
		}
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try {
				// This object is added before its children, so the list comes out parent first.
				// Resource and named children are not descended into.
				childObjects.Add(this);
				if (_fieldSegments != null && !_fieldSegments.IsResourceObject && !_fieldSegments.IsNamedObject)
					((InternalIObject)_fieldSegments).InternalGetChildSubObjects(childObjects);
				if (_fieldStaticAttachableHead != null && !_fieldStaticAttachableHead.IsResourceObject && !_fieldStaticAttachableHead.IsNamedObject)
					((InternalIObject)_fieldStaticAttachableHead).InternalGetChildSubObjects(childObjects);
				OnInternalGetChildSubObjects(childObjects);
			} catch(Exception ex) {
				#region Interceptor post-call
				Logger.DoLog("AttachableHead.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
				#endregion
			}
		}
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}
		/// <summary>
		/// Same order as InternalFindObject, returning true on the first match and the hook's
		/// answer otherwise.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try {
				if (OID_Long == nOid)
					return true;
				if (_fieldSegments != null) {
					if (_fieldSegments.OID_Long == nOid)
						return true;
					if (((InternalIObject)_fieldSegments).InternalIsReferencedInHierarchy(nOid))
						return true;
				}
				if (_fieldStaticAttachableHead != null) {
					if (_fieldStaticAttachableHead.OID_Long == nOid)
						return true;
					if (((InternalIObject)_fieldStaticAttachableHead).InternalIsReferencedInHierarchy(nOid))
						return true;
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			} catch(Exception ex) {
				#region Interceptor post-call
				Logger.DoLog("AttachableHead.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
				#endregion
			}
		}
	}
}
