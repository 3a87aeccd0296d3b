/*
 * Client-side proxy for one barcode definition held on the OIB server. It caches the barcode's
 * size, tolerance, type, output format and reserved values, a list of barcode filters and an
 * optional conditions object. Reads return the cached fields. Every scalar or conditions setter,
 * and every change to a server-bound filter list, first calls the typed service channel inside a
 * TransactionScope, then updates local state and notifies a parent of type FidShapeBarcode. Values
 * arrive through LoadData, fed by the server's Create or Reload_Long reply or by a parent passing
 * a data contract, and create, update and delete notifications patch the same fields. Lookups and
 * traversals visit this object, then the filter list, then the conditions, then a custom hook.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    /// <summary>
    /// This object defines which barcode should be found by the SIPLACE Vision system in a fiducial.
    /// 
    /// A barcode is defined by its size, type, output format and filters.
    /// </summary>
    [System.Serializable()]
    public sealed class VisionSystemBarcode : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    { 
        #region Private Member Variables
        /// <summary>
        /// Width starts at 5, matching the DefaultValue(5) on the Width property; the two
        /// constructors that never call LoadData keep this value unless an update packet changes
        /// it.
        /// </summary>
        private double _fieldWidth = 5;
        /// <summary>
        /// Length starts at 5 as well, matching its DefaultValue(5), and is replaced only by
        /// LoadData, an update packet, the setter or Undo.
        /// </summary>
        private double _fieldLength = 5;
        /// <summary>
        /// SizeTolX, SizeTolY and ModuleSize start at the double default of 0, which agrees with
        /// the DefaultValue(0) attributes on their properties.
        /// </summary>
        private double _fieldSizeTolX;
        private double _fieldSizeTolY;
        private double _fieldModuleSize;
        /// <summary>
        /// The string fields start as empty strings rather than null, matching DefaultValue("");
        /// LoadData copies whatever the data contract holds, so after a load they carry the
        /// contract's values as they are.
        /// </summary>
        private string _fieldType = "";
        /// <summary>
        /// Filter list proxy, null until LoadData or one of the notification or association
        /// constructors creates it. ProcessCreateNotification and
        /// ProcessDeleteSubObjectNotification use it without a null check, so it must exist before
        /// notifications are routed here. Whether its change events reach the server handlers
        /// depends on how it was created.
        /// </summary>
        private ListProxy<FiducialBarcodeFilter> _fieldBarcodeFilters;
        private string _fieldOutputFormat = "";
        private string _fieldReserved = "";
        /// <summary>
        /// Optional conditions sub-object; null means no conditions. The Conditions setter and Undo
        /// keep its parent link and sub-object cache entry in step with this field.
        /// </summary>
        private FiducialBarcodeCondition _fieldConditions;

        #endregion

        #region Object Constructors
        /// <summary>
        /// This object defines which barcode should be found by the SIPLACE Vision system in a fiducial
        /// 
        /// A barcode is defined by its size, type, output format and filters
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use VisionSystemBarcode(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public VisionSystemBarcode()
        {
            // The debug check keeps the start message from being logged unless debug logging is
            // on.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting VisionSystemBarcode()");
            }

            // Retry loop used by every server call in this class. When the session reports the
            // service dead and is not initializing, ForceCheckAlive gets retryCount by reference.
            // Otherwise the server call is made, the session is marked alive and the loop exits.
            // If retryCount reaches MaxNumberOfRetryAttempts before a call succeeds, the loop ends
            // and the constructor returns without having called LoadData.
            int retryCount = 0;
            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // Both flags belong to the shared session. The service is probed only when it
                    // is marked dead and the session is not initializing; during initialization
                    // the call is attempted whatever IsServiceAlive says.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                    }
                    else
                    {
						// create new object on OIB server
						LoadData(GetChannel().Create());
                        // Marking the service alive after a successful call lets later calls on
                        // the same session go straight to the server branch.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
    			catch (CommunicationException e)
                {
                    // Communication and socket failures go to HandleCommunicationError, which
                    // receives retryCount by reference; the loop then tries again for as long as
                    // the count stays below the session's limit.
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                }
                catch (SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                }
                catch (Exception e)
                {
                    // Any other exception is logged and rethrown at once, with no further retries.
                    Logger.DoLog("VisionSystemBarcode(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// This object defines which barcode should be found by the SIPLACE Vision system in a fiducial
        /// 
        /// A barcode is defined by its size, type, output format and filters
        /// </summary>
        /// <param name="session">The session object that established the connection.</param>
        public VisionSystemBarcode(Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting VisionSystemBarcode()");
            }

            // Same create-and-load sequence as the parameterless constructor. Here the session
            // passed in has already been handed to the base constructor, so the retry limits and
            // flags come from that session rather than a default one.
            int retryCount = 0;
            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                    }
                    else
                    {
						// create new object on OIB server
						LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
    			catch (CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                }
                catch (SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("VisionSystemBarcode(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// This object defines which barcode should be found by the SIPLACE Vision system in a fiducial
        /// 
        /// A barcode is defined by its size, type, output format and filters
        /// </summary>
        internal VisionSystemBarcode(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystemBarcode data, IObject parent, Session session) : base(session)
        {
            // Used when a parent hands over a data contract. SetParent runs before LoadData, so
            // the parent link exists while the data loads. The object joins the parent's
            // sub-object cache only after LoadData has set its OID. This is the only constructor
            // here that passes true as SetParent's first flag.
            SetParent(parent, true, true);
            LoadData(data);
			AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This object defines which barcode should be found by the SIPLACE Vision system in a fiducial
        /// 
        /// A barcode is defined by its size, type, output format and filters
        /// </summary>
        internal VisionSystemBarcode(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystemBarcode data, IObject parent, AssociationId aid, Session session)
								: base(session)
		{
            // Same as the constructor above except that SetParent gets false as its first flag and
            // the association id is kept in _aid, which OnUpdatedAssociation later sends to the
            // server.
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
			AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This object defines which barcode should be found by the SIPLACE Vision system in a fiducial
        /// 
        /// A barcode is defined by its size, type, output format and filters
        /// </summary>
	    internal VisionSystemBarcode(IObject parent, NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
        {
            // Built from a create notification instead of a data contract, so no LoadData runs.
            // The object type is set directly, and any update packets carried with the
            // notification are applied on top of the field defaults.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.VisionSystemBarcode);

			// The attached update is optional; when it is null, the fields keep their initial
			// values (Width and Length 5, tolerances and module size 0, strings empty) and
			// Conditions stays null.
			if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // The filter list is created after the update packets are applied.
            // ProcessUpdateNotification touches only the scalar fields and Conditions, so it does
            // not need the list. The list is bound to the BarcodeFilters association with all five
            // handlers attached, so later Add, Remove, Clear, Swap and Move calls on it are
            // forwarded to the server.
            _fieldBarcodeFilters = new ListProxy<FiducialBarcodeFilter>(SessionInstance, this, AssociationId.VisionSystemBarcode_m_spBarcodeFilters);
            _fieldBarcodeFilters.ListAdding += OnBarcodeFiltersAdding;
            _fieldBarcodeFilters.ListRemoving += OnBarcodeFiltersRemoving;
            _fieldBarcodeFilters.ListClearing += OnBarcodeFiltersClearing;
            _fieldBarcodeFilters.ListSwapping += OnBarcodeFiltersSwapping;
            _fieldBarcodeFilters.ListMoving += OnBarcodeFiltersMoving;

			// IsLoaded is set by hand because no LoadData call ran. For a resource object, this
			// makes a later LoadData take its early return and keep the values set here.
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This object defines which barcode should be found by the SIPLACE Vision system in a fiducial
        /// 
        /// A barcode is defined by its size, type, output format and filters
        /// </summary>
        internal VisionSystemBarcode(IObject parent, AssociationId aid, Session session) : base(session)
        {
            // Creates a server-wired proxy for a known association without loading any data: the
            // fields keep their initial values, Conditions is null and the filter list starts
            // empty with all five handlers attached.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.VisionSystemBarcode);

            _fieldBarcodeFilters = new ListProxy<FiducialBarcodeFilter>(SessionInstance, this, AssociationId.VisionSystemBarcode_m_spBarcodeFilters);
            _fieldBarcodeFilters.ListAdding += OnBarcodeFiltersAdding;
            _fieldBarcodeFilters.ListRemoving += OnBarcodeFiltersRemoving;
            _fieldBarcodeFilters.ListClearing += OnBarcodeFiltersClearing;
            _fieldBarcodeFilters.ListSwapping += OnBarcodeFiltersSwapping;
            _fieldBarcodeFilters.ListMoving += OnBarcodeFiltersMoving;

			// _aid is stored before the object joins the parent's sub-object cache;
			// OnUpdatedAssociation sends it to the server cast to int.
			_aid = aid;
            IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
        }
        #endregion

        #region Deserialization
        /// <summary>
        /// Runs after the object graph has been deserialized. The proxy is bound to the session
        /// held in Session.InitializingSessionForDeserialization. A resource object that now has a
        /// session is put back into the session's static non-server cache under its OID. Parent
        /// links are restored last, once the session is in place.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }
        #endregion

        #region Data Load From The Server
        /// <summary>
        /// Entry point for a base-class data contract. If the data is null or of another contract
        /// type, the as cast yields null and the call does nothing, with no exception and no log
        /// entry.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystemBarcode dataActual = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystemBarcode;
            if (dataActual != null)
            {
                LoadData(dataActual);
	        }
        }

        /// <summary>
        /// Copies a server data contract into this proxy while holding LockObject, so two loads on
        /// one object do not interleave. IsLoaded is false for the whole load and set to true again
        /// only as the last step, so an exception partway through leaves it false.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystemBarcode data)
        {
            lock (LockObject)
            {
                // A resource object that is already loaded is never loaded again, so Reload and
                // later LoadData calls leave its values as they are.
                if (IsLoaded && IsResourceObject)
				{
					return;
				}

                Logger.DoLog("Loading VisionSystemBarcode with OID: {0}", data.OID_Long);

			    IsLoaded = false;

				// A negative OID that has an entry in the session's MapOids is replaced in the
				// data contract itself before SetOid runs. For example, data.OID_Long of -3 with
				// MapOids[-3] = 42 gives this proxy OID 42, and the contract now also holds 42. A
				// negative OID with no entry is used unchanged.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}

			    SetOid(data.OID_Long);



                // The base class loads its part of the contract after the OID is settled, so its
                // work and the cache registration that follows both use the possibly remapped OID.
                base.LoadData(data);

                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                // The scalar values are copied straight from the contract. Unlike the property
                // setters, this records nothing with RollbackManager, makes no server call and
                // runs no business rule check.
                _fieldWidth = data.Width;
                _fieldLength = data.Length;
                _fieldSizeTolX = data.SizeTolX;
                _fieldSizeTolY = data.SizeTolY;
                _fieldModuleSize = data.ModuleSize;
                _fieldType = data.Type;
                _fieldOutputFormat = data.OutputFormat;
                _fieldReserved = data.Reserved;
    
                // First load: the filter list is built from scratch.
                if (_fieldBarcodeFilters == null)
            	{
					// A resource object's list is created without an association id and with no
					// handlers attached, so changes to it are not forwarded to the server by this
					// class. Every other object gets a list bound to the BarcodeFilters
					// association with all five handlers attached.
					if (IsResourceObject)
					{
						_fieldBarcodeFilters = new ListProxy<FiducialBarcodeFilter>(SessionInstance, this, false);
					}
            	    else
            	    {
						_fieldBarcodeFilters = new ListProxy<FiducialBarcodeFilter>(SessionInstance, this, AssociationId.VisionSystemBarcode_m_spBarcodeFilters);
						_fieldBarcodeFilters.ListAdding += OnBarcodeFiltersAdding;
						_fieldBarcodeFilters.ListRemoving += OnBarcodeFiltersRemoving;
						_fieldBarcodeFilters.ListClearing += OnBarcodeFiltersClearing;
						_fieldBarcodeFilters.ListSwapping += OnBarcodeFiltersSwapping;
						_fieldBarcodeFilters.ListMoving += OnBarcodeFiltersMoving;
            	    }

                    // A null filter collection in the contract leaves the new list empty.
                    if (data.BarcodeFilters != null)
                    {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeFilter dataItem in data.BarcodeFilters)
                        {
                            // GetOrCreateNonserver receives the list as parent together with the
                            // association id, and each resulting proxy is appended in contract
                            // order through AddInternal.
                            FiducialBarcodeFilter newItem =
                                ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeFilter, FiducialBarcodeFilter>(SessionInstance,
                                                                                                                                                                            dataItem,
                                                                                                                                                                            _fieldBarcodeFilters, AssociationId.VisionSystemBarcode_m_spBarcodeFilters);
				
                            _fieldBarcodeFilters.AddInternal(newItem);
                        }
                    }
            	}
            	else
            	{    
					// Later loads reconcile the existing list with the contract instead of
					// building a new list object, so references to BarcodeFilters held elsewhere
					// stay valid.
					if (data.BarcodeFilters != null)
	                { 
	                    // GetNewIndexesAndObjects returns a dictionary keyed by contract position.
	                    // Positions found in it reuse that proxy and reload it in place; other
	                    // positions get a proxy from GetOrCreateNonserver. Example: a contract of
	                    // three filters with entries for 0 and 2 reloads those two proxies and
	                    // obtains a proxy for position 1, and SyncInternal then receives all three
	                    // in contract order.
	                    Dictionary<long, FiducialBarcodeFilter> newIndexesAndObjects = 
	                    	CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeFilter, FiducialBarcodeFilter>(_fieldBarcodeFilters, data.BarcodeFilters);
                        // The capacity equals the contract count because exactly one item is added
                        // per contract entry.
                        List<FiducialBarcodeFilter> finalList = new List<FiducialBarcodeFilter>(data.BarcodeFilters.Count);

					    int i = 0;
					    foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeFilter dataItem in data.BarcodeFilters)
					    {
						    FiducialBarcodeFilter item = null;
						    // The int counter i is widened to long for the lookup in the
						    // long-keyed dictionary, so position 1 finds key 1L.
						    if (newIndexesAndObjects.ContainsKey(i))
						    {
							    item = newIndexesAndObjects[i];
							    item.LoadData(dataItem);
						    }
						    else
						    {
							    item = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeFilter, FiducialBarcodeFilter>(SessionInstance, dataItem, _fieldBarcodeFilters, AssociationId.VisionSystemBarcode_m_spBarcodeFilters);
						    }

						    finalList.Add(item);

						    i++;
					    }

					    _fieldBarcodeFilters.SyncInternal(finalList);
	                }
	                else
					{
						// On a reload, a null filter collection in the contract empties the list;
						// on a first load it leaves the new list empty. Either way, the result is
						// no filters.
						_fieldBarcodeFilters.ClearInternal();
					}
            	}
                // The existing conditions proxy is reused and reloaded only when both its OID and
                // its object type match the contract. Otherwise a proxy is obtained with this
                // barcode as parent under the Conditions association, and a null contract value
                // drops the reference.
                if (data.Conditions != null)
                {
                    if (_fieldConditions != null && _fieldConditions.OID_Long == data.Conditions.OID_Long && (int)_fieldConditions.ObjectType == data.Conditions.ObjectType_Int)
                    {
	                    _fieldConditions.LoadData(data.Conditions);
				    }
                    else
                    {
	                    _fieldConditions = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeCondition, FiducialBarcodeCondition>(SessionInstance, data.Conditions, this, AssociationId.VisionSystemBarcode_m_spConditions);
				    }
                }
                else
                {
                    _fieldConditions = null;
                }
                // Resource objects are also kept in the session's static non-server cache; the
                // deserialization callback puts them back there after deserialization.
                if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}

				// The object type is set and OnLoadDataComplete is called only after all fields
				// and children are in place, so the hook sees the finished state.
				UpdateObjectType(ObjectType.VisionSystemBarcode);

				OnLoadDataComplete(data);

			    // Setting IsLoaded last means a resource object counts as loaded only after a
			    // complete pass, which is what the early return at the top of this method checks.
			    IsLoaded = true;
            }
        }
        #endregion

        #region Operations
        /// <summary>
        /// Reloads all of the object properties from the server. Unsaved changes will be lost
        /// </summary>
        public override void Reload()
        {	
	        if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting VisionSystemBarcode.Reload()");
            }

            // Fetches fresh data by OID, parent id and server object id through the shared retry
            // loop and passes it to LoadData, so unsaved local values are replaced. For an already
            // loaded resource object, LoadData returns early and nothing changes.
            int retryCount = 0;
            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                    }
                    else
                    {
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystemBarcode newData = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        LoadData(newData);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
    			catch (CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                }
                catch (SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("VisionSystemBarcode.Reload(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }
        #endregion

        #region Collection Management Member Functions
        /// <summary>
        /// Forwards an Add on the filter list to the server. The item's session is checked, the
        /// server receives the item's OID inside a transaction, the transaction commits, and only
        /// then is the parent registered for reload. These handlers run only for lists created with
        /// the association id, since only those have them attached. The returned version is always
        /// -1.
        /// </summary>
        private long OnBarcodeFiltersAdding(object sender, ListChangeArgs args)
        {
            long versionNew = -1;
			using (TransactionScope ts = new TransactionScope(SessionInstance))
			{
	            ValidateObjectSessionInstances(args.Item);
	
	            // The item is cast to FiducialBarcodeFilter, so an item of another runtime type
	            // throws InvalidCastException before the server is contacted.
	            GetChannel().BarcodeFiltersAdd_Long(OID_Long, ParentId_Long, ServerObjectId, new long?(((FiducialBarcodeFilter)args.Item).OID_Long));

				ts.Commit();
			}

            OnBarcodeFiltersAddingBusinessRuleCheck(args);
            return versionNew;
        }

        /// <summary>
        /// The server removes by position. The index is looked up with IndexOf on BarcodeFilters
        /// while the handler runs, so the position sent is the item's position in the list as it
        /// stands at that moment.
        /// </summary>
        private long OnBarcodeFiltersRemoving(object sender, ListChangeArgs args)
        {
            long versionNew = -1;		
			using (TransactionScope ts = new TransactionScope(SessionInstance))
			{
	            GetChannel().BarcodeFiltersRemove_Long(OID_Long, ParentId_Long, ServerObjectId, BarcodeFilters.IndexOf((FiducialBarcodeFilter)args.Item));

				ts.Commit();
			}

            OnBarcodeFiltersRemovingBusinessRuleCheck(args);
            return versionNew;
        }

        /// <summary>
        /// Clear sends no items or positions; the server empties the whole association for this
        /// object, and the parent is then registered for reload.
        /// </summary>
        private long OnBarcodeFiltersClearing(object sender, ListChangeArgs args)
        {
            long versionNew = -1;		
			using (TransactionScope ts = new TransactionScope(SessionInstance))
			{
	            GetChannel().BarcodeFiltersClear_Long(OID_Long, ParentId_Long, ServerObjectId);

				ts.Commit();
			}

            OnBarcodeFiltersClearingBusinessRuleCheck(args);
            return versionNew;
        }

        /// <summary>
        /// Value1 and Value2 from the event arguments are passed to the server unchanged as the two
        /// arguments of the swap.
        /// </summary>
        private long OnBarcodeFiltersSwapping(object sender, ListChangeArgs args)
        {
            long versionNew = -1;		
			using (TransactionScope ts = new TransactionScope(SessionInstance))
			{
	            GetChannel().BarcodeFiltersSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);

				ts.Commit();
			}

            OnBarcodeFiltersSwappingBusinessRuleCheck(args);
            return versionNew;
        }

        /// <summary>
        /// Move passes Value1 and Value2 to the server unchanged, the same way as swap.
        /// </summary>
        private long OnBarcodeFiltersMoving(object sender, ListChangeArgs args)
        {
            long versionNew = -1;		
			using (TransactionScope ts = new TransactionScope(SessionInstance))
			{
	            GetChannel().BarcodeFiltersMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);

				ts.Commit();
			}

            OnBarcodeFiltersMovingBusinessRuleCheck(args);
            return versionNew;
        }
        #endregion

        #region Business Rule Checks
        /// <summary>
        /// Each scalar setter ends by calling its matching OnBusinessRuleCheckSet method, and they
        /// all behave the same way: a parent that is a FidShapeBarcode runs BusinessRuleReload at
        /// once, and any other parent, or none, is ignored.
        /// </summary>
        private void OnBusinessRuleCheckSetWidth()
        {
            FidShapeBarcode parentBarcode = Parent as FidShapeBarcode;
            if (parentBarcode != null)
            {
                parentBarcode.BusinessRuleReload();
            }
        }

        private void OnBusinessRuleCheckSetLength()
        {
            FidShapeBarcode parentBarcode = Parent as FidShapeBarcode;
            if (parentBarcode != null)
            {
                parentBarcode.BusinessRuleReload();
            }
        }

        private void OnBusinessRuleCheckSetSizeTolX()
        {
            FidShapeBarcode parentBarcode = Parent as FidShapeBarcode;
            if (parentBarcode != null)
            {
                parentBarcode.BusinessRuleReload();
            }
        }

        private void OnBusinessRuleCheckSetSizeTolY()
        {
            FidShapeBarcode parentBarcode = Parent as FidShapeBarcode;
            if (parentBarcode != null)
            {
                parentBarcode.BusinessRuleReload();
            }
        }

        private void OnBusinessRuleCheckSetModuleSize()
        {
            FidShapeBarcode parentBarcode = Parent as FidShapeBarcode;
            if (parentBarcode != null)
            {
                parentBarcode.BusinessRuleReload();
            }
        }

        private void OnBusinessRuleCheckSetType()
        {
            FidShapeBarcode parentBarcode = Parent as FidShapeBarcode;
            if (parentBarcode != null)
            {
                parentBarcode.BusinessRuleReload();
            }
        }

        private void OnBusinessRuleCheckSetOutputFormat()
        {
            FidShapeBarcode parentBarcode = Parent as FidShapeBarcode;
            if (parentBarcode != null)
            {
                parentBarcode.BusinessRuleReload();
            }
        }

        private void OnBusinessRuleCheckSetReserved()
        {
            FidShapeBarcode parentBarcode = Parent as FidShapeBarcode;
            if (parentBarcode != null)
            {
                parentBarcode.BusinessRuleReload();
            }
        }

        /// <summary>
        /// The Conditions setter uses the same immediate parent reload as the scalar setters, after
        /// its own transaction has committed.
        /// </summary>
        private void OnBusinessRuleCheckSetConditions()
        {
            FidShapeBarcode parentBarcode = Parent as FidShapeBarcode;
            if (parentBarcode != null)
            {
                parentBarcode.BusinessRuleReload();
            }
        }

        /// <summary>
        /// List additions do not reload the parent at once as property sets do. Instead the parent
        /// is registered with the session through RequiresReloadOnCommit.
        /// </summary>
        private void OnBarcodeFiltersAddingBusinessRuleCheck(ListChangeArgs args)
        {
            FidShapeBarcode parentBarcode = Parent as FidShapeBarcode;
            if (parentBarcode != null)
            {
                SessionInstance.RequiresReloadOnCommit(parentBarcode);
            }
        }

        /// <summary>
        /// Shared by remove, clear, swap and move: the same check as the add case, written as an is
        /// test followed by a cast to the proxy ObjectBase.
        /// </summary>
        private void CheckAndReload()
        {
            if (Parent is FidShapeBarcode)
            {
                SessionInstance.RequiresReloadOnCommit((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)Parent);
            }
        }

        private void OnBarcodeFiltersRemovingBusinessRuleCheck(ListChangeArgs args)
        {
            CheckAndReload();
        }

        private void OnBarcodeFiltersClearingBusinessRuleCheck(ListChangeArgs args)
        {
            CheckAndReload();
        }

        private void OnBarcodeFiltersSwappingBusinessRuleCheck(ListChangeArgs args)
        {
            CheckAndReload();
        }

        private void OnBarcodeFiltersMovingBusinessRuleCheck(ListChangeArgs args)
        {
            CheckAndReload();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Width
        /// </summary>
        [Documentation(@"Width")]
        [RangeValue(0, 300), DefaultValue(5), Model(true), PropertyStereoType(PropertyType.Primitive)]
        public double Width
        {
            get
            {
                return _fieldWidth;
            }
            // Setter sequence shared by every scalar property. An exact != comparison skips all
            // work for an unchanged value. Otherwise, inside a TransactionScope and the retry
            // loop, the server is updated first, then the old value goes to RollbackManager, then
            // the field is assigned, and the scope commits. Because the server call comes first,
            // an exception from it leaves the local field unchanged.
            set
            {
                if (_fieldWidth != value)
                {
                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
				                    GetChannel().set_Width_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// RollbackManager.Set receives the old value before the
									// assignment that follows; reversing these two steps would
									// record the new value instead.
									RollbackManager.Set(_fieldWidth, PropertyId.VisionSystemBarcode_Width, this);
                                    _fieldWidth = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
    						catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("VisionSystemBarcode:double Width: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                        // Commit runs once the loop has ended, either through the break after a
                        // successful call or because retryCount reached the session's limit.
                        ts.Commit();
                    }
                    // The business rule check runs after the scope has been disposed, outside the
                    // transaction.
                    OnBusinessRuleCheckSetWidth();
                }
            }
        }

        /// <summary>
        /// Length
        /// </summary>
        [Documentation(@"Length")]
        [RangeValue(0, 300), DefaultValue(5), Model(true), PropertyStereoType(PropertyType.Primitive)]
        public double Length
        {
            get
            {
                return _fieldLength;
            }
            set
            {
                // Same sequence as Width: server call, rollback record, field assignment, commit,
                // then the parent check.
                if (_fieldLength != value)
                {
                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
				                    GetChannel().set_Length_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldLength, PropertyId.VisionSystemBarcode_Length, this);
                                    _fieldLength = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
    						catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("VisionSystemBarcode:double Length: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                        ts.Commit();
                    }
                    OnBusinessRuleCheckSetLength();
                }
            }
        }

        /// <summary>
        /// SizeTolX
        /// </summary>
        [Documentation(@"SizeTolX")]
        [RangeValue(0, 100), DefaultValue(0), Model(true), PropertyStereoType(PropertyType.Primitive)]
        public double SizeTolX
        {
            get
            {
                return _fieldSizeTolX;
            }
            set
            {
                // The declared RangeValue(0, 100) is narrower than the 0 to 300 on Width, Length
                // and ModuleSize; the setter passes the caller's value to the server as given.
                if (_fieldSizeTolX != value)
                {
                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
				                    GetChannel().set_SizeTolX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldSizeTolX, PropertyId.VisionSystemBarcode_SizeTolX, this);
                                    _fieldSizeTolX = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
    						catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("VisionSystemBarcode:double SizeTolX: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                        ts.Commit();
                    }
                    OnBusinessRuleCheckSetSizeTolX();
                }
            }
        }

        /// <summary>
        /// SizeTolY
        /// </summary>
        [Documentation(@"SizeTolY")]
        [RangeValue(0, 100), DefaultValue(0), Model(true), PropertyStereoType(PropertyType.Primitive)]
        public double SizeTolY
        {
            get
            {
                return _fieldSizeTolY;
            }
            set
            {
                // Same sequence as SizeTolX, but for the Y tolerance and its own property id.
                if (_fieldSizeTolY != value)
                {
                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
				                    GetChannel().set_SizeTolY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldSizeTolY, PropertyId.VisionSystemBarcode_SizeTolY, this);
                                    _fieldSizeTolY = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
    						catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("VisionSystemBarcode:double SizeTolY: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                        ts.Commit();
                    }
                    OnBusinessRuleCheckSetSizeTolY();
                }
            }
        }

        /// <summary>
        /// Size of a module (Bar/Dot size)
        /// </summary>
        [Documentation(@"Size of a module (Bar/Dot size)")]
        [RangeValue(0, 300), DefaultValue(0), Model(true), PropertyStereoType(PropertyType.Primitive)]
        public double ModuleSize
        {
            get
            {
                return _fieldModuleSize;
            }
            set
            {
                // The comparison uses exact double equality, so a value that differs only in its
                // last bit still causes a server call and a rollback entry.
                if (_fieldModuleSize != value)
                {
                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
				                    GetChannel().set_ModuleSize_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldModuleSize, PropertyId.VisionSystemBarcode_ModuleSize, this);
                                    _fieldModuleSize = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
    						catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("VisionSystemBarcode:double ModuleSize: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                        ts.Commit();
                    }
                    OnBusinessRuleCheckSetModuleSize();
                }
            }
        }

        /// <summary>
        /// Type of the barcode, used internally by SIPLACE Vision
        /// </summary>
        [Documentation(@"Type of the barcode, used internally by SIPLACE Vision")]
        [RangeValue(1000), DefaultValue(""), Model(true), PropertyStereoType(PropertyType.Primitive)]
        public string Type
        {
            get
            {
                return _fieldType;
            }
            set
            {
                // String inequality compares by value, and null and an empty string count as
                // different, so assigning null to an empty Type still reaches the server.
                if (_fieldType != value)
                {
                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
				                    GetChannel().set_Type_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldType, PropertyId.VisionSystemBarcode_Type, this);
                                    _fieldType = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
    						catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("VisionSystemBarcode:string Type: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                        ts.Commit();
                    }
                    OnBusinessRuleCheckSetType();
                }
            }
        }

        /// <summary>
        /// Pointer to the interface of the FiducialBarcodeFilter collection
        /// </summary>
        [Documentation(@"Pointer to the interface of the FiducialBarcodeFilter collection")]
        [CollectionType("FiducialBarcodeFilter", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.FiducialBarcodeFilterCollection_Token1)]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true), PropertyStereoType(PropertyType.Collection)]
        public ListProxy<FiducialBarcodeFilter> BarcodeFilters
        {
            // Read-only: the list object itself is created only by the constructors or by a first
            // LoadData. Its contents change through the list's own methods, whose events reach the
            // handlers above when they are attached.
            get
            {
                return _fieldBarcodeFilters;
            }
        }

        /// <summary>
        /// Format string
        /// </summary>
        [Documentation(@"Format string")]
        [RangeValue(1000), DefaultValue(""), Model(true), PropertyStereoType(PropertyType.Primitive)]
        public string OutputFormat
        {
            get
            {
                return _fieldOutputFormat;
            }
            set
            {
                // Same string comparison and setter sequence as Type.
                if (_fieldOutputFormat != value)
                {
                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
				                    GetChannel().set_OutputFormat_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldOutputFormat, PropertyId.VisionSystemBarcode_OutputFormat, this);
                                    _fieldOutputFormat = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
    						catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("VisionSystemBarcode:string OutputFormat: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                        ts.Commit();
                    }
                    OnBusinessRuleCheckSetOutputFormat();
                }
            }
        }

        /// <summary>
        /// Reserved for future use
        /// </summary>
        [Documentation(@"Reserved for future use")]
        [RangeValue(1000), DefaultValue(""), Model(true), PropertyStereoType(PropertyType.Primitive)]
        public string Reserved
        {
            get
            {
                return _fieldReserved;
            }
            set
            {
                // Same string comparison and setter sequence as Type and OutputFormat.
                if (_fieldReserved != value)
                {
                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
				                    GetChannel().set_Reserved_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldReserved, PropertyId.VisionSystemBarcode_Reserved, this);
                                    _fieldReserved = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
    						catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("VisionSystemBarcode:string Reserved: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                        ts.Commit();
                    }
                    OnBusinessRuleCheckSetReserved();
                }
            }
        }

        /// <summary>
        /// Optional conditions which must fit the barcode.
        /// </summary>
        [Documentation(@"Optional conditions which must fit the barcode.")]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true), PropertyStereoType(PropertyType.Aggregate)]
        public FiducialBarcodeCondition Conditions
        {
            get
            {
                return _fieldConditions;
            }
            set
            {
                // The block runs when there is no current condition or the current one is not
                // Equals to value. With no current condition this includes assigning null, which
                // still sends null to the server.
                if (_fieldConditions == null || !(_fieldConditions.Equals(value)))
                {
                    // The new object's session is checked before the transaction opens or the
                    // server is contacted.
                    ValidateObjectSessionInstances(value);
                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
                                    // The old condition is detached from the sub-object cache and
                                    // its parent cleared before the server call, and only when it
                                    // is a different reference from the new value.
                                    if (_fieldConditions != null && _fieldConditions != value)
                                    {
                                       	_fieldConditions.RemoveFromSubObjectCacheAndSetParentNull();
                                    }
                                    if (value != null)
                                    {
                                        // For a non-null value the server receives its OID. The
                                        // old reference goes to RollbackManager, and the new
                                        // condition is adopted by setting this object as its
                                        // parent and adding it to the sub-object cache, the same
                                        // steps Undo takes when it restores a condition.
                                        GetChannel().set_Conditions_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                        RollbackManager.Set(_fieldConditions, PropertyId.VisionSystemBarcode_Conditions, this);
                                        _fieldConditions = value;
                                        _fieldConditions.SetParent(this, false, true);
                                        _fieldConditions.AddToServerObjectSubObjectCache(this);
                                    }
                                    else
                                    {
                                        // Clearing sends a null OID and records the old condition
                                        // for rollback before the field is set to null.
                                        GetChannel().set_Conditions_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                        RollbackManager.Set(_fieldConditions, PropertyId.VisionSystemBarcode_Conditions, this);
                                        _fieldConditions = null;
                                    }
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
    						catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("VisionSystemBarcode:ProxyBiz.FiducialBarcodeCondition Conditions: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                        ts.Commit();
                    }
                    OnBusinessRuleCheckSetConditions();
                }
            }
        }
        #endregion

        #region Notifications
        /// <summary>
        /// Update Associations on OIB Server if someone subscribed to
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting VisionSystemBarcode.OnUpdatedAssociation()");
            }
            // Tells the server, through the shared retry loop, that the association stored in _aid
            // changed. The call passes ServerObjectId as both its first and third arguments,
            // together with ParentId_Long and _aid cast to int.
            int retryCount = 0;
            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                    }
                    else
                    {
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
    			catch (CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                }
                catch (SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("VisionSystemBarcode.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
		}
        #endregion

        #region Helpers
        /// <summary>
        /// Obtains the IVisionSystemBarcode service channel for this proxy's session from
        /// SessionManager on each call; every server operation in this class goes through it.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IVisionSystemBarcode GetChannel()
        {
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IVisionSystemBarcode>("IVisionSystemBarcode", SessionInstance);
        }

		/// <summary>
		/// IProxy hands out the same channel object that GetChannel returns.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}
        #endregion
        
        /// <summary>
        /// Routes a create notification by association id. Filter creations go to the list proxy. A
        /// conditions creation builds a proxy only when there is none or the current one has OID 0,
        /// so an existing condition with a non-zero OID is kept. Any other association goes to
        /// OnCustomProcessCreateNotification.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            switch ((AssociationId)notificationCreate.AID_Int) 
            {
                case AssociationId.VisionSystemBarcode_m_spBarcodeFilters:
                    _fieldBarcodeFilters.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.VisionSystemBarcode_m_spConditions:
                    if (_fieldConditions == null || _fieldConditions.OID_Long == 0)
                    {
                        _fieldConditions = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FiducialBarcodeCondition>(SessionInstance, notificationCreate, this);
                    }
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Returns true when the deleted OID belonged to a child of this object. The filter list is
        /// asked first. Otherwise a matching conditions object is removed from the named server
        /// parent, if there is one, and the field is cleared. Unmatched OIDs go to the custom hook,
        /// whose result is returned.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if (_fieldBarcodeFilters.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldConditions != null && _fieldConditions.OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldConditions);
                }
                _fieldConditions = null;
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);        
        }

        /// <summary>
        /// Applies each packet in order through SetVersionAndUpdate, which gets the packet's
        /// version and the field by reference. NewValue is cast to the field's exact type: a boxed
        /// 5.0 in a Width packet is applied, while a boxed int 5 throws InvalidCastException.
        /// Property ids not listed here go to OnCustomProcessUpdateNotification.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int version = packet.Version;

                switch ((PropertyId)packet.PropertyId_Int) 
                {
                    case PropertyId.VisionSystemBarcode_Width:
                        SetVersionAndUpdate<double>(PropertyId.VisionSystemBarcode_Width, version, ref _fieldWidth, (double)packet.NewValue);	
                        break;
                    case PropertyId.VisionSystemBarcode_Length:
                        SetVersionAndUpdate<double>(PropertyId.VisionSystemBarcode_Length, version, ref _fieldLength, (double)packet.NewValue);	
                        break;
                    case PropertyId.VisionSystemBarcode_SizeTolX:
                        SetVersionAndUpdate<double>(PropertyId.VisionSystemBarcode_SizeTolX, version, ref _fieldSizeTolX, (double)packet.NewValue);	
                        break;
                    case PropertyId.VisionSystemBarcode_SizeTolY:
                        SetVersionAndUpdate<double>(PropertyId.VisionSystemBarcode_SizeTolY, version, ref _fieldSizeTolY, (double)packet.NewValue);	
                        break;
                    case PropertyId.VisionSystemBarcode_ModuleSize:
                        SetVersionAndUpdate<double>(PropertyId.VisionSystemBarcode_ModuleSize, version, ref _fieldModuleSize, (double)packet.NewValue);	
                        break;
                    case PropertyId.VisionSystemBarcode_Type:
                        SetVersionAndUpdate<string>(PropertyId.VisionSystemBarcode_Type, version, ref _fieldType, (string)packet.NewValue);	
                        break;
                    case PropertyId.VisionSystemBarcode_OutputFormat:
                        SetVersionAndUpdate<string>(PropertyId.VisionSystemBarcode_OutputFormat, version, ref _fieldOutputFormat, (string)packet.NewValue);	
                        break;
                    case PropertyId.VisionSystemBarcode_Reserved:
                        SetVersionAndUpdate<string>(PropertyId.VisionSystemBarcode_Reserved, version, ref _fieldReserved, (string)packet.NewValue);	
                        break;
                    case PropertyId.VisionSystemBarcode_Conditions:
                        SetVersionAndUpdate<FiducialBarcodeCondition>(PropertyId.VisionSystemBarcode_Conditions, version, ref _fieldConditions, (FiducialBarcodeCondition)packet.NewValue);	
                        break;
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        /// <summary>
        /// The int overloads here and below widen the id to long and delegate to the long overload,
        /// so results match the long versions for every int input.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject (int nOid)
		{
			return FindObject((long)nOid);
		}

        /// <summary>
        /// Delegates to InternalFindObject. The start message is logged only when debug is enabled,
        /// but the outcome is logged on every call from the finally block. If the search throws,
        /// objectFound is still null, so "did not find" is logged before the exception propagates.
        /// </summary>
        public override IObject FindObject(long nOid) 
        {
            IObject objectFound = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting VisionSystemBarcode[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try
            {
        		objectFound = InternalFindObject(nOid);
        		return objectFound;
            }
            catch (Exception e)
            {
                Logger.DoLog("VisionSystemBarcode.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (objectFound != null)
                {
                    Logger.DoLog("VisionSystemBarcode[{2}].FindObject({0}) found object type: {1}", nOid, objectFound.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("VisionSystemBarcode[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep (int nOid)
		{
			return FindObjectDeep((long)nOid);
		}

        /// <summary>
        /// Same logging wrapper, around InternalFindObjectDeep.
        /// </summary>
        public override IObject FindObjectDeep(long nOid) 
        {
            IObject objectFound = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting VisionSystemBarcode[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }

            try
            {
        		objectFound = InternalFindObjectDeep(nOid);
        		return objectFound;
            }
            catch (Exception e)
            {
                Logger.DoLog("VisionSystemBarcode.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (objectFound != null)
                {
                    Logger.DoLog("VisionSystemBarcode[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objectFound.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("VisionSystemBarcode[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        /// <summary>
        /// Collects server objects below this one into dictServerObjects; a null dictionary is
        /// rejected before anything is logged. The final log reports the dictionary's total count,
        /// which includes any entries the caller added beforehand.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting VisionSystemBarcode[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("VisionSystemBarcode.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("VisionSystemBarcode[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// A null list is rejected; otherwise InternalGetChildSubObjects appends this object and
        /// its qualifying children to the caller's list.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("VisionSystemBarcode.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject (int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}

        /// <summary>
        /// Same logging wrapper, around InternalFindServerObject, which searches by server object
        /// id rather than OID.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId) 
        {
            IObject objFind = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting VisionSystemBarcode[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
        		objFind = InternalFindServerObject(nServerObjectId);
        		return objFind;
            }
            catch (Exception e)
            {
                Logger.DoLog("VisionSystemBarcode.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (objFind != null)
                {
                    Logger.DoLog("VisionSystemBarcode[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objFind.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("VisionSystemBarcode[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy (int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}

        /// <summary>
        /// ret stays false when the search throws, so the final log shows false for a failed call
        /// as well as for a real miss.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid) 
        {
            bool ret = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting VisionSystemBarcode[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }

            try
            {
                ret = InternalIsReferencedInHierarchy(nOid);
                return ret;
            }
            catch (Exception e)
            {
                Logger.DoLog("VisionSystemBarcode.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("VisionSystemBarcode[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, ret, OID_Long);
            }
        }

        /// <summary>
        /// Reverses one recorded property change. Only the first entry of the operation is read,
        /// and its stored value is written straight into the field, with no server call, no
        /// rollback record and no business rule check. Example: after Width was set from 5 to 7,
        /// the recorded 5 is written back to _fieldWidth.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
		{
		    UndoProperty undoProperty = operation[0];
			PropertyId id = undoProperty.Id;
			object objProperty = undoProperty.Value;
			switch (id)
			{
                case PropertyId.VisionSystemBarcode_Width:
			        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldWidth + "] Orig Value = [" + objProperty + "].", "Undo");
					object objTempWidth = _fieldWidth;
					// Unboxing needs a boxed double; a stored value of any other runtime type
					// throws InvalidCastException.
					_fieldWidth = (double)objProperty;
					objProperty = objTempWidth;
				    break;
                case PropertyId.VisionSystemBarcode_Length:
			        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldLength + "] Orig Value = [" + objProperty + "].", "Undo");
					object objTempLength = _fieldLength;
					_fieldLength = (double)objProperty;
					objProperty = objTempLength;
				    break;
                case PropertyId.VisionSystemBarcode_SizeTolX:
			        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldSizeTolX + "] Orig Value = [" + objProperty + "].", "Undo");
					object objTempSizeTolX = _fieldSizeTolX;
					_fieldSizeTolX = (double)objProperty;
					objProperty = objTempSizeTolX;
				    break;
                case PropertyId.VisionSystemBarcode_SizeTolY:
			        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldSizeTolY + "] Orig Value = [" + objProperty + "].", "Undo");
					object objTempSizeTolY = _fieldSizeTolY;
					_fieldSizeTolY = (double)objProperty;
					objProperty = objTempSizeTolY;
				    break;
                case PropertyId.VisionSystemBarcode_ModuleSize:
			        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldModuleSize + "] Orig Value = [" + objProperty + "].", "Undo");
					object objTempModuleSize = _fieldModuleSize;
					_fieldModuleSize = (double)objProperty;
					objProperty = objTempModuleSize;
				    break;
                case PropertyId.VisionSystemBarcode_Type:
			        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldType + "] Orig Value = [" + objProperty + "].", "Undo");
					string objTempType = _fieldType;
					// The string cases cast the stored value to string, so a stored null restores
					// a null field.
					_fieldType = (string)objProperty;
					objProperty = objTempType;
				    break;
                case PropertyId.VisionSystemBarcode_OutputFormat:
			        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldOutputFormat + "] Orig Value = [" + objProperty + "].", "Undo");
					string objTempOutputFormat = _fieldOutputFormat;
					_fieldOutputFormat = (string)objProperty;
					objProperty = objTempOutputFormat;
				    break;
                case PropertyId.VisionSystemBarcode_Reserved:
			        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldReserved + "] Orig Value = [" + objProperty + "].", "Undo");
					string objTempReserved = _fieldReserved;
					_fieldReserved = (string)objProperty;
					objProperty = objTempReserved;
				    break;
                case PropertyId.VisionSystemBarcode_Conditions:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldConditions + "] Orig Value = [" + objProperty + "].", "Undo");
                    // When a condition is restored, the current one is detached only if it differs
                    // from the restored one. Then the restored condition, if not null, is given
                    // this object as parent and re-added to the sub-object cache, the same steps
                    // the Conditions setter takes.
                    if(_fieldConditions != null && _fieldConditions != (FiducialBarcodeCondition)objProperty)
                    {
                        _fieldConditions.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    FiducialBarcodeCondition tempConditions = _fieldConditions;
                    _fieldConditions = (FiducialBarcodeCondition)objProperty;
                    if(_fieldConditions != null)
                    {
                        _fieldConditions.SetParent(this, false, true);
                        _fieldConditions.AddToServerObjectSubObjectCache(this);
                    }
                    objProperty = tempConditions;
				    break;

				default:
				    // Property ids not handled above go to OnCustomUndo.
				    objProperty = OnCustomUndo(id, objProperty);
					break;
			}
		}

        #region Object Hierarchy Recursion Helper Functions
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject (int nOid)
		{
			return InternalFindObject((long)nOid);
		}

        /// <summary>
        /// Search order, where the first match wins: this object, the filter list object itself,
        /// anything inside the list, the conditions object, anything inside it, then
        /// OnInternalFindObject. If a child shares this object's OID, the search still returns this
        /// object.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
		    IObject objToReturn;
            try
            {

                if (OID_Long == nOid)
			    {
				    objToReturn = this;
				    return objToReturn;
			    }
			    IObject objFind = null;
			    if (_fieldBarcodeFilters != null)
			    {
				    if (_fieldBarcodeFilters.OID_Long == nOid)
				    {
					    objToReturn = _fieldBarcodeFilters;
					    return objToReturn;
				    }
				    objFind = ((InternalIObject) _fieldBarcodeFilters).InternalFindObject(nOid);
				    if (objFind != null)
				    {
					    objToReturn = objFind;
					    return objToReturn;
				    }
			    }                    
                if (_fieldConditions != null)
                {
                    if (_fieldConditions.OID_Long == nOid)
				    {
					    objToReturn = _fieldConditions;
					    return objToReturn;
				    }
				    objFind = ((InternalIObject) _fieldConditions).InternalFindObject(nOid);
				    if (objFind != null)
				    {
					    objToReturn = objFind;
					    return objToReturn;
				    }
                }
			    objFind = OnInternalFindObject(nOid);
			    objToReturn = objFind;
            }
            catch (Exception e)
            {
                Logger.DoLog("VisionSystemBarcode.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            return objToReturn;
        }


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep (int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}

        /// <summary>
        /// Same search order as InternalFindObject, but calling the Deep variants on the filter
        /// list and the conditions.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject objFind = null;

			    if (OID_Long == nOid)
			    {
				    return this;
			    }
			    if (_fieldBarcodeFilters != null)
			    {
				    if (_fieldBarcodeFilters.OID_Long == nOid)
				    {
					    return _fieldBarcodeFilters;
				    }
				    objFind = ((InternalIObject) _fieldBarcodeFilters).InternalFindObjectDeep(nOid);
				    if (objFind != null)
				    {
					    return objFind;
				    }
			    }
                    
                if (_fieldConditions != null)
                {
                    if (_fieldConditions.OID_Long == nOid)
				    {
					    return _fieldConditions;
				    }
				    objFind = ((InternalIObject) _fieldConditions).InternalFindObjectDeep(nOid);
				    if (objFind != null)
				    {
					    return objFind;
				    }
                }
			    objFind = OnInternalFindObjectDeep(nOid);
			    return objFind;

            }
            catch (Exception e)
            {
                Logger.DoLog("VisionSystemBarcode.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject (int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

        /// <summary>
        /// Unlike the other searches, this object's own ids are not compared here. Only the filter
        /// list, then the conditions, then the custom hook are searched by server object id.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject objFind = null;

			    if (_fieldBarcodeFilters != null)
			    {
				    objFind = ((InternalIObject) _fieldBarcodeFilters).InternalFindServerObject(nServerObjectId);
				    if (objFind != null)
				    {
					    return objFind;
				    }
			    }
                    
                if (_fieldConditions != null)
                {
				    objFind = ((InternalIObject) _fieldConditions).InternalFindServerObject(nServerObjectId);
				    if (objFind != null)
				    {
					    return objFind;
				    }
                }
			    objFind = OnInternalFindServerObject(nServerObjectId);
			    return objFind;

            }
            catch (Exception e)
            {
                Logger.DoLog("VisionSystemBarcode.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
		}


		/// <summary>
		/// nHierarchyLevel is raised once before descending, so the children see the caller's level
		/// plus one: when called with 2, both the filter list and the conditions receive 3.
		/// Resource children are skipped.
		/// </summary>
		public override void InternalGetChildServerObjects (bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
            try
            {
			    nHierarchyLevel++;
			    if (_fieldBarcodeFilters != null && !_fieldBarcodeFilters.IsResourceObject)
			    {
				    ((InternalIObject) _fieldBarcodeFilters).InternalGetChildServerObjects(bOnlyIncludeLoaded , nHierarchyLevel , dictServerObjects);
			    }
                if (_fieldConditions != null && !_fieldConditions.IsResourceObject)
                {
                    ((InternalIObject)_fieldConditions).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
			    OnInternalGetChildServerObjects(bOnlyIncludeLoaded , nHierarchyLevel , dictServerObjects);

            }
            catch (Exception e)
            {
                Logger.DoLog("VisionSystemBarcode.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
		}


        /// <summary>
        /// Appends this object first, then recurses into the filter list and the conditions unless
        /// they are resource or named objects, then lets the custom hook add more. This object
        /// therefore comes before anything its children add.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                childObjects.Add(this);
                if (_fieldBarcodeFilters != null && !_fieldBarcodeFilters.IsResourceObject &&
                    !_fieldBarcodeFilters.IsNamedObject)
                {
                    ((InternalIObject) _fieldBarcodeFilters).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldConditions != null && !_fieldConditions.IsResourceObject && !_fieldConditions.IsNamedObject)
                {
                    ((InternalIObject) _fieldConditions).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("VisionSystemBarcode.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
		}


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy (int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

        /// <summary>
        /// Boolean form of the InternalFindObject search order. It returns true as soon as this
        /// object, the list, the conditions or anything below them matches, and otherwise the
        /// custom hook decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
			    if (OID_Long == nOid)
			    {
				    return true;
			    }

			    if (_fieldBarcodeFilters != null)
			    {
				    if (_fieldBarcodeFilters.OID_Long == nOid)
				    {
					    return true;
				    }
				    if (((InternalIObject) _fieldBarcodeFilters).InternalIsReferencedInHierarchy(nOid))
				    {
					    return true;
				    }
			    }
                    
                if (_fieldConditions != null)
                {
                    if (_fieldConditions.OID_Long == nOid)
				    {
					    return true;
				    }
				    if (((InternalIObject) _fieldConditions).InternalIsReferencedInHierarchy(nOid))
				    {
					    return true;
				    }
                }
			    return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("VisionSystemBarcode.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
		}
        #endregion

    }
}
