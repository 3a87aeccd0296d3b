/*
 * Client-side proxy for one outline object held by a remote service, reached through the
 * IRotationSymetricOutline channel. It keeps a local ListProxy of interpolation point proxies,
 * forwards local edits of that list to the service through list event handlers, and forwards
 * GetMinLength, GetMaxLength, GetRadius and GetOutlineRadius calls to the channel. Object state
 * arrives through LoadData, which the constructors, Reload and LoadDataFromBase all feed; it sets
 * the OID, registers the object in the session caches and builds or synchronises the point list.
 * Every remote call sits in a retry loop bounded by the session's MaxNumberOfRetryAttempts, where
 * ReliableChannelHelper handles dead-service checks and communication or socket errors. Server
 * notifications and the Find, GetChild and IsReferenced walks go first to the point list and then
 * to the On... custom hooks.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Runtime.Serialization;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using Assembly=System.Reflection.Assembly;


	/// <summary>
	/// This class contains an outline of a roationally symmetric component.
	/// </summary>
	[Serializable]
	public sealed class RotationSymetricOutline : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region IDeserialization Members

		/// <summary>
		/// Runs after the serializer has rebuilt the object graph: it rebinds the object to the
		/// session marked for deserialization, re-registers resource objects in the static cache,
		/// and then restores parent links.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// The session must be set first, because the cache registration just below reads
			// _session and the session's ObjectCache.
			SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);

			// Only resource objects are put into the static non-server cache, and the step is
			// skipped entirely when no session was bound, so _session is null.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID, this);
			}

		// Parent links are restored last, once the session and the cache entry are in place.
		SetParentsAfterDeserialization();
		}
		#endregion

		#region fields

		/// <summary>
		/// Point list proxy; it stays null until LoadData or one of the notification or association
		/// constructors creates it. For non-resource objects it carries the five handlers below,
		/// which push local list edits to the service.
		/// </summary>
		private ListProxy<RotationSymetricInterpolationPoint> _fieldInterpolationPoints;

		#endregion

		#region constructors / destructors

		/// <summary>
		/// Asks the service to create a new outline through the channel's Create and loads the
		/// returned data; it depends on the default session instance rather than an explicit one.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use RotationSymetricOutline(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public RotationSymetricOutline()
		{
			#region connect counter

			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting RotationSymetricOutline()");
			}
			// Attempt counter for the retry loop; the loop itself never increments it, only the
			// ReliableChannelHelper calls that receive it by ref can move it toward
			// MaxNumberOfRetryAttempts. If the limit is reached the loop just ends, and the
			// constructor returns without having loaded any data.
			int nConnectCounter = 0;
			
			#endregion
			while (nConnectCounter < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// While the session flags the service as dead and is not initializing, no call
					// is made in this pass; ForceCheckAlive probes the service and may advance the
					// counter. During initialization the call is attempted even if the service is
					// flagged dead.
					if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
					{
                    			ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nConnectCounter);
					}
					else
					{
						// Create returns the data for the new outline; LoadData then sets the OID,
						// registers the object and builds the point list from it.
						LoadData(GetChannel().Create());
						// A successful call clears the dead flag, so later calls on the same
						// session skip the alive check.
						SessionInstance.IsServiceAlive = true;
						return;
					}
				}
				catch (System.ServiceModel.CommunicationException ex)
				{
                			// Communication failures are passed to the helper with the counter,
                			// and the loop tries again until the limit is hit.
                			ReliableChannelHelper.HandleCommunicationError(ref nConnectCounter, ex, this.SessionInstance);
				}
				catch  (System.Net.Sockets.SocketException ex)
				{
                			// Socket failures are handled the same way as communication failures
                			// and are retried.
                			ReliableChannelHelper.HandleCommunicationError(ref nConnectCounter, ex, this.SessionInstance);
				}
				catch (Exception ex)
				{
					// Any other exception is logged and rethrown as is; it is not retried.
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricOutline(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
		/// <summary>
		/// Same create-and-load retry flow as the obsolete constructor, but bound to the given
		/// session through the base constructor.
		/// </summary>
		public RotationSymetricOutline(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			#region connect counter

			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting RotationSymetricOutline(ProxyArch.Session session)");
			}
			int nConnectCounter = 0;
			
			#endregion
			while (nConnectCounter < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
					{
                    			ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nConnectCounter);
					}
					else
					{
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						return;
					}
				}
				catch (System.ServiceModel.CommunicationException ex)
				{
                			ReliableChannelHelper.HandleCommunicationError(ref nConnectCounter, ex, this.SessionInstance);
				}
				catch  (System.Net.Sockets.SocketException ex)
				{
                			ReliableChannelHelper.HandleCommunicationError(ref nConnectCounter, ex, this.SessionInstance);
				}
				catch (Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricOutline(ProxyArch.Session session): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
	
		/// <summary>
		/// Wraps data that already exists on the server under a parent. The parent is set first,
		/// then LoadData sets the OID, and only after that is the object added to the parent's
		/// sub-object cache.
		/// </summary>
		internal RotationSymetricOutline(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RotationSymetricOutline data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			SetParent(parent, false, true);

			LoadData(data);

			AddToServerObjectSubObjectCache(parent);
		}
	
		/// <summary>
		/// Same as the previous constructor, but it also stores the association id that
		/// OnUpdatedAssociation later sends to the server.
		/// </summary>
		internal RotationSymetricOutline(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RotationSymetricOutline data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			
			AddToServerObjectSubObjectCache(parent);
		}
	
		/// <summary>
		/// Builds the proxy from a server create notification without calling LoadData, so the list
		/// is created here directly and IsLoaded is set by hand.
		/// </summary>
		internal RotationSymetricOutline(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.RotationSymetricOutline);
			// An embedded update is applied before the list exists; ProcessUpdateNotification only
			// passes packets to the custom hook and does not touch the list.
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			// The list is tied to the interpolation-points association, and the handlers are
			// attached so that later local edits reach the service.
			_fieldInterpolationPoints = new ListProxy<RotationSymetricInterpolationPoint>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.RotationSymetricOutline_m_spInterpolationPoints, false,false);
			_fieldInterpolationPoints.ListAdding += OnInterpolationPointsAdding;
			_fieldInterpolationPoints.ListRemoving += OnInterpolationPointsRemoving;
			_fieldInterpolationPoints.ListClearing += OnInterpolationPointsClearing;
			_fieldInterpolationPoints.ListSwapping += OnInterpolationPointsSwapping;
			_fieldInterpolationPoints.ListMoving += OnInterpolationPointsMoving;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// Creates an empty local instance bound to an association: no server call and no data,
		/// just a wired empty list, the stored aid and IsLoaded set to true.
		/// </summary>
		internal RotationSymetricOutline(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.RotationSymetricOutline);
			
			_fieldInterpolationPoints = new ListProxy<RotationSymetricInterpolationPoint>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.RotationSymetricOutline_m_spInterpolationPoints, false,false);
			_fieldInterpolationPoints.ListAdding += OnInterpolationPointsAdding;
			_fieldInterpolationPoints.ListRemoving += OnInterpolationPointsRemoving;
			_fieldInterpolationPoints.ListClearing += OnInterpolationPointsClearing;
			_fieldInterpolationPoints.ListSwapping += OnInterpolationPointsSwapping;
			_fieldInterpolationPoints.ListMoving += OnInterpolationPointsMoving;
			
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
	
		#endregion
	
		#region NonServerObject overrides
	
		/// <summary>
		/// Accepts generic base data from the framework; data of any other type fails the cast and
		/// is ignored without an error.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RotationSymetricOutline dataRotationSymetricOutline = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RotationSymetricOutline;
			if (dataRotationSymetricOutline != null)
			{
				LoadData(dataRotationSymetricOutline);
			}
		}
	
		#endregion
	
	
	
		#region IObject Members
		
		/// <summary>
		/// Copies server data into this proxy under the object's lock. A null data throws at the
		/// log call, because data.OID is read there.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RotationSymetricOutline data)
		{
			lock (LockObject)
			{
				#region Logging

				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading RotationSymetricOutline with OID: {0}", data.OID);

				#endregion
				
				// A resource object that is already loaded is never reloaded: it returns at once,
				// so Reload and later loads leave its first data in place.
				if ((this.IsLoaded == true) && (this.IsResourceObject)) return;
				// IsLoaded stays false for the whole load and is set true again only after
				// OnLoadDataComplete.
				IsLoaded = false;
				
				
				// A negative OID is swapped for its mapped value when the session's MapOids has an
				// entry, for example -3 mapped to 42 becomes 42 before SetOid. Unmapped negatives
				// are kept. The incoming data object itself is changed.
				if (data.OID < 0)
				{
					if (SessionInstance.MapOids.ContainsKey(data.OID) == true)
					{
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}
				
				SetOid(data.OID);
				// The base load runs after SetOid, so it and the cache registration below see the
				// final OID.
				base.LoadData(data);
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
				#region objectref: m_spInterpolationPoints
				// On the first load the list is created and filled; on later loads the existing
				// list is synchronised in place, so holders of the InterpolationPoints reference
				// keep the same list.
				if (_fieldInterpolationPoints == null)
				{
				    // could be:
				    // (1.) owned by: to-many composition
				    // (2.) owned by: to-many aggregation
				    // (3.) owned by: to-many association
				    // (4.) collection proxy

				    if (this.IsResourceObject)
				    {
				    	// Resource objects get a list with no association id and none of this
				    	// class's handlers, so edits made on it locally are not sent through the
				    	// handlers below.
				    	_fieldInterpolationPoints = new ListProxy<RotationSymetricInterpolationPoint>(SessionInstance, this,false,false);
				    }
				    else
				    {
				    	_fieldInterpolationPoints = new ListProxy<RotationSymetricInterpolationPoint>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.RotationSymetricOutline_m_spInterpolationPoints, false,false);
				    	_fieldInterpolationPoints.ListAdding += OnInterpolationPointsAdding;
				    	_fieldInterpolationPoints.ListRemoving += OnInterpolationPointsRemoving;
				    	_fieldInterpolationPoints.ListClearing += OnInterpolationPointsClearing;
				    	_fieldInterpolationPoints.ListSwapping += OnInterpolationPointsSwapping;
				    	_fieldInterpolationPoints.ListMoving += OnInterpolationPointsMoving;
				    }
				    
				    // Each incoming point is matched to an existing proxy or a new one by
				    // GetOrCreateNonserver and added in incoming order; a null InterpolationPoints
				    // leaves the new list empty.
				    if (data.InterpolationPoints != null)
				    {
				        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RotationSymetricInterpolationPoint dataInterpolationPointst in data.InterpolationPoints)
				        {
				            RotationSymetricInterpolationPoint nonServer = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RotationSymetricInterpolationPoint, RotationSymetricInterpolationPoint> (SessionInstance, dataInterpolationPointst, _fieldInterpolationPoints, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.RotationSymetricOutline_m_spInterpolationPoints, false);
				            _fieldInterpolationPoints.AddInternal(nonServer, -1);
				        }
				    }
				}
				else
				{
				    if (data.InterpolationPoints != null)
				    {
				        // read old indices and objects:
				        Dictionary<int, RotationSymetricInterpolationPoint> mapIndexToObjectOld = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RotationSymetricInterpolationPoint, RotationSymetricInterpolationPoint>(_fieldInterpolationPoints, data.InterpolationPoints);
				        List<RotationSymetricInterpolationPoint> listInterpolationPointSynced = new List<RotationSymetricInterpolationPoint>(data.InterpolationPoints.Count);
				        int nIndexPoint = 0;
				        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RotationSymetricInterpolationPoint dataInterpolationPointToSync in data.InterpolationPoints)
				        {
				            RotationSymetricInterpolationPoint nonServerSynced = null;
				            // Example: with 3 incoming points and a map holding indices 0 and 2,
				            // the proxies at 0 and 2 are reloaded in place, and index 1 is fetched
				            // or created by GetOrCreateNonserver; the three are collected in
				            // incoming order.
				            if (mapIndexToObjectOld.ContainsKey(nIndexPoint))
				            {
				                nonServerSynced = mapIndexToObjectOld[nIndexPoint];
				                nonServerSynced.LoadData(dataInterpolationPointToSync);
				            }
				            else
				            {
				                nonServerSynced = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RotationSymetricInterpolationPoint, RotationSymetricInterpolationPoint> (SessionInstance, dataInterpolationPointToSync, _fieldInterpolationPoints, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.RotationSymetricOutline_m_spInterpolationPoints, false);
				            }
				            listInterpolationPointSynced.Add(nonServerSynced);
				            nIndexPoint++;
				        }
				        // The finished list, in server order, replaces the local contents through
				        // SyncInternal.
				        _fieldInterpolationPoints.SyncInternal(listInterpolationPointSynced);
				    }
				    else
				    {
				        // A null point list from the server clears the local list, so null here
				        // means no points, not points unchanged.
				        _fieldInterpolationPoints.ClearInternal();
				    }
				}
				#endregion
				// Resource objects enter the static cache only after their list is complete.
				if (this.IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
				}
				UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.RotationSymetricOutline);
				// OnLoadDataComplete runs while IsLoaded is still false, and the flag becomes true
				// only afterwards.
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}
		
		/// <summary>
		/// <seealso cref="Base.Architecture.Interfaces.IObject.Reload">Base.Architecture.Interfaces.IObject.Reload</seealso>
		/// </summary>
		public override void Reload()
		{
			#region Logging

			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting RotationSymetricOutline.Reload()");
			}
			#endregion

			// Same retry pattern as the constructors; a failure outside the communication and
			// socket cases is logged and rethrown.
			int nConnectCounter = 0;
			while (nConnectCounter < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
					{
                    				ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nConnectCounter);
					}
					else
					{
						// Fetches the current server data by OID, ParentId and ServerObjectId and
						// reloads through LoadData, which means a resource object that is already
						// loaded is not refreshed.
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RotationSymetricOutline dataRotationSymetricOutline = GetChannel().Reload(OID, ParentId, ServerObjectId);
						LoadData(dataRotationSymetricOutline);
						SessionInstance.IsServiceAlive = true;
						return;
					}
				}
				catch (System.ServiceModel.CommunicationException ex)
				{
                				ReliableChannelHelper.HandleCommunicationError(ref nConnectCounter, ex, this.SessionInstance);
				}
				catch  (System.Net.Sockets.SocketException ex)
				{
                				ReliableChannelHelper.HandleCommunicationError(ref nConnectCounter, ex, this.SessionInstance);
				}
				catch (Exception ex)
				{
					#region Logging
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricOutline.Reload(): Got exception!" ,Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					#endregion

					throw;
				}
			}
		}

		#endregion
	
		#region embedded collections
	
		/// <summary>
		/// Runs when an item is added to the list: it checks that the item belongs to this session
		/// and sends its OID to the service. The cast throws if the item is not an interpolation
		/// point.
		/// </summary>
		private int OnInterpolationPointsAdding(object sender, ListChangeArgs args)
		{
            		// Each of the five handlers returns -1; none of them works out a position.
            		int nNewPosition = -1;

			#region Logging
	
			#endregion
			
			// The channel call runs inside a session transaction; if it throws, Commit is skipped
			// and the exception propagates to the list with no retry.
			using (TransactionScope ts = new TransactionScope(SessionInstance))
			{
				ValidateObjectSessionInstances(args.Item);
               		GetChannel().InterpolationPointsAdd(OID,  ParentId, ServerObjectId, ((RotationSymetricInterpolationPoint)args.Item).OID);
				ts.Commit();
			}
            return nNewPosition;
		}
	
		/// <summary>
		/// Removal is sent by position, not by OID.
		/// </summary>
		private int OnInterpolationPointsRemoving(object sender, ListChangeArgs args)
		{
			int nNewPosition = -1;
			
			#region Logging
	
			#endregion
			
			using (TransactionScope ts = new TransactionScope(SessionInstance))
			{
				// The position is looked up in InterpolationPoints at the moment the event fires,
				// so it reflects the list before the item is taken out.
				GetChannel().InterpolationPointsRemove(OID,  ParentId, ServerObjectId, InterpolationPoints.IndexOf((RotationSymetricInterpolationPoint)args.Item));
				ts.Commit();
				return nNewPosition;
			}
		
		}
	
		/// <summary>
		/// Sends a clear of the whole collection for this outline, in one transaction.
		/// </summary>
		private int OnInterpolationPointsClearing(object sender, ListChangeArgs args)
		{
			int nNewPosition = -1;
		
			#region Logging
	
			#endregion
			
			using (TransactionScope ts = new TransactionScope(SessionInstance))
			{
				GetChannel().InterpolationPointsClear(OID,  ParentId, ServerObjectId);
				ts.Commit();
				return nNewPosition;
			}

		}
	
		/// <summary>
		/// Value1 and Value2 from the event are passed to the service unchanged as the swap
		/// arguments.
		/// </summary>
		private int OnInterpolationPointsSwapping(object sender, ListChangeArgs args)
		{
            		int nNewPosition = -1;

			#region Logging

			#endregion

			using (TransactionScope ts = new TransactionScope(SessionInstance))
			{
    				GetChannel().InterpolationPointsSwap(OID, ParentId, ServerObjectId, args.Value1, args.Value2);
				ts.Commit();
				return nNewPosition;
			}
		}
	
		/// <summary>
		/// Value1 and Value2 are passed unchanged as the move arguments, in the same way as for
		/// swapping.
		/// </summary>
		private int OnInterpolationPointsMoving(object sender, ListChangeArgs args)
		{
            		int nNewPosition = -1;

			#region Logging

			#endregion

			using (TransactionScope ts = new TransactionScope(SessionInstance))
			{
    				GetChannel().InterpolationPointsMove(OID, ParentId, ServerObjectId, args.Value1, args.Value2);
				ts.Commit();
				return nNewPosition;
			}
		}
	
		#endregion
	
		#region attribute accessors
		/// <summary>
		/// Collection containing the interpolation points.Here is the assumption that these vaues are ordered ascending by length.
		/// 
		/// 
		/// </summary>
		[System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Collection containing the interpolation points.Here is the assumption that these vaues are ordered ascending by length.")]
		[Model(true)]
		[CollectionType("RotationSymetricInterpolationPoint", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		public ListProxy<RotationSymetricInterpolationPoint> InterpolationPoints
		{
			// Returns the shared list instance; it is null until the object has been loaded or
			// built by a constructor that creates it.
			get { return _fieldInterpolationPoints; }
		}
		#endregion
	
		#region operations
		/// <summary>
		/// Returns the minimum length to describe the rotational symmetrical outline completely.
		/// 
		/// 
		/// </summary>
		public double GetMinLength()
		{
			// The outer try only logs and rethrows; any exception other than the retried
			// communication and socket ones leaves the loop, so the transaction is disposed
			// without Commit.
			try
			{
				double dMinLength = (double)0;
				double dMinLength_aux = (double)0;
     				// The remote query runs inside a session transaction that is committed after
     				// the loop, whether or not a call succeeded.
     				using (TransactionScope ts = new TransactionScope(SessionInstance))
     				{
					int nCallCounter = 0;
					// If every attempt fails with a retried error, or ForceCheckAlive uses up the
					// attempts, the loop ends with the aux value still 0, and the method commits
					// and returns 0 rather than throwing.
					while (nCallCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
        							ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCallCounter);
							}
							else
							{
        							// On success the result is kept and the loop is left through
        							// break, which also marks the service alive.
        							dMinLength_aux = GetChannel().GetMinLength(OID, this.ParentId, this.ServerObjectId);
                                       		SessionInstance.IsServiceAlive = true;
                                       		break;
							}
						}
				    		catch (System.ServiceModel.CommunicationException ex)
				    		{
        						ReliableChannelHelper.HandleCommunicationError(ref nCallCounter, ex, this.SessionInstance);
				    		}
				    		catch  (System.Net.Sockets.SocketException ex)
				    		{
                        						ReliableChannelHelper.HandleCommunicationError(ref nCallCounter, ex, this.SessionInstance);
				    		}
					}

					dMinLength = (dMinLength_aux);
					ts.Commit();
				}
				return dMinLength;
			}
			catch (Exception ex)
			{
				#region Logging
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricOutline.GetMinLength(): Got exception!" ,Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				#endregion

				throw;
			}
		}
		/// <summary>
		/// Returns the maximum length to describe the rotational symmetrical outline completely, 
		/// where the length is defined as the distance from center.
		/// 
		/// 
		/// </summary>
		public double GetMaxLength()
		{
			// Same transaction and retry pattern as GetMinLength; exhausted attempts return 0 and
			// other exceptions are logged and rethrown.
			try
			{
				double dMaxLength = (double)0;
				double dMaxLength_aux = (double)0;
     				using (TransactionScope ts = new TransactionScope(SessionInstance))
     				{
					int nCallCounter = 0;
					while (nCallCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
        							ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCallCounter);
							}
							else
							{
        							// Asks the service for the value, identifying the object by
        							// OID, ParentId and ServerObjectId.
        							dMaxLength_aux = GetChannel().GetMaxLength(OID, this.ParentId, this.ServerObjectId);
                                       		SessionInstance.IsServiceAlive = true;
                                       		break;
							}
						}
				    		catch (System.ServiceModel.CommunicationException ex)
				    		{
        						ReliableChannelHelper.HandleCommunicationError(ref nCallCounter, ex, this.SessionInstance);
				    		}
				    		catch  (System.Net.Sockets.SocketException ex)
				    		{
                        						ReliableChannelHelper.HandleCommunicationError(ref nCallCounter, ex, this.SessionInstance);
				    		}
					}

					dMaxLength = (dMaxLength_aux);
					ts.Commit();
				}
				return dMaxLength;
			}
			catch (Exception ex)
			{
				#region Logging
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricOutline.GetMaxLength(): Got exception!" ,Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				#endregion

				throw;
			}
		}
		/// <summary>
		/// Gets the radius at a certain length. If no point is found at that length a linear interpolation is performed between
		/// the points.
		/// 
		/// This business operation requires a double and returns a double.
		/// 
		/// </summary>
		public double GetRadius(double dLength)
		{
			// Same retry and transaction pattern as GetMinLength; the length is passed unchanged
			// to the service, which computes the result.
			try
			{
				double dLength_aux = (double)dLength;
				double dRadius = (double)0;
				double dRadius_aux = (double)0;
     				using (TransactionScope ts = new TransactionScope(SessionInstance))
     				{
					int nCallCounter = 0;
					while (nCallCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
        							ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCallCounter);
							}
							else
							{
        							// When attempts run out before this call succeeds, the method
        							// returns 0 for any length.
        							dRadius_aux = GetChannel().GetRadius(OID, this.ParentId, this.ServerObjectId, dLength_aux);
                                       		SessionInstance.IsServiceAlive = true;
                                       		break;
							}
						}
				    		catch (System.ServiceModel.CommunicationException ex)
				    		{
        						ReliableChannelHelper.HandleCommunicationError(ref nCallCounter, ex, this.SessionInstance);
				    		}
				    		catch  (System.Net.Sockets.SocketException ex)
				    		{
                        						ReliableChannelHelper.HandleCommunicationError(ref nCallCounter, ex, this.SessionInstance);
				    		}
					}

					dRadius = (dRadius_aux);
					ts.Commit();
				}
				return dRadius;
			}
			catch (Exception ex)
			{
				#region Logging
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricOutline.GetRadius(): Got exception!" ,Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				#endregion

				throw;
			}
		}
		/// <summary>
		/// Gets the outline radius at a given length and angle. The outline will be constructed by the looking up the outline points.
		/// This is an approach to surround the outline with a cylinder. 
		/// 
		/// This business operation requires a double and a double and returns a double.
		/// 
		/// </summary>
		public double GetOutlineRadius(double dLength, double dAngle)
		{
			// Same pattern with two inputs; both length and angle are passed unchanged, and
			// exhausted attempts give 0.
			try
			{
				double dLength_aux = (double)dLength;
				double dAngle_aux = (double)dAngle;
				double dOutlineRadius = (double)0;
				double dOutlineRadius_aux = (double)0;
     				using (TransactionScope ts = new TransactionScope(SessionInstance))
     				{
					int nCallCounter = 0;
					while (nCallCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
        							ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCallCounter);
							}
							else
							{
        							// The service computes the value; nothing is calculated
        							// locally from the interpolation points.
        							dOutlineRadius_aux = GetChannel().GetOutlineRadius(OID, this.ParentId, this.ServerObjectId, dLength_aux, dAngle_aux);
                                       		SessionInstance.IsServiceAlive = true;
                                       		break;
							}
						}
				    		catch (System.ServiceModel.CommunicationException ex)
				    		{
        						ReliableChannelHelper.HandleCommunicationError(ref nCallCounter, ex, this.SessionInstance);
				    		}
				    		catch  (System.Net.Sockets.SocketException ex)
				    		{
                        						ReliableChannelHelper.HandleCommunicationError(ref nCallCounter, ex, this.SessionInstance);
				    		}
					}

					dOutlineRadius = (dOutlineRadius_aux);
					ts.Commit();
				}
				return dOutlineRadius;
			}
			catch (Exception ex)
			{
				#region Logging
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricOutline.GetOutlineRadius(): Got exception!" ,Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				#endregion

				throw;
			}
		}

		/// <summary>
		/// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase.OnUpdatedAssociation">ServerObjectBase.OnUpdatedAssociation</seealso>
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			#region Logging

			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting RotationSymetricOutline.OnUpdatedAssociation()");
			}
			#endregion
			
			// Tells the service that the association changed, using the same retry loop as the
			// constructors.
			int nConnectCounter = 0;
			while (nConnectCounter < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
					{
        					ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nConnectCounter);
					}
					else
					{
						// ServerObjectId is sent in the first argument where other calls send OID,
						// and _aid is sent as Int32. In this class _aid is set only by the two
						// constructors that take an association id.
						GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (Int32)_aid);
						SessionInstance.IsServiceAlive = true;
						return;
					}
				}
				catch (System.ServiceModel.CommunicationException ex)
				{
        					ReliableChannelHelper.HandleCommunicationError(ref nConnectCounter, ex, this.SessionInstance);
				}
				catch  (System.Net.Sockets.SocketException ex)
				{
        					ReliableChannelHelper.HandleCommunicationError(ref nConnectCounter, ex, this.SessionInstance);
				}
				catch (Exception ex)
				{
					#region Logging
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricOutline.OnUpdatedAssociation(): Got exception!" ,Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					#endregion

					throw;
				}
			}
		}
	
		/// <summary>
		/// Every remote call gets its channel here, from SessionManager, keyed by the interface
		/// name and this object's session.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IRotationSymetricOutline GetChannel()
		{
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IRotationSymetricOutline>("IRotationSymetricOutline",SessionInstance);
		}
		
		object IProxy.GetProxy()
		{
			// Exposes the raw service channel through IProxy.
			return GetChannel();
		}
		#endregion
	
		#region message handling
		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			// The notification carries the association as an int; only the interpolation-points
			// association is handled here.
			AssociationId aid = (AssociationId)notificationCreate.AID_Int;
			switch (aid)
			{
				#region aggregation / collection
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.RotationSymetricOutline_m_spInterpolationPoints:
				{
					// The list handles the create itself; this assumes the list has already been
					// built.
					_fieldInterpolationPoints.ProcessCreateNotification(notificationCreate);
					return;
				}
				#endregion
			}
	
			// Any other association goes to the custom hook.
			OnCustomProcessCreateNotification(notificationCreate);
		}
	
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			// The point list is asked first; if it reports that it handled the delete, the custom
			// hook is not called.
			if (_fieldInterpolationPoints.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) { return true; }

			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
	
		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// No property ids are handled here; every packet reaches
			// OnCustomProcessUpdateNotification in turn.
			foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
			{
				int nVersion = updatePacket.Version;
				PropertyId propertyId = (PropertyId)updatePacket.PropertyId_Int;
				switch (propertyId)
				{
					default :
					{
						break;
					}
				}
				OnCustomProcessUpdateNotification(updatePacket);
	        	}
		}
		#endregion

			#region FindObject overload boilerplate
			/// <summary>
			/// This method scans the instance dependency tree in order to find an instance with the specified OID.
			/// </summary>
			/// <param name="nOid">The OID of the instance that shall be found</param>
			/// <returns>An instance of <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject">IObject</see> if found, otherwise null.</returns>
			public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
			{
				// Wraps InternalFindObject with logging. The finally block also runs when an
				// exception is thrown, and then it logs "did not find" before the rethrow.
				IObject objFound = null;
				#region Logging

				if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting RotationSymetricOutline[{1}]:FindObject({0})", nOid, OID);
				}
				try
				{
				#endregion
					objFound = InternalFindObject(nOid);
				#region Logging
				}
				catch (Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricOutline.FindObject(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					if (objFound != null)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricOutline[{2}].FindObject({0}) found object type: {1}", nOid, objFound.GetType().Name,OID);
					}
					else
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricOutline[{1}].FindObject({0}) did not find Object", nOid,OID);
					}
				}
				#endregion
				return objFound;
			}
			
			/// <summary>
			/// This method scans the instance dependency tree in order to find an instance with the specified OID.
    			/// This method will query the server instances if the requested object was not loaded locally.
			/// </summary>
			/// <param name="nOid">The OID of the instance that shall be found</param>
			/// <returns>An instance of <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject">IObject</see> if found, otherwise null.</returns>
			public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
			{
				// Logging wrapper around InternalFindObjectDeep, with the same finally logging as
				// FindObject.
				IObject objFound = null;
				#region Logging

				if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting RotationSymetricOutline[{1}]:FindObjectDeep({0})", nOid, OID);
				}
				try
				{
				#endregion
					objFound = InternalFindObjectDeep(nOid);
				#region Logging
				}
				catch (Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricOutline.FindObjectDeep(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					if (objFound != null)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricOutline[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objFound.GetType().Name,OID);
					}
					else
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricOutline[{1}].FindObjectDeep({0}) did not find Object", nOid,OID);
					}
				}
				#endregion
				return objFound;
			}
			
			/// <summary>
			/// This method will get all server objects that are referenced in the instance dependency tree.
			/// </summary>
			/// <param name="bOnlyIncludeLoaded">If true all non loaded instances will be ignored</param>
			/// <param name="nHierarchyLevel">The hierarchy level of the calling (parent) instance. Used to track the recursion depth</param>
			/// <param name="dictServerObjects">Dictionary that will contain the found server objects</param>
			public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
			{
				// Checked before anything else because the finally block reads
				// dictServerObjects.Count.
				if (dictServerObjects == null) throw new System.ArgumentNullException("dictServerObjects");
				#region Logging

				if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting RotationSymetricOutline[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
				}
				try
				{
				#endregion
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				#region Logging
				}
				catch (Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricOutline.GetChildServerObjects(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricOutline[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
				}
				#endregion
			}

			/// <summary>
			/// This method will get all sub objects (objects without oid) that are referenced in the instance dependency tree.
			/// </summary>
			/// <param name="childObjects">List that will contain the found sub objects</param>
			public override void GetChildSubObjects(List<IObject> childObjects)
			{
				// Null is rejected up front, because InternalGetChildSubObjects adds to the list
				// straight away.
				if (childObjects == null) throw new System.ArgumentNullException("childObjects");

				#region Logging
				try
				{
				#endregion
					InternalGetChildSubObjects(childObjects);
				#region Logging
				}
				catch (Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricOutline.GetChildSubObjects(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
				#endregion
			}

			/// <summary>
			/// This method scans the instance dependency tree in order to find an instance with the specified
			/// server object ID.
			/// </summary>
			/// <param name="serverObjectId">The server object ID of the instance that shall be found</param>
			/// <returns>An instance of ProxyArch.NonserverObjectBase if found, otherwise null.</returns>
			public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
			{
				// Logging wrapper around InternalFindServerObject, which does not compare this
				// object's own ids.
				IObject objFound = null;
				#region Logging

				if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting RotationSymetricOutline[{1}]:FindServerObject({0})", nServerObjectId, OID);
				}
				try
				{
				#endregion
					objFound = InternalFindServerObject(nServerObjectId);
				
				#region Logging
				}
				catch (Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricOutline.FindServerObject(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					if (objFound != null)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricOutline[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objFound.GetType().Name,OID);
					}
					else
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricOutline[{1}].FindServerObject({0}) did not find Object", nServerObjectId,OID);
					}
				}
				#endregion
				return objFound;
			}
			
			/// <summary>
			/// This method scans the instance dependency tree in order to detect whether an instance with the specified OID is referenced.
			/// </summary>
			/// <param name="nOid">The OID of the instance that shall be found</param>
			public override bool IsReferencedInHierarchy(int nOid)
			{
				// Logging wrapper; the result is logged in finally, and it stays false if the
				// search threw.
				bool bIsReferenced = false;
				#region Logging

				if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting RotationSymetricOutline[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
				}
				try
				{
				#endregion
					bIsReferenced = InternalIsReferencedInHierarchy(nOid);
				#region Logging
				}
				catch (Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricOutline.IsReferencedInHierarchy(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricOutline[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferenced,OID);
				}
				#endregion
				return bIsReferenced;
			}
			#endregion
			#region Undo
			/// <summary>
			/// Only the first property in the operation is read. No property ids are handled here,
			/// so the custom hook alone decides the value that is written back into that
			/// UndoProperty.
			/// </summary>
			void IUndo.Undo(UndoOperation operation)
			{
				UndoProperty up = operation[0];
				PropertyId propId = (PropertyId)up.Id;
				object oNewValue = (object)up.Value;
				switch (propId) 
				{
					
					default:
					{
						break;
					}
				}
				oNewValue = OnCustomUndo(propId, oNewValue);
				up.Value = oNewValue;
			}
			#endregion /* Undo */
			#region InternalFindObject overload boilerplate

			/// <summary>
			/// Search order: this object's OID, then the points inside the list, then the list's
			/// own OID, then the custom hook; the first match wins.
			/// </summary>
			public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
			{
				try
				{
					if (OID == nOid)
						return this;
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objFound = null;
					#region recursive find on owned collections

					if (_fieldInterpolationPoints != null)
					{
						objFound = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldInterpolationPoints).InternalFindObject(nOid);
						if (objFound != null)
						{
							return objFound;
						}
						if (((IObject)_fieldInterpolationPoints).OID == nOid)
							return _fieldInterpolationPoints;
					}


					#endregion
					
					// call custom (manual) code
					objFound =  OnInternalFindObject(nOid);
					return objFound;
				}
				catch (Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricOutline.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}

			/// <summary>
			/// Same order as InternalFindObject, but the list is searched with its deep variant.
			/// </summary>
			public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
			{
				try
				{
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objFound = null;
					if (OID == nOid)
						return this;
					#region recursive find on owned collections

					if (_fieldInterpolationPoints != null)
					{
						objFound = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldInterpolationPoints).InternalFindObjectDeep(nOid);
						if (objFound != null)
						{
							return objFound;
						}
						if (((IObject)_fieldInterpolationPoints).OID == nOid)
							return _fieldInterpolationPoints;
					}


					#endregion
					
					// call custom (manual) code
					objFound = OnInternalFindObjectDeep(nOid);
					return objFound;
				}
				catch (Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricOutline.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}

			/// <summary>
			/// This object's own id is not checked; only the list and then the custom hook are
			/// searched.
			/// </summary>
			public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
			{
				try
				{
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objFound = null;
					if (_fieldInterpolationPoints != null)
					{
						objFound = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldInterpolationPoints).InternalFindServerObject(nServerObjectId);
						if (objFound != null)
						{
							return objFound;
						}
					}
					
					// call custom (manual) code
					objFound = OnInternalFindServerObject(nServerObjectId);
					return objFound;
				}
				catch (Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricOutline.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}

			public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
			{
				#region recursive get on loaded, owned collections

				try
				{
					// The level is raised once before going down a level, so a call with level 2
					// passes 3 to both the list and the custom hook.
					nHierarchyLevel++;
					if (_fieldInterpolationPoints != null)
					{
						// Resource lists are skipped, so their server objects are not collected.
						if (_fieldInterpolationPoints.IsResourceObject == false )
						{					
							((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldInterpolationPoints).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
						}
					}
			
			#endregion		
					OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				catch (Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricOutline.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}

			public override void InternalGetChildSubObjects(List<IObject> childObjects)
			{
				#region recursive get for owned collections
				try
				{
					// This object is added before its children, so in the output a parent comes
					// before its points.
					childObjects.Add(this);
					if (_fieldInterpolationPoints != null)
					{
						// The list's sub-objects are collected only when it is neither a resource
						// nor a named object.
						if (_fieldInterpolationPoints.IsResourceObject == false && _fieldInterpolationPoints.IsNamedObject == false)
						{
						((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldInterpolationPoints).InternalGetChildSubObjects(childObjects);
						}
					}

				#endregion

				OnInternalGetChildSubObjects(childObjects);
				}
				catch (Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricOutline.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}

			public override bool InternalIsReferencedInHierarchy(int nOid)
			{
				try
				{
					// True if the OID matches this object, any point in the list, or the list
					// itself; otherwise the custom hook decides.
					if (OID == nOid)
						return true;
					
					#region recursive find on owned collections

					if (_fieldInterpolationPoints != null)
					{
						if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldInterpolationPoints).InternalIsReferencedInHierarchy(nOid))
							return true;
						
						if (((IObject)_fieldInterpolationPoints).OID == nOid)
							return true;
					}


					#endregion
					return OnInternalIsReferencedInHierarchy(nOid);
				}
				catch (Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricOutline.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
			#endregion
	}
}
