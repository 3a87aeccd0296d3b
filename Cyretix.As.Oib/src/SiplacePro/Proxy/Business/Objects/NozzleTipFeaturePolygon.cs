/*
 * Client-side proxy for a nozzle tip feature polygon. It mirrors a server object's scalar settings
 * (name, usage, brightness flag, X/Y size tolerances, color) and an ordered list of polygon
 * points. Data arrives either as a full data object through LoadData, called by the constructors
 * and Reload, or as create, update and delete notifications routed by the Process methods. Each
 * property setter and each point-list edit is sent over the service channel from GetChannel,
 * inside a TransactionScope and under LockObject, and local state changes only after that call
 * returns. Server calls share a retry pattern bounded by SessionInstance.MaxNumberOfRetryAttempts,
 * where communication and socket errors go to ReliableChannelHelper and other exceptions are
 * logged and rethrown.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects

{
    using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using System.Net.Sockets;
	using System.Runtime.Serialization;
	using System.ServiceModel;
	using System.Drawing;

	using Cyretix.As.Oib.Common.Proxy.Logging;

	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;

	using ProxyArchTypes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
	using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
	using DataArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
	using ServiceArch = Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture;

	using DataBusObjs = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
	using ServiceBusObjs = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

    


/// <summary>
/// Sealed, binary-serializable proxy type. IDeserializationCallback re-registers it after
/// deserialization, IProxy exposes its service channel, and IUndo lets the rollback machinery
/// restore field values that the property setters recorded.
/// </summary>
[Serializable()]
		public sealed class NozzleTipFeaturePolygon : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
        {

            /// <summary>
            /// Holds the last color loaded or set. Unlike the other scalar fields it has no
            /// initializer, so it starts as default(Color) until LoadData or a notification assigns
            /// it.
            /// </summary>
            System.Drawing.Color _fieldColor;
            /// <summary>
            /// Ordered point collection, null until a constructor or LoadData creates it, which is
            /// why the Find and GetChild methods check for null before recursing. For non-resource
            /// instances its change events are wired to the OnPolygonPoints handlers, which forward
            /// each edit to the server.
            /// </summary>
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PolygonPoint> _fieldPolygonPoints;

            /// <summary>
            /// Runs after binary deserialization to reattach the object. The session is set first
            /// so the cache and parent steps have one to use, resource objects are put into the
            /// session's static non-server cache by OID, and parent links are restored last.
            /// </summary>
            void IDeserializationCallback.OnDeserialization(object sender)
            {
                //This forces a typeload for the managing dll when a remoting binary-formatter deserializes
                //the response-message on the client.
                this.SetSessionInstance(Session.InitializingSessionForDeserialization);
        
                // If _session is null, caching is skipped, but SetParentsAfterDeserialization
                // still runs.
                if(_session != null && this.IsResourceObject == true)
                {
                    _session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }

                SetParentsAfterDeserialization();

            }


		
		
		
        /// <summary>
        /// These initializers match the DefaultValue attributes on the matching properties (empty
        /// strings, true, 0.2 and 0.05), so they are what the getters report until LoadData or a
        /// notification overwrites them.
        /// </summary>
        private string _fieldName = "";
        private string _fieldUsage = "";
        private bool _fieldFeatureIsBright = true;
        private double _fieldSizeTolX = (double)0.2;
        private double _fieldSizeTolY = (double)0.05;
        
            /// <summary>
            /// Creates a new object on the server through the channel's Create call and loads the
            /// returned data into this proxy, taking its session implicitly rather than from an
            /// argument. The loop ends on the first successful LoadData; communication and socket
            /// failures go to HandleCommunicationError, and any other exception is logged and
            /// rethrown.
            /// </summary>
            [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleTipFeaturePolygon(ProxyArch.Session session) if you are connecting to more than one adapter.")]
            public NozzleTipFeaturePolygon()
            {
                
                
                
                
                
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting NozzleTipFeaturePolygon()");
                }
            
			
		
		    // retries is passed by ref to the helper calls, and only those calls move it. When it
		    // reaches SessionInstance.MaxNumberOfRetryAttempts, the while loop ends without any
		    // data having been loaded.
		    int retries = 0;
            lock (LockObject)
            {
                while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {

                        // When the service is marked down and the session is not initializing, a
                        // liveness check runs and the loop restarts without calling the server.
                        // During initialization the call is attempted even if IsServiceAlive is
                        // false.
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {                        
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            continue;
                        }
                        else
                        {
                            // Create returns the data of a fresh server object; LoadData then
                            // assigns its OID, fields and points to this proxy.
                            DataBusObjs.NozzleTipFeaturePolygon data = GetChannel().Create();
						
                            

                            LoadData(data);
                            

                            //All of these successful should simply allow us to connect
                            SessionInstance.IsServiceAlive = true;
                            return;
                            
                        }

                        
                    }
                    
                    catch (CommunicationException ex)
                    {
                        // Transport failures are handed to the helper together with the session;
                        // the loop tries again only while retries is still under the limit.
                        ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        // Caused by:  System.Net.Sockets.SocketException: No connection could be made because the target machine actively refused it

                        ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Errors other than CommunicationException and SocketException are not
                        // retried: they are logged and rethrown, so construction fails.
                        Logger.DoLog("NozzleTipFeaturePolygon(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }

                }
            }
			
			
			
			
			

            }
		
            /// <summary>
            /// Same create-and-load sequence as the parameterless constructor, but the session is
            /// passed to the base class, so SessionInstance refers to that session for the channel
            /// lookup and the retry limit.
            /// </summary>
            public NozzleTipFeaturePolygon(ProxyArch.Objects.Session session):
			base(session)
            {
                
                
                
                
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting NozzleTipFeaturePolygon()");
                }
            
			
		
		    int retries = 0;
            lock (LockObject)
            {
                while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {

                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {                        
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            continue;
                        }
                        else
                        {
                            // The channel is fetched inside the loop, so each retry after a
                            // communication error asks SessionManager for it again.
                            DataBusObjs.NozzleTipFeaturePolygon data = GetChannel().Create();
						
                            

                            LoadData(data);
                            

                            //All of these successful should simply allow us to connect
                            SessionInstance.IsServiceAlive = true;
                            return;
                            
                        }

                        
                    }
                    
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        // Caused by:  System.Net.Sockets.SocketException: No connection could be made because the target machine actively refused it

                        ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // The message names the session overload so log entries distinguish it
                        // from the parameterless constructor.
                        Logger.DoLog("NozzleTipFeaturePolygon(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }

                }
            }
			
			
			
			


			}
		



		

        /// <summary>
        /// Wraps data already fetched from the server as a child of parent, with no server call.
        /// SetParent runs before LoadData so the object has its parent while loading, and
        /// registration in the parent's sub-object cache comes last, after LoadData has assigned
        /// the OID.
        /// </summary>
        internal NozzleTipFeaturePolygon(DataBusObjs.NozzleTipFeaturePolygon data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session):
			base (session)
        {
            
			SetParent(parent, true, true);
			
            LoadData(data);
			
			AddToServerObjectSubObjectCache(parent);

        }
		

		
		/// <summary>
		/// Like the previous constructor, but it stores the association id in _aid, which
		/// OnUpdatedAssociation later sends to the server. SetParent is called with false as its
		/// second argument here instead of true.
		/// </summary>
		internal NozzleTipFeaturePolygon(DataBusObjs.NozzleTipFeaturePolygon data, ProxyArch.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session):
			base (session)
        {
            
			SetParent(parent, false, true);
			
            LoadData(data);
			_aid = aid;
			
			AddToServerObjectSubObjectCache(parent);
			
        }
		

		/// <summary>
		/// Builds a proxy from a server create notification. The base class receives the
		/// notification, any update packets bundled with it are applied to the scalar fields, and
		/// an empty point list is created with change handlers attached. IsLoaded is set directly
		/// because no LoadData call happens on this path.
		/// </summary>
		internal NozzleTipFeaturePolygon(ProxyArch.Interfaces.IObject parent, DataArch.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session)
            : base (session, notificationCreate)
        {

            SetParent(parent, false, true);
            UpdateObjectType(ProxyTypes.ObjectType.NozzleTipFeaturePolygon);
			// NotificationUpdate is optional; when present, its packets carry initial property
			// values and are applied through ProcessUpdateNotification.
			if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

			
			
			// The point list is created after the updates and starts empty here; points arrive
			// later through ProcessCreateNotification with the PolygonPoints association id.
			_fieldPolygonPoints = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PolygonPoint>(this.SessionInstance, this, ProxyTypes.AssociationId.NozzleTipFeaturePolygon_m_spPolygonPoints, false, false);
            _fieldPolygonPoints.ListAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnPolygonPointsAdding);
            _fieldPolygonPoints.ListRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnPolygonPointsRemoving);
            _fieldPolygonPoints.ListClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnPolygonPointsClearing);
            _fieldPolygonPoints.ListSwapping += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnPolygonPointsSwapping);
            _fieldPolygonPoints.ListMoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnPolygonPointsMoving);


            IsLoaded = true;
			
			AddToServerObjectSubObjectCache(parent);

        }

        /// <summary>
        /// Creates a local proxy under parent for the given association, with default field values
        /// and an empty, event-wired point list, without any server call or data load.
        /// </summary>
        internal NozzleTipFeaturePolygon(ProxyArch.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session):
            base(session)
        {

            SetParent(parent, false, true);
            UpdateObjectType(ProxyTypes.ObjectType.NozzleTipFeaturePolygon);

            
			
			_fieldPolygonPoints = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PolygonPoint>(this.SessionInstance, this, ProxyTypes.AssociationId.NozzleTipFeaturePolygon_m_spPolygonPoints, false, false);
            _fieldPolygonPoints.ListAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnPolygonPointsAdding);
            _fieldPolygonPoints.ListRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnPolygonPointsRemoving);
            _fieldPolygonPoints.ListClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnPolygonPointsClearing);
            _fieldPolygonPoints.ListSwapping += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnPolygonPointsSwapping);
            _fieldPolygonPoints.ListMoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnPolygonPointsMoving);

			
			_aid = aid;

     
            IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
			
        }

		
		#region NonServerObjectBase Implementation

	     /// <summary>
	     /// Entry point used with a general ObjectBase. Data of any other type fails the as-cast
	     /// and is ignored without an error.
	     /// </summary>
	     internal override void LoadDataFromBase(DataArch.BaseClasses.ObjectBase data)
        {
			DataBusObjs.NozzleTipFeaturePolygon objData = data as DataBusObjs.NozzleTipFeaturePolygon;
			
			if (objData != null)
			{
				LoadData(objData);
			}
        }

        #endregion
		
		
		#region LoadData Methods

        /// <summary>
        /// Copies a server data object into this proxy under LockObject. A resource object loads
        /// once: if IsLoaded and IsResourceObject are both true, the call returns with no change.
        /// Otherwise IsLoaded is false for the duration, the OID is resolved and set, scalar fields
        /// are copied, and the point list is either built from scratch or synchronized with the
        /// incoming points, reusing existing PolygonPoint objects where possible.
        /// </summary>
        internal void LoadData(DataBusObjs.NozzleTipFeaturePolygon data)
        {
            lock (LockObject)
            {
                if (IsLoaded == true && IsResourceObject == true)
                {
					return;
				}
				Logger.DoLog("Loading NozzleTipFeaturePolygon with OID: {0}", data.OID_Long);
				IsLoaded = false;
				
				
                // A negative OID with an entry in SessionInstance.MapOids is replaced by the
                // mapped value, which is also written back into data, before SetOid. For example,
                // if MapOids maps -7 to 1234, both the proxy and the data end up with OID 1234.
                // Negative OIDs without an entry are kept unchanged.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
				
                SetOid(data.OID_Long);
                
				
				// The base class loads its part after the OID is set, and the object then enters
				// the newly-created cache under that final OID.
				base.LoadData(data);

                SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);

                // Fields are assigned directly, bypassing the property setters, so loading makes
                // no server call and no rollback entry.
                _fieldName = data.Name;
                _fieldUsage = data.Usage;
                _fieldFeatureIsBright = data.FeatureIsBright;
                _fieldSizeTolX = data.SizeTolX;
                _fieldSizeTolY = data.SizeTolY;
                _fieldColor = data.Color;
                
                
                // First load, when the list does not exist yet. Resource objects get a list
                // without an association id and with no change handlers, so edits to it are not
                // forwarded to the server. Other objects get the association-bound list with all
                // five handlers attached.
                if (_fieldPolygonPoints == null)
                {
                    if (this.IsResourceObject)
                    {
                        _fieldPolygonPoints = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PolygonPoint>(this.SessionInstance, this, false, false);
                    }
					else
					{
						_fieldPolygonPoints = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PolygonPoint>(this.SessionInstance, this, ProxyTypes.AssociationId.NozzleTipFeaturePolygon_m_spPolygonPoints, false, false);
						_fieldPolygonPoints.ListAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnPolygonPointsAdding);
						_fieldPolygonPoints.ListRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnPolygonPointsRemoving);
						_fieldPolygonPoints.ListClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnPolygonPointsClearing);
						_fieldPolygonPoints.ListSwapping += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnPolygonPointsSwapping);
						_fieldPolygonPoints.ListMoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnPolygonPointsMoving);
					}
										
                    
                    // A null point collection in the data leaves the new list empty. Each element
                    // is resolved through GetOrCreateNonserver and added in the order received.
                    if (data.PolygonPoints != null)
                    {
                        foreach (DataBusObjs.PolygonPoint element in data.PolygonPoints)
                        {
                            PolygonPoint objElement = ObjectInstanceHelper.GetOrCreateNonserver<DataBusObjs.PolygonPoint, PolygonPoint>(SessionInstance, element, _fieldPolygonPoints, ProxyTypes.AssociationId.NozzleTipFeaturePolygon_m_spPolygonPoints, false);
                            
							 _fieldPolygonPoints.AddInternal(objElement, -1);
							
                        }
                    }
                }
                else
                {

                    // Later loads synchronize the list instead of rebuilding it.
                    // GetNewIndexesAndObjects yields existing proxies keyed by their position in
                    // the incoming data; those are reused and reloaded in place, and every other
                    // position gets an instance from GetOrCreateNonserver. With three incoming
                    // points and dictionary keys 0 and 2, points 0 and 2 keep their existing
                    // objects and point 1 is resolved anew. SyncInternal then makes the list match
                    // listElements.
                    if (data.PolygonPoints != null)
                    {
                        Dictionary<long, PolygonPoint> dictNewIndexesObjs = CollectionHelper.GetNewIndexesAndObjects <DataBusObjs.PolygonPoint, PolygonPoint>(_fieldPolygonPoints, data.PolygonPoints);

                        // Capacity is preset to the incoming count because exactly one entry is
                        // added per incoming element.
                        List<PolygonPoint> listElements = new List<PolygonPoint>(data.PolygonPoints.Count);

                        int index = 0;
                        foreach (DataBusObjs.PolygonPoint element in data.PolygonPoints)
                        {
                            PolygonPoint objElement = null;

                            // index is an int and the dictionary key is a long; implicit widening
                            // makes the lookup match positions 0, 1, 2 and so on.
                            if (dictNewIndexesObjs.ContainsKey(index))
                            {
                                objElement = dictNewIndexesObjs[index];
                                objElement.LoadData(element);
                            }
                            else
                            {
                                objElement = ObjectInstanceHelper.GetOrCreateNonserver<DataBusObjs.PolygonPoint, PolygonPoint>(SessionInstance, element, _fieldPolygonPoints, ProxyTypes.AssociationId.NozzleTipFeaturePolygon_m_spPolygonPoints, false);
                            }
                            listElements.Add(objElement);
                            index++;
                        }

                        _fieldPolygonPoints.SyncInternal(listElements);
                    }
                    else
                    {
                        // A null point collection on a later load empties the existing list rather
                        // than leaving the old points in place.
                        _fieldPolygonPoints.ClearInternal();
                    }
                }
				// Resource objects are also added to the static non-server cache, after the points
				// are in place.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
					
				}
                // The object type is set and OnLoadDataComplete runs before IsLoaded turns true,
                // so code in that hook still sees IsLoaded as false.
                UpdateObjectType(ProxyTypes.ObjectType.NozzleTipFeaturePolygon);

                OnLoadDataComplete(data);
				IsLoaded = true;
            }
        }

        #endregion
        
    
        #region Actions

                  

        /// <summary>
        /// Fetches current data for this OID, parent id and server object id, then passes it
        /// through LoadData, using the same retry loop as the constructors. For a resource object
        /// that is already loaded, LoadData returns early, so the fetched data is not applied.
        /// </summary>
        public  override void Reload()
        {
            
            
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NozzleTipFeaturePolygon.Reload()");
            }
            
		
		    int retries = 0;
            lock (LockObject)
            {
                while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {

                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {                        
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            continue;
                        }
                        else
                        {
                            DataBusObjs.NozzleTipFeaturePolygon data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);

                            LoadData(data);
                            

                            //All of these successful should simply allow us to connect
                            SessionInstance.IsServiceAlive = true;
                            return;
                            
                        }

                        
                    }
                    
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        // Caused by:  System.Net.Sockets.SocketException: No connection could be made because the target machine actively refused it

                        ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("NozzleTipFeaturePolygon.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
										
                }
            }
			
			
			
			
			
        }

        #endregion

        #region Property Change/Pre and Post Event Handlers

        /// <summary>
        /// Handlers for the point list's change events. Each sends the matching edit to the server
        /// inside a TransactionScope, holding LockObject only around the channel call, commits
        /// afterwards and returns -1; unlike the property setters, each makes a single call with no
        /// retry loop. This one first passes the item to ValidateObjectSessionInstances, then sends
        /// the point's OID.
        /// </summary>
        private long OnPolygonPointsAdding(object sender, ListChangeArgs args)
        {
            long pasteOid = -1;
            
            using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
            {
				ValidateObjectSessionInstances(args.Item);
				lock (LockObject)
                {
					// The cast expects the event item to be a PolygonPoint; any other type throws
					// InvalidCastException before the server is called.
					GetChannel().PolygonPointsAdd_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, ((PolygonPoint)args.Item).OID_Long);
                }

                transaction.Commit();
            }

            return pasteOid;

        }


        /// <summary>
        /// Removal is identified by position: the server receives the item's index in PolygonPoints
        /// as found by IndexOf, which gives -1 if the item is not in the list.
        /// </summary>
        private long OnPolygonPointsRemoving(object sender, ListChangeArgs args)
        {
            long pasteOid = -1;
            
            using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
            {
                lock (LockObject)
                {
					GetChannel().PolygonPointsRemove_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, this.PolygonPoints.IndexOf((PolygonPoint)args.Item));
                }

                transaction.Commit();
            }

            return pasteOid;

        }


        /// <summary>
        /// Clears all points on the server; only this polygon's ids are sent, no item or index.
        /// </summary>
        private long OnPolygonPointsClearing(object sender, ListChangeArgs args)
        {
            long pasteOid = -1;
            
            using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
            {
                lock (LockObject)
                {
					GetChannel().PolygonPointsClear_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                }

                transaction.Commit();
            }

            return pasteOid;

        }


        /// <summary>
        /// Value1 and Value2 from the event args are passed unchanged as the two positions to swap.
        /// </summary>
        private long OnPolygonPointsSwapping(object sender, ListChangeArgs args)
        {
            long pasteOid = -1;
            
            using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
            {
                lock (LockObject)
                {
					GetChannel().PolygonPointsSwap_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, args.Value1, args.Value2);
                }

                transaction.Commit();
            }

            return pasteOid;

        }


        /// <summary>
        /// Value1 and Value2 are passed unchanged, in the same order, to the server's move call.
        /// </summary>
        private long OnPolygonPointsMoving(object sender, ListChangeArgs args)
        {
            long pasteOid = -1;
            
            using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
            {
                lock (LockObject)
                {
					GetChannel().PolygonPointsMove_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, args.Value1, args.Value2);
                }

                transaction.Commit();
            }

            return pasteOid;

        }
				

 
        #endregion /* Change/Event Pre/Post handldrs */

        
		#region Interface IProxy Explicit Implementation
		
        /// <summary>
        /// Returns the typed service channel rather than this object, giving callers direct access
        /// to the server contract for this polygon.
        /// </summary>
        object IProxy.GetProxy()
        {
            return (GetChannel());
        }


		#endregion /* Interface IProxy Explicit Implementation */
		
		
		#region Interface IUndo Explicit Implementation
		
         /// <summary>
         /// Restores one property from a rollback record. Only operation[0] is read, and after the
         /// current and recorded values are logged, the matching field is assigned directly, with
         /// no server call and no new rollback entry. Property ids not handled here go to
         /// OnCustomUndo.
         /// </summary>
         void IUndo.Undo(Architecture.Rollback.UndoOperation operation)
        {
            Architecture.Rollback.UndoProperty up = operation[0];
            ProxyTypes.PropertyId propId = up.Id;
            object value = up.Value;
            
            switch (propId)
            {

                //Properties
                case ProxyTypes.PropertyId.NozzleTipFeaturePolygon_Name:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propId + "] Value ] [" + this._fieldName + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");
                    string orig_Name = this._fieldName;
                    this._fieldName = (string)value;
                    value = orig_Name;
                    break;

                case ProxyTypes.PropertyId.NozzleTipFeaturePolygon_Usage:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propId + "] Value ] [" + this._fieldUsage + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");
                    string orig_Usage = this._fieldUsage;
                    this._fieldUsage = (string)value;
                    value = orig_Usage;
                    break;

                case ProxyTypes.PropertyId.NozzleTipFeaturePolygon_FeatureIsBright:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propId + "] Value ] [" + this._fieldFeatureIsBright + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");
                    bool orig_FeatureIsBright = this._fieldFeatureIsBright;
                    // Unboxing needs the exact type, so value must hold a bool here; a null or any
                    // other boxed type throws.
                    this._fieldFeatureIsBright = (bool)value;
                    value = orig_FeatureIsBright;
                    break;

                case ProxyTypes.PropertyId.NozzleTipFeaturePolygon_SizeTolX:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propId + "] Value ] [" + this._fieldSizeTolX + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");
                    double orig_SizeTolX = this._fieldSizeTolX;
                    // Likewise value must be a boxed double; a boxed float or int throws
                    // InvalidCastException instead of converting.
                    this._fieldSizeTolX = (double)value;
                    value = orig_SizeTolX;
                    break;

                case ProxyTypes.PropertyId.NozzleTipFeaturePolygon_SizeTolY:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propId + "] Value ] [" + this._fieldSizeTolY + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");
                    double orig_SizeTolY = this._fieldSizeTolY;
                    this._fieldSizeTolY = (double)value;
                    value = orig_SizeTolY;
                    break;

                case ProxyTypes.PropertyId.NozzleTipFeaturePolygon_Color:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propId + "] Value ] [" + this._fieldColor + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");
                    System.Drawing.Color orig_Color = this._fieldColor;
                    // Color is a struct, so a null value throws on unboxing here.
                    this._fieldColor = (System.Drawing.Color)value;
                    value = orig_Color;
                    break;

                default:
                    OnCustomUndo(propId, value);
                    break;
            }
        }


        #endregion /* Interface IUndo Explicit Implementation */
		
		
		#region Internal Hierarchy Methods
        /// <summary>
        /// Obsolete int overload: the int widens to long without loss and the long version does the
        /// work.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        



        /// <summary>
        /// Search order is this object, then the point list itself, then objects reachable through
        /// the list, then the OnInternalFindObject hook, whose result, possibly null, is returned.
        /// The first match wins, and exceptions are logged and rethrown.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {    
				if (this.OID_Long == nOid)
				{
					return this;
				}

				IObject idxObject = null;
				
                if (_fieldPolygonPoints != null)
                {
                    if (_fieldPolygonPoints.OID_Long == nOid)
                    {
                        return _fieldPolygonPoints;
					}
					
					// The list searches its own contents; a null result lets the search continue
					// with the hook.
					idxObject = ((InternalIObject)_fieldPolygonPoints).InternalFindObject(nOid);
					if (idxObject != null)
					{
						return idxObject;
					}
				}
				
				
				
				idxObject = OnInternalFindObject(nOid);
				return idxObject;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("NozzleTipFeaturePolygon.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #region InternalFindObjectDeep Method


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        

        /// <summary>
        /// Same search order as InternalFindObject, but the list is searched with
        /// InternalFindObjectDeep and the final step is OnInternalFindObjectDeep.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject retObj = null;
                
                if (this.OID_Long == nOid)
                {
                    return this;
                }

                if (_fieldPolygonPoints != null)
                {
                    if (_fieldPolygonPoints.OID_Long == nOid)
                    {
                        return _fieldPolygonPoints;
                    }
                    retObj = ((InternalIObject)_fieldPolygonPoints).InternalFindObjectDeep(nOid);
                    if (retObj != null)
                    {
                        return retObj;
                    }

                }


                retObj = OnInternalFindObjectDeep(nOid);
                return retObj;




            }
            catch (System.Exception ex)
            {
                Logger.DoLog("NozzleTipFeaturePolygon.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        

        /// <summary>
        /// This object's own id is not compared: only the point list and then
        /// OnInternalFindServerObject are asked, and the first non-null result is returned.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject retObj = null;

                if (_fieldPolygonPoints != null)
                {
                    retObj = ((InternalIObject)_fieldPolygonPoints).InternalFindServerObject(nServerObjectId);
                    if (retObj != null)
                    {
                        return retObj;
                    }
                }

                retObj = OnInternalFindServerObject(nServerObjectId);
                return retObj;




            }
            catch (System.Exception ex)
            {
                Logger.DoLog("NozzleTipFeaturePolygon.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Collects server objects below this one into dictServerObjects. nHierarchyLevel is
        /// incremented before being passed on, so a call with level 0 gives both the point list and
        /// the hook level 1. A resource point list is skipped.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                nHierarchyLevel++;

                if (_fieldPolygonPoints != null)
                {
                    if (_fieldPolygonPoints.IsResourceObject == false)
                    {
                        ((InternalIObject)_fieldPolygonPoints).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }

                
                
                
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("NozzleTipFeaturePolygon.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        


        /// <summary>
        /// Builds a flat list: this object is added first, then the point list adds its part unless
        /// it is a resource or named object, and the hook adds any others. List.Add is used without
        /// a duplicate check.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                //Add self
                childObjects.Add(this);

                //Now have children add themselves
                if (_fieldPolygonPoints != null)
                {
                    if (_fieldPolygonPoints.IsResourceObject == false && _fieldPolygonPoints.IsNamedObject == false)
                    {
                        ((InternalIObject)_fieldPolygonPoints).InternalGetChildSubObjects(childObjects);
                    }
                }
                
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("NozzleTipFeaturePolygon.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }



        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }


        
        /// <summary>
        /// True if nOid is this object, the point list, or anything the list reports as referenced;
        /// otherwise OnInternalIsReferencedInHierarchy decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {

                if (this.OID_Long == nOid)
                {
                    return true;
                }

                if (_fieldPolygonPoints != null)
                {
                    if (_fieldPolygonPoints.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldPolygonPoints).InternalIsReferencedInHierarchy( nOid))
                    {
                        return true;
                    }
                }

                return OnInternalIsReferencedInHierarchy(nOid);
                
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("NozzleTipFeaturePolygon.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
		    return FindObject((long)nOid);
		}

        
		/// <summary>
		/// Public wrapper around InternalFindObject that adds logging. The start message is written
		/// only at debug level, but the outcome is logged in finally on every call, including as
		/// not found when an exception is rethrown.
		/// </summary>
		public override IObject FindObject(long nOid)
        {
            IObject retVal = null;
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting NozzleTipFeaturePolygon[{1}]:FindObject({0})", nOid, this.OID_Long); }
            try
            {

				retVal = InternalFindObject(nOid);
				
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("NozzleTipFeaturePolygon.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
			finally
			{
				if (retVal != null)
				{
				    Logger.DoLog("NozzleTipFeaturePolygon[{2}].FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, this.OID_Long);
				}
				else
				{
				    Logger.DoLog("NozzleTipFeaturePolygon[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
				}
			}   

            return retVal;
        }




        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
            return FindObjectDeep((long)nOid);
		}

        
		/// <summary>
		/// Logging wrapper over InternalFindObjectDeep, with the same pattern as FindObject.
		/// </summary>
		public override IObject FindObjectDeep(long nOid)
        {
            IObject retVal = null;
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting NozzleTipFeaturePolygon[{1}]:FindObjectDeep({0})", nOid, this.OID_Long); }
            try
            {

				retVal = InternalFindObjectDeep(nOid);
				
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("NozzleTipFeaturePolygon.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
			finally
			{
				if (retVal != null)
				{
				    Logger.DoLog("NozzleTipFeaturePolygon[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, this.OID_Long);
				}
				else
				{
				    Logger.DoLog("NozzleTipFeaturePolygon[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
				}
			}   

            return retVal; 
		}


		/// <summary>
		/// dictServerObjects is checked before anything else because the finally block reads its
		/// Count; without the check, a null argument would surface as a NullReferenceException from
		/// that logging.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{

            if(dictServerObjects == null)
            {
                throw new System.ArgumentNullException("dictServerObjects");
            }
            
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting NozzleTipFeaturePolygon[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long); }
            try
            {
				
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				
				

            }
            
			catch (System.Exception ex)
            {
                Logger.DoLog("NozzleTipFeaturePolygon.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
			finally
			{
                Logger.DoLog("NozzleTipFeaturePolygon[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
            }
		}

		/// <summary>
		/// The null check comes first, so a missing list fails with ArgumentNullException before
		/// InternalGetChildSubObjects adds anything. Unlike GetChildServerObjects, this wrapper
		/// logs only on error.
		/// </summary>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
            if(childObjects == null)
            {
                throw new System.ArgumentNullException("childObjects");
            }

		    
            try
            {
				
				InternalGetChildSubObjects(childObjects);
				
				

            }
            
			catch (System.Exception ex)
            {
                Logger.DoLog("NozzleTipFeaturePolygon.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            
		}




        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
		    return FindServerObject((long)nServerObjectId);
		}

        
		/// <summary>
		/// Logging wrapper over InternalFindServerObject; the argument is a server object id, not
		/// an OID.
		/// </summary>
		public override IObject FindServerObject(long nServerObjectId)
        {
            IObject retVal = null;
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting NozzleTipFeaturePolygon[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long); }
            try
            {

				retVal = InternalFindServerObject(nServerObjectId);
				
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("NozzleTipFeaturePolygon.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
			finally
			{
				if (retVal != null)
				{
				    Logger.DoLog("NozzleTipFeaturePolygon[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, this.OID_Long);
				}
				else
				{
				    Logger.DoLog("NozzleTipFeaturePolygon[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
				}
			}   

            return retVal;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
		    return IsReferencedInHierarchy((long)nOid);
		}

        
		/// <summary>
		/// Logging wrapper over InternalIsReferencedInHierarchy; the result is logged on every
		/// call, and false is logged if an exception is rethrown.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
        {
            bool retVal = false;
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting NozzleTipFeaturePolygon[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long); }
            try
            {

				retVal = InternalIsReferencedInHierarchy(nOid);
				
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("NozzleTipFeaturePolygon.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
			finally
			{
				Logger.DoLog("NozzleTipFeaturePolygon[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, this.OID_Long);
			}   

            return retVal;
        }
        #endregion
        
        #region Properties
		/// <summary>
		/// The getter returns the cached field with no server call. The setter does nothing if the
		/// value is unchanged. Otherwise, inside a TransactionScope and under LockObject, it sends
		/// the value to the server, records the old value with RollbackManager and only then stores
		/// the new one, using the shared retry loop.
		/// </summary>
		[DefaultValue("")]
        [RangeValue(50)]
		[PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        [Documentation(@"Name of the feature")]
        [Model(true)]
        public string Name
        { 
            get
            {
                return _fieldName;
            }
            set
            {
                
                

                // String == is an ordinal comparison, so a change in case alone counts as a change
                // and is sent to the server.
                if (_fieldName == value)
                {
                    return;
                }
				
				using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
                {
					
					

					
					//Send value to server before storing local
					Int32 retries = 0;
					lock (LockObject)
					{
						while (retries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
									continue;
								}
								else
								{
									GetChannel().set_Name_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
										
									// The old value is recorded before the field is overwritten so
									// IUndo.Undo can restore it. Recording happens only after the
									// server call returns, so a failed call leaves no rollback
									// entry.
									RollbackManager.Set(_fieldName, ProxyTypes.PropertyId.NozzleTipFeaturePolygon_Name, this);
									_fieldName = value;
									//All of these successful should simply allow us to connect
									SessionInstance.IsServiceAlive = true;
									break;
									
								}
								
							}
							
							
							catch (CommunicationException ex)
							{
							    ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
							}
							catch (SocketException ex)
							{
								// Caused by:  System.Net.Sockets.SocketException: No connection could be made because the target machine actively refused it

								ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("NozzleTipFeaturePolygon:string Name: Got exception!", Logger.LogLevel.Error, ex);
								
								throw;
							}
						}
					}
					
					// Commit runs whenever the loop ends without an exception, including when
					// retries reached the limit and no call succeeded; in that case the field
					// still holds the old value.
					transaction.Commit();

				}
			}
                
        }

		



		/// <summary>
		/// Same send, record and store sequence as Name, using the Usage channel setter and
		/// rollback id.
		/// </summary>
		[DefaultValue("")]
        [RangeValue(50)]
		[PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        [Documentation(@"Name of the feature")]
        [Model(true)]
        public string Usage
        { 
            get
            {
                return _fieldUsage;
            }
            set
            {
                
                

                if (_fieldUsage == value)
                {
                    return;
                }
				
				using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
                {
					
					

					
					//Send value to server before storing local
					Int32 retries = 0;
					lock (LockObject)
					{
						while (retries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
									continue;
								}
								else
								{
									GetChannel().set_Usage_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
										
									RollbackManager.Set(_fieldUsage, ProxyTypes.PropertyId.NozzleTipFeaturePolygon_Usage, this);
									_fieldUsage = value;
									//All of these successful should simply allow us to connect
									SessionInstance.IsServiceAlive = true;
									break;
									
								}
								
							}
							
							
							catch (CommunicationException ex)
							{
							    ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
							}
							catch (SocketException ex)
							{
								// Caused by:  System.Net.Sockets.SocketException: No connection could be made because the target machine actively refused it

								ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("NozzleTipFeaturePolygon:string Usage: Got exception!", Logger.LogLevel.Error, ex);
								
								throw;
							}
						}
					}
					
					transaction.Commit();

				}
			}
                
        }

		



		/// <summary>
		/// Same setter sequence as Name; the bool is boxed when passed to RollbackManager, and Undo
		/// unboxes it as bool.
		/// </summary>
		[DefaultValue(true)]
        
		[PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        [Documentation(@"Specifies if lead is brighter than background (contrast)")]
        [Model(true)]
        public bool FeatureIsBright
        { 
            get
            {
                return _fieldFeatureIsBright;
            }
            set
            {
                
                

                if (_fieldFeatureIsBright == value)
                {
                    return;
                }
				
				using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
                {
					
					

					
					//Send value to server before storing local
					Int32 retries = 0;
					lock (LockObject)
					{
						while (retries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
									continue;
								}
								else
								{
									GetChannel().set_FeatureIsBright_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
										
									RollbackManager.Set((object)_fieldFeatureIsBright, ProxyTypes.PropertyId.NozzleTipFeaturePolygon_FeatureIsBright, this); 
									_fieldFeatureIsBright = value;
									//All of these successful should simply allow us to connect
									SessionInstance.IsServiceAlive = true;
									break;
									
								}
								
							}
							
							
							catch (CommunicationException ex)
							{
							    ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
							}
							catch (SocketException ex)
							{
								// Caused by:  System.Net.Sockets.SocketException: No connection could be made because the target machine actively refused it

								ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("NozzleTipFeaturePolygon:bool FeatureIsBright: Got exception!", Logger.LogLevel.Error, ex);
								
								throw;
							}
						}
					}
					
					transaction.Commit();

				}
			}
                
        }

		



		/// <summary>
		/// Same setter sequence as Name for the X size tolerance, sent to the server as a double.
		/// </summary>
		[DefaultValue((double)0.2)]
        [RangeValue(0, 100)]
		[PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        [Documentation(@"Permissible width tolerance of a nozzle tip feature permitted by the vision system (in mm's).")]
        [Model(true)]
        public double SizeTolX
        { 
            get
            {
                return _fieldSizeTolX;
            }
            set
            {
                
                

                // Equals is used instead of ==: both treat 0.0 and -0.0 as equal, but only Equals
                // treats NaN as equal to NaN, so assigning NaN twice calls the server once.
                if (_fieldSizeTolX.Equals(value))
                {
                    return;
                }
				
				using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
                {
					
					

					
					//Send value to server before storing local
					Int32 retries = 0;
					lock (LockObject)
					{
						while (retries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
									continue;
								}
								else
								{
									GetChannel().set_SizeTolX_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (System.Double)value);
										
									RollbackManager.Set((object)_fieldSizeTolX, ProxyTypes.PropertyId.NozzleTipFeaturePolygon_SizeTolX, this); 
									_fieldSizeTolX = value;
									//All of these successful should simply allow us to connect
									SessionInstance.IsServiceAlive = true;
									break;
									
								}
								
							}
							
							
							catch (CommunicationException ex)
							{
							    ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
							}
							catch (SocketException ex)
							{
								// Caused by:  System.Net.Sockets.SocketException: No connection could be made because the target machine actively refused it

								ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("NozzleTipFeaturePolygon:double SizeTolX: Got exception!", Logger.LogLevel.Error, ex);
								
								throw;
							}
						}
					}
					
					transaction.Commit();

				}
			}
                
        }

		



		/// <summary>
		/// Same pattern as SizeTolX, using the SizeTolY channel setter and rollback id.
		/// </summary>
		[DefaultValue((double)0.05)]
        [RangeValue(0, 100)]
		[PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        [Documentation(@"Permissible width tolerance of a nozzle tip feature permitted by the vision system (in mm's).")]
        [Model(true)]
        public double SizeTolY
        { 
            get
            {
                return _fieldSizeTolY;
            }
            set
            {
                
                

                if (_fieldSizeTolY.Equals(value))
                {
                    return;
                }
				
				using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
                {
					
					

					
					//Send value to server before storing local
					Int32 retries = 0;
					lock (LockObject)
					{
						while (retries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
									continue;
								}
								else
								{
									GetChannel().set_SizeTolY_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (System.Double)value);
										
									RollbackManager.Set((object)_fieldSizeTolY, ProxyTypes.PropertyId.NozzleTipFeaturePolygon_SizeTolY, this); 
									_fieldSizeTolY = value;
									//All of these successful should simply allow us to connect
									SessionInstance.IsServiceAlive = true;
									break;
									
								}
								
							}
							
							
							catch (CommunicationException ex)
							{
							    ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
							}
							catch (SocketException ex)
							{
								// Caused by:  System.Net.Sockets.SocketException: No connection could be made because the target machine actively refused it

								ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("NozzleTipFeaturePolygon:double SizeTolY: Got exception!", Logger.LogLevel.Error, ex);
								
								throw;
							}
						}
					}
					
					transaction.Commit();

				}
			}
                
        }

		



        /// <summary>
		/// Changes an object's color

		/// </summary>
		[DefaultValue((string)null)]
        
		[PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        [Documentation(@"Changes an object's color")]
        [Model(true)]
        public System.Drawing.Color Color
        { 
            get
            {
                return _fieldColor;
            }
            set
            {
                
                

                // Color equality compares the ARGB value and also how the color was created, so a
                // named color and an ARGB color with the same components count as different and
                // the new value is sent.
                if (_fieldColor == value)
                {
                    return;
                }
				
				using (TransactionScope transaction = new TransactionScope(this.SessionInstance))
                {
					
					

					
					//Send value to server before storing local
					Int32 retries = 0;
					lock (LockObject)
					{
						while (retries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
									continue;
								}
								else
								{
									GetChannel().set_Color_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (System.Drawing.Color)value);
										
									RollbackManager.Set((object)_fieldColor, ProxyTypes.PropertyId.NozzleTipFeaturePolygon_Color, this); 
									_fieldColor = value;
									//All of these successful should simply allow us to connect
									SessionInstance.IsServiceAlive = true;
									break;
									
								}
								
							}
							
							
							catch (CommunicationException ex)
							{
							    ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
							}
							catch (SocketException ex)
							{
								// Caused by:  System.Net.Sockets.SocketException: No connection could be made because the target machine actively refused it

								ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("NozzleTipFeaturePolygon:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, ex);
								
								throw;
							}
						}
					}
					
					transaction.Commit();

				}
			}
                
        }

		
        /// <summary>
		/// Collection of oPlygon Points. A NozzlePolygon is always closed, because point 0 and point N-1 are connected implicitly.NozzlePolygons should not be self-intersecting.

		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PropertyStereoType(ProxyArchTypes.PropertyType.Collection)]
        [CollectionType("PolygonPoint", CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.Object, ProxyTypes.PropertyId.PolygonPointCollection_Token1)]
        [Documentation(@"Collection of oPlygon Points. A NozzlePolygon is always closed, because point 0 and point N-1 are connected implicitly.NozzlePolygons should not be self-intersecting.")]
        [Model(true)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PolygonPoint> PolygonPoints
        {
            
            // Returns the list reference itself; edits go through the list, whose handlers forward
            // them to the server for non-resource objects. The value is null until a constructor
            // or LoadData has created the list.
            get
            {
               return this._fieldPolygonPoints;
            }
        }


        
        [Model(false)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.NozzleTipFeatureType FeatureType
        { 
            get
            {

                // Not cached: every read asks the server. Undefined is returned when
                // SessionInstance is null or when the retry limit is reached without a successful
                // call.
                ProxyBizTypes.NozzleTipFeatureType result = ProxyBizTypes.NozzleTipFeatureType.Undefined;
                Int32 retries = 0;

                // The retry loop needs the session for its limit and channel, so without a session
                // the whole block is skipped.
                if(SessionInstance != null)
                {

                lock (LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                continue;
                            }
                            else
                            {
                                // The server's integer is cast without a range check, so a value
                                // outside the enum's defined members is returned unchanged.
                                result = (ProxyBizTypes.NozzleTipFeatureType)GetChannel().get_FeatureType_Int_Long(OID_Long, ParentId_Long, ServerObjectId);						
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        
                        }
                        
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("NozzleTipFeaturePolygon:ProxyBizTypes.NozzleTipFeatureType FeatureType: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                }
                return result;            }

            
        
        
            
        }
		#endregion


		#region Override Abstract-Base Methods
		/// <summary>
		/// Tells the server that this object's association changed, sending _aid as an int together
		/// with the ids, under the same retry loop as other server calls; no local state changes.
		/// </summary>
		protected  override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NozzleTipFeaturePolygon.OnUpdatedAssociation()");
            }
            
		
		    int retries = 0;
            lock (LockObject)
            {
                while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {

                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {                        
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            continue;
                        }
                        else
                        {
                            GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }

                        
                    }
                    
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("NozzleTipFeaturePolygon.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }

                }
            }
            
            
            
            
        }


		#endregion


		#region
        
        /// <summary>
        /// All server calls in this class go through here. The channel is looked up by contract
        /// name and this object's session, and is requested anew on each call.
        /// </summary>
        private ServiceBusObjs.INozzleTipFeaturePolygon GetChannel()
        {
            return SessionManager.GetChannel<ServiceBusObjs.INozzleTipFeaturePolygon>("INozzleTipFeaturePolygon", SessionInstance);
        }
        
		#endregion





		#region ProcessCreateNotification, ProcessUpdateNotification, ProcessDeleteSubObjectNotification

		/// <summary>
		/// Create notifications for the PolygonPoints association go to the point list, which
		/// builds the new point; any other association goes to OnCustomProcessCreateNotification.
		/// </summary>
		internal override void ProcessCreateNotification(DataArch.Notifications.NotificationCreateSubObject notificationCreate)
        {
            if (notificationCreate.AID_Int == (int)ProxyTypes.AssociationId.NozzleTipFeaturePolygon_m_spPolygonPoints)
            {
                _fieldPolygonPoints.ProcessCreateNotification(notificationCreate);
                return;
            }
            

            OnCustomProcessCreateNotification(notificationCreate);

        }

		/// <summary>
		/// The point list is asked first whether the deleted OID belongs to it; only if it returns
		/// false does the custom hook get a chance.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            //Check if the child came from this parent
			
            if (_fieldPolygonPoints.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            

            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);

        }
		/// <summary>
		/// Applies each packet in order. Scalar properties go through SetVersionAndUpdate, which
		/// gets the field by ref along with the packet's version. Color is assigned directly from
		/// ColorValue rather than NewValue, with no version argument, and unknown property ids go
		/// to OnCustomProcessUpdateNotification.
		/// </summary>
		internal override void ProcessUpdateNotification(DataArch.Notifications.NotificationUpdate notificationUpdate)
        {

            foreach(DataArch.Notifications.NotificationUpdatePacket up in notificationUpdate.Packets)
            {
                int packetVersion = up.Version;
                switch((ProxyTypes.PropertyId)up.PropertyId_Int)
                {

                    case ProxyTypes.PropertyId.NozzleTipFeaturePolygon_Name:
						// NewValue is cast to the field's type; a packet whose value has another
						// type throws here and stops processing of the remaining packets.
						this.SetVersionAndUpdate(ProxyTypes.PropertyId.NozzleTipFeaturePolygon_Name, packetVersion, ref _fieldName, (string)up.NewValue);
                        break;

                    case ProxyTypes.PropertyId.NozzleTipFeaturePolygon_Usage:
						this.SetVersionAndUpdate(ProxyTypes.PropertyId.NozzleTipFeaturePolygon_Usage, packetVersion, ref _fieldUsage, (string)up.NewValue);
                        break;

                    case ProxyTypes.PropertyId.NozzleTipFeaturePolygon_FeatureIsBright:
						this.SetVersionAndUpdate(ProxyTypes.PropertyId.NozzleTipFeaturePolygon_FeatureIsBright, packetVersion, ref _fieldFeatureIsBright, (bool)up.NewValue);
                        break;

                    case ProxyTypes.PropertyId.NozzleTipFeaturePolygon_SizeTolX:
						this.SetVersionAndUpdate(ProxyTypes.PropertyId.NozzleTipFeaturePolygon_SizeTolX, packetVersion, ref _fieldSizeTolX, (double)up.NewValue);
                        break;

                    case ProxyTypes.PropertyId.NozzleTipFeaturePolygon_SizeTolY:
						this.SetVersionAndUpdate(ProxyTypes.PropertyId.NozzleTipFeaturePolygon_SizeTolY, packetVersion, ref _fieldSizeTolY, (double)up.NewValue);
                        break;

                    case ProxyTypes.PropertyId.NozzleTipFeaturePolygon_Color:
						_fieldColor = up.ColorValue;
                        break;

                    default:
                        
                        OnCustomProcessUpdateNotification(up);
                        break;

                }

				
            }

        }
		#endregion
	}

}
