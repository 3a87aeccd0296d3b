/*
 * Keeps a client-side proxy for a map from electrical component type to measuring capability, and
 * keeps it in step with a remote service. Data enters through the constructors, Reload or server
 * notifications, and all of these routes converge on LoadData. LoadData fills or compares the
 * local DictionaryProxy, and for non-resource instances it wires that dictionary's add, remove and
 * clear events to handlers that forward each edit to the service inside a transaction. Remote
 * calls made from constructors, Reload and OnUpdatedAssociation share one retry loop. They also
 * share LockObject and the session's liveness flag. The Find, GetChild and IsReferenced members
 * walk this object, then the dictionary, then the custom hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using System.Runtime.CompilerServices;
	using System.ComponentModel;
	using System.ServiceModel;
	using SiplacePro             = Cyretix.As.Oib.SiplacePro.Proxy;
	using SiplaceData            = Cyretix.As.Oib.SiplacePro.Contracts.Data;
	using SiplaceService         = Cyretix.As.Oib.SiplacePro.Contracts.Service;
	using Cdit                   = Cyretix.As.Oib.Common;
	using Logger                 = Cyretix.As.Oib.Common.Proxy.Logging;


	/// <summary>
	/// Map of capabilites per electrical component type.
	/// </summary>
	[Serializable()]
	public sealed class ElectricalMeasuringCapabilities : SiplacePro.Architecture.BaseClasses.NonServerObjectBase, 
		IDeserializationCallback,
		SiplacePro.Architecture.Interfaces.IProxy,
		SiplacePro.Architecture.Interfaces.IUndo
	{
		#region Variables 

		/// <summary>
		/// Backing store for Capabilities. It is created once, either by LoadData or by the two
		/// constructors that build a new, empty instance, and later loads only reconcile its
		/// contents. Many members test it for null, because a constructor whose load never succeeds
		/// leaves it unset.
		/// </summary>
		private SiplacePro.Architecture.Collections.DictionaryProxy<SiplacePro.Business.Types.ElectricalComponentType, SiplacePro.Business.Objects.ElectricalMeasuringCapability> _fieldCapabilities;

		#endregion Variables

		#region IDeserializationCallback Member

		/// <summary>
		/// The session is set first because both the cache registration and
		/// SetParentsAfterDeserialization below need SessionInstance to be in place. Only resource
		/// objects are placed in the static non-server cache, keyed by the OID that was restored.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(Object sender)
		{
			SetSessionInstance(SiplacePro.Architecture.Objects.Session.InitializingSessionForDeserialization);

			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}

			SetParentsAfterDeserialization();
		}
		#endregion

		#region Constructors

		/// <summary>
		/// Passes no session to the base constructor, so everything below uses whatever
		/// SessionInstance the base class supplies. The body is otherwise the same retry-and-load
		/// sequence as the session overload.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ElectricalMeasuringCapabilities(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ElectricalMeasuringCapabilities() 
		{
			if (Logger.Logger.IsDebugEnabled)
			{
				Logger.Logger.DoLog("Starting ElectricalMeasuringCapabilities()");
			}

			// ForceCheckAlive and HandleCommunicationError both receive this counter by reference,
			// so they are what move it toward MaxNumberOfRetryAttempts. The loop ends only through
			// break, a rethrow, or the counter reaching the limit, and in the last case no data
			// has been loaded and _fieldCapabilities stays null.
			int retryAttempt = 0;
			lock (LockObject)
			{
				while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// When the service is marked dead and the session is not still
						// initializing, a liveness check replaces the call, and continue re-tests
						// the loop bound instead of calling Create.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							SiplacePro.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
							continue;
						}

						// Create returns the data for a new object on the server, and LoadData
						// turns it into this proxy's OID and map. The alive flag is set only after
						// the load succeeds.
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException ce)
					{
						// Communication and socket failures are passed to the helper and the loop
						// goes round again. Any other exception is logged and rethrown, which ends
						// construction.
						SiplacePro.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
						SiplacePro.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.Logger.DoLog("ElectricalMeasuringCapabilities(): Got exception!", Logger.Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		public ElectricalMeasuringCapabilities(SiplacePro.Architecture.Objects.Session session)
			: base(session) 
		{
			if (Logger.Logger.IsDebugEnabled)
			{
				Logger.Logger.DoLog("Starting ElectricalMeasuringCapabilities(ProxyArch.Session session)");
			}

			// Same retry sequence as the parameterless constructor, but it runs against the
			// session given here, which was handed to the base class.
			int retryAttempt = 0;
			lock (LockObject)
			{
				while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							SiplacePro.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
							continue;
						}

						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException ce)
					{
						SiplacePro.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
						SiplacePro.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.Logger.DoLog("ElectricalMeasuringCapabilities(ProxyArch.Session session): Got exception!", Logger.Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}
		
		/// <summary>
		/// Builds a proxy from data that is already fetched, so it makes no remote call. The parent
		/// is set before LoadData, and the sub-object cache registration comes last, after LoadData
		/// has assigned the OID.
		/// </summary>
		internal ElectricalMeasuringCapabilities(SiplaceData.Business.Objects.ElectricalMeasuringCapabilities data, SiplacePro.Architecture.Interfaces.IObject parent, SiplacePro.Architecture.Objects.Session session)
			: base(session)
		{
			SetParent(parent, false, true);

			LoadData(data);

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Same as the previous constructor, but it also records the association id.
		/// OnUpdatedAssociation later sends that id to the server.
		/// </summary>
		internal ElectricalMeasuringCapabilities(SiplaceData.Business.Objects.ElectricalMeasuringCapabilities data, SiplacePro.Architecture.Interfaces.IObject parent, SiplacePro.Types.AssociationId aid, SiplacePro.Architecture.Objects.Session session)
            : base(session)
        {
			SetParent(parent, false, true);

			LoadData(data);
	
			_aid = aid;

			AddToServerObjectSubObjectCache(parent);
		}

        /// <summary>
        /// Builds the proxy from a server create notification and makes no remote call. Any update
        /// packets carried with the notification are applied before _fieldCapabilities exists, so
        /// nothing reached from that call may rely on the map.
        /// </summary>
        internal ElectricalMeasuringCapabilities(SiplacePro.Architecture.Interfaces.IObject parent, SiplaceData.Architecture.Notifications.NotificationCreateSubObject notificationCreate, SiplacePro.Architecture.Objects.Session session)
			: base(session, notificationCreate)
		{
			this.SetParent(parent, false, true);

			this.UpdateObjectType(SiplacePro.Types.ObjectType.ElectricalMeasuringCapabilities);

			if (notificationCreate.NotificationUpdate != null)
			{
				this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			List<bool> writeParams = new List<bool>();
			writeParams.Add(false);
			// Always built with the association id and with all three event handlers wired, so
			// this path treats the instance as a non-resource object whatever its flags are.
			_fieldCapabilities = new SiplacePro.Architecture.Collections.DictionaryProxy<SiplacePro.Business.Types.ElectricalComponentType, SiplacePro.Business.Objects.ElectricalMeasuringCapability>(SessionInstance,this,SiplacePro.Types.AssociationId.ElectricalMeasuringCapabilities_m_spCapabilities,false,  writeParams);
			_fieldCapabilities.DictionaryAdding += new SiplacePro.Architecture.Collections.DictionaryChangeEvent(this.OnCapabilitiesAdding);
            _fieldCapabilities.DictionaryRemoving += new SiplacePro.Architecture.Collections.DictionaryChangeEvent(this.OnCapabilitiesRemoving);
            _fieldCapabilities.DictionaryClearing += new SiplacePro.Architecture.Collections.DictionaryChangeEvent(this.OnCapabilitiesClearing);
            
            //Set isLoaded = true to mark this new instance
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Creates a new, empty instance under a given association without asking the server for
		/// data. The map is wired to the server handlers exactly as in the notification
		/// constructor.
		/// </summary>
		internal ElectricalMeasuringCapabilities(SiplacePro.Architecture.Interfaces.IObject parent, SiplacePro.Types.AssociationId aid, SiplacePro.Architecture.Objects.Session session)
			: base(session)
		{
			this.SetParent(parent, false, true);

			this.UpdateObjectType(SiplacePro.Types.ObjectType.ElectricalMeasuringCapabilities);
			List<bool> writeParams = new List<bool>();
			writeParams.Add(false);
			_fieldCapabilities = new SiplacePro.Architecture.Collections.DictionaryProxy<SiplacePro.Business.Types.ElectricalComponentType, SiplacePro.Business.Objects.ElectricalMeasuringCapability>(SessionInstance,this,SiplacePro.Types.AssociationId.ElectricalMeasuringCapabilities_m_spCapabilities,false,  writeParams);
			_fieldCapabilities.DictionaryAdding += new SiplacePro.Architecture.Collections.DictionaryChangeEvent(this.OnCapabilitiesAdding);
			_fieldCapabilities.DictionaryRemoving += new SiplacePro.Architecture.Collections.DictionaryChangeEvent(this.OnCapabilitiesRemoving);
			_fieldCapabilities.DictionaryClearing += new SiplacePro.Architecture.Collections.DictionaryChangeEvent(this.OnCapabilitiesClearing);
			
			_aid = aid;

			//Set isLoaded = true to mark this new instance
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}
		#endregion

		#region ProcessLoadData

		/// <summary>
		/// Data of any other runtime type is ignored without an error, and the proxy stays as it
		/// was.
		/// </summary>
		internal override void LoadDataFromBase(SiplaceData.Architecture.BaseClasses.ObjectBase data)
		{
			SiplaceData.Business.Objects.ElectricalMeasuringCapabilities obj = data as SiplaceData.Business.Objects.ElectricalMeasuringCapabilities;
			if (obj != null)
			{
				this.LoadData(obj);
			}
		}

		/// <summary>
		/// Loads or refreshes the proxy from a service data object while holding LockObject. A
		/// resource object that is already loaded returns at once, so it is filled only once and
		/// Reload leaves it as it is. IsLoaded stays false during the load and is set back to true
		/// only at the end.
		/// </summary>
		internal void LoadData(SiplaceData.Business.Objects.ElectricalMeasuringCapabilities data)
		{
			lock (LockObject)
			{
				Logger.Logger.DoLog("Loading ElectricalMeasuringCapabilities with OID: {0}", data.OID_Long);

				//Set isLoaded = false to prevent unnecessary update notifications
				if (IsLoaded && IsResourceObject)
				{
					return;
				}
				IsLoaded = false;

				// A negative OID found in the session's OID map is swapped for its mapped value
				// before SetOid. For example, incoming -7 with MapOids[-7] = 1234 gives the proxy
				// OID 1234. A negative OID with no map entry is kept as it is.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				this.SetOid(data.OID_Long);
				base.LoadData(data);
				// Runs after SetOid, because the cache entry is keyed by the OID just assigned.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				if (_fieldCapabilities == null)
				{
					List<bool> writeParams = new List<bool>();
					writeParams.Add(false);
					// Resource objects get a dictionary with no association id and no event
					// handlers, so edits to their map are not forwarded to the server by the
					// handlers in this class.
					if (IsResourceObject)
					{
						_fieldCapabilities = new SiplacePro.Architecture.Collections.DictionaryProxy<SiplacePro.Business.Types.ElectricalComponentType, SiplacePro.Business.Objects.ElectricalMeasuringCapability>(SessionInstance,this, false,  writeParams);
					}
					else
					{
						_fieldCapabilities = new SiplacePro.Architecture.Collections.DictionaryProxy<SiplacePro.Business.Types.ElectricalComponentType, SiplacePro.Business.Objects.ElectricalMeasuringCapability>(SessionInstance,this,SiplacePro.Types.AssociationId.ElectricalMeasuringCapabilities_m_spCapabilities,false, writeParams);

						_fieldCapabilities.DictionaryAdding += new SiplacePro.Architecture.Collections.DictionaryChangeEvent(this.OnCapabilitiesAdding);
						_fieldCapabilities.DictionaryRemoving += new SiplacePro.Architecture.Collections.DictionaryChangeEvent(this.OnCapabilitiesRemoving);
						_fieldCapabilities.DictionaryClearing += new SiplacePro.Architecture.Collections.DictionaryChangeEvent(this.OnCapabilitiesClearing);
					}
					// First load: every incoming entry is added. A null incoming map leaves the
					// new dictionary empty.
					if (data.Capabilities_Int != null)
					{
						foreach (KeyValuePair<int, SiplaceData.Business.Objects.ElectricalMeasuringCapability> entry in data.Capabilities_Int)
						{
							// The wire key is an int and is cast to the enum. C# accepts the cast
							// even for an int that has no named enum member.
							SiplacePro.Business.Types.ElectricalComponentType item = (SiplacePro.Business.Types.ElectricalComponentType)entry.Key;
							SiplaceData.Business.Objects.ElectricalMeasuringCapability value = entry.Value;

							// Looks up an existing capability proxy for this data or creates one,
							// placing it under the dictionary and its association.
							SiplacePro.Business.Objects.ElectricalMeasuringCapability oValue = SiplacePro.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<SiplaceData.Business.Objects.ElectricalMeasuringCapability, SiplacePro.Business.Objects.ElectricalMeasuringCapability>(SessionInstance, value, _fieldCapabilities, SiplacePro.Types.AssociationId.ElectricalMeasuringCapabilities_m_spCapabilities, false);
							// Index -1 is passed for every entry, both here and in the reconcile
							// branch below.
							_fieldCapabilities.AddInternal(item, oValue, -1);
						}
					}
				}
				else
				{
					if (data.Capabilities_Int != null)
					{
						Dictionary<SiplacePro.Business.Types.ElectricalComponentType, SiplaceData.Business.Objects.ElectricalMeasuringCapability> dictToBeAdded;
						// Reconciling an existing map: the helper returns the entries to drop and,
						// through dictToBeAdded, the keys whose values are to be taken from the
						// incoming data.
						Dictionary<SiplacePro.Business.Types.ElectricalComponentType, SiplacePro.Business.Objects.ElectricalMeasuringCapability> dictToBeRemoved = SiplacePro.Architecture.Collections.CollectionHelper.GetItemsToBeRemovedPrimiveKeyEnum(_fieldCapabilities, data.Capabilities_Int, out dictToBeAdded);
						foreach (KeyValuePair<int, SiplaceData.Business.Objects.ElectricalMeasuringCapability> entry in data.Capabilities_Int)
						{
							SiplacePro.Business.Types.ElectricalComponentType item = (SiplacePro.Business.Types.ElectricalComponentType)entry.Key;
							SiplaceData.Business.Objects.ElectricalMeasuringCapability value = entry.Value;

							SiplacePro.Business.Objects.ElectricalMeasuringCapability oValue = SiplacePro.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<SiplaceData.Business.Objects.ElectricalMeasuringCapability, SiplacePro.Business.Objects.ElectricalMeasuringCapability>(SessionInstance, value, _fieldCapabilities, SiplacePro.Types.AssociationId.ElectricalMeasuringCapabilities_m_spCapabilities, false);
							// Example: the map holds keys {2, 5}, the incoming data holds {5, 7},
							// and the helper returns 2 to remove and 5 in dictToBeAdded. Key 7 is
							// missing, so it is added. Key 5 is present and flagged, so it is
							// removed and added again with the new proxy. Key 2 is dropped in the
							// loop after this one.
							if (!_fieldCapabilities.ContainsKey(item))
							{
								_fieldCapabilities.AddInternal(item, oValue, -1);
							}
							else
							{
								// A key that is present but not in dictToBeAdded keeps its current
								// value. The proxy fetched for it above is not stored.
								if (dictToBeAdded.ContainsKey(item))
								{
									_fieldCapabilities.RemoveInternal(item);
									_fieldCapabilities.AddInternal(item, oValue, -1);
								}
							}
						}
						foreach (KeyValuePair<SiplacePro.Business.Types.ElectricalComponentType, SiplacePro.Business.Objects.ElectricalMeasuringCapability> entry in dictToBeRemoved)
						{
							_fieldCapabilities.RemoveInternal(entry.Key);
						}
						// A second pass, run after every removal is done. Each removed value that
						// is not null is parented to the map again and registered in the
						// sub-object cache again.
						foreach (KeyValuePair<SiplacePro.Business.Types.ElectricalComponentType, SiplacePro.Business.Objects.ElectricalMeasuringCapability> entry in dictToBeRemoved)
						{
							if (entry.Value != null)
							{
								entry.Value.SetParent(_fieldCapabilities, false, true);
								entry.Value.AddToServerObjectSubObjectCache(_fieldCapabilities);
							}
						} 
					}
					else    // capabilitiesIsNull=true
					{
						// A null incoming map empties the local one, whereas on a first load null
						// simply leaves the dictionary empty.
						_fieldCapabilities.ClearInternal();
					}
				}

                // Resource objects are registered in the static cache after each full load, in the
                // same way as after deserialization.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
				UpdateObjectType(SiplacePro.Types.ObjectType.ElectricalMeasuringCapabilities);
				// The completion hook runs once the OID, base fields, map and object type are all
				// set, and before IsLoaded is set back to true.
				OnLoadDataComplete(data);
			  
				//Set isLoaded = true to prevent update notifications
				IsLoaded = true;                   
			}
		}
		#endregion

		#region Overrides

		/// <summary>
		/// Fetches fresh data by OID, parent id and server object id, then hands it to LoadData. It
		/// uses the same retry loop as the constructors. An already loaded resource object is not
		/// changed, because LoadData returns early for it.
		/// </summary>
		public override void Reload()
		{
			if (Logger.Logger.IsDebugEnabled)
			{
				Logger.Logger.DoLog("Starting ElectricalMeasuringCapabilities.Reload()");
			}

			int retryAttempt = 0;
			lock (LockObject)
			{
				while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							SiplacePro.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
							continue;
						}

						SiplaceData.Business.Objects.ElectricalMeasuringCapabilities data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
						LoadData(data);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException ce)
					{
						SiplacePro.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
						SiplacePro.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.Logger.DoLog("ElectricalMeasuringCapabilities.Reload(): Got exception!", Logger.Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}
		#endregion

		#region Dictionary Event Handlers

		/// <summary>
		/// Called when an entry is added to a non-resource map. Inside a transaction it checks that
		/// the value belongs to this session and sends the int key with the capability's OID to the
		/// server. The cast assumes args.Value is an ElectricalMeasuringCapability. It always
		/// returns -1.
		/// </summary>
		private long OnCapabilitiesAdding(Object sender, SiplacePro.Architecture.Collections.DictionaryChangeArgs args)
		{
			long lOid = -1;

			using (SiplacePro.Architecture.Objects.TransactionScope trans = new SiplacePro.Architecture.Objects.TransactionScope(SessionInstance))
			{
				this.ValidateObjectSessionInstances(args.Value);
				lock (LockObject)
				{
					GetChannel().Capabilities_IntAdd_Long(OID_Long, ParentId_Long, ServerObjectId, (int)args.Key, ((SiplacePro.Business.Objects.ElectricalMeasuringCapability)args.Value).OID_Long);
				}
				// Commit comes last. If the validation or the channel call throws, Commit is
				// skipped and the using block disposes the scope without committing.
				trans.Commit();
			}

			return lOid;
		}

		/// <summary>
		/// Sends only the int key to the server for removal, with no session check on a value. It
		/// returns -1.
		/// </summary>
		private long OnCapabilitiesRemoving(Object sender, SiplacePro.Architecture.Collections.DictionaryChangeArgs args)
		{
			long lOid = -1;

			using (SiplacePro.Architecture.Objects.TransactionScope trans = new SiplacePro.Architecture.Objects.TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().Capabilities_IntRemove_Long(OID_Long, ParentId_Long, ServerObjectId, (int)args.Key);
				}
				trans.Commit();
			}

			return lOid;
		}

		/// <summary>
		/// Asks the server to clear the whole map for this object in one call, and returns -1.
		/// </summary>
		private long OnCapabilitiesClearing(Object sender, SiplacePro.Architecture.Collections.DictionaryChangeArgs args)
		{
			long lOid = -1;

			using (SiplacePro.Architecture.Objects.TransactionScope trans = new SiplacePro.Architecture.Objects.TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().Capabilities_IntClear_Long(OID_Long, ParentId_Long, ServerObjectId);
				}
				trans.Commit();
			}

			return lOid;
		}

		#endregion Dictionary Event Handlers

		#region Members


		/// <summary>
		/// Returns the live map, which can be null when no load has completed. On a non-resource
		/// instance, adds, removes and clears made through it reach the server through the three
		/// handlers above.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("ElectricalComponentType", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Enum, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ElectricalMeasuringCapabilityCollection_Token1)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("ElectricalMeasuringCapability", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ElectricalMeasuringCapabilityCollection_Token2)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Map of capabilites per electrical component type.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public SiplacePro.Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ElectricalComponentType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ElectricalMeasuringCapability> Capabilities { get { return _fieldCapabilities; } }
 
		#endregion Members

		#region Internal Methods

		/// <summary>
		/// Tells the server that the association stored in _aid has changed, sending the enum as an
		/// int and ServerObjectId as the first argument. It uses the same retry loop as Reload.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.Logger.IsDebugEnabled)
			{
				Logger.Logger.DoLog("Starting ElectricalMeasuringCapabilities.OnUpdatedAssociation()");
			}

			int retryAttempt = 0;
			lock (LockObject)
			{
				while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							SiplacePro.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
							continue;
						}

						GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, (int)_aid);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException ce)
					{
						SiplacePro.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
						SiplacePro.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.Logger.DoLog("ElectricalMeasuringCapabilities.OnUpdatedAssociation(): Got exception!", Logger.Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// A channel is requested from SessionManager by interface name and session each time it is
		/// needed, and no channel is kept in a field.
		/// </summary>
		private SiplaceService.Business.Objects.IElectricalMeasuringCapabilities GetChannel()
		{
			return SiplacePro.Architecture.Objects.SessionManager.GetChannel<SiplaceService.Business.Objects.IElectricalMeasuringCapabilities>("IElectricalMeasuringCapabilities", this.SessionInstance);
		}

		/// <summary>
		/// Exposes the same service channel that the handlers and the retry loops use.
		/// </summary>
		object SiplacePro.Architecture.Interfaces.IProxy.GetProxy()
		{
			return GetChannel();
		}

		internal override void ProcessCreateNotification(SiplaceData.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			// Create notifications are routed by the association id number. Notifications for any
			// other association go to the custom hook.
			switch (notificationCreate.AID_Int)
			{
				case 844: //AID_ElectricalMeasuringCapabilities_m_spCapabilities
					_fieldCapabilities.ProcessCreateNotification(notificationCreate);
					break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
			}
		}

		/// <summary>
		/// The dictionary gets the first chance at the deletion. The custom hook is asked only when
		/// the dictionary reports it did not handle it.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			if (_fieldCapabilities.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}

			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Each update packet is handed to the custom hook in turn. Nothing in this class changes
		/// the map from update packets.
		/// </summary>
		internal override void ProcessUpdateNotification(SiplaceData.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			foreach (SiplaceData.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int version = packet.Version;
				SiplacePro.Types.PropertyId propertyId = (SiplacePro.Types.PropertyId)packet.PropertyId_Int;

				OnCustomProcessUpdateNotification(packet);
			}
		}

		/// <summary>
		/// The int overloads widen to long, which loses no value, and forward to the long version.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override SiplacePro.Architecture.Interfaces.IObject FindObject(int nOid)
		{
			return FindObject((long)nOid);
		}

        /// <summary>
        /// Wraps InternalFindObject with logging. The finally block logs whether or not debug
        /// logging is on, and it logs "did not find" even when an exception is being rethrown,
        /// because oReturn is still null then.
        /// </summary>
        public override SiplacePro.Architecture.Interfaces.IObject FindObject(long nOid)
		{
			SiplacePro.Architecture.Interfaces.IObject oReturn = null;
			if (Logger.Logger.IsDebugEnabled)
			{
				Logger.Logger.DoLog("Starting ElectricalMeasuringCapabilities[{1}]:FindObject({0})", nOid, this.OID_Long);
			}

			try
			{
				oReturn = this.InternalFindObject(nOid);
				return oReturn;
			}
			catch (Exception ex)
			{
				Logger.Logger.DoLog("ElectricalMeasuringCapabilities.FindObject(): Got exception!", Logger.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (oReturn != null)
				{
					Logger.Logger.DoLog("ElectricalMeasuringCapabilities[{2}].FindObject({0}) found object type: {1}", nOid, oReturn.GetType().Name, this.OID_Long);
				}
				else
				{
					Logger.Logger.DoLog("ElectricalMeasuringCapabilities[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
				}
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override SiplacePro.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}
        /// <summary>
        /// Same logging wrapper as FindObject, but the search goes through the deep variant of the
        /// internal lookup.
        /// </summary>
        public override SiplacePro.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
		{
			SiplacePro.Architecture.Interfaces.IObject oReturn = null;
			if (Logger.Logger.IsDebugEnabled)
			{
				Logger.Logger.DoLog("Starting ElectricalMeasuringCapabilities[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
			}

			try
			{
				oReturn = this.InternalFindObjectDeep(nOid);
				return oReturn;
			}
			catch (Exception ex)
			{
				Logger.Logger.DoLog("ElectricalMeasuringCapabilities.FindObjectDeep(): Got exception!", Logger.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (oReturn != null)
				{
					Logger.Logger.DoLog("ElectricalMeasuringCapabilities[{2}].FindObjectDeep({0}) found object type: {1}", nOid, oReturn.GetType().Name, this.OID_Long);
				}
				else
				{
					Logger.Logger.DoLog("ElectricalMeasuringCapabilities[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
				}
			}
		}

		/// <summary>
		/// The null check has to come before the try, because the finally block reads
		/// dictServerObjects.Count and would throw there instead.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<SiplacePro.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

			if (Logger.Logger.IsDebugEnabled)
			{
				Logger.Logger.DoLog("Starting ElectricalMeasuringCapabilities[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
			}
			try
			{
				this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.Logger.DoLog("ElectricalMeasuringCapabilities.GetChildServerObjects(): Got exception!", Logger.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.Logger.DoLog("ElectricalMeasuringCapabilities[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
			}
		}

		/// <summary>
		/// Checks the list for null up front, then fills it through the internal walk and logs any
		/// failure before rethrowing.
		/// </summary>
		public override void GetChildSubObjects(List<SiplacePro.Architecture.Interfaces.IObject> childObjects)
		{
			if (childObjects == null) throw new ArgumentNullException("childObjects");

			try
			{
				this.InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.Logger.DoLog("ElectricalMeasuringCapabilities.GetChildSubObjects(): Got exception!", Logger.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override SiplacePro.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}
        
        /// <summary>
        /// Logging wrapper for the server-object search. Its finally block logs in the same way as
        /// FindObject.
        /// </summary>
        public override SiplacePro.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
		{
			SiplacePro.Architecture.Interfaces.IObject oReturn = null;
			if (Logger.Logger.IsDebugEnabled)
			{
				Logger.Logger.DoLog("Starting ElectricalMeasuringCapabilities[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
			}

			try
			{
				oReturn = this.InternalFindServerObject(nServerObjectId);
				return oReturn;
			}
			catch (Exception ex)
			{
				Logger.Logger.DoLog("ElectricalMeasuringCapabilities.FindServerObject(): Got exception!", Logger.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (oReturn != null)
				{
					Logger.Logger.DoLog("ElectricalMeasuringCapabilities[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, oReturn.GetType().Name, this.OID_Long);
				}
				else
				{
					Logger.Logger.DoLog("ElectricalMeasuringCapabilities[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
				}
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Always logs the result in finally, and that result is false when an exception escapes.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool bReferenced = false;
			if (Logger.Logger.IsDebugEnabled)
			{
				Logger.Logger.DoLog("Starting ElectricalMeasuringCapabilities[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
			}

			try
			{
				bReferenced = this.InternalIsReferencedInHierarchy(nOid);
				return bReferenced;
			}
			catch (Exception ex)
			{
				Logger.Logger.DoLog("ElectricalMeasuringCapabilities.IsReferencedInHierarchy(): Got exception!", Logger.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.Logger.DoLog("ElectricalMeasuringCapabilities[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferenced, this.OID_Long);
			}
		}

		/// <summary>
		/// Only the first property of the undo operation is read. Whatever the custom hook returns
		/// is written back into that undo property.
		/// </summary>
		void SiplacePro.Architecture.Interfaces.IUndo.Undo(SiplacePro.Architecture.Rollback.UndoOperation operation)
		{
			SiplacePro.Architecture.Rollback.UndoProperty undoProperty = operation[0];
			SiplacePro.Types.PropertyId propertyId = undoProperty.Id;
			object value = undoProperty.Value;
			value = OnCustomUndo(propertyId, value);
			undoProperty.Value = value;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override SiplacePro.Architecture.Interfaces.IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}
        /// <summary>
        /// Search order: this object, then the dictionary itself, then anything found under the
        /// dictionary, and finally the custom hook. The first match wins.
        /// </summary>
        public override SiplacePro.Architecture.Interfaces.IObject InternalFindObject(long nOid)
        {
            SiplacePro.Architecture.Interfaces.IObject oReturn;
            try
			{
				if(this.OID_Long == nOid)
				{
					oReturn = this;
					return oReturn;
				}

				SiplacePro.Architecture.Interfaces.IObject oTemp = null;

				if(_fieldCapabilities != null)
				{
					if(_fieldCapabilities.OID_Long == nOid)
					{
						oReturn = _fieldCapabilities;
						return oReturn;
					}
					else
					{
						oTemp = ((SiplacePro.Architecture.Interfaces.InternalIObject)_fieldCapabilities).InternalFindObject(nOid);
						if(oTemp != null)
						{
							oReturn = oTemp;
							return oReturn;
						}
					}
				}

				oTemp = this.OnInternalFindObject(nOid);
				oReturn = oTemp;
			}
			catch(Exception ex)
			{
				Logger.Logger.DoLog("ElectricalMeasuringCapabilities.InternalFindObject(): Got exception!", Logger.Logger.LogLevel.Error, ex);
				throw;
			}
            return oReturn;
        }
    
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override SiplacePro.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

		/// <summary>
		/// Same order as InternalFindObject, except that the dictionary and the hook are asked
		/// through their deep variants.
		/// </summary>
		public override SiplacePro.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				SiplacePro.Architecture.Interfaces.IObject oReturn = null;
				if (this.OID_Long == nOid)
				{
					return this;
				}

				if (_fieldCapabilities != null)
				{
					if (_fieldCapabilities.OID_Long == nOid)
					{
						return _fieldCapabilities;
					}
					else
					{
						oReturn = ((SiplacePro.Architecture.Interfaces.InternalIObject)_fieldCapabilities).InternalFindObjectDeep(nOid);
						if (oReturn != null)
						{
							return oReturn;
						}
					}
				}

				oReturn = this.OnInternalFindObjectDeep(nOid);

				return oReturn;
			}
			catch (Exception ex)
			{
				Logger.Logger.DoLog("ElectricalMeasuringCapabilities.InternalFindObjectDeep(): Got exception!", Logger.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override SiplacePro.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

        /// <summary>
        /// Unlike the other lookups, this one never compares the argument with this object's own
        /// id. It asks the dictionary and then the hook.
        /// </summary>
        public override SiplacePro.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				SiplacePro.Architecture.Interfaces.IObject oReturn = null;

				if (_fieldCapabilities != null)
				{
					oReturn = ((SiplacePro.Architecture.Interfaces.InternalIObject)_fieldCapabilities).InternalFindServerObject(nServerObjectId);
					if (oReturn != null)
					{
						return oReturn;
					}
				}

				oReturn = OnInternalFindServerObject(nServerObjectId);

				return oReturn;
			}
			catch (Exception ex)
			{
				Logger.Logger.DoLog("ElectricalMeasuringCapabilities.InternalFindServerObject(): Got exception!", Logger.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// The level is raised before descending, so the dictionary and the hook both see the child
		/// level. For example, a call with 0 passes 1 to both. A resource dictionary is skipped.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<SiplacePro.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				nHierarchyLevel++;

				if (_fieldCapabilities != null && !_fieldCapabilities.IsResourceObject)
				{
					((SiplacePro.Architecture.Interfaces.InternalIObject)_fieldCapabilities).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.Logger.DoLog("ElectricalMeasuringCapabilities.InternalGetChildServerObjects(): Got exception!", Logger.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// This object is added before its descendants, so it comes ahead of them in the list. A
		/// dictionary that is a resource or a named object is not walked.
		/// </summary>
		public override void InternalGetChildSubObjects(List<SiplacePro.Architecture.Interfaces.IObject> childObjects)
		{
			try
			{
				childObjects.Add(this);

				if (_fieldCapabilities != null && !_fieldCapabilities.IsResourceObject && !_fieldCapabilities.IsNamedObject)
				{
					((SiplacePro.Architecture.Interfaces.InternalIObject)_fieldCapabilities).InternalGetChildSubObjects(childObjects);
				}

				this.OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.Logger.DoLog("ElectricalMeasuringCapabilities.InternalGetChildSubObjects(): Got exception!", Logger.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Returns true as soon as the OID matches this object, the dictionary, or anything beneath
		/// the dictionary. Otherwise the custom hook gives the answer.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				if (this.OID_Long == nOid)
				{
					return true;
				}
				if (_fieldCapabilities != null)
				{
					if (_fieldCapabilities.OID_Long == nOid)
					{
						return true;
					}
					else
					{
						if (((SiplacePro.Architecture.Interfaces.InternalIObject)_fieldCapabilities).InternalIsReferencedInHierarchy(nOid))
						{
							return true;
						}
					}
				}

				return this.OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.Logger.DoLog("ElectricalMeasuringCapabilities.InternalIsReferencedInHierarchy(): Got exception!", Logger.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion
	}
}
