using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Net.Sockets;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyObjTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Logging = Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
	/// Contains conveyor handling settings.
	/// </summary>
	[Serializable()]
	public sealed class ConveyorHandlingSettings : ProxyArch.BaseClasses.NonServerObjectBase, IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
			{

				/// <summary>
		/// Private class fields
		/// </summary>
		private bool _fieldUseCustomClampingSettings;
		private ConveyorClampingSettings _fieldCustomConveyorClampingSettings;

		/// <summary>
		/// Deserialize callback
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// A deserialized object has no session of its own, so it takes the session that is
			// being set up for deserialization before anything below uses the session or its
			// cache.
			SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
			if (_session != null)
			{
				// Only resource objects go into the static cache; other objects are reached
				// through their parent rather than by OID lookup.
				if (IsResourceObject)
				{
					_session.ObjectCache.AddStaticNonServer(OID_Long, this);
				}
			}

			// Parent links are rebuilt only after the session is set, so parent lookups can use
			// it.
			SetParentsAfterDeserialization();
		} // void IDeserializationCallback.OnDeserialization(object sender) 

		

		

		/// <summary>
		/// Initializes a new instance of the ConveyorHandlingSettings class.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ConveyorHandlingSettings(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ConveyorHandlingSettings()
		{

			using (new Common.Utilities.Log4NetRuntimeContextScope("ConveyorHandlingSettings()"))
			{

				if (Logging.Logger.IsDebugEnabled)
				{
					Logging.Logger.DoLog("Starting ConveyorHandlingSettings()");
				}
				
				//build retry loop in order to improve robustness
				int nRetries = 0;
				//locking whole area, because of static Session instance
				lock (this.LockObject)
				{
					// The helpers called in the catch blocks and in ForceCheckAlive take nRetries
					// by reference and advance it. If they use up the retries, the loop ends
					// without an exception and without loading data.
					while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							//method only used with one SPI adapter instance
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// While the service is marked dead and no initialization is
								// running, only a liveness check is done on this pass. Loading is
								// tried on a later pass, once the service is alive again.
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
							}
							else
							{
							

								//get data from static client constructor
								LoadData(GetChannel().Create());
								//set new alive state
								SessionInstance.IsServiceAlive = true;
								// Leaving the loop on success is required, or the data would be
								// loaded again on every remaining retry.
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							//handle communication exception
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							//handle socket exception
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
						}

						catch (Exception ex)
						{
							// Anything other than a communication or socket error is not retried;
							// it is logged and rethrown to the caller.
							Logging.Logger.DoLog("ConveyorHandlingSettings(): Got exception!", Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					} // while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
				} // end lock static Session
			} // using (new Log4NetRuntimeContextScope...
		} // ConveyorHandlingSettings()


		/// <summary>
		/// Initializes a new instance of the ConveyorHandlingSettings class.
		/// </summary>
		/// <param name="session">Session instance to be used for this object.</param>
		public ConveyorHandlingSettings(ProxyArch.Objects.Session session)
			: 
				base(session)
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("ConveyorHandlingSettings(ProxyArch.Session session)"))
			{

				if (Logging.Logger.IsDebugEnabled)
				{
					Logging.Logger.DoLog("Starting ConveyorHandlingSettings()");
				}
				

				//build retry loop in order to improve robustness
				int nRetries = 0;
				//locking whole area, because of static Session instance
				lock (this.LockObject)
				{
					// Same retry pattern as the parameterless constructor, but it uses the session
					// passed in, so several adapters can be used side by side.
					while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
							}
							else
							{
							

								//get data from static client constructor
								LoadData(GetChannel().Create());
								//set new alive state
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							//handle communication exception
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							//handle socket exception
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
						}

						catch (Exception ex)
						{
							Logging.Logger.DoLog("ConveyorHandlingSettings(ProxyArch.Session session): Got exception!", Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					} // while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
				} // end lock static Session
			} // using (new Log4NetRuntimeContextScope...
		} // ConveyorHandlingSettings(session)

		/// <summary>
		/// Constructor for server-side loaded objects.
		/// </summary>
		/// <param name="data">Data-structure to load from.</param>
		/// <param name="parent">Parent, which is the owner of this object.</param>
		/// <param name="session">Session to work with.</param>
		internal ConveyorHandlingSettings(
					SiplacePro.Contracts.Data.Business.Objects.ConveyorHandlingSettings data, 
					ProxyArch.Interfaces.IObject parent, 
					ProxyArch.Objects.Session session)
			: base(session)
		{
			// The parent is set before LoadData, because loading registers this object and its
			// sub-object relative to that parent.
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		} // ConveyorHandlingSettings(data)

		/// <summary>
		/// Constructor for server-side loaded objects.
		/// </summary>
		/// <param name="data">Data-structure to load from.</param>
		/// <param name="parent">Parent, which is the owner of this object.</param>
		/// <param name="aid">Association id.</param>
		/// <param name="session">Session to work with.</param>
		internal ConveyorHandlingSettings(
				Contracts.Data.Business.Objects.ConveyorHandlingSettings data, 
				ProxyArch.Interfaces.IObject parent, 
				ProxyObjTypes.AssociationId aid, 
				ProxyArch.Objects.Session session)
			: base(session)
		{
			// Unlike the constructor without an association id, this one passes false as the
			// second SetParent flag and also stores the association id.
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		} // ConveyorHandlingSettings(data, parent, aid)

		/// <summary>
		/// Constructor for server-side notifications: create.
		/// </summary>
		/// <param name="parent">Parent, which is the owner of this object.</param>
		/// <param name="notificationCreate">Create-notification to load from.</param>
		/// <param name="session">Session to work with.</param>
		internal ConveyorHandlingSettings(
				ProxyArch.Interfaces.IObject parent, 
				Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate,
				ProxyArch.Objects.Session session)
			: 
				base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ProxyObjTypes.ObjectType.ConveyorHandlingSettings);
			// A create notification may come without any property values. In that case the fields
			// keep their defaults, but the object is still marked as loaded.
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			// IsLoaded is set only after the update packets are applied, so applying them does not
			// count as a user change.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		} // ConveyorHandlingSettings(notificationCreate)

		/// <summary>
		/// Constructor for server-side notifications: delete.
		/// </summary>
		/// <param name="parent">Parent, which is the owner of this object.</param>
		/// <param name="aid">Association id.</param>
		/// <param name="session">Session to work with.</param>
		internal ConveyorHandlingSettings(
				ProxyArch.Interfaces.IObject parent, 
				ProxyObjTypes.AssociationId aid, 
				ProxyArch.Objects.Session session)
			: base(session) 
		{
			// A delete notification carries no property data. Only the identity, meaning parent
			// and association id, is set up, and the object is marked loaded so it is not fetched
			// again.
			SetParent(parent, false, true);
			UpdateObjectType(ProxyObjTypes.ObjectType.ConveyorHandlingSettings);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		} // ConveyorHandlingSettings(aid)



		/// <summary>
		/// Loads data from base data-structure (which is required by NonServerObjectBase).
		/// Not really relevant to this class, because we use wire-messages
		/// instead of using these one or more times during the lifetime
		/// of a proxy-server-side-communication (e.g. end-of-job).
		/// </summary>
		/// <param name="data">Data-structure to load from.</param>
		internal override void LoadDataFromBase(
			Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// Data of any other type is ignored without an error.
			Contracts.Data.Business.Objects.ConveyorHandlingSettings realData = data as Contracts.Data.Business.Objects.ConveyorHandlingSettings;
			if (realData != null)
			{
				LoadData(realData);
			}
		} // LoadDataFromBase()

		/// <summary>
		/// Loads data from data-structure.
		/// </summary>
		/// <param name="data">Data-structure to load from.</param>
		internal void LoadData(
			Contracts.Data.Business.Objects.ConveyorHandlingSettings data)
		{
			// ReSharper disable RedundantNameQualifier
			lock (this.LockObject)
			{
				// A resource object that is already loaded is never overwritten. Non-resource
				// objects are reloaded every time.
				if (IsLoaded)
				{
					if (IsResourceObject)
					{
						return; // already done
					}
				}
				
				Logging.Logger.DoLog("Loading ConveyorHandlingSettings with OID: {0}", data.OID_Long);
				// While IsLoaded is false, setting fields must not raise property callbacks or
				// create undo entries. It is set back to true at the end of this method.
				IsLoaded = false; // prevent property-callbacks

				//map static oids
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					// A negative OID can be a temporary id for a static object. If the session has
					// a mapping for it, it is replaced by the mapped id before it is used, and
					// this also changes the passed data.
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}

				SetOid(data.OID_Long);

				

				base.LoadData(data); // load from NonServerObjectBase
				
				//add to cache to prevent a stackoverflow during CheckRelations()
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				//load properties
				_fieldUseCustomClampingSettings = data.UseCustomClampingSettings;
				if (data.CustomConveyorClampingSettings != null)
				{
					// The existing clamping object is updated in place only when both OID and
					// object type match. This keeps references that callers already hold to it.
					// Any mismatch means a different object, which is fetched or created instead.
					if (_fieldCustomConveyorClampingSettings != null && _fieldCustomConveyorClampingSettings.OID_Long == data.CustomConveyorClampingSettings.OID_Long && (int)_fieldCustomConveyorClampingSettings.ObjectType == data.CustomConveyorClampingSettings.ObjectType_Int)
					{
						_fieldCustomConveyorClampingSettings.LoadData(data.CustomConveyorClampingSettings);
					}
					else
					{
						_fieldCustomConveyorClampingSettings = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorClampingSettings, ConveyorClampingSettings>(SessionInstance, data.CustomConveyorClampingSettings, this, ProxyObjTypes.AssociationId.ConveyorHandlingSettings_m_spCustomConveyorClampingSettings, false);
					}
				}
				else
				{
					// If the data has no clamping settings, the local reference is cleared, so a
					// later reload can remove the sub-object.
					_fieldCustomConveyorClampingSettings = null;
				}
				


				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}

				//update object type from data structure
				UpdateObjectType(ProxyObjTypes.ObjectType.ConveyorHandlingSettings);
				// OnLoadDataComplete runs while IsLoaded is still false, so changes it makes are
				// not treated as user edits.
				OnLoadDataComplete(data);
				IsLoaded = true;
			} // lock
			// ReSharper restore RedundantNameQualifier
		} // LoadData(data)

		/// <summary>
		/// Fetches the current state from the server by OID, parent id and server object id, and
		/// loads it into this instance using the same retry pattern.
		/// </summary>
		public override void Reload()
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("Reload"))
			{

				if (Logging.Logger.IsDebugEnabled)
				{
					Logging.Logger.DoLog("Starting ConveyorHandlingSettings.Reload()");
				}
				

				//build retry loop in order to improve robustness
				int nRetries = 0;
				//locking whole area, because of static Session instance
				lock (this.LockObject)
				{
					while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
							}
							else
							{
							

								//call method in implementation object
								Contracts.Data.Business.Objects.ConveyorHandlingSettings data = GetChannel().Reload_Long(
									OID_Long, // object id
									ParentId_Long, // parent object id
									ServerObjectId); // server object id
								//load new data
								LoadData(data);
								//set new alive state
								SessionInstance.IsServiceAlive = true;
								// The alive flag is set only after a reload has succeeded.
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							//handle communication exception
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							//handle socket exception
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
						}

						catch (Exception ex)
						{
							Logging.Logger.DoLog("ConveyorHandlingSettings.Reload(): Got exception!", Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					} // while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
				} // end lock static Session
			} // using (new Log4NetRuntimeContextScope...
		} // Reload()

		/// <summary>
		/// Activates the custom clamping settings of a board.
		/// </summary>
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
		[ProxyArch.Attributes.Documentation("Activates the custom clamping settings of a board.")]
		[DefaultValue(false)]
		public bool UseCustomClampingSettings
		{
			get
			{
				return _fieldUseCustomClampingSettings;
			} // get
			set
			{

				using (new Common.Utilities.Log4NetRuntimeContextScope("set_bool UseCustomClampingSettings"))
				{

					// Setting the value it already has makes no server call and creates no undo
					// entry.
					if (_fieldUseCustomClampingSettings.Equals(value))
					{
						return; // new value equals old value -> return now
					}



					// If the loop throws, the scope is disposed without Commit, so the transaction
					// is not committed.
					using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
					{
						
						//build retry loop in order to improve robustness
						int nRetries = 0;
						//locking whole area, because of static Session instance
						lock (this.LockObject)
						{
							while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
									}
									else
									{
									
										// The server is updated first. The local field and the
										// undo record change only after the call returns, so a
										// failed call leaves local state as it was.
										GetChannel().set_UseCustomClampingSettings_Long(
											OID_Long, // object id
											ParentId_Long, // parent object id										
											ServerObjectId, // server object id
											value); // new value
										// The value recorded for undo is the old value, so it must
										// be recorded before the field is overwritten.
										RollbackManager.Set(_fieldUseCustomClampingSettings, ProxyObjTypes.PropertyId.ConveyorHandlingSettings_UseCustomClampingSettings, this);
										// Writing the field directly skips change events; undo
										// replays this value through IUndo.Undo.
										_fieldUseCustomClampingSettings = value; // set new value for undo (NOT fireevent)
										//set new alive state
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException ex)
								{
									//handle communication exception
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
								}
								catch (SocketException ex)
								{
									//handle socket exception
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
								}

								catch (Exception ex)
								{
									Logging.Logger.DoLog("ConveyorHandlingSettings:bool UseCustomClampingSettings: Got exception!", Logging.Logger.LogLevel.Error, ex);
									throw;
								}
							} // while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
						} // end lock static Session
						// Commit is reached even when the retries run out without a successful
						// server call.
						transactionScope.Commit();
					} // using (ProxyArch.Objects.TransactionScope transaction = ...
				} // using (new Log4NetRuntimeContextScope...
			} // set
		} // UseCustomClampingSettings

		/// <summary>
		/// Contains the conveyor clamping settings. These need to be activated by the UseCustomClampingSettings attribute.
		/// </summary>
		// Subobject: object type -> may have name or is child object
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Composite)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[ProxyArch.Attributes.Documentation("Contains the conveyor clamping settings. These need to be activated by the UseCustomClampingSettings attribute.")]
		public ConveyorClampingSettings CustomConveyorClampingSettings
		{
			get
			{
				// Read-only. The reference is replaced only by loading, by create, delete and
				// update notifications, and by server reloads.
				return _fieldCustomConveyorClampingSettings;
			} // get


		} // CustomConveyorClampingSettings

		/// <summary>
		/// We call the reload procedure of our object.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{

			using (new Common.Utilities.Log4NetRuntimeContextScope("OnUpdatedAssociation"))
			{

				if (Logging.Logger.IsDebugEnabled)
				{
					Logging.Logger.DoLog("Starting ConveyorHandlingSettings.OnUpdatedAssociation()");
				}
				

				//build retry loop in order to improve robustness
				int nRetries = 0;
				//locking whole area, because of static Session instance
				lock (this.LockObject)
				{
					while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// Tells the server that this object's association, identified by
								// the association id, has changed. The same retry pattern is used.
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
							}
							else
							{
							
								//inform about association change
								GetChannel().AssociationChanged_Int_Long(
									ServerObjectId, // server object id
									ParentId_Long, // parent object id									
									ServerObjectId, // my server object id										
									(int)_aid);
								//set new alive state
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							//handle communication exception
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							//handle socket exception
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
						}

						catch (Exception ex)
						{
							Logging.Logger.DoLog("ConveyorHandlingSettings.OnUpdatedAssociation(): Got exception!", Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					} // while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
				} // end lock static Session
			} // using (new Log4NetRuntimeContextScope...
		} // OnUpdatedAssociation()

		/// <summary>
		/// Used by the internal static instance to get its static channel (not thread safe; we called the ChannelFactory constructor outside the constructor).
		/// The mentioned channel is used to send the messages to the adapter.
		/// </summary>
		private Contracts.Service.Business.Objects.IConveyorHandlingSettings GetChannel()
		{
			// The channel is looked up per call from the session's SessionManager by contract
			// name, so each session has its own endpoint.
			return ProxyArch.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.IConveyorHandlingSettings>("IConveyorHandlingSettings", SessionInstance);
		} // GetChannel

		object ProxyArch.Interfaces.IProxy.GetProxy()
		{
			// The proxy handed out is the raw service channel for this session.
			return GetChannel();	
		} // object IProxy.GetProxy()

		/// <summary>
		/// Processes create notifications for sub-objects.
		/// </summary>
		/// <param name="notificationCreate">Create-notification to process.</param>
		internal override void ProcessCreateNotification(
			Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
            switch ((ProxyObjTypes.PropertyId)notificationCreate.AID_Int)
            {

			case Proxy.Types.PropertyId.ConveyorHandlingSettings_CustomConveyorClampingSettings:
				// A create notification does not replace a clamping object that already has a real
				// OID. It fills the slot only when it is empty or still holds an object without an
				// OID.
				if(_fieldCustomConveyorClampingSettings == null || _fieldCustomConveyorClampingSettings.OID_Long == 0)
				{
					_fieldCustomConveyorClampingSettings = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ConveyorClampingSettings>(SessionInstance, notificationCreate, this);
				}
				break;

			default:
				// Notifications for other association ids go to the custom hook.
				OnCustomProcessCreateNotification(notificationCreate);
				break;
			} // switch (aidEnumValue)

		} // ProcessCreateNotification()

		/// <summary>
		/// Delete sub-object, which relies in this object. Might not be overridden.
		/// </summary>
		/// <param name="nDeleteSubObjectOid">OID of the sub-object to delete.</param>
		/// <returns>Found?</returns>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{		
			// Only the current clamping object is matched. Any other OID goes to the custom hook,
			// and the return value reports whether the object was found.
			if (_fieldCustomConveyorClampingSettings != null && _fieldCustomConveyorClampingSettings.OID_Long == nDeleteSubObjectOid)
			{
				// The clamping object is removed from the named parent before the reference is
				// dropped, so the parent no longer lists it.
				if (ServerParentNamed != null) // attention: object may not have a parent
				{
					ServerParentNamed.RemoveSubObject(_fieldCustomConveyorClampingSettings);
				}
				_fieldCustomConveyorClampingSettings = null;
				return true;
			} // if...
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);

		} // ProcessDeleteSubObjectNotification()

		/// <summary>
		/// Processes position update notifications.
		/// </summary>
		/// <param name="notificationUpdate">Contains the new positions of this object.
		/// May not attempt to maintain references to the passed instance, because it
		/// will be returned to a memory pool by the caller!</param>
		internal override void ProcessUpdateNotification(
			Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// Packets are applied in order. Each one goes through SetVersionAndUpdate with its
			// version. Nothing from the notification may be stored, because the caller returns it
			// to a pool.
			foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{				
				// ReSharper disable PossibleInvalidCastExceptionInFormattedString
				int nResponseVersion = packet.Version;

				switch ((ProxyObjTypes.PropertyId)packet.PropertyId_Int)
				{
				case ProxyObjTypes.PropertyId.ConveyorHandlingSettings_UseCustomClampingSettings:
					// NewValue is cast to the property's own type, so a packet with the wrong
					// value type throws InvalidCastException.
					this.SetVersionAndUpdate(ProxyObjTypes.PropertyId.ConveyorHandlingSettings_UseCustomClampingSettings, nResponseVersion, ref _fieldUseCustomClampingSettings, (bool)packet.NewValue);
					break;
					
				case ProxyObjTypes.PropertyId.ConveyorHandlingSettings_CustomConveyorClampingSettings:
					this.SetVersionAndUpdate(ProxyObjTypes.PropertyId.ConveyorHandlingSettings_CustomConveyorClampingSettings, nResponseVersion, ref _fieldCustomConveyorClampingSettings, (ConveyorClampingSettings)packet.NewValue);
					break;

				default:
					OnCustomProcessUpdateNotification(packet);
					break;
				} // switch
				// ReSharper restore PossibleInvalidCastExceptionInFormattedString
			} // foreach
		} // ProcessUpdateNotification()

		/// <summary>
		/// Find Object by OID.
		/// </summary>
		/// <remarks>This method does not work for Objects like Vision Algorithms or Feeder,
		/// because they are not part of the object tree.</remarks>
		/// <param name="nOid">OID to find.</param>
		/// <returns>Found Object.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindObject(int nOid)
		{
			// Converting int to long never loses a value, so every int overload just forwards to
			// its long overload.
			return this.FindObject((long)nOid);
		}

		public override ProxyArch.Interfaces.IObject FindObject(long nOid)
		{
			ProxyArch.Interfaces.IObject res = null;
			if (Logging.Logger.IsDebugEnabled)
			{
				Logging.Logger.DoLog("Starting ConveyorHandlingSettings[{1}]:FindObject({0})", nOid, OID_Long);
			}


			try
			{
				res = InternalFindObject(nOid);
				return res;
			}
			// End Try
			catch (Exception ex)
			{
				Logging.Logger.DoLog("ConveyorHandlingSettings.FindObject(): Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			// End Catch
			finally
			{
				// The result is logged in finally, so a null result is logged as "did not find",
				// and an exception is logged with a null result.
				if (res != null)
				{
					Logging.Logger.DoLog("ConveyorHandlingSettings[{2}].FindObject({0}) found object type: {1}", nOid, res.GetType().Name, OID_Long);
				}
				else
				{
					Logging.Logger.DoLog("ConveyorHandlingSettings[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			} // Finally
		} // FindObject(nOid)

		/// <summary>
		/// Find Object by OID, including all sub-objects.
		/// </summary>
		/// <param name="nOid">OID to find.</param>
		/// <returns>Found Object.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
		{
			return this.FindObjectDeep((long)nOid);
		}

		public override ProxyArch.Interfaces.IObject FindObjectDeep(long nOid)
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("FindObjectDeep"))
			{
				ProxyArch.Interfaces.IObject res = null;
				if (Logging.Logger.IsDebugEnabled)
				{
					Logging.Logger.DoLog("Starting ConveyorHandlingSettings[{1}]:FindObjectDeep({0})", nOid, OID_Long);
				}


				try
				{
					res = InternalFindObjectDeep(nOid);
					return res;
				}
				// End Try
				catch (Exception ex)
				{
					Logging.Logger.DoLog("ConveyorHandlingSettings.FindObjectDeep(): Got exception!", Logging.Logger.LogLevel.Error, ex);
					throw;
				}
				// End Catch
				finally
				{
					if (res != null)
					{
						Logging.Logger.DoLog("ConveyorHandlingSettings[{2}].FindObjectDeep({0}) found object type: {1}", nOid, res.GetType().Name, OID_Long);
					}
					else
					{
						Logging.Logger.DoLog("ConveyorHandlingSettings[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
					}
				} // Finally
			} // using
		} // FindObjectDeep()

		/// <summary>
		/// Method used internally to collect all server objects, including all child-parent assignments in the adapter.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Include already loaded objects.</param>
		/// <param name="nHierarchyLevel">Hierarchy-level in the callstack.</param>
		/// <param name="dictServerObjects">Dictionary which collects all server-objects in the hierarchy. The dictionary is used to prevent cyclic references.</param>
		public override void GetChildServerObjects(
				bool bOnlyIncludeLoaded, 
				int nHierarchyLevel, 
				Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				// Checked before any logging, because the finally block reads
				// dictServerObjects.Count.
				if (dictServerObjects == null)
				{
					throw new ArgumentNullException("dictServerObjects");
				}

				if (Logging.Logger.IsDebugEnabled)
				{
					Logging.Logger.DoLog("Starting ConveyorHandlingSettings[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
				}


				try
				{
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// End Try
				catch (Exception ex)
				{
					Logging.Logger.DoLog("ConveyorHandlingSettings.GetChildServerObjects(): Got exception!", Logging.Logger.LogLevel.Error, ex);
					throw;
				}
				// End Catch
				finally
				{
					Logging.Logger.DoLog("ConveyorHandlingSettings[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
				}
			} // using
		} // GetChildServerObjects()


		public override void GetChildSubObjects(
			List<ProxyArch.Interfaces.IObject> childObjects)
		{
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			// End Try
			catch (Exception ex)
			{
				Logging.Logger.DoLog("ConveyorHandlingSettings.GetChildSubObjects(): Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			// End Catch
			
		} // GetChildSubObjects()


		/// <summary>
		/// Find Object by server-object-id (needed to find some owners of server objects).
		/// </summary>
		/// <param name="nServerObjectId">Server-Object-Id.</param>
		/// <returns>Found Object or null.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			return this.FindServerObject((long)nServerObjectId);
		}

		public override ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId)
		{
			ProxyArch.Interfaces.IObject res = null;
			if (Logging.Logger.IsDebugEnabled)
			{
				Logging.Logger.DoLog("Starting ConveyorHandlingSettings[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}


			try
			{
				res = InternalFindServerObject(nServerObjectId);
				return res;
			}
			// End Try
			catch (Exception ex)
			{
				Logging.Logger.DoLog("ConveyorHandlingSettings.FindServerObject(): Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			// End Catch
			finally
			{
				if (res != null)
				{
					Logging.Logger.DoLog("ConveyorHandlingSettings[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, res.GetType().Name, OID_Long);
				}
				else
				{
					Logging.Logger.DoLog("ConveyorHandlingSettings[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			} // Finally
		} // FindServerObject()

		/// <summary>
		/// Server-side handling: Is object referenced in object-hierarchy?
		/// </summary>
		/// <param name="nOid">Oid to find in hierarchy.</param>
		/// <returns>Is referenced?</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return this.IsReferencedInHierarchy((long)nOid);
		}

		public override bool IsReferencedInHierarchy(long nOid)
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
				bool res = false;
				if (Logging.Logger.IsDebugEnabled)
				{
					Logging.Logger.DoLog("Starting ConveyorHandlingSettings[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
				}


				try
				{
					res = InternalIsReferencedInHierarchy(nOid);
					return res;
				}
				// End Try
				catch (Exception ex)
				{
					Logging.Logger.DoLog("ConveyorHandlingSettings.IsReferencedInHierarchy(): Got exception!", Logging.Logger.LogLevel.Error, ex);
					throw;
				}
				// End Catch
				finally
				{
					Logging.Logger.DoLog("ConveyorHandlingSettings[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, res, OID_Long);
				}
			} // using
		} // IsReferencedInHierarchy()

		/// <summary>
		/// Used to support undo operation during deferred update mechanism.
		/// This is an event-handler, Client SDK internal only.
		/// </summary>
		void ProxyArch.Interfaces.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
		{
			// Only the first property in the undo operation is handled; this object has a single
			// undoable property.
			ProxyArch.Rollback.UndoProperty undoProperty = operation[0];
			ProxyObjTypes.PropertyId idProperty = undoProperty.Id;
			object oOldValue = undoProperty.Value;

			if (idProperty == ProxyObjTypes.PropertyId.ConveyorHandlingSettings_UseCustomClampingSettings)
			{
				Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + idProperty + "] Value ] [" + _fieldUseCustomClampingSettings + "] Orig Value = [" + oOldValue + "].", "Undo");
				// The values are swapped, so running the same undo again acts as redo.
				object oTemp = _fieldUseCustomClampingSettings; // _private directly to prevent property event and another undo packet
				_fieldUseCustomClampingSettings = (bool)oOldValue; // _private directly to prevent property event and another undo packet
				// The swap is local only; the new value is not passed back through the operation.
				oOldValue = oTemp; // return old value (which is the new value)
				return;
			}

			// ReSharper disable once RedundantAssignment : Needed to keep the oOldValue adjusted if there is a delta
			oOldValue = OnCustomUndo(idProperty, oOldValue);
		} // ProxyArch.Interfaces.IUndo.Undo()

		/// <summary>
		/// Find Object by OID.
		/// </summary>
		/// <remarks>This method does not work for Objects like Vision Algorithms or Feeder,
		/// because they are not part of the object tree.</remarks>
		/// <param name="nOid">OID to find.</param>
		/// <returns>Found Object.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
		{
			return this.InternalFindObject((long)nOid);
		}

		public override ProxyArch.Interfaces.IObject InternalFindObject(long nOid)
		{
			try
			{
				// Check this object
				if (OID_Long == nOid)
				{
					return this;
				}

				// Search sub-objects
				ProxyArch.Interfaces.IObject oRes = null;

				if (_fieldCustomConveyorClampingSettings != null)
				{
					if (_fieldCustomConveyorClampingSettings.OID_Long == nOid)
					{
						return _fieldCustomConveyorClampingSettings;
					}
					oRes = ((ProxyArch.Interfaces.InternalIObject)_fieldCustomConveyorClampingSettings).InternalFindObject(nOid);
					if (oRes != null)
					{
						return oRes;
					}
				}

				oRes = OnInternalFindObject(nOid);
				return oRes;
			}
			catch (Exception ex)
			{
				Logging.Logger.DoLog("ConveyorHandlingSettings.InternalFindObject(): Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		} // InternalFindObject()

		/// <summary>
		/// Find Object by OID, including all sub-objects.
		/// </summary>
		/// <param name="nOid">OID to find.</param>
		/// <returns>Found Object.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			return this.InternalFindObjectDeep((long)nOid);
		}

		public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				ProxyArch.Interfaces.IObject res = null;

				// Check this object
				if (OID_Long == nOid)
				{
					return this;
				}

				if (_fieldCustomConveyorClampingSettings != null)
				{
					if (_fieldCustomConveyorClampingSettings.OID_Long == nOid)
					{
						return _fieldCustomConveyorClampingSettings;
					}
					res = ((ProxyArch.Interfaces.InternalIObject)_fieldCustomConveyorClampingSettings).InternalFindObjectDeep(nOid);
					if (res != null)
					{
						return res;
					}
				}


				res = OnInternalFindObjectDeep(nOid);
				return res;
			}
			catch (Exception ex)
			{
				Logging.Logger.DoLog("ConveyorHandlingSettings.InternalFindObjectDeep(): Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		} // InternalFindObjectDeep()


		/// <summary>
		/// Method used internally to find an object by its server-obejct-id.
		/// </summary>
		/// <param name="nServerObjectId">Server-Object-Id.</param>
		/// <returns>Found Object or null.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			return this.InternalFindServerObject((long)nServerObjectId);
		}

		public override ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				ProxyArch.Interfaces.IObject res = null;

				// search
				if (_fieldCustomConveyorClampingSettings != null)
				{
					res = ((ProxyArch.Interfaces.InternalIObject)_fieldCustomConveyorClampingSettings).InternalFindServerObject(nServerObjectId);
					if (res != null)
					{
						return res;
					}
				}
				res = OnInternalFindServerObject(nServerObjectId);
				return res;
			}
			catch (Exception ex)
			{
				Logging.Logger.DoLog("ConveyorHandlingSettings.InternalFindServerObject(): Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		} // InternalFindServerObject()

		/// <summary>
		/// Method used internally to collect all server objects, including all child-parent assignments.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Include already loaded objects.</param>
		/// <param name="nHierarchyLevel">Hierarchy-level in the callstack.</param>
		/// <param name="dictServerObjects">Dictionary which collects all server-objects in the hierarchy. The dictionary is used to prevent cyclic references.</param>
		public override void InternalGetChildServerObjects(
				bool bOnlyIncludeLoaded, 
				int nHierarchyLevel, 
				Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised before recursing, so children are reported one level deeper
				// than this object.
				nHierarchyLevel++;



				
				if (_fieldCustomConveyorClampingSettings != null)
				{
					// Resource (static) clamping objects are skipped, so a shared static object is
					// not walked again from every owner, which could hang.
					if (!_fieldCustomConveyorClampingSettings.IsResourceObject)
					{ // don't include static objects to prevent hang
						((ProxyArch.Interfaces.InternalIObject)_fieldCustomConveyorClampingSettings).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
				}
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logging.Logger.DoLog("ConveyorHandlingSettings.InternalGetChildServerObjects(): Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		} // void InternalGetChildServerObjects()

		public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
			try
			{
				// This object is always added first, before its children.
				childObjects.Add(this);

				
				if (_fieldCustomConveyorClampingSettings != null)
				{
					// Named objects are also skipped here, because their sub-objects are collected
					// through their own entries.
					if (!_fieldCustomConveyorClampingSettings.IsResourceObject && !_fieldCustomConveyorClampingSettings.IsNamedObject)
					{ // don't include static objects to prevent hang

						((ProxyArch.Interfaces.InternalIObject)_fieldCustomConveyorClampingSettings).InternalGetChildSubObjects(childObjects);
					}
				}
				OnInternalGetChildSubObjects(childObjects);
			}
			// End Try
			catch (Exception ex)
			{
				Logging.Logger.DoLog("ConveyorHandlingSettings.InternalGetChildSubObjects(): Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			// End Catch
			
		} // InternalGetChildSubObjects()

		/// <summary>
		/// Server-side handling: Is object referenced in object-hierarchy?
		/// </summary>
		/// <param name="nOid">Oid to find in hierarchy.</param>
		/// <returns>Is referenced?</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return this.InternalIsReferencedInHierarchy((long)nOid);
		}

		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// True if the OID is this object, the clamping object, anything below it, or
				// whatever the custom hook reports.
				if (OID_Long == nOid)
				{
					return true;
				}

				if (_fieldCustomConveyorClampingSettings != null)
				{
					if (_fieldCustomConveyorClampingSettings.OID_Long == nOid)
					{
						return true;
					}
					if (((ProxyArch.Interfaces.InternalIObject)_fieldCustomConveyorClampingSettings).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logging.Logger.DoLog("ConveyorHandlingSettings.InternalIsReferencedInHierarchy(): Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		} // InternalIsReferencedInHierarchy()
	}
} // namespace
