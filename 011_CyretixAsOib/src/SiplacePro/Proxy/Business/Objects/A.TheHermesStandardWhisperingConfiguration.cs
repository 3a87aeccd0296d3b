using System;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
/// <summary>
/// Business object: TheHermesStandardWhisperingConfiguration
/// <para></para><para>Switches the HERMES board whispering on and off</para>
/// <para> </para>
/// </summary>
	[System.Serializable()]
	public sealed class TheHermesStandardWhisperingConfiguration : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{


// --- Begin Custom constructors --- //

void OnSetCustomTheHermesStandardPortNumber_IntBusinessRuleCheck(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType lane, int portNumber)
{
	// This runs after SetCustomTheHermesStandardPortNumber commits. Lane and port number are not
	// used; only BusinessRuleReload is called.
	BusinessRuleReload();
}

		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			// The session has to be set first, because the cache registration below reads
			// _session.
			SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);

		    // Only resource objects go into the static cache. A null session skips the
		    // registration.
		    if (_session != null &&
		        IsResourceObject)
		    {
		        _session.ObjectCache.AddStaticNonServer(OID, this);
		    }

            // Parents are restored last, after session and cache are in place.
            SetParentsAfterDeserialization();
		}

		// Local private field to store property's value
		private bool _fieldIsActivated = false;
			// Local private field to store property's value
		private bool _fieldUseDefaultPorts = true;
		// Local private field to store property's value
		private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TheHermesStandardWhisperingLaneConfiguration> _fieldCustomPortConfiguration;

		/// <summary>
		/// Empty default Constructor
		/// </summary>
		/// <exception cref="System.Exception">Throws exception if fails to get response from server.</exception>
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.System.Exceptions.ObjectCacheException">Throws exception if trying to add an existing object.</exception>
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.System.Exceptions.NullPointerException">Throws exception if trying to access a non-existing object.</exception>
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.System.Exceptions.InvalidObjectTypeException">Throws exception if trying to cast an object to a wrong type.</exception>
		[System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use TheHermesStandardWhisperingConfiguration(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public TheHermesStandardWhisperingConfiguration() 
		{
		    // Only the start message depends on IsDebugEnabled. Error logging is unconditional.
		    if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
		    {
		        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting TheHermesStandardWhisperingConfiguration()");
		    }

			// This retry rule is shared by every remote call in this class. The loop ends once
			// retryAttempts reaches MaxNumberOfRetryAttempts. ForceCheckAlive and
			// HandleCommunicationError both take retryAttempts by ref and decide how far it
			// advances.
			var retryAttempts = 0;
			while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// While the session is neither alive nor initializing, no call is made. The
					// liveness check runs instead and the loop starts over.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
						continue;
					}

					// The parameterless constructor has the server create the object and loads the
					// returned data.
					LoadData(GetChannel().Create());

					// A successful call marks the session alive again, so later calls skip the
					// liveness check.
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (System.ServiceModel.CommunicationException ex)
				{
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException ex)
				{
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
				}
				catch (Exception e)
				{
					// Any failure other than a communication or socket error is logged and
					// rethrown at once, without a retry.
					Logger.DoLog("TheHermesStandardWhisperingConfiguration(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <summary>
		/// This overloaded constructor is used to specify to what SPI adapter this instance should identify with.
		/// </summary>
		/// <param name="session">
		/// The session instance of the R-Log SPI adapter we should connect to in this instance.
		/// </param>
		/// <exception cref="System.Exception">Throws exception if fails to get response from server.</exception>
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.System.Exceptions.ObjectCacheException">Throws exception if trying to add an existing object.</exception>
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.System.Exceptions.NullPointerException">Throws exception if trying to access a non-existing object.</exception>
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.System.Exceptions.InvalidObjectTypeException">Throws exception if trying to cast an object to a wrong type.</exception>
		public TheHermesStandardWhisperingConfiguration(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)			: base(session)
		{
		    if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
		    {
		        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting TheHermesStandardWhisperingConfiguration()");
		    }

			var retryAttempts = 0;
			while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
						continue;
					}

					LoadData(GetChannel().Create());

					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (System.ServiceModel.CommunicationException ex)
				{
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException ex)
				{
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
				}
				catch (Exception e)
				{
					Logger.DoLog("TheHermesStandardWhisperingConfiguration(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <summary>
		/// Internal TheHermesStandardWhisperingConfiguration Factory constructor
		/// </summary>
		/// <param name="data">The data object you wish to load the instance with</param>
		/// <param name="parent">The parent instance of this new object, null if this object doesn't have a parent</param>
		/// <param name="session">The session instance to identify with.</param>
		/// <exception cref="System.Exception">Throws exception if fails to get response from server.</exception>
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.System.Exceptions.ObjectCacheException">Throws exception if trying to add an existing object.</exception>
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.System.Exceptions.NullPointerException">Throws exception if trying to access a non-existing object.</exception>
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.System.Exceptions.InvalidObjectTypeException">Throws exception if trying to cast an object to a wrong type.</exception>
		internal TheHermesStandardWhisperingConfiguration(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TheHermesStandardWhisperingConfiguration data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) 			: base(session)
		{
			SetParent(parent, true, true);
			LoadData(data);

			// Cache registration comes last, after the parent and the data are set.
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Internal TheHermesStandardWhisperingConfiguration Factory constructor
		/// </summary>
		/// <param name="data">The data object you wish to load the instance with</param>
		/// <param name="parent">The parent instance of this new object, null if this object doesn't have a parent</param>
		/// <param name="aid">The Association Id used by the parent to resolve this member.</param>
		/// <param name="session">The session instance to identify with.</param>
		/// <exception cref="System.Exception">Throws exception if fails to get response from server.</exception>
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.System.Exceptions.ObjectCacheException">Throws exception if trying to add an existing object.</exception>
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.System.Exceptions.NullPointerException">Throws exception if trying to access a non-existing object.</exception>
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.System.Exceptions.InvalidObjectTypeException">Throws exception if trying to cast an object to a wrong type.</exception>
		internal TheHermesStandardWhisperingConfiguration(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TheHermesStandardWhisperingConfiguration data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) 			: base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);

			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Internal TheHermesStandardWhisperingConfiguration Factory constructor for new objects.
		/// </summary>
		/// <param name="parent">Parent of this object.</param>
		/// <param name="notificationCreate">The create notification from server containing any initial values this instance is to be updated with.</param>
		/// <param name="session">The session instance to identify with.</param>
		/// <exception cref="System.Exception">Throws exception if fails to get response from server.</exception>
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.System.Exceptions.ObjectCacheException">Throws exception if trying to add an existing object.</exception>
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.System.Exceptions.NullPointerException">Throws exception if trying to access a non-existing object.</exception>
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.System.Exceptions.InvalidObjectTypeException">Throws exception if trying to cast an object to a wrong type.</exception>
		internal TheHermesStandardWhisperingConfiguration(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) 			: base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			
			UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.TheHermesStandardWhisperingConfiguration);
    
      // build a full member instance.....
      if(notificationCreate.NotificationUpdate != null)
      {
        // Initial values from the create notification are applied before the collection exists.
        // They can only reach IsActivated, UseDefaultPorts or the custom update hook.
        ProcessUpdateNotification(notificationCreate.NotificationUpdate);
      }
			

			var isCollectionLoaded = new System.Collections.Generic.List<bool>();
			isCollectionLoaded.Add(false);
			// The collection is built with the association id and the change handlers, so later
			// edits reach the server. No entries are added to it here.
			_fieldCustomPortConfiguration = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TheHermesStandardWhisperingLaneConfiguration>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.TheHermesStandardWhisperingConfiguration_m_spCustomPortConfiguration, false, isCollectionLoaded);
			_fieldCustomPortConfiguration.DictionaryAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(OnCustomPortConfigurationAdding);
			_fieldCustomPortConfiguration.DictionaryRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(OnCustomPortConfigurationRemoving);
			_fieldCustomPortConfiguration.DictionaryClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(OnCustomPortConfigurationClearing);

			// The object is marked loaded without any data call. A resource object marked this way
			// ignores later LoadData calls.
			IsLoaded = true;

			// Cache registration comes last, after the collection and IsLoaded are set.
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Internal TheHermesStandardWhisperingConfiguration Factory constructor for new objects. We use this to create objects from a collection.
		/// </summary>
		/// <param name="parent">Parent of this object.</param>
		/// <param name="aid">The Association Id used by the parent to resolve this member.</param>
		/// <param name="session">The session instance to identify with.</param>
		/// <exception cref="System.Exception">Throws exception if fails to get response from server.</exception>
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.System.Exceptions.ObjectCacheException">Throws exception if trying to add an existing object.</exception>
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.System.Exceptions.NullPointerException">Throws exception if trying to access a non-existing object.</exception>
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.System.Exceptions.InvalidObjectTypeException">Throws exception if trying to cast an object to a wrong type.</exception>
		internal TheHermesStandardWhisperingConfiguration(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)			: base(session)
		{
			SetParent(parent, false, true);
			
			UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.TheHermesStandardWhisperingConfiguration);
			
      // build a full member instance.....
			
			var isCollectionLoaded = new System.Collections.Generic.List<bool>();
			isCollectionLoaded.Add(false);
			_fieldCustomPortConfiguration = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TheHermesStandardWhisperingLaneConfiguration>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.TheHermesStandardWhisperingConfiguration_m_spCustomPortConfiguration, false, isCollectionLoaded);
			_fieldCustomPortConfiguration.DictionaryAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(OnCustomPortConfigurationAdding);
			_fieldCustomPortConfiguration.DictionaryRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(OnCustomPortConfigurationRemoving);
			_fieldCustomPortConfiguration.DictionaryClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(OnCustomPortConfigurationClearing);

			// _aid is what OnUpdatedAssociation sends to the server.
			_aid = aid;


			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}
// --- End Custom constructors --- //

// --- Begin load methods manipulated to work with objects. --- //
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// Data of any other type is ignored without an error.
			var realData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TheHermesStandardWhisperingConfiguration;
			if(realData != null)
			{
				LoadData(realData);
			}
			
		}
		/// <summary>
		/// Call to reload this instance from the underlying data object
		/// </summary>
		/// <param name="data">The data object you wish to load the instance with</param>
		/// <exception cref="System.Exception">Throws exception if fails to get response from server.</exception>
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.System.Exceptions.ObjectCacheException">Throws exception if trying to add an existing object.</exception>
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.System.Exceptions.NullPointerException">Throws exception if trying to access a non-existing object.</exception>
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.System.Exceptions.InvalidObjectTypeException">Throws exception if trying to cast an object to a wrong type.</exception>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TheHermesStandardWhisperingConfiguration data)
		{
			// The object's lock is held for the whole load, so a reload and another load on this
			// instance cannot interleave. The finally block releases it even when loading throws.
			Object lockObject = LockObject;
			System.Threading.Monitor.Enter(lockObject);
			try
			{
				// A resource object that is already loaded ignores every later load, so its state
				// stays as first loaded until something resets IsLoaded.
				if (IsLoaded && IsResourceObject)
					return;
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading TheHermesStandardWhisperingConfiguration with OID: {0}", data.OID);
				// IsLoaded stays false until the last step. If anything below throws, the instance
				// is left marked as not loaded.
				IsLoaded = false;
				// Negative OIDs mark objects created locally before the server assigned an id.
				// When the session has a mapping for one, the server id replaces it in the data
				// before it is used. For example, data.OID -5 with MapOids[-5] = 812 loads as OID
				// 812. A negative OID with no mapping is kept as it is.
				if (data.OID < 0)
				{
					if (SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}
				// The OID has to be set before base.LoadData and before the cache registration on
				// the next line, which is keyed by OID.
				SetOid(data.OID);
				base.LoadData(data);
			    // The instance is registered under its final OID before the flags and the
			    // collection are filled in.
			    SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

	
			  _fieldIsActivated = data.IsActivated;
	
			  _fieldUseDefaultPorts = data.UseDefaultPorts;
	
				// The collection is built only on the first load. Later loads merge into the same
				// instance, so a caller holding CustomPortConfiguration keeps seeing current
				// entries.
				if (_fieldCustomPortConfiguration == null)
				{
				var isCollectionLoaded = new System.Collections.Generic.List<bool>();
				isCollectionLoaded.Add(false);
					// A resource object's collection is created without an association id and
					// without the change handlers, so edits to it are not forwarded to the server
					// by this object. Any other collection forwards adds, removes and clears
					// through the handlers wired below.
					if (IsResourceObject)
					{
						_fieldCustomPortConfiguration = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TheHermesStandardWhisperingLaneConfiguration>(SessionInstance, this, false, isCollectionLoaded);
					}
					else
					{
						_fieldCustomPortConfiguration = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TheHermesStandardWhisperingLaneConfiguration>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.TheHermesStandardWhisperingConfiguration_m_spCustomPortConfiguration, false, isCollectionLoaded);
						_fieldCustomPortConfiguration.DictionaryAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(OnCustomPortConfigurationAdding);
						_fieldCustomPortConfiguration.DictionaryRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(OnCustomPortConfigurationRemoving);
						_fieldCustomPortConfiguration.DictionaryClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(OnCustomPortConfigurationClearing);
					}
					// A null dictionary in the data leaves a newly built collection empty.
					if (data.CustomPortConfiguration != null)
					{
                        foreach (var kp in data.CustomPortConfiguration)
                        {
                            int key = kp.Key;
                            var value = kp.Value;
                            var instance = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TheHermesStandardWhisperingLaneConfiguration, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TheHermesStandardWhisperingLaneConfiguration>(SessionInstance, value, _fieldCustomPortConfiguration, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.TheHermesStandardWhisperingConfiguration_m_spCustomPortConfiguration, false);
                            _fieldCustomPortConfiguration.AddInternal(key, instance, -1);
                        }
					}
				}
				else
				{
					// On later loads a null dictionary in the data clears the collection, which is
					// the else branch. Otherwise the data is merged key by key.
					if (data.CustomPortConfiguration != null)
					{
						var itemsToAdd = new System.Collections.Generic.Dictionary<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TheHermesStandardWhisperingLaneConfiguration>();
						// itemsToRemove holds local entries whose keys are absent from the data.
						// Keys returned in itemsToAdd are treated below as entries to replace.
						var itemsToRemove = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType(_fieldCustomPortConfiguration, data.CustomPortConfiguration, out itemsToAdd);
                        foreach (var kp in data.CustomPortConfiguration)
                        {
                            int key = kp.Key;
                            var value = kp.Value;
                            var instanceToAdd = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TheHermesStandardWhisperingLaneConfiguration, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TheHermesStandardWhisperingLaneConfiguration>(SessionInstance, value, _fieldCustomPortConfiguration, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.TheHermesStandardWhisperingConfiguration_m_spCustomPortConfiguration, false);
                            // Each incoming key falls into one of three cases. A key not yet
                            // present is added. A present key listed in itemsToAdd is replaced.
                            // Any other present key keeps its existing entry.
                            if (!_fieldCustomPortConfiguration.ContainsKey(key))
                            {
                                _fieldCustomPortConfiguration.AddInternal(key, instanceToAdd, -1);
                            }
                            else if (itemsToAdd.ContainsKey(key))
                            {
                                // The old entry is removed before the new one is added because the
                                // collection holds one entry per lane key.
                                _fieldCustomPortConfiguration.RemoveInternal(key);
                                _fieldCustomPortConfiguration.AddInternal(key, instanceToAdd, -1);
                            }
                            else if (_fieldCustomPortConfiguration.ContainsKey(key))
                            {
			                // The primary key for association exists and the actual types are the same, 
			                // so we don't need to do anything as this is shared members.
                            }
                        }
						// Stale keys are removed only after every incoming key has been processed.
						foreach (var kp in itemsToRemove)
						{
								_fieldCustomPortConfiguration.RemoveInternal(kp.Key);
						}
						foreach (var kp in itemsToRemove)
						{
							if (kp.Value != null)
							{
								kp.Value.SetParent(_fieldCustomPortConfiguration, false, true);
								kp.Value.AddToServerObjectSubObjectCache(_fieldCustomPortConfiguration);
							}
						}
					}
					else
					{
						_fieldCustomPortConfiguration.ClearInternal();
					}
				}
				// A resource object is registered in the static cache only after its fields and
				// collection are loaded.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
				}
				UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.TheHermesStandardWhisperingConfiguration);
				// OnLoadDataComplete runs while the lock is still held and before IsLoaded becomes
				// true.
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
			finally
			{
				System.Threading.Monitor.Exit(lockObject);
			}
		}

// --- End load methods manipulated to work with objects. --- //

		/// <summary>
		/// Refreshes this instance with the values from the server.
		/// </summary>
		/// <exception cref="System.Exception">Throws exception if fails to get response from server.</exception>
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.System.Exceptions.ObjectCacheException">Throws exception if trying to add an existing object.</exception>
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.System.Exceptions.NullPointerException">Throws exception if trying to access a non-existing object.</exception>
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.System.Exceptions.InvalidObjectTypeException">Throws exception if trying to cast an object to a wrong type.</exception>
		public override void Reload()		{
		    if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
		    {
		        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting TheHermesStandardWhisperingConfiguration.Reload()");
		    }

			var retryAttempts = 0;
			while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
						continue;
					}

					var resultData = GetChannel().Reload(OID, ParentId, ServerObjectId);
					LoadData(resultData);
                            
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (System.ServiceModel.CommunicationException ex)
				{
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException ex)
				{
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
				}
				catch (Exception e)
				{
					Logger.DoLog("TheHermesStandardWhisperingConfiguration.Reload(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <exception cref="System.Net.Sockets.SocketException">Throws exception when unable to read from, or write to, the socket.</exception>
		private int OnCustomPortConfigurationAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)									
		{
			// The change handlers always return -1.
			int retVal = -1;
			using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				// Validation runs before the server call, and the value's OID is read only after
				// it passes.
				ValidateObjectSessionInstances(args.Value);
				// The key must be an int and the value a
				// TheHermesStandardWhisperingLaneConfiguration, or the casts throw
				// InvalidCastException. There is no retry loop here: a failing call propagates to
				// the collection, and the scope is disposed without a commit.
				GetChannel().CustomPortConfigurationAdd(OID, ParentId, ServerObjectId, (int)args.Key, ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TheHermesStandardWhisperingLaneConfiguration)args.Value).OID);
				transactionScope.Commit();
			}
			return retVal;
		}
		private int OnCustomPortConfigurationRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)									
		{
			int retVal = -1;
			using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				// The server removes an entry by its lane key only.
				GetChannel().CustomPortConfigurationRemove(OID, ParentId, ServerObjectId, (int)args.Key);
				transactionScope.Commit();
			}
			return retVal;
		}
		private int OnCustomPortConfigurationClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)									
		{
			int retVal = -1;
			using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				// Clearing is a single server call, not one removal per key.
				GetChannel().CustomPortConfigurationClear(OID, ParentId, ServerObjectId);
				transactionScope.Commit();
			}
			return retVal;
		}


		/// <summary>
		/// Property:IsActivated ()
		/// <para></para><para>Switches the HERMES board whispering on and off</para>
		/// <para> </para>
		/// </summary>
		/// <exception cref="System.Exception">Throws exception if fails to get response from server.</exception>
		/// <value> Expect a bool.</value>		
		[System.ComponentModel.DefaultValue(false)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Switches the HERMES board whispering on and off")]		
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]	
		public bool IsActivated
		{
			get { return _fieldIsActivated; }

			set
			{
			    // Setting the current value does nothing: no server call, no transaction and no
			    // rollback entry.
			    if (_fieldIsActivated.Equals(value))
			    {
			        return;
			    }
	
				// The whole retry loop runs inside one transaction scope, and Commit follows the
				// loop.
				using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int retryAttempts = 0;
					while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
								continue;
							}

							// The server is updated first. Only when that call returns is the old
							// value recorded for rollback and the field changed, so a failed call
							// leaves both untouched.
							GetChannel().set_IsActivated(OID, ParentId, ServerObjectId, value);

						    // RollbackManager.Set needs the old value, so it has to run before the
						    // assignment on the next line.
						    RollbackManager.Set(_fieldIsActivated, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TheHermesStandardWhisperingConfiguration_IsActivated, this);
						    _fieldIsActivated = value;

							SessionInstance.IsServiceAlive = true;

							break;
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("TheHermesStandardWhisperingConfiguration:bool IsActivated: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Property:UseDefaultPorts ()
		/// <para></para><para>Determines whether the default port configuration should be used.</para>
		/// <para> </para>
		/// </summary>
		/// <exception cref="System.Exception">Throws exception if fails to get response from server.</exception>
		/// <value> Expect a bool.</value>		
		[System.ComponentModel.DefaultValue(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Determines whether the default port configuration should be used.")]		
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]	
		public bool UseDefaultPorts
		{
			get { return _fieldUseDefaultPorts; }

			set
			{
			    // Same rule as IsActivated: an unchanged value causes no server call and no
			    // rollback entry.
			    if (_fieldUseDefaultPorts.Equals(value))
			    {
			        return;
			    }
	
				using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int retryAttempts = 0;
					while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
								continue;
							}

							// Same order as IsActivated: server call, then the rollback record of
							// the old value, then the field.
							GetChannel().set_UseDefaultPorts(OID, ParentId, ServerObjectId, value);

						    RollbackManager.Set(_fieldUseDefaultPorts, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TheHermesStandardWhisperingConfiguration_UseDefaultPorts, this);
						    _fieldUseDefaultPorts = value;

							SessionInstance.IsServiceAlive = true;

							break;
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("TheHermesStandardWhisperingConfiguration:bool UseDefaultPorts: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Property:CustomPortConfiguration ()
		/// <para></para><para>In case non default ports are used, the ports will be stored here.</para>
		/// <para></para>
		/// <para>Collection</para>
		/// <para>Result Value: RelatedObject List (OID).Add(), etc.</para>
		/// <para> </para>
		/// </summary>
		/// <exception cref="System.Exception">Throws exception if fails to get response from server.</exception>
		/// <value>Result value is type of DictionaryProxy&lt;int, TheHermesStandardWhisperingLaneConfiguration&gt;. Expect a int. Expect a BusinessObject TheHermesStandardWhisperingLaneConfiguration.</value>		
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("In case non default ports are used, the ports will be stored here.")]		
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("int", Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Int)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("TheHermesStandardWhisperingLaneConfiguration", Architecture.Attributes.CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TheHermesStandardWhisperingLaneConfiguration> CustomPortConfiguration
		{
		  get { return _fieldCustomPortConfiguration; }
		}

		/// <summary>
		/// Property:TheHermesStandardServerPortNumberLeft ()
		/// <para></para>
		/// <para></para>
		/// <para> </para>
		/// </summary>
		/// <value> Expect a int.</value>		
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]	
		public int TheHermesStandardServerPortNumberLeft
		{
			// Left and right port numbers are not kept locally. Every read is a server call,
			// retried like the others.
			get 
			{
				// Unless HandleCommunicationError throws, running out of attempts leaves this at
				// 0, and 0 is returned.
				int retVal = 0;

				int retryAttempts = 0;
				while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
							continue;
						}

						retVal = GetChannel().get_TheHermesStandardServerPortNumberLeft(OID, ParentId, ServerObjectId);

						SessionInstance.IsServiceAlive = true;

						break;
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("TheHermesStandardWhisperingConfiguration:int TheHermesStandardServerPortNumberLeft: Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}

				return retVal;	
			}
			// Unlike IsActivated, the port setters compare nothing and record no rollback value.
			// The server holds the only copy.
			set 
			{
				using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int retryAttempts = 0;
					while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
								continue;
							}

							GetChannel().set_TheHermesStandardServerPortNumberLeft(OID, ParentId, ServerObjectId, value);

							SessionInstance.IsServiceAlive = true;

							break;
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("TheHermesStandardWhisperingConfiguration:int TheHermesStandardServerPortNumberLeft: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Property:TheHermesStandardServerPortNumberRight ()
		/// <para></para>
		/// <para></para>
		/// <para> </para>
		/// </summary>
		/// <value> Expect a int.</value>		
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]	
		public int TheHermesStandardServerPortNumberRight
		{
			get 
			{
				// Unless HandleCommunicationError throws, running out of attempts leaves this at
				// 0, and 0 is returned.
				int retVal = 0;

				int retryAttempts = 0;
				while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
							continue;
						}

						retVal = GetChannel().get_TheHermesStandardServerPortNumberRight(OID, ParentId, ServerObjectId);

						SessionInstance.IsServiceAlive = true;

						break;
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("TheHermesStandardWhisperingConfiguration:int TheHermesStandardServerPortNumberRight: Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}

				return retVal;	
			}
			set 
			{
				using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int retryAttempts = 0;
					while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
								continue;
							}

							GetChannel().set_TheHermesStandardServerPortNumberRight(OID, ParentId, ServerObjectId, value);

							SessionInstance.IsServiceAlive = true;

							break;
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("TheHermesStandardWhisperingConfiguration:int TheHermesStandardServerPortNumberRight: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}


	/// <summary>
	/// Method: GetEffectiveTheHermesStandardPortNumber()
	/// <para></para>
	/// </summary>
	/// <exception cref="System.Exception">Throws exception if fails to get response from server.</exception>
	/// <param name="lane"> </param>
	/// <returns>Return value of type int</returns>
	/// <exception cref="System.Net.Sockets.SocketException">Throws exception when unable to read from, or write to, the socket.</exception>
	/// <exception cref="System.ArgumentException">Throws exception if session has not been gotten from server.</exception>
	/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.System.Objects.Session">Throws exception if Sessions have not been initalized properly.</exception>
	public int GetEffectiveTheHermesStandardPortNumber(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType lane)
	{
		// The inner loop retries only communication and socket errors. Any other error leaves the
		// loop and reaches the outer catch, which logs and rethrows it. The same applies to
		// exceptions raised by the retry helpers.
		try
		{
			// The lane is sent to the server as its underlying int value.
			var arg_lane = (int)lane;
			int returnValue;
			// Unless a retry helper throws, running out of attempts leaves this at 0, and 0 is
			// returned.
			int retVal = 0;
			// Reads also run in a transaction scope, which is committed after the loop.
			using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				int retryAttempts = 0;
				while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
							continue;
						}

						retVal = GetChannel().GetEffectiveTheHermesStandardPortNumber_Int(OID, ParentId, ServerObjectId, arg_lane);

						SessionInstance.IsServiceAlive = true;

						break;
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
					}
				}
				returnValue = retVal;
				transactionScope.Commit();
			}
			return returnValue;
		}
		catch(Exception e)
		{
			Logger.DoLog("TheHermesStandardWhisperingConfiguration.GetEffectiveTheHermesStandardPortNumber_Int(): Got exception!", Logger.LogLevel.Error, e);
			throw;
		}
	}

	/// <summary>
	/// Method: GetCustomTheHermesStandardPortNumber()
	/// <para></para>
	/// </summary>
	/// <exception cref="System.Exception">Throws exception if fails to get response from server.</exception>
	/// <param name="lane"> </param>
	/// <returns>Return value of type int</returns>
	/// <exception cref="System.Net.Sockets.SocketException">Throws exception when unable to read from, or write to, the socket.</exception>
	/// <exception cref="System.ArgumentException">Throws exception if session has not been gotten from server.</exception>
	/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.System.Objects.Session">Throws exception if Sessions have not been initalized properly.</exception>
	public int GetCustomTheHermesStandardPortNumber(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType lane)
	{
		try
		{
			var arg_lane = (int)lane;
			int returnValue;
			// Unless a retry helper throws, running out of attempts leaves this at 0, and 0 is
			// returned.
			int retVal = 0;
			using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				int retryAttempts = 0;
				while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
							continue;
						}

						retVal = GetChannel().GetCustomTheHermesStandardPortNumber_Int(OID, ParentId, ServerObjectId, arg_lane);

						SessionInstance.IsServiceAlive = true;

						break;
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
					}
				}
				returnValue = retVal;
				transactionScope.Commit();
			}
			return returnValue;
		}
		catch(Exception e)
		{
			Logger.DoLog("TheHermesStandardWhisperingConfiguration.GetCustomTheHermesStandardPortNumber_Int(): Got exception!", Logger.LogLevel.Error, e);
			throw;
		}
	}

	/// <summary>
	/// Method: SetCustomTheHermesStandardPortNumber()
	/// <para></para>
	/// </summary>
	/// <exception cref="System.Exception">Throws exception if fails to get response from server.</exception>
	/// <param name="lane"> </param>
	/// <param name="portNumber"> </param>
	/// <returns>Return value void</returns>
	/// <exception cref="System.Net.Sockets.SocketException">Throws exception when unable to read from, or write to, the socket.</exception>
	/// <exception cref="System.ArgumentException">Throws exception if session has not been gotten from server.</exception>
	/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.System.Objects.Session">Throws exception if Sessions have not been initalized properly.</exception>
	public void SetCustomTheHermesStandardPortNumber(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType lane, int portNumber)
	{
		try
		{
			var arg_lane = (int)lane;
			var arg_portNumber = (int)portNumber;
			using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				int retryAttempts = 0;
				while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
							continue;
						}

						GetChannel().SetCustomTheHermesStandardPortNumber_Int(OID, ParentId, ServerObjectId, arg_lane, arg_portNumber);

						SessionInstance.IsServiceAlive = true;

						break;
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
					}
				}
				transactionScope.Commit();
			}
		// The business-rule hook runs only after the transaction has committed. If the server call
		// or the commit throws, the hook is skipped.
		OnSetCustomTheHermesStandardPortNumber_IntBusinessRuleCheck(lane, portNumber);
		}
		catch(Exception e)
		{
			Logger.DoLog("TheHermesStandardWhisperingConfiguration.SetCustomTheHermesStandardPortNumber_Int(): Got exception!", Logger.LogLevel.Error, e);
			throw;
		}
	}

	/// <summary>
	/// Method: GetTheHermesStandardDefaultPortNumber()
	/// <para></para>
	/// </summary>
	/// <exception cref="System.Exception">Throws exception if fails to get response from server.</exception>
	/// <param name="lane"> </param>
	/// <returns>Return value of type int</returns>
	/// <exception cref="System.Net.Sockets.SocketException">Throws exception when unable to read from, or write to, the socket.</exception>
	/// <exception cref="System.ArgumentException">Throws exception if session has not been gotten from server.</exception>
	/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.System.Objects.Session">Throws exception if Sessions have not been initalized properly.</exception>
	public int GetTheHermesStandardDefaultPortNumber(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType lane)
	{
		try
		{
			var arg_lane = (int)lane;
			int returnValue;
			// Unless a retry helper throws, running out of attempts leaves this at 0, and 0 is
			// returned.
			int retVal = 0;
			using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				int retryAttempts = 0;
				while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
							continue;
						}

						retVal = GetChannel().GetTheHermesStandardDefaultPortNumber_Int(OID, ParentId, ServerObjectId, arg_lane);

						SessionInstance.IsServiceAlive = true;

						break;
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
					}
				}
				returnValue = retVal;
				transactionScope.Commit();
			}
			return returnValue;
		}
		catch(Exception e)
		{
			Logger.DoLog("TheHermesStandardWhisperingConfiguration.GetTheHermesStandardDefaultPortNumber_Int(): Got exception!", Logger.LogLevel.Error, e);
			throw;
		}
	}


		/// <summary>
		/// Updates an association
		/// </summary>
		/// <exception cref="System.Exception">Throws exception if fails to get response from server.</exception>
		protected override void OnUpdatedAssociation()		{
  		if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
		    {
		        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting TheHermesStandardWhisperingConfiguration.OnUpdatedAssociation()");
		    }

			var retryAttempts = 0;
			while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
						continue;
					}

					// The association id stored by the factory constructors is sent as an int.
					GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                        
                    SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (System.ServiceModel.CommunicationException ex)
				{
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException ex)
				{
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
				}
				catch (Exception e)
				{
					Logger.DoLog("TheHermesStandardWhisperingConfiguration.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		#region Channel
		
		/// <summary>
		/// Get the channel. You must close the channel when you are done.
		/// </summary>
		/// <returns></returns>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITheHermesStandardWhisperingConfiguration GetChannel()
		{
			// Every remote call in this class fetches its channel through here, for this object's
			// session.
			return Architecture.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.ITheHermesStandardWhisperingConfiguration>("ITheHermesStandardWhisperingConfiguration", SessionInstance);
		}

		object Architecture.Interfaces.IProxy.GetProxy()
		{
			// IProxy exposes the same channel lookup.
			return GetChannel();
		}

		#endregion

		#region Notifications
		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			// Only the custom-port association is handled here. It is passed to the collection,
			// and the method returns without calling the custom hook.
			var associationId = (Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int;
			switch (associationId)
			{
			  case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.TheHermesStandardWhisperingConfiguration_m_spCustomPortConfiguration:
			    _fieldCustomPortConfiguration.ProcessCreateNotification(notificationCreate);
			    return;
			  default:
			    break;
			}
			OnCustomProcessCreateNotification(notificationCreate);
		}

		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			// Let any member objects delete themselves if they have it.
			if (_fieldCustomPortConfiguration.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			foreach (var currentPacket in notificationUpdate.Packets)
			{
				// Each packet carries its own version, which is passed to SetVersionAndUpdate with
				// the new value.
				var version = currentPacket.Version;
				var propId = (Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)currentPacket.PropertyId_Int;
				switch (propId)
				{
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TheHermesStandardWhisperingConfiguration_IsActivated:
					// NewValue must be a boxed bool, or the cast throws InvalidCastException.
					// Notification updates bypass the setters, so they make no server call and no
					// rollback entry.
					this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TheHermesStandardWhisperingConfiguration_IsActivated, version, ref _fieldIsActivated, (bool)currentPacket.NewValue);
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TheHermesStandardWhisperingConfiguration_UseDefaultPorts:
					this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TheHermesStandardWhisperingConfiguration_UseDefaultPorts, version, ref _fieldUseDefaultPorts, (bool)currentPacket.NewValue);
					break;
				default:					OnCustomProcessUpdateNotification(currentPacket);
					break;
				}
			}
		}
		#endregion

		#region Recursive Child search methods
		/// <summary>
		/// Finds the object with the given unique identifier.
		/// </summary>
		/// <param name="nOid">The object's unique identifier.</param>
		/// <returns>The object that has the specified unique identifier or null if not found in hierarchy.</returns>
		/// <exception cref="System.Exception">Throws exception if fails to get response from server.</exception>
		public override Architecture.Interfaces.IObject FindObject(int nOid)
		{
			Architecture.Interfaces.IObject retObject = null;
		    if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
		    {
		        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting TheHermesStandardWhisperingConfiguration[{1}]:FindObject({0})", nOid, OID);
		    }

		    try
			{

				retObject = InternalFindObject(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("TheHermesStandardWhisperingConfiguration.FindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
			    // The outcome is logged in the finally block, so a search that throws is also
			    // logged as "did not find Object" before the exception propagates.
			    if (retObject != null)
			    {
			        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TheHermesStandardWhisperingConfiguration[{2}].FindObject({0}) found object type: {1}", nOid, retObject.GetType().Name, OID);
			    }
			    else
			    {
			        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TheHermesStandardWhisperingConfiguration[{1}].FindObject({0}) did not find Object", nOid, OID);
			    }
			}
		    return retObject;
		}

		/// <summary>
		/// Finds the object deeply with the given unique identifier.
		/// </summary>
		/// <param name="nOid">The object's unique identifier.</param>
		/// <exception cref="System.Exception">Throws exception if fails to get response from server.</exception>
		/// <returns>The object that has the specified unique identifier or null if not found in hierarchy.</returns>
		public override Architecture.Interfaces.IObject FindObjectDeep(int nOid)
		{
			Architecture.Interfaces.IObject retObject = null;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting TheHermesStandardWhisperingConfiguration[{1}]:FindObjectDeep({0})", nOid, OID);
			}

			try
			{

				retObject = InternalFindObjectDeep(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("TheHermesStandardWhisperingConfiguration.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (retObject != null)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TheHermesStandardWhisperingConfiguration[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retObject.GetType().Name, OID);
				}
				else
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TheHermesStandardWhisperingConfiguration[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
				}
			}
			return retObject;
		}


		/// <summary>
		/// Gets the child serverobjects.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">if set to <c>true</c> [b only include loaded].</param>
		/// <param name="nHierarchyLevel">The CDC hierarchy level.</param>
		/// <param name="dictServerObjects">ServerObject dictionary.</param>
		/// <exception cref="System.Exception">Throws exception if fails to get response from server.</exception>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			// The null check comes before logging because the finally block reads
			// dictServerObjects.Count.
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}
		    if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
		    {
		        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting TheHermesStandardWhisperingConfiguration[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
		    }

		    try
			{

				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

			}
			catch (Exception e)
			{
				Logger.DoLog("TheHermesStandardWhisperingConfiguration.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TheHermesStandardWhisperingConfiguration[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
			}
		}

		/// <summary>
		/// Gets the child subobjects.
		/// </summary>
		/// <param name="childObjects">The child.</param>
		/// <exception cref="System.Exception">Throws exception if fails to get response from server.</exception>
		public override void GetChildSubObjects(  System.Collections.Generic.List<Architecture.Interfaces.IObject> childObjects)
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
				Logger.DoLog("TheHermesStandardWhisperingConfiguration.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Finds the server object.
		/// </summary>
		/// <param name="nServerObjectId">The id of the server object.</param>
		/// <returns>Found IObject or null.</returns>
		/// <exception cref="System.Exception">Throws exception if fails to get response from server.</exception>
		public override Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			Architecture.Interfaces.IObject retObject = null;
		    if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
		    {
		        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting TheHermesStandardWhisperingConfiguration[{1}]:FindServerObject({0})", nServerObjectId, OID);
		    }

		    try
			{

				retObject = InternalFindServerObject(nServerObjectId);

			}
			catch (Exception e)
			{
				Logger.DoLog("TheHermesStandardWhisperingConfiguration.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
			    if (retObject != null)
			    {
			        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TheHermesStandardWhisperingConfiguration[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retObject.GetType().Name, OID);
			    }
			    else
			    {
			        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TheHermesStandardWhisperingConfiguration[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
			    }
			}
		    return retObject;
		}

		public override bool IsReferencedInHierarchy(int nOid)
		{
			bool retVal = false;
		    if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
		    {
		        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting TheHermesStandardWhisperingConfiguration[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
		    }

		    try
			{

				retVal = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("TheHermesStandardWhisperingConfiguration.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TheHermesStandardWhisperingConfiguration[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, OID);
			}
			return retVal;
		}
		#endregion
		
		#region IUndo

		void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
		{
			// Only the first entry of the operation is read.
			var curProp = operation[0];
			var propId = curProp.Id;
			var val = curProp.Value;

			switch (propId)
			{
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TheHermesStandardWhisperingConfiguration_IsActivated:
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldIsActivated + "] Orig Value = [" + val + "].", "Undo"); 
						// The current value and the stored value are swapped. The field is written
						// directly, with no server call.
						var tmp = _fieldIsActivated;
						// The stored value must be a boxed bool, or the cast throws.
						_fieldIsActivated = (bool)val;
						val = tmp;
						break;
					}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TheHermesStandardWhisperingConfiguration_UseDefaultPorts:
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldUseDefaultPorts + "] Orig Value = [" + val + "].", "Undo"); 
						var tmp = _fieldUseDefaultPorts;
						_fieldUseDefaultPorts = (bool)val;
						val = tmp;
						break;
					}
		
				default:
				    val = OnCustomUndo(propId, val);
				    break;
			}
		}
		#endregion

		#region InternalFindObject
		public override Architecture.Interfaces.IObject InternalFindObject(int nOid)
		{
			try
			{
				// The search order is this object, then the lane configurations, then the
				// collection itself by its OID, then the custom hook. The first match wins.
				if (OID == nOid)
				{
					return this;
				}
				Architecture.Interfaces.IObject retObject;
				if(_fieldCustomPortConfiguration != null)
				{
					retObject = _fieldCustomPortConfiguration.InternalFindObject(nOid);
					if(retObject != null)
					{
						return retObject;
					}
				
					if(_fieldCustomPortConfiguration.OID == nOid)
					{
						return _fieldCustomPortConfiguration;
					}
				}
				retObject = OnInternalFindObject(nOid);
				return retObject;
			}
			catch (Exception e)
			{
				Logger.DoLog("TheHermesStandardWhisperingConfiguration.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion

		#region InternalFindObjectDeep
		public override Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				Architecture.Interfaces.IObject retObject = null;
				// Same order as InternalFindObject, with the deep search applied to the
				// collection.
				if (OID == nOid)
				{
					return this;
				}
				if(_fieldCustomPortConfiguration != null)
				{
					retObject = _fieldCustomPortConfiguration.InternalFindObjectDeep(nOid);
					if(retObject != null)
					{
						return retObject;
					}

					if(_fieldCustomPortConfiguration.OID == nOid)
					{
						return _fieldCustomPortConfiguration;
					}
				}
				retObject = OnInternalFindObjectDeep(nOid);
				return retObject;
			}
			catch (Exception e)
			{
				Logger.DoLog("TheHermesStandardWhisperingConfiguration.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion

		#region InternalFindServerObject
		public override Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				// This object is not matched by its own OID here. Only the collection and the hook
				// are searched.
				Architecture.Interfaces.IObject retObject;
				if(_fieldCustomPortConfiguration != null)
				{
					retObject = _fieldCustomPortConfiguration.InternalFindServerObject(nServerObjectId);
					if(retObject != null)
					{
						return retObject;
					}
				}
				retObject = OnInternalFindServerObject(nServerObjectId);
				return retObject;
			}
			catch (Exception e)
			{
				Logger.DoLog("TheHermesStandardWhisperingConfiguration.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			
		}
		#endregion

		#region InternalGetChildServerObjects
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
					// The level is raised once before descending, so children are reported one
					// level below the caller. For example, a call with level 2 searches the
					// collection entries at level 3.
					nHierarchyLevel++;
					if (_fieldCustomPortConfiguration != null)
					{
						// A resource collection is skipped.
						if (!_fieldCustomPortConfiguration.IsResourceObject)
						{
							_fieldCustomPortConfiguration.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
						}
					}
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("TheHermesStandardWhisperingConfiguration.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion

		#region InternalGetChildSubObjects
		public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			try
			{
				// This object is added before its children, so the list is in parent-first order.
				childObjects.Add(this);
				// Resource and named collections are skipped.
				if(_fieldCustomPortConfiguration != null && !_fieldCustomPortConfiguration.IsResourceObject && !_fieldCustomPortConfiguration.IsNamedObject)
				{
					_fieldCustomPortConfiguration.InternalGetChildSubObjects(childObjects);
				}

				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("TheHermesStandardWhisperingConfiguration.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion

		#region InternalIsReferencedInHierarchy
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				// A match on this object, on any lane configuration or on the collection's own OID
				// counts as referenced.
				if (OID == nOid)
				{
					return true;
				}
				if(_fieldCustomPortConfiguration != null)
				{
					if (_fieldCustomPortConfiguration.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					if (_fieldCustomPortConfiguration.OID == nOid)
					{
						return true;
					}
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("TheHermesStandardWhisperingConfiguration.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion
	}
// --- End of Class Definition. --- //
}
