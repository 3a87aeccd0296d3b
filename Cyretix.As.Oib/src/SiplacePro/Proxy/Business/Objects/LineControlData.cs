/*
 * LineControlData is a client-side proxy that mirrors a remote ILineControlData object as three
 * Identity-keyed dictionaries: download data, next-manufactured data and device connection
 * information. Data arrives as a data contract, either from the channel's Create or Reload_Long
 * calls or from a parent, and LoadData either builds each dictionary or merges the contract into
 * it. Local edits in a non-resource object's dictionaries raise Adding, Removing and Clearing
 * events, and the On... handlers forward each change to the channel inside a TransactionScope.
 * Server notifications are routed by association id to the matching dictionary, and the search and
 * hierarchy methods walk this object, then the three dictionaries in a fixed order, then a custom
 * hook. LockObject guards loading and every channel call, and SessionInstance supplies the
 * channel, caches, OID map, retry limit and liveness flag.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using Cyretix.As.Oib.Common.Proxy.Logging;

	/// <summary>
	/// Proxy object for server class ILineControlData. 
	/// </summary>
	[System.Serializable]
	public sealed class LineControlData: NonServerObjectBase    , IDeserializationCallback, IProxy, IUndo
	{
		
		/// <summary>
		/// Maps proxy Identity keys to DownloadData proxies. It stays null until a
		/// dictionary-building constructor or the first LoadData creates it, so the search and
		/// hierarchy methods check it for null while the notification routers do not.
		/// </summary>
		private DictionaryProxy<Identity, DownloadData> _fieldDownloadData;
		
		/// <summary>
		/// Same shape as the download dictionary, holding NextManufacturedData values; it is
		/// created and merged by the same steps and is always visited second.
		/// </summary>
		private DictionaryProxy<Identity, NextManufacturedData> _fieldNextManufacturedData;
		
		/// <summary>
		/// Holds a DeviceConnectionInfo per Identity key and is the third and last dictionary
		/// visited by every search, route and merge.
		/// </summary>
		private DictionaryProxy<Identity, DeviceConnectionInfo> _fieldConnectionInformation;

		/// <summary>
		/// Called after deserialization finished
		/// </summary>
		/// <param name="sender">Sender that called this method</param>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// The session is assigned before the cache step below, which reads _session and skips
			// registration when it is null.
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			
			// Only resource objects go into the static non-server cache, keyed by OID_Long; other
			// objects are left out of it after deserialization.
			if(_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			
			// Parent links are restored last, after any cache registration has used this object's
			// OID.
			this.SetParentsAfterDeserialization();
		}

		/// <summary>
		/// Initializes LineControlData object.
		/// </summary>
		[System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use LineControlData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public LineControlData()
		{
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LineControlData()");
			}

			// Counts failed attempts. The helpers below receive it by reference and may advance
			// it, and the while condition ends the loop once it reaches the session's
			// MaxNumberOfRetryAttempts.
			int nRetryCounter = 0;

			// Holding LockObject for the whole loop keeps this load from interleaving with
			// LoadData, Reload or the change handlers on the same object.
			lock(LockObject)
			{
				while(nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// When the session is neither known alive nor initializing, this pass
						// makes a liveness check instead of a service call, and the loop tries
						// again afterwards.
						if(false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
						}
						else
						{
							// Create returns a fresh data contract that LoadData turns into this
							// object's OID and dictionaries; IsServiceAlive is set only after that
							// succeeds.
							LoadData(GetChannel().Create());
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch(System.ServiceModel.CommunicationException ex)
					{
						// Communication failures are passed to the shared handler with the
						// counter. If the counter reaches the limit, the loop ends with no
						// exception and LoadData never ran, so the dictionaries stay null.
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
					}
					catch(System.Exception ex)
					{
						// Any other exception is logged and rethrown at once, with no retry, so
						// construction fails.
						Logger.DoLog("LineControlData(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}
		
		/// <summary>
		/// Initializes LineControlData object.
		/// </summary>
		public LineControlData(Session session) : 
				base(session)
		{
			// Same retry loop as the parameterless constructor. The difference is that the session
			// comes from the argument through base(session), so the session's retry limit and
			// liveness flag govern this loop.
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LineControlData(ProxyArch.Session session)");
			}

			int nRetryCounter = 0;

			lock(LockObject)
			{
				while(nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
						}
						else
						{
							LoadData(GetChannel().Create());
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch(System.ServiceModel.CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
					}
					catch(System.Exception ex)
					{
						Logger.DoLog("LineControlData(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}
		
		/// <summary>
		/// Initializes LineControlData object.
		/// </summary>
		internal LineControlData(Contracts.Data.Business.Objects.LineControlData data, IObject parent, Session session) : 
				base(session)
		{
			// The order is parent first, then data, then the parent's sub-object cache, so the
			// cache entry is added only after OID and dictionaries are loaded.
			this.SetParent(parent, false, true);
			
			LoadData(data);
			
			AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// Initializes LineControlData object.
		/// </summary>
		internal LineControlData(Contracts.Data.Business.Objects.LineControlData data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Session session) : 
				base(session)
		{
			this.SetParent(parent, false, true);
			
			LoadData(data);
			// The association id is stored after loading. OnUpdatedAssociation later sends it,
			// cast to int, to tell the server which association of the parent changed.
			_aid = aid;
			
			AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// Initializes LineControlData object.
		/// </summary>
		internal LineControlData(IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session) 
				: base(session, notificationCreate)
		{
			// Builds the object from a server create notification, so no data contract is loaded:
			// the three dictionaries are created empty and wired here instead of in LoadData.
			this.SetParent(parent, false, true);
			
			this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.LineControlData);
			
			// Any update packets carried with the create notification are handled before the
			// dictionaries exist; ProcessUpdateNotification sends each packet only to the custom
			// hook.
			if(notificationCreate.NotificationUpdate != null)
			{
				this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			
			// Each dictionary receives its own list holding a single false entry; the three lists
			// are never shared between dictionaries.
			List<bool> smartProxyStackStack  = new List<bool>();
			smartProxyStackStack.Add(false);
			// Tying the dictionary to its association id and attaching the three handlers means
			// local adds, removes and clears are forwarded to the channel.
			_fieldDownloadData = new DictionaryProxy<Identity, DownloadData>(this.SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.LineControlData_m_spDownloadData, false, smartProxyStackStack);
			_fieldDownloadData.DictionaryAdding += new DictionaryChangeEvent(this.OnDownloadDataAdding);
			_fieldDownloadData.DictionaryRemoving += new DictionaryChangeEvent(this.OnDownloadDataRemoving);
			_fieldDownloadData.DictionaryClearing += new DictionaryChangeEvent(this.OnDownloadDataClearing);
			List<bool> smartProxyStackStack1  = new List<bool>();
			smartProxyStackStack1.Add(false);
			_fieldNextManufacturedData = new DictionaryProxy<Identity, NextManufacturedData>(this.SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.LineControlData_m_spNextManufacturedData, false, smartProxyStackStack1);
			_fieldNextManufacturedData.DictionaryAdding += new DictionaryChangeEvent(this.OnNextManufacturedDataAdding);
			_fieldNextManufacturedData.DictionaryRemoving += new DictionaryChangeEvent(this.OnNextManufacturedDataRemoving);
			_fieldNextManufacturedData.DictionaryClearing += new DictionaryChangeEvent(this.OnNextManufacturedDataClearing);
			List<bool> smartProxyStackStack2  = new List<bool>();
			smartProxyStackStack2.Add(false);
			_fieldConnectionInformation = new DictionaryProxy<Identity, DeviceConnectionInfo>(this.SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.LineControlData_m_spConnectionInformation, false, smartProxyStackStack2);
			_fieldConnectionInformation.DictionaryAdding += new DictionaryChangeEvent(this.OnConnectionInformationAdding);
			_fieldConnectionInformation.DictionaryRemoving += new DictionaryChangeEvent(this.OnConnectionInformationRemoving);
			_fieldConnectionInformation.DictionaryClearing += new DictionaryChangeEvent(this.OnConnectionInformationClearing);
			// Marks the object loaded. For a resource object this also makes any later LoadData
			// return without merging.
			IsLoaded = true;
			
			// Registration happens last, after the dictionaries and IsLoaded are in place.
			AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// Initializes LineControlData object.
		/// </summary>
		internal LineControlData(IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Session session) : 
				base(session)
		{
			// Creates an empty, loaded object for a known association without a data contract; the
			// steps are those of the notification constructor, without update processing and with
			// the association id kept.
			this.SetParent(parent, false, true);
			
			this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.LineControlData);
			
			List<bool> smartProxyStackStack  = new List<bool>();
			smartProxyStackStack.Add(false);
			_fieldDownloadData = new DictionaryProxy<Identity, DownloadData>(this.SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.LineControlData_m_spDownloadData, false, smartProxyStackStack);
			_fieldDownloadData.DictionaryAdding += new DictionaryChangeEvent(this.OnDownloadDataAdding);
			_fieldDownloadData.DictionaryRemoving += new DictionaryChangeEvent(this.OnDownloadDataRemoving);
			_fieldDownloadData.DictionaryClearing += new DictionaryChangeEvent(this.OnDownloadDataClearing);
			List<bool> smartProxyStackStack1  = new List<bool>();
			smartProxyStackStack1.Add(false);
			_fieldNextManufacturedData = new DictionaryProxy<Identity, NextManufacturedData>(this.SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.LineControlData_m_spNextManufacturedData, false, smartProxyStackStack1);
			_fieldNextManufacturedData.DictionaryAdding += new DictionaryChangeEvent(this.OnNextManufacturedDataAdding);
			_fieldNextManufacturedData.DictionaryRemoving += new DictionaryChangeEvent(this.OnNextManufacturedDataRemoving);
			_fieldNextManufacturedData.DictionaryClearing += new DictionaryChangeEvent(this.OnNextManufacturedDataClearing);
			List<bool> smartProxyStackStack2  = new List<bool>();
			smartProxyStackStack2.Add(false);
			_fieldConnectionInformation = new DictionaryProxy<Identity, DeviceConnectionInfo>(this.SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.LineControlData_m_spConnectionInformation, false, smartProxyStackStack2);
			_fieldConnectionInformation.DictionaryAdding += new DictionaryChangeEvent(this.OnConnectionInformationAdding);
			_fieldConnectionInformation.DictionaryRemoving += new DictionaryChangeEvent(this.OnConnectionInformationRemoving);
			_fieldConnectionInformation.DictionaryClearing += new DictionaryChangeEvent(this.OnConnectionInformationClearing);
			// Kept for OnUpdatedAssociation, which is the only place in this class that reads it.
			_aid = aid;
			IsLoaded = true;
			
			AddToServerObjectSubObjectCache(parent);
		}
		
		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// Contracts of any other type make the as-cast yield null, and the call then does
			// nothing, with no error.
			Contracts.Data.Business.Objects.LineControlData specificData = data as Contracts.Data.Business.Objects.LineControlData;
			
			if(specificData != null)
			{
				LoadData(specificData);
			}
		}
		
		internal void LoadData(Contracts.Data.Business.Objects.LineControlData data)
		{
			// The whole load, including all three merges and the cache registrations, runs under
			// LockObject, so a concurrent change handler or reload waits for it.
			lock(LockObject)
			{
				// The OID is read from data here before any check, so a null data contract fails
				// at this line.
				Logger.DoLog("Loading LineControlData with OID: {0}", data.OID_Long);
				
				// A resource object is loaded once: after its first successful load, later calls
				// return here and the dictionaries are not merged again.
				if(IsLoaded && IsResourceObject)
				{
					return;
				}
				// IsLoaded is false for the duration of the load and set true only at the end; if
				// any step throws, it stays false.
				IsLoaded = false;
				
				// A negative OID that has an entry in the session's MapOids is replaced by the
				// mapped id, and the contract itself is changed. For example, data.OID_Long = -5
				// with MapOids[-5] = 1200 gives this object OID 1200, and so does data.OID_Long
				// afterwards. A negative OID with no entry is kept as is.
				if(data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				SetOid(data.OID_Long);
				
				// The base load runs after the OID is set and before the dictionaries are built,
				// so dictionary values are created for an object whose OID is already final.
				base.LoadData(data);
				
				// Registered under the final OID from the mapping step, not the negative one the
				// contract may have arrived with.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
				
				// First load: the dictionary is created and filled. Later loads take the merge
				// branch below instead.
				if(_fieldDownloadData == null)
				{
					List<bool> smartProxyStackStack  = new List<bool>();
					smartProxyStackStack.Add(false);
					
					// A resource object's dictionary is created without an association id or
					// handlers, so edits to it are not forwarded through this class's On...
					// handlers.
					if(IsResourceObject)
					{
						_fieldDownloadData = new DictionaryProxy<Identity, DownloadData>(SessionInstance, this, false, smartProxyStackStack);
					}
					else
					{
						_fieldDownloadData = new DictionaryProxy<Identity, DownloadData>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.LineControlData_m_spDownloadData, false, smartProxyStackStack);
						_fieldDownloadData.DictionaryAdding += new DictionaryChangeEvent(this.OnDownloadDataAdding);
						_fieldDownloadData.DictionaryRemoving += new DictionaryChangeEvent(this.OnDownloadDataRemoving);
						_fieldDownloadData.DictionaryClearing += new DictionaryChangeEvent(this.OnDownloadDataClearing);
					}
					
					// A null collection in the contract leaves the new dictionary empty. Otherwise
					// each pair is converted and added with AddInternal.
					if(data.DownloadData != null)
					{
						foreach(KeyValuePair<Contracts.Data.Architecture.Objects.Identity, Contracts.Data.Business.Objects.DownloadData> itemLoopVariable0 in data.DownloadData)
						{
							Contracts.Data.Architecture.Objects.Identity dataKey = itemLoopVariable0.Key;
							// The contract key is turned into a proxy Identity by the session's
							// identity cache; only a non-null result is used below.
							Identity collectionKey = SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(dataKey);
							
							Contracts.Data.Business.Objects.DownloadData dataValue = itemLoopVariable0.Value;
							// The value proxy is obtained with the dictionary as its owner and the
							// DownloadData association id. This happens even when the key turns
							// out null, in which case the pair is then skipped.
							DownloadData collectionValue = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.DownloadData, DownloadData>(SessionInstance, dataValue, _fieldDownloadData, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.LineControlData_m_spDownloadData, false);
							
							if(collectionKey != null)
							{
								_fieldDownloadData.AddInternal(collectionKey, collectionValue);
							}
						}
					}
				}
				else
				{
					//Remove obsolete elements
					if(data.DownloadData != null)
					{
						// The merge works in three steps: the entries to drop are computed from
						// the current dictionary and the incoming data before anything changes,
						// then incoming pairs are added or replaced, and the computed entries are
						// removed last.
						List<Identity> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemoved<Contracts.Data.Architecture.Objects.Identity, Contracts.Data.Business.Objects.DownloadData, Identity, DownloadData>(ref _fieldDownloadData, data.DownloadData);
						
						//Add new elements
						foreach(KeyValuePair<Contracts.Data.Architecture.Objects.Identity, Contracts.Data.Business.Objects.DownloadData> itemLoopVariable0 in data.DownloadData)
						{
							Contracts.Data.Architecture.Objects.Identity dataKey = itemLoopVariable0.Key;
							Identity collectionKey = SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(dataKey);
							
							Contracts.Data.Business.Objects.DownloadData dataValue = itemLoopVariable0.Value;
							DownloadData collectionValue = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.DownloadData, DownloadData>(SessionInstance, dataValue, _fieldDownloadData, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.LineControlData_m_spDownloadData, false);
							
							if(collectionKey != null)
							{
								// Each key is looked up before acting, so an unchanged pair costs
								// no remove and add.
								bool isKeyAvailable = _fieldDownloadData.ContainsKey(collectionKey);
								
								// An existing key whose stored value differs (by !=) from the
								// incoming proxy is replaced by a remove then an add. Trace: the
								// dictionary holds B mapped to y, and the data brings B with z and
								// C with w. B is replaced by z, C is added as new, and a key whose
								// value matches is left alone.
								if(isKeyAvailable && collectionValue != _fieldDownloadData[collectionKey])
								{
									_fieldDownloadData.RemoveInternal(collectionKey);
									_fieldDownloadData.AddInternal(collectionKey, collectionValue);
								}
								else if(!isKeyAvailable)
								{
									// A key not yet present is added, so the dictionary ends up
									// holding every incoming pair with a non-null key.
									_fieldDownloadData.AddInternal(collectionKey, collectionValue);
								}
							}
						}
						
						//Remove Garbage
						foreach(Identity key in itemsToBeRemoved)
						{
							// Stale keys are removed only after the add loop, using the list
							// computed before it.
							_fieldDownloadData.RemoveInternal(key);
						}
					}
					else
					{
						// A null collection in the contract empties the dictionary. An empty but
						// non-null collection takes the merge path above instead.
						_fieldDownloadData.ClearInternal();
					}
				}
				
				// Same create-or-merge steps as for download data, with the NextManufacturedData
				// association id and handlers.
				if(_fieldNextManufacturedData == null)
				{
					List<bool> smartProxyStackStack  = new List<bool>();
					smartProxyStackStack.Add(false);
					
					if(IsResourceObject)
					{
						_fieldNextManufacturedData = new DictionaryProxy<Identity, NextManufacturedData>(SessionInstance, this, false, smartProxyStackStack);
					}
					else
					{
						_fieldNextManufacturedData = new DictionaryProxy<Identity, NextManufacturedData>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.LineControlData_m_spNextManufacturedData, false, smartProxyStackStack);
						_fieldNextManufacturedData.DictionaryAdding += new DictionaryChangeEvent(this.OnNextManufacturedDataAdding);
						_fieldNextManufacturedData.DictionaryRemoving += new DictionaryChangeEvent(this.OnNextManufacturedDataRemoving);
						_fieldNextManufacturedData.DictionaryClearing += new DictionaryChangeEvent(this.OnNextManufacturedDataClearing);
					}
					
					if(data.NextManufacturedData != null)
					{
						foreach(KeyValuePair<Contracts.Data.Architecture.Objects.Identity, Contracts.Data.Business.Objects.NextManufacturedData> itemLoopVariable0 in data.NextManufacturedData)
						{
							Contracts.Data.Architecture.Objects.Identity dataKey = itemLoopVariable0.Key;
							Identity collectionKey = SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(dataKey);
							
							Contracts.Data.Business.Objects.NextManufacturedData dataValue = itemLoopVariable0.Value;
							NextManufacturedData collectionValue = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.NextManufacturedData, NextManufacturedData>(SessionInstance, dataValue, _fieldNextManufacturedData, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.LineControlData_m_spNextManufacturedData, false);
							
							if(collectionKey != null)
							{
								_fieldNextManufacturedData.AddInternal(collectionKey, collectionValue);
							}
						}
					}
				}
				else
				{
					//Remove obsolete elements
					if(data.NextManufacturedData != null)
					{
						List<Identity> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemoved<Contracts.Data.Architecture.Objects.Identity, Contracts.Data.Business.Objects.NextManufacturedData, Identity, NextManufacturedData>(ref _fieldNextManufacturedData, data.NextManufacturedData);
						
						//Add new elements
						foreach(KeyValuePair<Contracts.Data.Architecture.Objects.Identity, Contracts.Data.Business.Objects.NextManufacturedData> itemLoopVariable0 in data.NextManufacturedData)
						{
							Contracts.Data.Architecture.Objects.Identity dataKey = itemLoopVariable0.Key;
							Identity collectionKey = SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(dataKey);
							
							Contracts.Data.Business.Objects.NextManufacturedData dataValue = itemLoopVariable0.Value;
							NextManufacturedData collectionValue = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.NextManufacturedData, NextManufacturedData>(SessionInstance, dataValue, _fieldNextManufacturedData, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.LineControlData_m_spNextManufacturedData, false);
							
							if(collectionKey != null)
							{
								bool isKeyAvailable = _fieldNextManufacturedData.ContainsKey(collectionKey);
								
								if(isKeyAvailable && collectionValue != _fieldNextManufacturedData[collectionKey])
								{
									_fieldNextManufacturedData.RemoveInternal(collectionKey);
									_fieldNextManufacturedData.AddInternal(collectionKey, collectionValue);
								}
								else if(!isKeyAvailable)
								{
									_fieldNextManufacturedData.AddInternal(collectionKey, collectionValue);
								}
							}
						}
						
						//Remove Garbage
						foreach(Identity key in itemsToBeRemoved)
						{
							_fieldNextManufacturedData.RemoveInternal(key);
						}
					}
					else
					{
						_fieldNextManufacturedData.ClearInternal();
					}
				}
				
				// Same create-or-merge steps again for connection information, the last of the
				// three dictionaries to load.
				if(_fieldConnectionInformation == null)
				{
					List<bool> smartProxyStackStack  = new List<bool>();
					smartProxyStackStack.Add(false);
					
					if(IsResourceObject)
					{
						_fieldConnectionInformation = new DictionaryProxy<Identity, DeviceConnectionInfo>(SessionInstance, this, false, smartProxyStackStack);
					}
					else
					{
						_fieldConnectionInformation = new DictionaryProxy<Identity, DeviceConnectionInfo>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.LineControlData_m_spConnectionInformation, false, smartProxyStackStack);
						_fieldConnectionInformation.DictionaryAdding += new DictionaryChangeEvent(this.OnConnectionInformationAdding);
						_fieldConnectionInformation.DictionaryRemoving += new DictionaryChangeEvent(this.OnConnectionInformationRemoving);
						_fieldConnectionInformation.DictionaryClearing += new DictionaryChangeEvent(this.OnConnectionInformationClearing);
					}
					
					if(data.ConnectionInformation != null)
					{
						foreach(KeyValuePair<Contracts.Data.Architecture.Objects.Identity, Contracts.Data.Business.Objects.DeviceConnectionInfo> itemLoopVariable0 in data.ConnectionInformation)
						{
							Contracts.Data.Architecture.Objects.Identity dataKey = itemLoopVariable0.Key;
							Identity collectionKey = SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(dataKey);
							
							Contracts.Data.Business.Objects.DeviceConnectionInfo dataValue = itemLoopVariable0.Value;
							DeviceConnectionInfo collectionValue = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.DeviceConnectionInfo, DeviceConnectionInfo>(SessionInstance, dataValue, _fieldConnectionInformation, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.LineControlData_m_spConnectionInformation, false);
							
							if(collectionKey != null)
							{
								_fieldConnectionInformation.AddInternal(collectionKey, collectionValue);
							}
						}
					}
				}
				else
				{
					//Remove obsolete elements
					if(data.ConnectionInformation != null)
					{
						List<Identity> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemoved<Contracts.Data.Architecture.Objects.Identity, Contracts.Data.Business.Objects.DeviceConnectionInfo, Identity, DeviceConnectionInfo>(ref _fieldConnectionInformation, data.ConnectionInformation);
						
						//Add new elements
						foreach(KeyValuePair<Contracts.Data.Architecture.Objects.Identity, Contracts.Data.Business.Objects.DeviceConnectionInfo> itemLoopVariable0 in data.ConnectionInformation)
						{
							Contracts.Data.Architecture.Objects.Identity dataKey = itemLoopVariable0.Key;
							Identity collectionKey = SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(dataKey);
							
							Contracts.Data.Business.Objects.DeviceConnectionInfo dataValue = itemLoopVariable0.Value;
							DeviceConnectionInfo collectionValue = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.DeviceConnectionInfo, DeviceConnectionInfo>(SessionInstance, dataValue, _fieldConnectionInformation, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.LineControlData_m_spConnectionInformation, false);
							
							if(collectionKey != null)
							{
								bool isKeyAvailable = _fieldConnectionInformation.ContainsKey(collectionKey);
								
								if(isKeyAvailable && collectionValue != _fieldConnectionInformation[collectionKey])
								{
									_fieldConnectionInformation.RemoveInternal(collectionKey);
									_fieldConnectionInformation.AddInternal(collectionKey, collectionValue);
								}
								else if(!isKeyAvailable)
								{
									_fieldConnectionInformation.AddInternal(collectionKey, collectionValue);
								}
							}
						}
						
						//Remove Garbage
						foreach(Identity key in itemsToBeRemoved)
						{
							_fieldConnectionInformation.RemoveInternal(key);
						}
					}
					else
					{
						_fieldConnectionInformation.ClearInternal();
					}
				}
				
				// Together with the early return at the top, this means a resource object enters
				// the static cache once, fully populated, on its first load.
				if(IsResourceObject)
				{
					//Register static Object AFTER all initialization
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}
				
				// The object type is fixed on every load, including merges, so the type is correct
				// whichever path created this object.
				UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.LineControlData);
				
				// The completion hook sees the contract while IsLoaded is still false.
				OnLoadDataComplete(data);
				
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Reloads the LineControlData object from the server
		/// </summary>
		public override void Reload()
		{
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LineControlData.Reload()");
			}

			// Same retry scheme as the constructors: the counter is advanced only through the
			// helpers, and exhausting it ends the loop without an exception.
			int nRetryCounter = 0;

			lock(LockObject)
			{
				while(nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
						}
						else
						{
							// The server object is addressed by this object's OID, its parent id
							// and the server object id.
							Contracts.Data.Business.Objects.LineControlData data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
							// For a resource object that is already loaded, LoadData returns at
							// once, so a reload fetches data but leaves the dictionaries
							// unchanged.
							LoadData(data);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch(System.ServiceModel.CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
					}
					catch(System.Exception ex)
					{
						Logger.DoLog("LineControlData.Reload(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Raised by the download dictionary before an entry is added; the handler forwards the add
		/// to the server. It always returns -1, as no new OID is produced here.
		/// </summary>
		private long OnDownloadDataAdding(object sender, DictionaryChangeArgs args)
		{
			long newOID = -1;
			
			using(TransactionScope scope = new TransactionScope(SessionInstance))
			{
				// Key and value are checked against this object's session before the channel call;
				// a check that fails ends the handler before anything is sent.
				ValidateObjectSessionInstances((Identity)args.Key);
				ValidateObjectSessionInstances(args.Value);
				
				lock(LockObject)
				{
					// The channel gets the key and the value as OIDs. The casts fail with
					// InvalidCastException if the key is not an Identity or the value not a
					// DownloadData.
					GetChannel().DownloadDataAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((Identity)args.Key).OID_Long, ((DownloadData)args.Value).OID_Long);
				}
				
				// Commit is reached only after the channel call returns. If the call throws, the
				// scope is disposed without commit.
				scope.Commit();
			}
			return newOID;
		}
		
		/// <summary>
		/// Forwards a removal: only the key's OID is sent, no value, and nothing is validated
		/// first.
		/// </summary>
		private long OnDownloadDataRemoving(object sender, DictionaryChangeArgs args)
		{
			long newOID = -1;
			
			using(TransactionScope scope = new TransactionScope(SessionInstance))
			{
				lock(LockObject)
				{
					GetChannel().DownloadDataRemove_Long(OID_Long, ParentId_Long, ServerObjectId, ((Identity)args.Key).OID_Long);
				}
				
				scope.Commit();
			}
			return newOID;
		}
		
		/// <summary>
		/// Forwards a clear: only the owning object's ids are sent, with no key or value.
		/// </summary>
		private long OnDownloadDataClearing(object sender, DictionaryChangeArgs args)
		{
			long newOID = -1;
			
			using(TransactionScope scope = new TransactionScope(SessionInstance))
			{
				lock(LockObject)
				{
					GetChannel().DownloadDataClear_Long(OID_Long, ParentId_Long, ServerObjectId);
				}
				
				scope.Commit();
			}
			return newOID;
		}
		
		/// <summary>
		/// Same add forwarding as for download data, with the value cast to NextManufacturedData
		/// and sent through NextManufacturedDataAdd_Long.
		/// </summary>
		private long OnNextManufacturedDataAdding(object sender, DictionaryChangeArgs args)
		{
			long newOID = -1;
			
			using(TransactionScope scope = new TransactionScope(SessionInstance))
			{
				ValidateObjectSessionInstances((Identity)args.Key);
				ValidateObjectSessionInstances(args.Value);
				
				lock(LockObject)
				{
					GetChannel().NextManufacturedDataAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((Identity)args.Key).OID_Long, ((NextManufacturedData)args.Value).OID_Long);
				}
				
				scope.Commit();
			}
			return newOID;
		}
		
		/// <summary>
		/// Forwards removal of one next-manufactured entry by its key OID, under the lock and
		/// inside a committed scope.
		/// </summary>
		private long OnNextManufacturedDataRemoving(object sender, DictionaryChangeArgs args)
		{
			long newOID = -1;
			
			using(TransactionScope scope = new TransactionScope(SessionInstance))
			{
				lock(LockObject)
				{
					GetChannel().NextManufacturedDataRemove_Long(OID_Long, ParentId_Long, ServerObjectId, ((Identity)args.Key).OID_Long);
				}
				
				scope.Commit();
			}
			return newOID;
		}
		
		/// <summary>
		/// Forwards clearing of the next-manufactured dictionary; like the other clear handlers it
		/// returns -1.
		/// </summary>
		private long OnNextManufacturedDataClearing(object sender, DictionaryChangeArgs args)
		{
			long newOID = -1;
			
			using(TransactionScope scope = new TransactionScope(SessionInstance))
			{
				lock(LockObject)
				{
					GetChannel().NextManufacturedDataClear_Long(OID_Long, ParentId_Long, ServerObjectId);
				}
				
				scope.Commit();
			}
			return newOID;
		}
		
		/// <summary>
		/// Same add forwarding for connection information: the key is validated, and then the
		/// value, which must be a DeviceConnectionInfo, is sent by OID.
		/// </summary>
		private long OnConnectionInformationAdding(object sender, DictionaryChangeArgs args)
		{
			long newOID = -1;
			
			using(TransactionScope scope = new TransactionScope(SessionInstance))
			{
				ValidateObjectSessionInstances((Identity)args.Key);
				ValidateObjectSessionInstances(args.Value);
				
				lock(LockObject)
				{
					GetChannel().ConnectionInformationAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((Identity)args.Key).OID_Long, ((DeviceConnectionInfo)args.Value).OID_Long);
				}
				
				scope.Commit();
			}
			return newOID;
		}
		
		/// <summary>
		/// Forwards removal of one connection-information entry by its key OID.
		/// </summary>
		private long OnConnectionInformationRemoving(object sender, DictionaryChangeArgs args)
		{
			long newOID = -1;
			
			using(TransactionScope scope = new TransactionScope(SessionInstance))
			{
				lock(LockObject)
				{
					GetChannel().ConnectionInformationRemove_Long(OID_Long, ParentId_Long, ServerObjectId, ((Identity)args.Key).OID_Long);
				}
				
				scope.Commit();
			}
			return newOID;
		}
		
		/// <summary>
		/// Forwards clearing of the connection-information dictionary to the server.
		/// </summary>
		private long OnConnectionInformationClearing(object sender, DictionaryChangeArgs args)
		{
			long newOID = -1;
			
			using(TransactionScope scope = new TransactionScope(SessionInstance))
			{
				lock(LockObject)
				{
					GetChannel().ConnectionInformationClear_Long(OID_Long, ParentId_Long, ServerObjectId);
				}
				
				scope.Commit();
			}
			return newOID;
		}
		
		/// <summary>
		/// DownloadData (read-only)
		/// </summary>
		/// <returns>DictionaryProxy</returns>
		[Documentation(@"Use")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("Identity", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Identity, PropertyId.DownloadDataCollection_Token1)]
		[CollectionType("DownloadData", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.DownloadDataCollection_Token2)]
		[PropertyStereoType(PropertyType.Collection)]
		public DictionaryProxy<Identity, DownloadData> DownloadData
		{
			get
			{
				// Returns the field as is: null until created, and for a resource object a
				// dictionary with no change handlers, whose edits this class does not forward.
				return _fieldDownloadData;
			}
		}
		
		/// <summary>
		/// NextManufacturedData (read-only)
		/// </summary>
		/// <returns>DictionaryProxy</returns>
		[Documentation(@"Use")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("Identity", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Identity, PropertyId.NextManufacturedDataCollection_Token1)]
		[CollectionType("NextManufacturedData", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.NextManufacturedDataCollection_Token2)]
		[PropertyStereoType(PropertyType.Collection)]
		public DictionaryProxy<Identity, NextManufacturedData> NextManufacturedData
		{
			get
			{
				// Same rules as DownloadData: it may be null before the first load.
				return _fieldNextManufacturedData;
			}
		}
		
		/// <summary>
		/// Contains the connection information for each DownloadableDevice (Station, Printer....) (read-only)
		/// </summary>
		/// <returns>DictionaryProxy</returns>
		[Documentation(@"Contains the connection information for each DownloadableDevice (Station, Printer....)")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("Identity", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Identity, PropertyId.DeviceConnectionInfoCollection_Token1)]
		[CollectionType("DeviceConnectionInfo", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.DeviceConnectionInfoCollection_Token2)]
		[PropertyStereoType(PropertyType.Collection)]
		public DictionaryProxy<Identity, DeviceConnectionInfo> ConnectionInformation
		{
			get
			{
				// Same rules as the other two dictionary properties.
				return _fieldConnectionInformation;
			}
		}

		/// <summary>
		/// Invoked when association is updated.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
		    if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LineControlData.OnUpdatedAssociation()");
			}
			
			
			// Uses the same retry and liveness scheme as Reload; a failure other than a
			// communication or socket error is rethrown without retry.
			int nRetryCounter = 0;
			
			lock(LockObject)
			{
				while(nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
						}
						else
						{
				            // ServerObjectId is passed in both the first and third positions, with
				            // ParentId_Long between them, and the stored association id is sent as
				            // an int.
				            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int) _aid);
			
				            SessionInstance.IsServiceAlive = true;
				            break;
						}
					}
					catch(System.ServiceModel.CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
					}
					catch(System.Exception ex)
					{
						Logger.DoLog("LineControlData.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}
		
		private Contracts.Service.Business.Objects.ILineControlData GetChannel()
		{
		    // The channel is fetched from the session manager on every call, by contract name and
		    // this object's session, so each channel call here uses that session's current
		    // channel.
		    return SessionManager.GetChannel<Contracts.Service.Business.Objects.ILineControlData>("ILineControlData", SessionInstance);
		}

		object IProxy.GetProxy()
		{
			// Exposes the typed service channel, the same one the handlers and reload use.
			return GetChannel();
		}

        internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
			// Routes a create notification by its association id to the one matching dictionary;
			// it requires the dictionaries to exist already. Any other id goes to the custom hook.
			switch(notificationCreate.AID_Int)
			{
				case (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.LineControlData_m_spDownloadData:
					_fieldDownloadData.ProcessCreateNotification(notificationCreate);
					return;
				case (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.LineControlData_m_spNextManufacturedData:
					_fieldNextManufacturedData.ProcessCreateNotification(notificationCreate);
					return;
				case (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.LineControlData_m_spConnectionInformation:
					_fieldConnectionInformation.ProcessCreateNotification(notificationCreate);
					return;
				default:
					OnCustomProcessCreateNotification(notificationCreate);
					return;
			}
        }

		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			// The first dictionary that claims the OID ends the search, in the fixed order
			// download, next-manufactured, connection information, and then the custom hook
			// decides.
			if(_fieldDownloadData.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			if(_fieldNextManufacturedData.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			if(_fieldConnectionInformation.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			//nDeleteSubObjectOid must be checked by someone else.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// Every packet goes to the custom hook, because the switch has no property cases for
			// this type.
			foreach(Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				long packetVersion = packet.Version;
				Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = (Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId) packet.PropertyId_Int;

					switch(propertyId)
					{
					default:
						OnCustomProcessUpdateNotification(packet);
						break;
					}
			}
		}

		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			// The int OID is widened to long and passed to the long overload, so both overloads
			// give the same result.
			return this.FindObject((long) nOid);
		}

		/// <summary>
		/// Finds an object with a matching OID.
		/// </summary>
		/// <param name="nOid">A oid to match</param>
		/// <returns>A matching object. Null if no match found.</returns>
		public override IObject FindObject(long nOid)
		{
			// Stays null if the search throws, so the finally block then logs "did not find"
			// before the exception propagates.
			IObject result = null;
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LineControlData[{1}]:FindObject({0})", nOid, this.OID_Long);
			}
			
			try
			{
				// The search itself is InternalFindObject; this wrapper only adds logging and
				// rethrows.
				result = InternalFindObject(nOid);
				
			}
			catch(System.Exception ex)
			{
				Logger.DoLog("LineControlData.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// This result logging runs on every call, whether or not debug logging is enabled.
				if(result != null)
				{
					Logger.DoLog("LineControlData[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, this.OID_Long);
				}
				else
				{
					Logger.DoLog("LineControlData[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
				}
			}
			return result;
		}

		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return this.FindObjectDeep((long) nOid);
		}

		/// <summary>
		/// Finds an object with a matching OID in the child hierarchy.
		/// </summary>
		/// <param name="nOid">A object id to match</param>
		/// <returns>A matching object. Null if no match found.</returns>
		public override IObject FindObjectDeep(long nOid)
		{
			// Same wrapper as FindObject, around the deep search.
			IObject result = null;
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LineControlData[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
			}
			
			try
			{
				result = InternalFindObjectDeep(nOid);
				
			}
			catch(System.Exception ex)
			{
				Logger.DoLog("LineControlData.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if(result != null)
				{
					Logger.DoLog("LineControlData[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, this.OID_Long);
				}
				else
				{
					Logger.DoLog("LineControlData[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
				}
			}
			return result;
		}
		
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// A null dictionary is rejected before any logging or search.
			if(dictServerObjects == null)
			{
				throw new System.ArgumentNullException("dictServerObjects");
			}
			
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LineControlData[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
			}
			
			try
			{
				// Results are collected into the caller's dictionary; nothing is returned.
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(System.Exception ex)
			{
				Logger.DoLog("LineControlData.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// Logs the dictionary's count after the search, which includes any entries it held
				// before the call.
				Logger.DoLog("LineControlData[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
			}
		}
		
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// The null check lives here, because InternalGetChildSubObjects adds to the list
			// without one.
			if(childObjects == null)
			{
				throw new System.ArgumentNullException("childObjects");
			}
			
			

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch(System.Exception ex)
			{
				Logger.DoLog("LineControlData.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return this.FindServerObject((long) nServerObjectId);
		}
		
		/// <summary>
		/// Finds an server object with a matching id.
		/// </summary>
		/// <param name="nServerObjectId">A server object id to match</param>
		/// <returns>A matching object. Null if no match found.</returns>
		public override IObject FindServerObject(long nServerObjectId)
		{
			// Same logging wrapper as FindObject, around the server-object search.
			IObject result = null;
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LineControlData[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
			}
			
			try
			{
				result = InternalFindServerObject(nServerObjectId);
				
			}
			catch(System.Exception ex)
			{
				Logger.DoLog("LineControlData.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if(result != null)
				{
					Logger.DoLog("LineControlData[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, this.OID_Long);
				}
				else
				{
					Logger.DoLog("LineControlData[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
				}
			}
			return result;
		}
		
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return this.IsReferencedInHierarchy((long) nOid);
		}

		/// <summary>
		/// Checks whether an object with a matching OID is referenced in the hierarchy.
		/// </summary>
		/// <param name="nOid">A object id to match</param>
		/// <returns>True if the object is referenced.</returns>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			// Defaults to false, which is also what the finally block logs if the check throws.
			bool result = false;
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LineControlData[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
			}
			
			try
			{
				result = InternalIsReferencedInHierarchy(nOid);
			}
			catch(System.Exception ex)
			{
				Logger.DoLog("LineControlData.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("LineControlData[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, this.OID_Long);
			}
			return result;
		}
		
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first entry of the operation is used; the custom hook may replace its
			// value, and the result is written back to that entry.
			Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = operation[0].Id;
			object propertyValue = operation[0].Value;
			propertyValue = OnCustomUndo(propertyId, propertyValue);
			operation[0].Value = propertyValue;
		}

		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return this.InternalFindObject((long) nOid);
		}

		/// <summary>
		/// Searches object hierarchy for an OID.
		/// </summary>
		/// <param name="nOid">A OID to match</param>
		/// <returns>IObject or null of not found</returns>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				// The search order is this object, then each dictionary by its own OID, then that
				// dictionary's contents, then the next dictionary, and finally the hook; the first
				// match wins. For example, an OID equal to the connection-information dictionary's
				// OID is returned only after both earlier dictionaries and their contents find
				// nothing.
				if(OID_Long == nOid)
				{
					return this;
				}

				IObject findResult = null;
				
				// A dictionary that is still null is skipped rather than searched.
				if(_fieldDownloadData != null)
				{
					if(_fieldDownloadData.OID_Long == nOid)
					{
						return _fieldDownloadData;
					}
					findResult = ((InternalIObject)_fieldDownloadData).InternalFindObject(nOid);
					if(findResult != null)
					{
						return findResult;
					}
				}
				if(_fieldNextManufacturedData != null)
				{
					if(_fieldNextManufacturedData.OID_Long == nOid)
					{
						return _fieldNextManufacturedData;
					}
					findResult = ((InternalIObject)_fieldNextManufacturedData).InternalFindObject(nOid);
					if(findResult != null)
					{
						return findResult;
					}
				}
				if(_fieldConnectionInformation != null)
				{
					if(_fieldConnectionInformation.OID_Long == nOid)
					{
						return _fieldConnectionInformation;
					}
					findResult = ((InternalIObject)_fieldConnectionInformation).InternalFindObject(nOid);
					if(findResult != null)
					{
						return findResult;
					}
				}
				// Reached only when no dictionary matched; the hook's result, possibly null, is
				// returned as is.
				findResult = OnInternalFindObject(nOid);
				return findResult;
				
			}
			catch(System.Exception ex)
			{
				Logger.DoLog("LineControlData.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return this.InternalFindObjectDeep((long) nOid);
		}

		/// <summary>
		/// Searches whole object hierarchy for an OID.
		/// </summary>
		/// <param name="nOid">A OID to match</param>
		/// <returns>IObject or null of not found</returns>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				IObject findResult;
				
				// Same visiting order as InternalFindObject, but it calls the deep search on each
				// dictionary.
				if(OID_Long == nOid)
				{
					return this;
				}

				if(_fieldDownloadData != null)
				{
					if(_fieldDownloadData.OID_Long == nOid)
					{
						return _fieldDownloadData;
					}
					findResult = ((InternalIObject)_fieldDownloadData).InternalFindObjectDeep(nOid);
					if(findResult != null)
					{
						return findResult;
					}
				}
				if(_fieldNextManufacturedData != null)
				{
					if(_fieldNextManufacturedData.OID_Long == nOid)
					{
						return _fieldNextManufacturedData;
					}
					findResult = ((InternalIObject)_fieldNextManufacturedData).InternalFindObjectDeep(nOid);
					if(findResult != null)
					{
						return findResult;
					}
				}
				if(_fieldConnectionInformation != null)
				{
					if(_fieldConnectionInformation.OID_Long == nOid)
					{
						return _fieldConnectionInformation;
					}
					findResult = ((InternalIObject)_fieldConnectionInformation).InternalFindObjectDeep(nOid);
					if(findResult != null)
					{
						return findResult;
					}
				}
				findResult = OnInternalFindObjectDeep(nOid);
				return findResult;
				
			}
			catch(System.Exception ex)
			{
				Logger.DoLog("LineControlData.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return this.InternalFindServerObject((long) nServerObjectId);
		}

		/// <summary>
		/// Searches whole object hierarchy for a server object id.
		/// </summary>
		/// <param name="nServerObjectId">A server object id to match</param>
		/// <returns>IObject or null of not found</returns>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				IObject findResult;
				
				// Unlike the OID searches, this one never compares this object's or the
				// dictionaries' own ids: it only delegates to the dictionaries and then to the
				// hook.
				if(_fieldDownloadData != null)
				{
					findResult = ((InternalIObject)_fieldDownloadData).InternalFindServerObject(nServerObjectId);
					if(findResult != null)
					{
						return findResult;
					}
				}
				if(_fieldNextManufacturedData != null)
				{
					findResult = ((InternalIObject)_fieldNextManufacturedData).InternalFindServerObject(nServerObjectId);
					if(findResult != null)
					{
						return findResult;
					}
				}
				if(_fieldConnectionInformation != null)
				{
					findResult = ((InternalIObject)_fieldConnectionInformation).InternalFindServerObject(nServerObjectId);
					if(findResult != null)
					{
						return findResult;
					}
				}
				findResult = OnInternalFindServerObject(nServerObjectId);
				return findResult;
				
			}
			catch(System.Exception ex)
			{
				Logger.DoLog("LineControlData.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised once before descending, so all three dictionaries and the
				// hook get the same level. A call with 0 passes 1 to each child.
				nHierarchyLevel++;
				
				// Resource dictionaries are not descended into.
				if(_fieldDownloadData != null && !_fieldDownloadData.IsResourceObject)
				{
					((InternalIObject)_fieldDownloadData).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if(_fieldNextManufacturedData != null && !_fieldNextManufacturedData.IsResourceObject)
				{
					((InternalIObject)_fieldNextManufacturedData).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if(_fieldConnectionInformation != null && !_fieldConnectionInformation.IsResourceObject)
				{
					((InternalIObject)_fieldConnectionInformation).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(System.Exception ex)
			{
				Logger.DoLog("LineControlData.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object is added before its children, so the list is in parent-first order.
				childObjects.Add(this);
				// Dictionaries that are resource or named objects are left out of the sub-object
				// walk.
				if(_fieldDownloadData != null && !_fieldDownloadData.IsResourceObject && !_fieldDownloadData.IsNamedObject)
				{
					((InternalIObject)_fieldDownloadData).InternalGetChildSubObjects(childObjects);
				}
				if(_fieldNextManufacturedData != null && !_fieldNextManufacturedData.IsResourceObject && !_fieldNextManufacturedData.IsNamedObject)
				{
					((InternalIObject)_fieldNextManufacturedData).InternalGetChildSubObjects(childObjects);
				}
				if(_fieldConnectionInformation != null && !_fieldConnectionInformation.IsResourceObject && !_fieldConnectionInformation.IsNamedObject)
				{
					((InternalIObject)_fieldConnectionInformation).InternalGetChildSubObjects(childObjects);
				}
				OnInternalGetChildSubObjects(childObjects);
			}
			catch(System.Exception ex)
			{
				Logger.DoLog("LineControlData.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return this.InternalIsReferencedInHierarchy((long) nOid);
		}
		
		/// <summary>
		/// Checks whether an object with a matching OID is referenced in the hierarchy.
		/// </summary>
		/// <param name="nOid">A object id to match</param>
		/// <returns>True if the object is referenced.</returns>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// True as soon as this object, a dictionary's own OID or anything inside a
				// dictionary matches, checked in the same order as the searches.
				if(OID_Long == nOid)
				{
					return true;
				}

				if(_fieldDownloadData != null)
				{
					if(_fieldDownloadData.OID_Long == nOid)
					{
						return true;
					}
					if(((InternalIObject)_fieldDownloadData).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				if(_fieldNextManufacturedData != null)
				{
					if(_fieldNextManufacturedData.OID_Long == nOid)
					{
						return true;
					}
					if(((InternalIObject)_fieldNextManufacturedData).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				if(_fieldConnectionInformation != null)
				{
					if(_fieldConnectionInformation.OID_Long == nOid)
					{
						return true;
					}
					if(((InternalIObject)_fieldConnectionInformation).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				// Reached only when nothing above matched; the custom hook gives the final answer.
				return OnInternalIsReferencedInHierarchy(nOid);
				
			}
			catch(System.Exception ex)
			{
				Logger.DoLog("LineControlData.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
	}
}
