/*
 * Client-side proxy for a line slot object held by a remote service: it keeps a local copy of the
 * slot's list of line devices and forwards reads, list edits and lane moves over a per-session
 * service channel. Data arrives as LineSlotData contracts through the constructors, Reload or
 * server notifications, and it all funnels into LoadData, which remaps temporary negative OIDs,
 * builds or resynchronises the LineDevices list and registers the object in the session's object
 * cache. Remote calls from the public constructors, Reload, ContainsStationInLine, the
 * MoveDeviceLane overloads and OnUpdatedAssociation share one bounded retry loop against
 * SessionInstance. List edits are pushed to the server by event handlers wired onto the ListProxy,
 * without that loop. Lookup and traversal methods search this object, then the LineDevices list,
 * then the On-prefixed hooks.
 */
using System;
using System.Collections.Generic;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

using LineSlotData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSlot;
using LineDeviceData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Serializable so a slot can be copied together with its list; after deserialization the
    /// IDeserializationCallback handler reattaches it to a session. IUndo lets rollback hand it
    /// property values to restore, and IProxy exposes its service channel.
    /// </summary>
    [Serializable()]
    public sealed class LineSlot : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Local mirror of the slot's line devices. It is null until LoadData or a notification or
        /// association constructor creates it. Only lists created with the LineSlot_m_spLineDevices
        /// association get the change handlers that forward edits to the server; resource-object
        /// lists are created without them.
        /// </summary>
        private ListProxy<LineDevice> _fieldLineDevices;

        #region Business Rule Methods

        /// <summary>
        /// Hook run after the GenericDeviceInLine overload of MoveDeviceLane has committed its
        /// transaction. It calls BusinessRuleReload and hands back proxyReturn unchanged, so
        /// whatever MoveDeviceLane returns passes through here. Extra checks belong between the
        /// user code markers.
        /// </summary>
        LineDevice OnMoveDeviceLaneBusinessRuleCheck( 
            LineDevice proxyReturn,
            GenericDeviceInLine spGenericDeviceInLine,
            int nLaneID)
        {
			// BEGIN USER CODE NOTE!
                // You may add your own code within this block.
        
            BusinessRuleReload();
            
  
			// END USER CODE NOTE!
			return proxyReturn;
        }

        /// <summary>
        /// Same hook for the InspectionSystemInLine overload. Its parameter is named
        /// spPrinterInLine, but it receives the inspection system passed to MoveDeviceLane, and it
        /// returns proxyReturn untouched after BusinessRuleReload.
        /// </summary>
        LineDevice OnMoveDeviceLane2BusinessRuleCheck( 
            LineDevice proxyReturn,
            InspectionSystemInLine spPrinterInLine,
            int nLaneID)
        {
			// BEGIN USER CODE NOTE!
                // You may add your own code within this block.
        
            BusinessRuleReload();
             
  
			// END USER CODE NOTE!
			return proxyReturn;
        }

        /// <summary>
        /// Same hook for the PrinterInLine overload of MoveDeviceLane, also called only after that
        /// overload's transaction has committed.
        /// </summary>
        LineDevice OnMoveDeviceLane3BusinessRuleCheck( 
            LineDevice proxyReturn,
            PrinterInLine spPrinterInLine,
            int nLaneID)
        {
			// BEGIN USER CODE NOTE!
                // You may add your own code within this block.
        
            BusinessRuleReload();
            
  
			// END USER CODE NOTE!
			return proxyReturn;
        }
        #endregion

        #region Constructors / Destructors

        /// <summary>
        /// Default constructor for LineSlot
        /// Only works when connecting to one SPI adapter
        /// </summary>
        /// <returns>Class LineSlot</returns>
		// BEGIN USER CODE NOTE!
        // You may place constructor code within this block.
              
        // EXCEPTION CODE OVERRIDE (BEGIN BLOCK 1)
		//           CATASTROPHIC FAILURE (BEGIN BLOCK 2)
        //                      COMMUNICATION FAILURE (BEGIN BLOCK 3)
        //															CREATE (BEGIN BLOCK 4)
        #region Default Constructor

        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object sender)
        {
            // Deserialized instances carry no live session, so one is taken from
            // Session.InitializingSessionForDeserialization before anything below reads _session.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            
            // Only resource objects go into the static cache here, matching the registration
            // LoadData does for them. A null session leaves the object unregistered.
            if ((_session != null) && (IsResourceObject == true))
            {
				_session.ObjectCache.AddStaticNonServer(OID, this);
            }

            // Runs last, so parent links are restored only after the session and cache
            // registration are in place.
            SetParentsAfterDeserialization();
        }
		
		/// <summary>
		/// Takes no session, so every call below runs against whatever SessionInstance the base
		/// class provides. As the Obsolete message states, this suits only a single adapter.
		/// </summary>
		[System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use LineSlot(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LineSlot()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LineSlot()");
            }
			#region RELIABLE CHANNEL CREATION BEGIN BLOCK 5
		    // Attempt counter for the retry loop. It is passed by reference to
		    // ReliableChannelHelper, so the helper decides how fast it climbs toward
		    // MaxNumberOfRetryAttempts.
		    int count = 0;
			
			while (count < (int)SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// While the service is marked dead and the session is not still starting up,
					// no create call is made. ForceCheckAlive is asked to probe the service
					// instead, and the loop goes round again.
					if ((SessionInstance.IsServiceAlive == false) && 
                        (SessionInstance.IsInitializing == false))
					{
						ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref count);
					}
					else
					{
						// Asks the server to create a new slot and loads the returned contract.
						// With _fieldLineDevices still null, LoadData builds the list and sets the
						// OID from the server's data.
						LoadData( this.GetChannel().Create( ) );
                        // A successful round trip marks the service alive, so later calls on this
                        // session skip the probe branch.
                        SessionInstance.IsServiceAlive = true;
                        break;
					}
					// Override Exception Handling Here:
				}
				catch ( System.ServiceModel.CommunicationException cex )     
				{
					    // Connection failures do not escape. They are reported to the helper,
					    // which gets count by reference, and the loop retries. If count reaches
					    // the limit, the loop ends and the constructor returns without LoadData
					    // having run.
					    ReliableChannelHelper.HandleCommunicationError(ref count, cex, SessionInstance);
				}
				catch ( System.Net.Sockets.SocketException sex )        
				{
                    ReliableChannelHelper.HandleCommunicationError(ref count, sex, SessionInstance);
				}
				catch ( System.Exception ex )
				{
					// Handle Exception
					Logger.DoLog("LineSlot(): Got exception!", Logger.LogLevel.Error, ex);
					// Any exception other than a communication or socket error is logged and
					// rethrown at once, with no retry.
					throw;
				}
			}
			#endregion
		}
		#endregion
		//           End EXCEPTION CODE OVERRIDE (END BLOCK 3)
        //           End CATASTROPHIC FAILURE (END BLOCK 2)
        //			End RELIABLE CHANNEL CREATION BLOCK 4 and 5
		
		//           End EXCEPTION CODE OVERRIDE (END BLOCK 1)


        /// <summary>
        /// Constructor for LineSlot
        /// </summary>
        /// <returns>Class LineSlot</returns>
		// BEGIN USER CODE NOTE!
        // You may place the constructor code within this block.
        
        // EXCEPTION CODE OVERRIDE (BEGIN BLOCK 1)
		//           CATASTROPHIC FAILURE (BEGIN BLOCK 2)
        //                      COMMUNICATION FAILURE (BEGIN BLOCK 3)
        //															CREATE (BEGIN BLOCK 4)
        #region Default Constructor
        
        public LineSlot(Session session) : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LineSlot(ProxyArch.Session session)");
            }
            
			#region RELIABLE CHANNEL CREATION BEGIN BLOCK 5
		    int count = 0;
			
			// Same retry loop as the parameterless constructor, but it runs against the session
			// handed to the base constructor.
			while (count < (int)SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if ((SessionInstance.IsServiceAlive == false) && 
                        (SessionInstance.IsInitializing == false))
					{
						ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref count);
					}
					else
					{
						// Server create call. Its contract goes through LoadData, which assigns
						// the OID and builds the LineDevices list from scratch.
						LoadData( this.GetChannel().Create( ) );
                        SessionInstance.IsServiceAlive = true;
                        break;
					}
					// Override Exception Handling Here:
				}
				catch ( System.ServiceModel.CommunicationException cex )     
				{
					    // Communication errors are handed to the helper with count by reference,
					    // and the loop tries again until the limit is reached.
					    ReliableChannelHelper.HandleCommunicationError(ref count, cex, SessionInstance);
				}
				catch ( System.Net.Sockets.SocketException sex )        
				{
					ReliableChannelHelper.HandleCommunicationError(ref count, sex, SessionInstance);
				}
				catch ( System.Exception ex )
				{
					// Handle Exception
					Logger.DoLog("LineSlot(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}	
			#endregion	
		}
		#endregion
        
		//           End EXCEPTION CODE OVERRIDE (END BLOCK 3)
        //           End CATASTROPHIC FAILURE (END BLOCK 2)
        //			End RELIABLE CHANNEL CREATION BLOCK 4 and 5
		
		//           End EXCEPTION CODE OVERRIDE (END BLOCK 1)
		


        /// <summary>
        /// Construct a new Object
        /// </summary>
        /// <param name="data">Data Contract of the object being constructed</param>
		/// <param name="parent">Reference to the parent object</param>
        /// <returns>Class IObject</returns>
		// BEGIN USER CODE NOTE!
        // Do not place any code within this block.
        #region Contract Default Constructor
        internal LineSlot(LineSlotData data, IObject parent, Session session)
            : base(session)
        {
			// The parent is set before LoadData, so the object already knows its place in the tree
			// while its data and children are loaded.
			SetParent(parent, false, true);
			// Because _fieldLineDevices is still null here, LoadData takes its first-load branch
			// and builds the list from data.LineDevices.
			LoadData( data);
			// Registered with the parent's cache only after LoadData, once SetOid has given the
			// object its final OID.
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion
		// END USER CODE NOTE!
		

        /// <summary>
        /// Construct a new Object
        /// </summary>
        /// <param name="data">Data Contract of the object being constructed</param>
		/// <param name="aid">Association Id with parent object</param>
		/// <param name="parent">Reference to the parent object</param>
        /// <returns>Class IObject</returns>
		// BEGIN USER CODE NOTE!
        // Do not place any code within this block.
        #region Contract Association Constructor
        internal LineSlot(LineSlotData data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
			// Same steps as the contract constructor above, with the association id stored as
			// well.
			SetParent(parent, false, true);
			LoadData( data);
			// The association id is stored after loading. OnUpdatedAssociation later sends it to
			// the server as an int.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion
		// END USER CODE NOTE!
		
		

        /// <summary>
        /// Construct a new Object
        /// </summary>
        /// <param name="notificationCreate">CreateNotification notification of the object being constructed</param>
		/// <param name="parent">Reference to the parent object</param>
        /// <returns>Class IObject</returns>
		// BEGIN USER CODE NOTE!
        // You may place constructor code within this block.
        #region CreateNotification Constructor
        internal LineSlot(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            :base(session, notificationCreate)
        {
            // No contract is loaded here. The object is built from the notification, so the parent
            // is set first and the object type is set by hand.
            SetParent(parent, false, true);
			
            UpdateObjectType(ObjectType.LineSlot);
            
			// An embedded update is applied before the list exists. ProcessUpdateNotification only
			// passes packets to OnCustomProcessUpdateNotification, so it never touches
			// _fieldLineDevices.
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			
			// Creates an empty list bound to the LineDevices association and wires the five
			// handlers that forward adds, removes, clears, swaps and moves to the server. Because
			// the field is now set, a later LoadData takes its resynchronising branch instead of
			// its first-load branch.
			_fieldLineDevices = 
                new ListProxy<LineDevice>(SessionInstance, this, 
                    AssociationId.LineSlot_m_spLineDevices, false, false);
			_fieldLineDevices.ListAdding += OnLineDevicesAdding;
			_fieldLineDevices.ListRemoving += OnLineDevicesRemoving;
			_fieldLineDevices.ListClearing += OnLineDevicesClearing;
			_fieldLineDevices.ListSwapping += OnLineDevicesSwapping;
			_fieldLineDevices.ListMoving += OnLineDevicesMoving;

			

            // Marked loaded without any LoadData call. The list starts empty and is filled through
            // create notifications routed by ProcessCreateNotification.
            IsLoaded = true;
			
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion
		// END USER CODE NOTE!
		

        /// <summary>
        /// Construct a new Object
        /// </summary>
		/// <param name="aid">Association Id with parent object</param>
		/// <param name="parent">Reference to the parent object</param>
        /// <returns>Class IObject</returns>
		// BEGIN USER CODE NOTE!
        // Do not place any code within this block.
        #region Association Constructor
        internal LineSlot(IObject parent, AssociationId aid, Session session)
            :base(session)
        {
            // Builds an empty slot under a parent for the given association, without any server
            // data.
            SetParent(parent, false, true);
			
            UpdateObjectType(ObjectType.LineSlot);
			
			// Same list setup and handler wiring as the notification constructor, so edits made to
			// this list reach the server.
			_fieldLineDevices = 
                new ListProxy<LineDevice>(SessionInstance, this, 
                    AssociationId.LineSlot_m_spLineDevices, false, false);
			_fieldLineDevices.ListAdding += OnLineDevicesAdding;
			_fieldLineDevices.ListRemoving += OnLineDevicesRemoving;
			_fieldLineDevices.ListClearing += OnLineDevicesClearing;
			_fieldLineDevices.ListSwapping += OnLineDevicesSwapping;
			_fieldLineDevices.ListMoving += OnLineDevicesMoving;

			// Stored for OnUpdatedAssociation, which sends it to the server as an int.
			_aid = aid;

            IsLoaded = true;
			
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion
		// END USER CODE NOTE!
		
		#endregion
		
        #region LoadData Methods

        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Input that is not a LineSlotData, including null, fails the as-cast and is silently
            // ignored.
            LineSlotData stronglyTypedData = data as LineSlotData;

            if (stronglyTypedData != null)
            {
                LoadData(stronglyTypedData);
            }
        }

        internal void LoadData(LineSlotData data)
		{
			// The whole load runs under LockObject. This serialises loads against each other and
			// against any other code that takes the same lock.
			lock(LockObject)
			{
				Logger.DoLog("Loading LineSlot with OID: {0}",data.OID );

				// Resource objects are loaded once. After the first completed load, later calls,
				// including those from Reload, return here without changing anything.
				if ((IsLoaded) && (IsResourceObject))
					return;

                // Cleared for the duration of the load and set again only at the end, so an
                // exception part-way through leaves IsLoaded false.
                IsLoaded = false;
				
                // A negative OID is a temporary client-side id. If the session has already mapped
                // it, the mapped value replaces it in the contract itself; for example, if MapOids
                // holds -3 → 812, data.OID becomes 812 before SetOid. Unmapped negative ids are
                // kept as they are.
                if (data.OID < 0)
				{
					if (SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}
				
                SetOid(data.OID);

				// Base fields are loaded after the OID is fixed, so the base class sees the
				// remapped value.
				base.LoadData(data);

                // Registered as newly created under its final OID before the child list is built
                // or synced.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

                // First load: no list exists yet, so one is created and filled in data order.
                if (_fieldLineDevices == null)
                {
                    // Resource-object lists get no association id and no change handlers, so edits
                    // to them are not forwarded to the server by this class.
                    if (IsResourceObject)
                    {
                        _fieldLineDevices = 
                            new ListProxy<LineDevice>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldLineDevices =
                            new ListProxy<LineDevice>(SessionInstance, this, 
                                AssociationId.LineSlot_m_spLineDevices, false, false);
                        _fieldLineDevices.ListAdding += OnLineDevicesAdding;
                        _fieldLineDevices.ListRemoving += OnLineDevicesRemoving;
                        _fieldLineDevices.ListClearing += OnLineDevicesClearing;
                        _fieldLineDevices.ListSwapping += OnLineDevicesSwapping;
                        _fieldLineDevices.ListMoving += OnLineDevicesMoving;
                    }
                    // A null device list on a first load simply leaves the new list empty.
                    if (data.LineDevices != null)
                    {
                        foreach (LineDeviceData rData in data.LineDevices)
                        {
                            // Gets or creates the device proxy for each contract, parented to the
                            // list under the LineDevices association.
                            LineDevice objNew = 
                                ObjectInstanceHelper.GetOrCreateNonserver<LineDeviceData,LineDevice>(
                                    SessionInstance, rData, _fieldLineDevices, 
                                    AssociationId.LineSlot_m_spLineDevices, false);
                            // Devices are added one by one in the order of data.LineDevices.
                            _fieldLineDevices.AddInternal(objNew, -1);
                        }
                    }
                }
                else if (data.LineDevices != null)
                {
                    // Later loads with device data go through this branch. The helper maps
                    // positions in the new data to existing device objects that can be reused. For
                    // example, if the list holds A and B, the new data lists B then C, and the
                    // helper maps index 0 to B, then B is reloaded from the first entry and C is
                    // got or created from the second.
                    Dictionary<int, LineDevice> dictNewDataIndexToNewObject =
                        CollectionHelper.GetNewIndexesAndObjects<LineDeviceData, LineDevice>(
                            _fieldLineDevices, data.LineDevices);

                    // Sized to the new data's count. It becomes the complete new contents of the
                    // list, in data order.
                    List<LineDevice> newList =
                        new List<LineDevice>(data.LineDevices.Count);
                    int nIndex = 0;

                    foreach (LineDeviceData rData in data.LineDevices)
                    {
                        LineDevice objNew = null;

                        // A reused object is refreshed from its new contract rather than replaced,
                        // so anything holding it keeps the same instance.
                        if (dictNewDataIndexToNewObject.ContainsKey(nIndex))
                        {
                            objNew = dictNewDataIndexToNewObject[nIndex];
                            objNew.LoadData(rData);
                        }
                        else
                        {
                            objNew = 
                                ObjectInstanceHelper.GetOrCreateNonserver<LineDeviceData,LineDevice>(
                                    SessionInstance, rData, _fieldLineDevices, 
                                    AssociationId.LineSlot_m_spLineDevices, false);
                        }

                        newList.Add(objNew);
                        // nIndex tracks the position in data.LineDevices, matching the keys the
                        // helper returned.
                        nIndex++;
                    }

                    // The whole list is replaced with newList in one sync rather than edited item
                    // by item.
                    _fieldLineDevices.SyncInternal(newList);
                }
                else
                {
                    // A later load whose contract has no device list empties the local list.
                    _fieldLineDevices.ClearInternal();
                }

                // Resource objects are additionally placed in the static cache, the same cache
                // OnDeserialization uses.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }
                UpdateObjectType(ObjectType.LineSlot);
				// The completion hook runs before IsLoaded turns true, so it sees the finished
				// list while the flag still reads false.
				OnLoadDataComplete( data );
				IsLoaded=true;
			}
		}
		#endregion

		#region Reload Method
		
		/// <summary>
		/// Reload Object data from the server.
		/// </summary>
        /// <returns>void</returns>
		// BEGIN USER CODE NOTE!
        // Do not place any code within this block.
		#region Reload Method
		public override void Reload()
		{
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LineSlot.Reload()");
            }
			
			#region RELIABLE CHANNEL CREATION BEGIN BLOCK 1
		    int count = 0;
			
			// Same bounded retry loop as the constructors. Communication and socket errors retry,
			// and anything else is logged and rethrown.
			while (count < (int)SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if ((SessionInstance.IsServiceAlive == false) && 
                        (SessionInstance.IsInitializing == false))
					{
						ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref count);
					}
					else
					{
						// The server identifies the slot by OID, ParentId and ServerObjectId
						// together.
						LineSlotData data = 
                            this.GetChannel().Reload(this.OID, this.ParentId, this.ServerObjectId);

                        // LoadData returns early for an already loaded resource object, so Reload
                        // leaves such an object unchanged.
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
					}
					// Override Exception Handling Here:
				}
				catch (System.ServiceModel.CommunicationException cex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref count, cex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException sex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref count, sex, SessionInstance);
				}
				catch ( System.Exception ex )
				{
					// Handle Exception
					Logger.DoLog("LineSlot.Reload(): Got exception!", 
                        Logger.LogLevel.Error, ex);
					throw;
				}
			}
			#endregion
		}
		#endregion
		//		END USER CODE NOTE!
		
		#endregion


        #region List Preparation Methods

        int OnLineDevicesAdding(object sender, ListChangeArgs args)
        {
            // Always returns -1; the handler's real effect is the server call.
            int returnValue = -1;

            // The server add runs inside a session transaction. If the channel call throws, Commit
            // is skipped and the scope is disposed without it. No retry loop is used, so a
            // communication error reaches whoever changed the list.
            using ( TransactionScope ts = new TransactionScope( SessionInstance ) )
            {
                // Checks the added item against this object's session before its OID is sent.
                ValidateObjectSessionInstances(args.Item   );
                // The item is cast to LineDevice, and only its OID is sent, not its position in
                // the list.
                GetChannel().LineDevicesAdd( OID, ParentId, ServerObjectId,  ((LineDevice)(args.Item)).OID );
                ts.Commit();
            }

            return returnValue;
        }

        int OnLineDevicesRemoving(object sender, ListChangeArgs args)
        {
            int returnValue = -1;

            using ( TransactionScope ts = new TransactionScope( SessionInstance ) )
            {
                // The server is told the device's position in LineDevices, looked up when the
                // event fires, not its OID.
                GetChannel().LineDevicesRemove( OID, ParentId, ServerObjectId,   LineDevices.IndexOf((LineDevice)(args.Item) ) );
                ts.Commit();
            }

            return returnValue;
        }

        int OnLineDevicesClearing(object sender, ListChangeArgs args)
        {
            int returnValue = -1;

            using ( TransactionScope ts = new TransactionScope( SessionInstance ) )
            {
                // Clears the server-side list for this slot in a single call.
                GetChannel().LineDevicesClear( OID, ParentId, ServerObjectId );
                ts.Commit();
            }

            return returnValue;
        }

        int OnLineDevicesSwapping(object sender, ListChangeArgs args)
        {
            int returnValue = -1;

            using ( TransactionScope ts = new TransactionScope( SessionInstance ) )
            {
                // Value1 and Value2 from the event args are forwarded unchanged to
                // LineDevicesSwap.
                GetChannel().LineDevicesSwap( OID, ParentId, ServerObjectId, args.Value1, args.Value2 );
                ts.Commit();
            }

            return returnValue;
        }

        int OnLineDevicesMoving(object sender, ListChangeArgs args)
        {
            int returnValue = -1;

            using ( TransactionScope ts = new TransactionScope( SessionInstance ) )
            {
                // Value1 and Value2 are forwarded unchanged to LineDevicesMove.
                GetChannel().LineDevicesMove( OID, ParentId, ServerObjectId, args.Value1, args.Value2 );
                ts.Commit();
            }

            return returnValue;
        }
        #endregion

        #region Property Methods

        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("A list of all line devices within this slot.")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("LineDevice", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Value, (int)1, ObjectStereotype.Object)]
		
            [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<LineDevice> LineDevices
        {
            get 
            {
                // Returns the field directly. It is null until LoadData or one of the notification
                // or association constructors has run.
                return _fieldLineDevices;
            }
        }

        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public bool ContainsStationInLine
        {
            get
            {
                    
                // Not cached: every read is a server round trip through the retry loop. If all
                // attempts run out without a successful call, the loop ends and false is returned.
                bool returnValue = false;

                #region RELIABLE CHANNEL CREATION BEGIN BLOCK 1
                int count = 0;
                
                while (count < (int)SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if ((SessionInstance.IsServiceAlive == false) && 
                            (SessionInstance.IsInitializing == false))
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref count);
                        }
                        else
                        {
                                        // Asks the server, using this slot's OID, ParentId and
                                        // ServerObjectId, whether the slot contains a station.
                                        returnValue = this.GetChannel().get_ContainsStationInLine(  this.OID,   this.ParentId,   ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                        }
                        // Override Exception Handling Here:
                    }
                    catch (System.ServiceModel.CommunicationException cex)     
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref count, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sex)        
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref count, sex, SessionInstance);
                    }
                    catch ( System.Exception ex )
                    {
                        // Handle Exception
                        Logger.DoLog("LineSlot:bool ContainsStationInLine: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                #endregion

                
                return returnValue;
            }
        }

		#endregion

		#region DataContractConverter Methods
		#endregion

		#region Method Methods

        #region MoveDeviceLane
        /// <summary>
        /// Move the generic device into a specified lane of the CYRETIX line.
        /// Results in a GenericDeviceInLine.LineDevice reference to that device.
        /// </summary>
        /// <param name="spGenericDeviceInLine">An CYRETIX Equipment Output device, either 6200LD or a 6200EM.</param>
        /// <param name="nLaneID">Specifies the lane of the CYRETIX line.</param>
        /// <returns>LineDevice</returns>
        public LineDevice MoveDeviceLane( GenericDeviceInLine spGenericDeviceInLine,  int nLaneID )
        {
            try
            {
                // A null device is sent as a null OID rather than rejected here.
                int? pGenericDeviceInLineOid = null;
                if (spGenericDeviceInLine != null)
                {
                      pGenericDeviceInLineOid = spGenericDeviceInLine.OID;     
                }
                
                int pLaneIDOid = nLaneID;

                LineDevice proxyReturn = null;
                LineDeviceData dataReturn = null;

                // The server move, the Reload and the wrapping of the result share one transaction
                // scope, which is committed only if all three succeed.
                using ( TransactionScope ts = new TransactionScope( SessionInstance ) )
                {
                    #region RELIABLE CHANNEL CREATION BEGIN BLOCK 1
                    int count = 0;
                    
                    // This loop catches only communication and socket errors. Any other exception
                    // leaves the scope uncommitted and reaches the outer catch, which logs and
                    // rethrows. If attempts run out, dataReturn stays null.
                    while (count < (int)SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((SessionInstance.IsServiceAlive == false) && 
                                (SessionInstance.IsInitializing == false))
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref count);
                            }
                            else
                            {
                                        dataReturn = this.GetChannel().MoveDeviceLane(  this.OID,   this.ParentId,   ServerObjectId,      pGenericDeviceInLineOid,     pLaneIDOid     );
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                            }
                            // Override Exception Handling Here:
                        }
                        catch (System.ServiceModel.CommunicationException cex)     
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref count, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sex)        
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref count, sex, SessionInstance);
                        }
                    }
                    #endregion
                    
                    // Reloads this slot after the move, so its LineDevices list reflects the
                    // server's new layout before the result is wrapped.
                    Reload();
                                        
                    if (dataReturn != null)
                    {
                        // Turns the returned contract into a LineDevice proxy parented to this
                        // slot. When the server returned nothing, proxyReturn stays null.
                        proxyReturn = ObjectInstanceHelper.GetOrCreateNonserver<LineDeviceData, LineDevice>(SessionInstance, dataReturn, this, true);
                    }
                    ts.Commit();
                }
                // The business rule hook runs after commit, and its return value is what the
                // caller gets.
                proxyReturn = OnMoveDeviceLaneBusinessRuleCheck(proxyReturn, spGenericDeviceInLine, nLaneID);
                return proxyReturn;    
            }
            catch ( System.Exception ex )
            {
                // Handle Exception
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineSlot.MoveDeviceLane(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region MoveDeviceLane2
        /// <summary>
        /// Move the inspection system into a specified lane of the CYRETIX line.
        /// Results in a InspectionSystemInLine.LineDevice reference to that device.
        /// </summary>
        /// <param name="spInspectionSystemInLine">An CYRETIX Inspection System device.</param>
        /// <param name="nLaneID">Specifies the lane of the CYRETIX line.</param>
        /// <returns>LineDevice</returns>
        public LineDevice MoveDeviceLane( InspectionSystemInLine spInspectionSystemInLine,  int nLaneID )
        {
            try
            {
                // Same flow as the generic-device overload, but the inspection system's OID goes
                // to MoveDeviceLane2 on the channel.
                int? pInspectionSystemInLineOid = null;
                if (spInspectionSystemInLine != null)
                {
                      pInspectionSystemInLineOid = spInspectionSystemInLine.OID;     
                }
                
                int pLaneIDOid = nLaneID;

                LineDevice proxyReturn = null;
                LineDeviceData dataReturn = null;

                using ( TransactionScope ts = new TransactionScope( SessionInstance ) )
                {
                    #region RELIABLE CHANNEL CREATION BEGIN BLOCK 1
                    int count = 0;
                    
                    while (count < (int)SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((SessionInstance.IsServiceAlive == false) && 
                                (SessionInstance.IsInitializing == false))
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref count);
                            }
                            else
                            {
                                        // The server call for this overload is MoveDeviceLane2. It
                                        // takes the same slot identifiers and lane number.
                                        dataReturn = this.GetChannel().MoveDeviceLane2(  this.OID,   this.ParentId,   ServerObjectId,      pInspectionSystemInLineOid,     pLaneIDOid     );
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                            }
                            // Override Exception Handling Here:
                        }
                        catch (System.ServiceModel.CommunicationException cex)     
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref count, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sex)        
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref count, sex, SessionInstance);
                        }
                    }
                    #endregion
                    
                    // Reloaded inside the scope, as in the first overload, before the returned
                    // device is wrapped.
                    Reload();
                                        
                    if (dataReturn != null)
                    {
                        proxyReturn = ObjectInstanceHelper.GetOrCreateNonserver<LineDeviceData, LineDevice>(SessionInstance, dataReturn, this, true);
                    }
                    ts.Commit();
                }
                // Runs the inspection-system hook only after the transaction has committed.
                proxyReturn = OnMoveDeviceLane2BusinessRuleCheck(proxyReturn, spInspectionSystemInLine, nLaneID);
                return proxyReturn;    
            }
            catch ( System.Exception ex )
            {
                // Handle Exception
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineSlot.MoveDeviceLane2(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region MoveDeviceLane3
        /// <summary>
        /// Move the printer into a specified lane of the CYRETIX line. 
        /// Results in a PrinterInLine.LineDevice reference to that device.
        /// PrinterInLine_PrintSheet_PrintStencil( StencilPrinterSheet spStencilPrinterSheet) and
        /// PrinterInLine_PrintBoardFront_PrintStencil( SolderPasteInspection spStencilPrintedInspection) return values.
        /// </summary>
        /// <param name="spPrinterInLine">An CYRETIX MYDATA STENCIL PRINTER.</param>
        /// <param name="nLaneID">Specifies the lane of the CYRETIX line.</param>
        /// <returns>LineDevice</returns>
        public LineDevice MoveDeviceLane( PrinterInLine spPrinterInLine,  int nLaneID )
        {
            try
            {
                // Same flow again for a printer; a null printer is sent as a null OID.
                int? pPrinterInLineOid = null;
                if (spPrinterInLine != null)
                {
                      pPrinterInLineOid = spPrinterInLine.OID;     
                }
                
                int pLaneIDOid = nLaneID;

                LineDevice proxyReturn = null;
                LineDeviceData dataReturn = null;

                using ( TransactionScope ts = new TransactionScope( SessionInstance ) )
                {
                    #region RELIABLE CHANNEL CREATION BEGIN BLOCK 1
                    int count = 0;
                    
                    while (count < (int)SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((SessionInstance.IsServiceAlive == false) && 
                                (SessionInstance.IsInitializing == false))
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref count);
                            }
                            else
                            {
                                        // The server call for this overload is MoveDeviceLane3.
                                        dataReturn = this.GetChannel().MoveDeviceLane3(  this.OID,   this.ParentId,   ServerObjectId,      pPrinterInLineOid,     pLaneIDOid     );
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                            }
                            // Override Exception Handling Here:
                        }
                        catch (System.ServiceModel.CommunicationException cex)     
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref count, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sex)        
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref count, sex, SessionInstance);
                        }
                    }
                    #endregion
                    
                    // Reloads the slot's device list before the result is wrapped and the scope is
                    // committed.
                    Reload();
                                        
                    if (dataReturn != null)
                    {
                        proxyReturn = ObjectInstanceHelper.GetOrCreateNonserver<LineDeviceData, LineDevice>(SessionInstance, dataReturn, this, true);
                    }
                    ts.Commit();
                }
                // Runs the printer hook only after the transaction has committed.
                proxyReturn = OnMoveDeviceLane3BusinessRuleCheck(proxyReturn, spPrinterInLine, nLaneID);
                return proxyReturn;    
            }
            catch ( System.Exception ex )
            {
                // Handle Exception
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineSlot.MoveDeviceLane3(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #endregion

		#region Event Methods
		#endregion

        #region Association Methods

        /// <summary>
        /// Client changed a LineSlot's association, we need to tell the server
        /// </summary>
        /// <returns>void</returns>
		protected override void OnUpdatedAssociation()
		{
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LineSlot.OnUpdatedAssociation()");
            }
			
            #region RELIABLE CHANNEL CREATION BEGIN BLOCK 1
            int count = 0;
			
			while (count < (int)SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if ((SessionInstance.IsServiceAlive == false) && 
                        (SessionInstance.IsInitializing == false))
					{
						ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref count);
					}
					else
					{
						// Sends the association id stored in _aid, as an int, along with
						// ServerObjectId and ParentId. Failures other than communication or socket
						// errors are logged and rethrown.
						this.GetChannel().AssociationChanged_Int(this.ServerObjectId, this.ParentId, this.ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
					}
					// Override Exception Handling Here:
					// Handle within method
				}
				catch ( System.ServiceModel.CommunicationException cex )     
				{
					// Handle wcf communication exceptions
					ReliableChannelHelper.HandleCommunicationError(ref count, cex, SessionInstance);
				}
				catch ( System.Net.Sockets.SocketException sex )        
				{
					// Handle wcf empty server return
					ReliableChannelHelper.HandleCommunicationError(ref count, sex, SessionInstance);
				}
				catch ( System.Exception ex )
				{
					// Handle Exception
					Logger.DoLog("LineSlot.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
                }
            }	
            #endregion
        }
        #endregion WCF Methods

        #region Service Channel
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILineSlot GetChannel()
        {
            // A channel is requested from SessionManager on every call, keyed by the contract name
            // and this object's session.
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILineSlot>("ILineSlot", this.SessionInstance);
        }

        object IProxy.GetProxy()
        {
            // Exposes the same channel as GetChannel, typed as object.
            return GetChannel() as object;
        }

        #endregion

        #region Internal Process Collection Notification Methods
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // The notification's association number picks the target: line device creations go to
            // the list, and anything else goes to the custom hook.
            AssociationId associationId = (AssociationId) notificationCreate.AID_Int;
            
            switch (associationId)
            {
                case AssociationId.LineSlot_m_spLineDevices:
                {
                    _fieldLineDevices.ProcessCreateNotification( notificationCreate );
                    break;
                }
                default:
                {
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
                }
            }
		}

		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
			// The list is tried first. Returning true there stops the search; otherwise the custom
			// hook decides.
			if (_fieldLineDevices.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        #endregion

        #region Internal Process Update Notification

        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // No property of this class is handled directly, so every packet goes to
            // OnCustomProcessUpdateNotification, in packet order.
            foreach(NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int version = packet.Version;
                
                PropertyId propertyId = (PropertyId) packet.PropertyId_Int;
                switch(propertyId)
                {
                    default:
                    {
                        OnCustomProcessUpdateNotification(packet);
                        break;
                    }
                }
            }
        }

        #endregion Process Update Notification

        #region FindObject Helper Methods

        public override IObject FindObject(int nOid)
        {
            IObject proxyReturn = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LineSlot[{1}]:FindObject({0})", nOid, OID);
            }
            try
            {
                // Delegates to InternalFindObject. The start message is logged only with debug on,
                // but the result message in finally is written on every call.
                proxyReturn = InternalFindObject(nOid);
            }
            catch ( System.Exception ex )
            {
                // Handle Exception
                Logger.DoLog("LineSlot.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (proxyReturn != null)
                {
                    Logger.DoLog("LineSlot[{2}].FindObject({0}) found object type: {1}", nOid, proxyReturn.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("LineSlot[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }

            return proxyReturn;
        }

        public override IObject FindObjectDeep(int nOid)
        {
            IObject proxyReturn = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LineSlot[{1}]:FindObjectDeep({0})", nOid, OID);
            }
            try
            {
                // Delegates to InternalFindObjectDeep, with the same logging pattern as
                // FindObject.
                proxyReturn = InternalFindObjectDeep(nOid);
            }
            catch ( System.Exception ex )
            {
                // Handle Exception
                Logger.DoLog("LineSlot.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (proxyReturn != null)
                {
                    Logger.DoLog("LineSlot[{2}].FindObjectDeep({0}) found object type: {1}", nOid, proxyReturn.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("LineSlot[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            return proxyReturn;
        }

        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects )
        {
            // Checked before the try, so the finally block's Count read always has a dictionary.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LineSlot[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
            try
            {
                // The internal walk adds entries to the caller's dictionary; the finally block
                // reports its size afterwards.
                InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
            }
            catch ( System.Exception ex )
            {
                // Handle Exception
                Logger.DoLog("LineSlot.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("LineSlot[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }
        
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Checked up front, because InternalGetChildSubObjects adds to the list without
            // checking it.
            if (childObjects == null) throw new ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch ( System.Exception ex )
            {
                // Handle Exception
                Logger.DoLog("LineSlot.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject proxyReturn = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LineSlot[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }
            try
            {
                // Delegates to InternalFindServerObject, which does not compare this object
                // itself.
                proxyReturn = InternalFindServerObject(nServerObjectId);
            }
            catch ( System.Exception ex )
            {
                // Handle Exception
                Logger.DoLog("LineSlot.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (proxyReturn != null)
                {
                    Logger.DoLog("LineSlot[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, proxyReturn.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("LineSlot[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
            return proxyReturn;
        }

        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool proxyReturn = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LineSlot[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }
            try
            {
                // The result is logged in finally whether it is true or false.
                proxyReturn = InternalIsReferencedInHierarchy(nOid);
            }
            catch ( System.Exception ex )
            {
                // Handle Exception
                Logger.DoLog("LineSlot.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("LineSlot[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, proxyReturn, OID);
            }
            return proxyReturn;
        }
        #endregion

		#region Undo Methods

		void IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
		{
			// Only the first property of the operation is looked at. Since no property is handled
			// here, OnCustomUndo gets its id and value, and whatever it returns is written back
			// into that UndoProperty.
			UndoProperty tmpProperty = operation[0];
			PropertyId propertyId = tmpProperty.Id;
			object objUndoValue = tmpProperty.Value;				
			
			switch (propertyId)
			{
			    default:
			    {
				    objUndoValue = OnCustomUndo(propertyId, objUndoValue);
				    break;
			    }
			}			
			tmpProperty.Value = objUndoValue;
		}

        #endregion

        #region Internal FindObject

        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                // Search order: this object, then devices inside the list, then the list's own
                // OID, then OnInternalFindObject. The first match wins.
                if ( OID == nOid )
                {
                    return this;
                }

                IObject returnValue = null;

                if(_fieldLineDevices != null)
                {
                    returnValue = ((InternalIObject)_fieldLineDevices).InternalFindObject(nOid);
                    if (returnValue != null)
                    {
                        return returnValue;
                    }

                    if (((IObject)_fieldLineDevices).OID == nOid)
                    {
                        return _fieldLineDevices;
                    }
                }

                returnValue = OnInternalFindObject(nOid);
                
                return returnValue;
            }
            catch ( System.Exception ex )
            {
                // Handle Exception
                Logger.DoLog("LineSlot.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject returnValue = null;

                if ( OID == nOid )
                {
                    return this;
                }

                if(_fieldLineDevices != null)
                {
                    // Same order as InternalFindObject, but the list is asked for a deep search.
                    returnValue = ((InternalIObject)_fieldLineDevices).InternalFindObjectDeep(nOid);
                    if (returnValue != null)
                    {
                        return returnValue;
                    }

                    if (((IObject)_fieldLineDevices).OID == nOid)
                    {
                        return _fieldLineDevices;
                    }
                }

                returnValue = OnInternalFindObjectDeep(nOid);

                return returnValue;
            }
            catch ( System.Exception ex )
            {
                // Handle Exception
                Logger.DoLog("LineSlot.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                // This object itself is not compared here; only the list and then the hook are
                // searched by server object id.
                IObject returnValue = null;
                
                if(_fieldLineDevices != null )
                {
                    returnValue = ((InternalIObject)_fieldLineDevices).InternalFindServerObject(nServerObjectId);
                    if (returnValue != null)
                    {
                        return returnValue;
                    }
                }

                returnValue = OnInternalFindServerObject(nServerObjectId);
                
                return returnValue;
            }
            catch ( System.Exception ex )
            {
                // Handle Exception
                Logger.DoLog("LineSlot.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }

		}

        public override void InternalGetChildServerObjects( bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects )
        {
            try
            {
                // The level is raised once before descending, so both the list and the hook see
                // the raised value; called with 2, they get 3.
                nHierarchyLevel++;
                if(_fieldLineDevices != null)
                {
					// Resource-object lists are skipped and not walked for server objects, but the
					// hook still runs.
					if (((IObject)_fieldLineDevices).IsResourceObject == false)
					{
						((InternalIObject)_fieldLineDevices).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
                }

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch ( System.Exception ex )
            {
                // Handle Exception
                Logger.DoLog("LineSlot.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This slot is added before its children, so the result lists parents ahead of
                // their sub-objects.
                childObjects.Add(this);

                if(_fieldLineDevices != null)
                {
					// Resource-object lists and named lists are both skipped, so their devices are
					// not reported as sub-objects of this slot.
					if (((IObject)_fieldLineDevices).IsResourceObject == false)
					{
						if (((IObject)_fieldLineDevices).IsNamedObject == false)
						{
							((InternalIObject)_fieldLineDevices).InternalGetChildSubObjects(childObjects);
						}
					}
                }

                OnInternalGetChildSubObjects(childObjects);
            }
            catch ( System.Exception ex )
            {
                // Handle Exception
                Logger.DoLog("LineSlot.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // True if the OID belongs to this slot, to anything inside the list, or to the
                // list itself; otherwise the hook decides.
                if ( OID == nOid )
                {
                    return true;
                }

                if(_fieldLineDevices != null)
                {
                    if (((InternalIObject)_fieldLineDevices).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }

                    if (((IObject)_fieldLineDevices).OID == nOid)
                    {
                        return true;
                    }
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch ( System.Exception ex )
            {
                // Handle Exception
                Logger.DoLog("LineSlot.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
    }
}
