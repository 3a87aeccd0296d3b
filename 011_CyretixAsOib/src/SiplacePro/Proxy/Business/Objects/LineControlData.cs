using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Net.Sockets;

using Cyretix.As.Oib.Common.Proxy.Logging;

using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using DataArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using ServiceArch = Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region LineControlData

	/// <summary>
	/// Proxy object for a LineControlData.
	/// </summary>
	[Serializable]
	public sealed partial class LineControlData : ProxyArch.BaseClasses.NonServerObjectBase, IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
	{
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			this.SetSessionInstance(Session.InitializingSessionForDeserialization);
			if (this._session != null && this.IsResourceObject)
			{
				this._session.ObjectCache.AddStaticNonServer(this.OID, this);
			}
			this.SetParentsAfterDeserialization();
		}
		#region Auto Generated Constructors
		/// <summary>
		/// Constructor for a proxy object associated with a single adapter. Only properties and methods generated in one SPI adapter will be available from this object.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use LineControlData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public LineControlData()
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting LineControlData()");
			int iCount = 0;
			// The loop body never increments iCount. ForceCheckAlive and HandleCommunicationError
			// advance it through ref, so a change to either helper that stops advancing it makes
			// this loop spin. Only CommunicationException and SocketException are retried, and any
			// other exception is logged and rethrown. After MaxNumberOfRetryAttempts the loop ends
			// and the constructor returns without throwing.
			while (iCount<this.SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Make sure the service is alive.
					if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
					{
						// While the service is marked dead outside initialization, no Create call
						// is made. continue goes back to the bound check, so a dead service also
						// uses up attempts.
						ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref iCount);
						continue;
					}

					// The data comes from a server-side Create and is loaded through LoadData,
					// which also builds the three dictionaries.
					this.LoadData(this.GetChannel().Create());

					//If we successfully loaded the data, indicate this
					this.SessionInstance.IsServiceAlive = true;
					return;
				}
				catch (CommunicationException exCom)
				{
					ReliableChannelHelper.HandleCommunicationError(ref iCount, exCom, this.SessionInstance);
				}
				catch (SocketException exSock)
				{
					ReliableChannelHelper.HandleCommunicationError(ref iCount, exSock, this.SessionInstance);
				}
				catch (Exception exc)
				{
					Logger.DoLog("LineControlData(): Got exception!", Logger.LogLevel.Error, exc);
					throw;
				}
			}

			return;
		}

		/// <summary>
		/// Constructor for a proxy object associated with a specific adapter.
		/// </summary>
		/// <param name="session">A session object, to force this object to be associated with (or reassociated with) a specific adapter.</param>
		public LineControlData(ProxyArch.Objects.Session session)
			: base(session)
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting LineControlData(ProxyArch.Session session)");
			int iCount = 0;
			// Same retry rules as the parameterless constructor: iCount is advanced only by the
			// helpers through ref, and only communication and socket errors are retried.
			while (iCount<this.SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Make sure the service is alive.
					if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
					{
						ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref iCount);
						continue;
					}

					this.LoadData(this.GetChannel().Create());

					//If we successfully loaded the data, indicate this
					this.SessionInstance.IsServiceAlive = true;
					return;
				}
				catch (CommunicationException exCom)
				{
					ReliableChannelHelper.HandleCommunicationError(ref iCount, exCom, this.SessionInstance);
				}
				catch (SocketException exSock)
				{
					ReliableChannelHelper.HandleCommunicationError(ref iCount, exSock, this.SessionInstance);
				}
				catch (Exception exc)
				{
					Logger.DoLog("LineControlData(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
					throw;
				}
			}

			return;
		}

		/// <summary>
		/// Parent first, then LoadData, then the sub-object cache. The cache step must follow
		/// LoadData, because LoadData sets (and may remap) the OID.
		/// </summary>
		internal LineControlData(Contracts.Data.Business.Objects.LineControlData data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session)
			:base(session)
		{
			//set parent...
			base.SetParent(parent, false, true);

			//load data object here...
			this.LoadData(data);
			this.AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Like the constructor above, but _aid is also stored before caching. OnUpdatedAssociation
		/// sends that _aid to the service.
		/// </summary>
		internal LineControlData(Contracts.Data.Business.Objects.LineControlData data, ProxyArch.Interfaces.IObject parent, AssociationId aid, ProxyArch.Objects.Session session)
			:base(session)
		{
			//set parent...
			base.SetParent(parent, false, true);

			//load data object here...
			this.LoadData(data);
			this._aid = aid;
			this.AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Update packets are applied before the three dictionaries exist. Any handling reached
		/// from ProcessUpdateNotification here must therefore not touch them.
		/// </summary>
		internal LineControlData(ProxyArch.Interfaces.IObject parent, DataArch.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session)
			:base(session, notificationCreate)
		{
			//set parent...
			base.SetParent(parent, false, true);
			
			//set the Type...
			this.UpdateObjectType(ObjectType.LineControlData);
			
			//notification with Data?
			if (notificationCreate.NotificationUpdate != null)
			{
				//Update with the new Data...
				this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			
			// set _fieldDownloadData...
			{
				//Construct it...
				List<bool> listOfReadOnly = new List<bool>();
                listOfReadOnly.Add(false);
				_fieldDownloadData = new DictionaryProxy<Identity, DownloadData>
				(
					this.SessionInstance,
					this,
					AssociationId.LineControlData_m_spDownloadData, //aid
					false, //isPart
					listOfReadOnly
				);
				
				// hookup the notification routines.
				this._fieldDownloadData.DictionaryAdding += new DictionaryChangeEvent(OnDownloadDataAdding);
				this._fieldDownloadData.DictionaryRemoving += new DictionaryChangeEvent(OnDownloadDataRemoving);
				this._fieldDownloadData.DictionaryClearing += new DictionaryChangeEvent(OnDownloadDataClearing);
			 }
			
			// set _fieldNextManufacturedData...
			{
				//Construct it...
				List<bool> listOfReadOnly = new List<bool>();
                listOfReadOnly.Add(false);
				_fieldNextManufacturedData = new DictionaryProxy<Identity, NextManufacturedData>
				(
					this.SessionInstance,
					this,
					AssociationId.LineControlData_m_spNextManufacturedData, //aid
					false, //isPart
					listOfReadOnly
				);
				
				// hookup the notification routines.
				this._fieldNextManufacturedData.DictionaryAdding += new DictionaryChangeEvent(OnNextManufacturedDataAdding);
				this._fieldNextManufacturedData.DictionaryRemoving += new DictionaryChangeEvent(OnNextManufacturedDataRemoving);
				this._fieldNextManufacturedData.DictionaryClearing += new DictionaryChangeEvent(OnNextManufacturedDataClearing);
			 }
			
			// set _fieldConnectionInformation...
			{
				//Construct it...
				List<bool> listOfReadOnly = new List<bool>();
                listOfReadOnly.Add(false);
				_fieldConnectionInformation = new DictionaryProxy<Identity, DeviceConnectionInfo>
				(
					this.SessionInstance,
					this,
					AssociationId.LineControlData_m_spConnectionInformation, //aid
					false, //isPart
					listOfReadOnly
				);
				
				// hookup the notification routines.
				this._fieldConnectionInformation.DictionaryAdding += new DictionaryChangeEvent(OnConnectionInformationAdding);
				this._fieldConnectionInformation.DictionaryRemoving += new DictionaryChangeEvent(OnConnectionInformationRemoving);
				this._fieldConnectionInformation.DictionaryClearing += new DictionaryChangeEvent(OnConnectionInformationClearing);
			 }
			
			// Marks the object loaded without any server fetch. For a resource object, a later
			// LoadData then returns early.
			this.IsLoaded = true;

			//AddToSubObjectCache.
			this.AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Builds all three dictionaries empty, with their aid and change handlers, and marks the
		/// object loaded without a server fetch.
		/// </summary>
		internal LineControlData(ProxyArch.Interfaces.IObject parent, AssociationId aid, ProxyArch.Objects.Session session)
			:base(session)
		{
			//set parent...
			base.SetParent(parent, false, true);
			
			//set the Type...
			this.UpdateObjectType(ObjectType.LineControlData);

			// Construct _fieldDownloadData...
			List<bool> listOfReadOnly = new List<bool>();
            listOfReadOnly.Add(false);
			_fieldDownloadData = new DictionaryProxy<Identity, DownloadData>
			(
				this.SessionInstance,
				this,
				AssociationId.LineControlData_m_spDownloadData,
				false,
				listOfReadOnly
			);
			this._fieldDownloadData.DictionaryAdding += new DictionaryChangeEvent(OnDownloadDataAdding);
			this._fieldDownloadData.DictionaryRemoving += new DictionaryChangeEvent(OnDownloadDataRemoving);
			this._fieldDownloadData.DictionaryClearing += new DictionaryChangeEvent(OnDownloadDataClearing);
			// Construct _fieldNextManufacturedData...
			List<bool> listOfReadOnlyNextManufacturedData = new List<bool>();
            listOfReadOnlyNextManufacturedData.Add(false);
			_fieldNextManufacturedData = new DictionaryProxy<Identity, NextManufacturedData>
			(
				this.SessionInstance,
				this,
				AssociationId.LineControlData_m_spNextManufacturedData,
				false,
				listOfReadOnlyNextManufacturedData
			);
			this._fieldNextManufacturedData.DictionaryAdding += new DictionaryChangeEvent(OnNextManufacturedDataAdding);
			this._fieldNextManufacturedData.DictionaryRemoving += new DictionaryChangeEvent(OnNextManufacturedDataRemoving);
			this._fieldNextManufacturedData.DictionaryClearing += new DictionaryChangeEvent(OnNextManufacturedDataClearing);
			// Construct _fieldConnectionInformation...
			List<bool> listOfReadOnlyConnectionInformation = new List<bool>();
            listOfReadOnlyConnectionInformation.Add(false);
			_fieldConnectionInformation = new DictionaryProxy<Identity, DeviceConnectionInfo>
			(
				this.SessionInstance,
				this,
				AssociationId.LineControlData_m_spConnectionInformation,
				false,
				listOfReadOnlyConnectionInformation
			);
			this._fieldConnectionInformation.DictionaryAdding += new DictionaryChangeEvent(OnConnectionInformationAdding);
			this._fieldConnectionInformation.DictionaryRemoving += new DictionaryChangeEvent(OnConnectionInformationRemoving);
			this._fieldConnectionInformation.DictionaryClearing += new DictionaryChangeEvent(OnConnectionInformationClearing);

			this._aid = aid;
			this.IsLoaded = true;

			//AddToSubObjectCache.
			this.AddToServerObjectSubObjectCache(parent);
		}
		#endregion
		
		/// <summary>
		/// Called by the base object to give us the Data Object to Load from.
		/// </summary>
		/// <param name="data">Data Object to Load from.</param>
		internal override void LoadDataFromBase(DataArch.BaseClasses.ObjectBase data)
		{
			// Data of any other type is ignored without error.
			Contracts.Data.Business.Objects.LineControlData dataLineControlData = data as Contracts.Data.Business.Objects.LineControlData;
			if (dataLineControlData != null)
			{
				this.LoadData(dataLineControlData);
			}
		}
		#region LoadData
		
		/// <summary>
		/// A Helper Method for loading LineControlData.
		/// </summary>
		/// <param name="data">Data Object to Load from</param>
		internal void LoadData(Contracts.Data.Business.Objects.LineControlData data)
		{
			// The whole load runs under LockObject, so two loads on the same proxy never
			// interleave their collection merges. data must not be null: data.OID is read for the
			// log line before any other check. A resource object that is already marked loaded
			// returns at once and keeps its current contents. IsLoaded then stays false until the
			// very end.
			lock (LockObject)
			{
				Logger.DoLog("Loading LineControlData with OID: {0}", data.OID);

				//Check to see if this has been loaded.
				if (this.IsLoaded && IsResourceObject)
				{
					//If its newly created on the client, we do NOT need to reload it.
					return;
				}

				//If this object was loaded with anyway with a default constructor, we have to reload it.
				this.IsLoaded = false;
				// Negative OIDs found in SessionInstance.MapOids are replaced by the mapped value
				// before SetOid, and the replacement is written back into the caller's data
				// object. For example, with MapOids holding -3 → 1742, data.OID becomes 1742 and
				// this proxy takes OID 1742. A negative OID absent from the map is kept unchanged.
				if (data.OID<0)
				{
					if(this.SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID = this.SessionInstance.MapOids[data.OID];
					}
                }

				//Set the OID here...
				this.SetOid(data.OID);
				

				//Load FROM the parent.
				base.LoadData(data);
			
				// Registered under the OID set just above, so this step must stay after SetOid.
				this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID, this);
			
				
				#region DownloadData
				// First load: a resource object gets a dictionary without an AssociationId and
				// with no change handlers, so edits to it are not sent to the service. Any other
				// object gets the aid and the three handlers. A null DownloadData from the server
				// leaves the new dictionary empty.
				if(this._fieldDownloadData==null)
				{
					List<bool> listOfReadOnly = new List<bool>();
                    listOfReadOnly.Add(false);
					if(this.IsResourceObject)
					{
						this._fieldDownloadData = new DictionaryProxy<Identity, DownloadData>
						(
							this.SessionInstance,
							this,
							false,
							//Don't Hook up to the OnAdding method for "DownloadData" because we ARE the resource
							listOfReadOnly
						);
					}
					else
					{
						this._fieldDownloadData = new DictionaryProxy<Identity, DownloadData>
						(
							this.SessionInstance,
							this,
							AssociationId.LineControlData_m_spDownloadData,
							false,
							listOfReadOnly
						);
						// hookup the notification routines.
						this._fieldDownloadData.DictionaryAdding += new DictionaryChangeEvent(OnDownloadDataAdding);
						this._fieldDownloadData.DictionaryRemoving += new DictionaryChangeEvent(OnDownloadDataRemoving);
						this._fieldDownloadData.DictionaryClearing += new DictionaryChangeEvent(OnDownloadDataClearing);
					}
						
					if(data.DownloadData!=null)
					{
						foreach(var kvp in data.DownloadData)
						{
							DataArch.Objects.Identity identKey = kvp.Key;
							Identity objKey = this.SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(identKey);
							

							Contracts.Data.Business.Objects.DownloadData dataValue = kvp.Value;
							DownloadData objValue = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.DownloadData, DownloadData>(this.SessionInstance, dataValue, this._fieldDownloadData, AssociationId.LineControlData_m_spDownloadData, false);
							

							//AddInternal
							this._fieldDownloadData.AddInternal(objKey, objValue);
						}
					}
				}
				else
				{
					//Add stuff if it comes down only!
					if(data.DownloadData!=null)
					{
						// Later loads merge instead of rebuilding. removeList is taken before any
						// key is added, so keys added in this pass cannot end up in it, and
						// removals run only after all adds. A key already present keeps its
						// current value, and the value built from the incoming data is not stored.
						// A null DownloadData here clears the dictionary, so null from the server
						// means "empty", not "unchanged".
						List<Identity> removeList = CollectionHelper.GetItemsToBeRemoved<DataArch.Objects.Identity, Contracts.Data.Business.Objects.DownloadData, Identity, DownloadData>(ref this._fieldDownloadData, data.DownloadData);
	
						foreach(var kvp in data.DownloadData)
						{
							DataArch.Objects.Identity identKey = kvp.Key;
							Identity objKey = this.SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(identKey);
							

							Contracts.Data.Business.Objects.DownloadData dataValue = kvp.Value;
							DownloadData objValue = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.DownloadData, DownloadData>(this.SessionInstance, dataValue, this._fieldDownloadData, AssociationId.LineControlData_m_spDownloadData, false);
							
	
							//AddInternal if needed
							if(!this._fieldDownloadData.ContainsKey(objKey))
							{
								this._fieldDownloadData.AddInternal(objKey, objValue);
							}
							else
							{
								//Objkey already exists: nothing to do, since it is either linked to the same object, or the same object
							}
						}
						foreach(Identity id in removeList)
						{
							this._fieldDownloadData.RemoveInternal(id);
						}
					}
					else
					{
                        // No elements from server - clear client proxy
                        this._fieldDownloadData.ClearInternal();
					}
				}
				#endregion
			
				#region NextManufacturedData
				// Same first-load and merge rules as DownloadData, for NextManufacturedData.
				if(this._fieldNextManufacturedData==null)
				{
					List<bool> listOfReadOnly = new List<bool>();
                    listOfReadOnly.Add(false);
					if(this.IsResourceObject)
					{
						this._fieldNextManufacturedData = new DictionaryProxy<Identity, NextManufacturedData>
						(
							this.SessionInstance,
							this,
							false,
							//Don't Hook up to the OnAdding method for "NextManufacturedData" because we ARE the resource
							listOfReadOnly
						);
					}
					else
					{
						this._fieldNextManufacturedData = new DictionaryProxy<Identity, NextManufacturedData>
						(
							this.SessionInstance,
							this,
							AssociationId.LineControlData_m_spNextManufacturedData,
							false,
							listOfReadOnly
						);
						// hookup the notification routines.
						this._fieldNextManufacturedData.DictionaryAdding += new DictionaryChangeEvent(OnNextManufacturedDataAdding);
						this._fieldNextManufacturedData.DictionaryRemoving += new DictionaryChangeEvent(OnNextManufacturedDataRemoving);
						this._fieldNextManufacturedData.DictionaryClearing += new DictionaryChangeEvent(OnNextManufacturedDataClearing);
					}
						
					if(data.NextManufacturedData!=null)
					{
						foreach(var kvp in data.NextManufacturedData)
						{
							DataArch.Objects.Identity identKey = kvp.Key;
							Identity objKey = this.SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(identKey);
							

							Contracts.Data.Business.Objects.NextManufacturedData dataValue = kvp.Value;
							NextManufacturedData objValue = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.NextManufacturedData, NextManufacturedData>(this.SessionInstance, dataValue, this._fieldNextManufacturedData, AssociationId.LineControlData_m_spNextManufacturedData, false);
							

							//AddInternal
							this._fieldNextManufacturedData.AddInternal(objKey, objValue);
						}
					}
				}
				else
				{
					//Add stuff if it comes down only!
					if(data.NextManufacturedData!=null)
					{
						List<Identity> removeList = CollectionHelper.GetItemsToBeRemoved<DataArch.Objects.Identity, Contracts.Data.Business.Objects.NextManufacturedData, Identity, NextManufacturedData>(ref this._fieldNextManufacturedData, data.NextManufacturedData);
	
						foreach(var kvp in data.NextManufacturedData)
						{
							DataArch.Objects.Identity identKey = kvp.Key;
							Identity objKey = this.SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(identKey);
							

							Contracts.Data.Business.Objects.NextManufacturedData dataValue = kvp.Value;
							NextManufacturedData objValue = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.NextManufacturedData, NextManufacturedData>(this.SessionInstance, dataValue, this._fieldNextManufacturedData, AssociationId.LineControlData_m_spNextManufacturedData, false);
							
	
							//AddInternal if needed
							if(!this._fieldNextManufacturedData.ContainsKey(objKey))
							{
								this._fieldNextManufacturedData.AddInternal(objKey, objValue);
							}
							else
							{
								//Objkey already exists: nothing to do, since it is either linked to the same object, or the same object
							}
						}
						foreach(Identity id in removeList)
						{
							this._fieldNextManufacturedData.RemoveInternal(id);
						}
					}
					else
					{
                        // No elements from server - clear client proxy
                        this._fieldNextManufacturedData.ClearInternal();
					}
				}
				#endregion
			
				#region ConnectionInformation
				// Same first-load and merge rules as DownloadData, for ConnectionInformation.
				if(this._fieldConnectionInformation==null)
				{
					List<bool> listOfReadOnly = new List<bool>();
                    listOfReadOnly.Add(false);
					if(this.IsResourceObject)
					{
						this._fieldConnectionInformation = new DictionaryProxy<Identity, DeviceConnectionInfo>
						(
							this.SessionInstance,
							this,
							false,
							//Don't Hook up to the OnAdding method for "ConnectionInformation" because we ARE the resource
							listOfReadOnly
						);
					}
					else
					{
						this._fieldConnectionInformation = new DictionaryProxy<Identity, DeviceConnectionInfo>
						(
							this.SessionInstance,
							this,
							AssociationId.LineControlData_m_spConnectionInformation,
							false,
							listOfReadOnly
						);
						// hookup the notification routines.
						this._fieldConnectionInformation.DictionaryAdding += new DictionaryChangeEvent(OnConnectionInformationAdding);
						this._fieldConnectionInformation.DictionaryRemoving += new DictionaryChangeEvent(OnConnectionInformationRemoving);
						this._fieldConnectionInformation.DictionaryClearing += new DictionaryChangeEvent(OnConnectionInformationClearing);
					}
						
					if(data.ConnectionInformation!=null)
					{
						foreach(var kvp in data.ConnectionInformation)
						{
							DataArch.Objects.Identity identKey = kvp.Key;
							Identity objKey = this.SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(identKey);
							

							Contracts.Data.Business.Objects.DeviceConnectionInfo dataValue = kvp.Value;
							DeviceConnectionInfo objValue = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.DeviceConnectionInfo, DeviceConnectionInfo>(this.SessionInstance, dataValue, this._fieldConnectionInformation, AssociationId.LineControlData_m_spConnectionInformation, false);
							

							//AddInternal
							this._fieldConnectionInformation.AddInternal(objKey, objValue);
						}
					}
				}
				else
				{
					//Add stuff if it comes down only!
					if(data.ConnectionInformation!=null)
					{
						List<Identity> removeList = CollectionHelper.GetItemsToBeRemoved<DataArch.Objects.Identity, Contracts.Data.Business.Objects.DeviceConnectionInfo, Identity, DeviceConnectionInfo>(ref this._fieldConnectionInformation, data.ConnectionInformation);
	
						foreach(var kvp in data.ConnectionInformation)
						{
							DataArch.Objects.Identity identKey = kvp.Key;
							Identity objKey = this.SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(identKey);
							

							Contracts.Data.Business.Objects.DeviceConnectionInfo dataValue = kvp.Value;
							DeviceConnectionInfo objValue = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.DeviceConnectionInfo, DeviceConnectionInfo>(this.SessionInstance, dataValue, this._fieldConnectionInformation, AssociationId.LineControlData_m_spConnectionInformation, false);
							
	
							//AddInternal if needed
							if(!this._fieldConnectionInformation.ContainsKey(objKey))
							{
								this._fieldConnectionInformation.AddInternal(objKey, objValue);
							}
							else
							{
								//Objkey already exists: nothing to do, since it is either linked to the same object, or the same object
							}
						}
						foreach(Identity id in removeList)
						{
							this._fieldConnectionInformation.RemoveInternal(id);
						}
					}
					else
					{
                        // No elements from server - clear client proxy
                        this._fieldConnectionInformation.ClearInternal();
					}
				}
				#endregion
			
				#region CustomLoadData
				// Resource objects go into the static cache only after all three collections are
				// filled, which matches the registration done in OnDeserialization.
				if (IsResourceObject)
				{
					this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID, this);
				}

				this.UpdateObjectType(ObjectType.LineControlData);
				// OnLoadDataComplete runs while IsLoaded is still false, and IsLoaded is set only
				// after it returns. An exception from the hook therefore leaves the object marked
				// not loaded.
				this.OnLoadDataComplete(data);
				this.IsLoaded = true;
				#endregion
			}
		}
		#endregion
		#region Reload
		/// <summary>
		/// Loads/Reloads all the data relevant to a LineControlData. This can be called on
		/// any object to insure proper serverside dereferencing of removed resources.
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting LineControlData.Reload()");
			int iCount = 0;
			// Same retry rules as the constructors. The fetch uses OID, ParentId and
			// ServerObjectId. Because LoadData returns early for a resource object already marked
			// loaded, the fetched data is applied only to non-resource objects or objects not yet
			// loaded.
			while (iCount<this.SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Make sure the service is alive.
					if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
					{
						ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref iCount);
						continue;
					}

					Contracts.Data.Business.Objects.LineControlData data = this.GetChannel().Reload(this.OID, this.ParentId, ServerObjectId);
					this.LoadData(data);

					//If we successfully loaded the data, indicate this
					this.SessionInstance.IsServiceAlive = true;
					return;
				}
				catch (CommunicationException exCom)
				{
					ReliableChannelHelper.HandleCommunicationError(ref iCount, exCom, this.SessionInstance);
				}
				catch (SocketException exSock)
				{
					ReliableChannelHelper.HandleCommunicationError(ref iCount, exSock, this.SessionInstance);
				}
				catch (Exception exc)
				{
					Logger.DoLog("LineControlData.Reload(): Got exception!", Logger.LogLevel.Error, exc);
					throw;
				}
			}

			return;
		}
		#endregion
		#region Notifications
		#region OnDownloadDataAdding
		
		/// <summary>
		/// Raised before a DownloadData entry is added. Key and value are checked against this
		/// session, then the add is sent with the key OID and value OID. The channel call has no
		/// retry loop, so communication errors reach the caller of the dictionary. If the call
		/// throws, Commit is skipped and the scope is disposed uncommitted. The return value is
		/// always -1.
		/// </summary>
		private int OnDownloadDataAdding(object sender, DictionaryChangeArgs args)
		{
			int iRealOid = -1;
			using (TransactionScope transScope = new TransactionScope(this.SessionInstance))
			{
				
				// validate the KEY is from the same client session as this LineControlData
				ValidateObjectSessionInstances((Identity)args.Key);
				// validate the Value is from the same client session as this LineControlData
				ValidateObjectSessionInstances(args.Value);
				GetChannel().DownloadDataAdd(this.OID, this.ParentId, this.ServerObjectId, (((ProxyArch.Objects.Identity)args.Key).OID), (((DownloadData)args.Value).OID));
				transScope.Commit();
			}
			return iRealOid;
		}
		#endregion
		#region OnDownloadDataRemoving
		
		/// <summary>
		/// Raised before a DownloadData entry is removed. Only the key OID is sent, and unlike
		/// adding there is no session check. A key that is not an Identity throws
		/// InvalidCastException before any service call. The return value is always -1.
		/// </summary>
		private int OnDownloadDataRemoving(object sender, DictionaryChangeArgs args)
		{
			int iRealOid = -1;
			using (TransactionScope transScope = new TransactionScope(this.SessionInstance))
			{
			  			
				GetChannel().DownloadDataRemove(this.OID, this.ParentId, this.ServerObjectId, (((ProxyArch.Objects.Identity)args.Key).OID));
				transScope.Commit();
			}
			return iRealOid;
            
		}
		#endregion
		#region OnDownloadDataClearing
		
		/// <summary>
		/// Raised before DownloadData is cleared. One clear call is sent for the whole collection,
		/// not one per entry. The return value is always -1.
		/// </summary>
		private int OnDownloadDataClearing(object sender, DictionaryChangeArgs args)
		{
			int iRealOid = -1;
			using (TransactionScope transScope = new TransactionScope(this.SessionInstance))
			{
			  			
				GetChannel().DownloadDataClear(this.OID, this.ParentId, this.ServerObjectId);
				transScope.Commit();
			}
			return iRealOid;
            
		}
		#endregion
        
		#region OnNextManufacturedDataAdding
		
		/// <summary>
		/// Same rules as OnDownloadDataAdding, for NextManufacturedData.
		/// </summary>
		private int OnNextManufacturedDataAdding(object sender, DictionaryChangeArgs args)
		{
			int iRealOid = -1;
			using (TransactionScope transScope = new TransactionScope(this.SessionInstance))
			{
				
				// validate the KEY is from the same client session as this LineControlData
				ValidateObjectSessionInstances((Identity)args.Key);
				// validate the Value is from the same client session as this LineControlData
				ValidateObjectSessionInstances(args.Value);
				GetChannel().NextManufacturedDataAdd(this.OID, this.ParentId, this.ServerObjectId, (((ProxyArch.Objects.Identity)args.Key).OID), (((NextManufacturedData)args.Value).OID));
				transScope.Commit();
			}
			return iRealOid;
		}
		#endregion
		#region OnNextManufacturedDataRemoving
		
		/// <summary>
		/// Same rules as OnDownloadDataRemoving, for NextManufacturedData.
		/// </summary>
		private int OnNextManufacturedDataRemoving(object sender, DictionaryChangeArgs args)
		{
			int iRealOid = -1;
			using (TransactionScope transScope = new TransactionScope(this.SessionInstance))
			{
			  			
				GetChannel().NextManufacturedDataRemove(this.OID, this.ParentId, this.ServerObjectId, (((ProxyArch.Objects.Identity)args.Key).OID));
				transScope.Commit();
			}
			return iRealOid;
            
		}
		#endregion
		#region OnNextManufacturedDataClearing
		
		/// <summary>
		/// Same rules as OnDownloadDataClearing, for NextManufacturedData.
		/// </summary>
		private int OnNextManufacturedDataClearing(object sender, DictionaryChangeArgs args)
		{
			int iRealOid = -1;
			using (TransactionScope transScope = new TransactionScope(this.SessionInstance))
			{
			  			
				GetChannel().NextManufacturedDataClear(this.OID, this.ParentId, this.ServerObjectId);
				transScope.Commit();
			}
			return iRealOid;
            
		}
		#endregion
        
		#region OnConnectionInformationAdding
		
		/// <summary>
		/// Same rules as OnDownloadDataAdding, for ConnectionInformation.
		/// </summary>
		private int OnConnectionInformationAdding(object sender, DictionaryChangeArgs args)
		{
			int iRealOid = -1;
			using (TransactionScope transScope = new TransactionScope(this.SessionInstance))
			{
				
				// validate the KEY is from the same client session as this LineControlData
				ValidateObjectSessionInstances((Identity)args.Key);
				// validate the Value is from the same client session as this LineControlData
				ValidateObjectSessionInstances(args.Value);
				GetChannel().ConnectionInformationAdd(this.OID, this.ParentId, this.ServerObjectId, (((ProxyArch.Objects.Identity)args.Key).OID), (((DeviceConnectionInfo)args.Value).OID));
				transScope.Commit();
			}
			return iRealOid;
		}
		#endregion
		#region OnConnectionInformationRemoving
		
		/// <summary>
		/// Same rules as OnDownloadDataRemoving, for ConnectionInformation.
		/// </summary>
		private int OnConnectionInformationRemoving(object sender, DictionaryChangeArgs args)
		{
			int iRealOid = -1;
			using (TransactionScope transScope = new TransactionScope(this.SessionInstance))
			{
			  			
				GetChannel().ConnectionInformationRemove(this.OID, this.ParentId, this.ServerObjectId, (((ProxyArch.Objects.Identity)args.Key).OID));
				transScope.Commit();
			}
			return iRealOid;
            
		}
		#endregion
		#region OnConnectionInformationClearing
		
		/// <summary>
		/// Same rules as OnDownloadDataClearing, for ConnectionInformation.
		/// </summary>
		private int OnConnectionInformationClearing(object sender, DictionaryChangeArgs args)
		{
			int iRealOid = -1;
			using (TransactionScope transScope = new TransactionScope(this.SessionInstance))
			{
			  			
				GetChannel().ConnectionInformationClear(this.OID, this.ParentId, this.ServerObjectId);
				transScope.Commit();
			}
			return iRealOid;
            
		}
		#endregion
        
		#endregion
		#region Associations

		#region DownloadData
		// LineControlData LineControlData *DownloadData DownloadData None
		
		/// <summary>
		/// Property for the uni-directional association to a DownloadData.
		/// </summary>
		[Documentation("Use")]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("Identity", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Identity)]
		[CollectionType("DownloadData", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		public DictionaryProxy<Identity, DownloadData> DownloadData
		{
			get
			{
				// Null until LoadData or one of the internal constructors has built the
				// dictionary.
				return this._fieldDownloadData;
			}
		}
		#endregion
        
		#region NextManufacturedData
		// LineControlData LineControlData *NextManufacturedData NextManufacturedData None
		
		/// <summary>
		/// Property for the uni-directional association to a NextManufacturedData.
		/// </summary>
		[Documentation("Use")]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("Identity", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Identity)]
		[CollectionType("NextManufacturedData", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		public DictionaryProxy<Identity, NextManufacturedData> NextManufacturedData
		{
			get
			{
				// Null until LoadData or one of the internal constructors has built the
				// dictionary.
				return this._fieldNextManufacturedData;
			}
		}
		#endregion
        
		#region ConnectionInformation
		// LineControlData LineControlData *ConnectionInformation DeviceConnectionInfo None
		
		/// <summary>
		/// Contains the connection information for each DownloadableDevice (Station, Printer....)
		/// </summary>
		[Documentation("Contains the connection information for each DownloadableDevice (Station, Printer....)")]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("Identity", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Identity)]
		[CollectionType("DeviceConnectionInfo", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		public DictionaryProxy<Identity, DeviceConnectionInfo> ConnectionInformation
		{
			get
			{
				// Null until LoadData or one of the internal constructors has built the
				// dictionary.
				return this._fieldConnectionInformation;
			}
		}
		#endregion
        
		#endregion Associations

		#region OnUpdatedAssociation
		/// <summary>
		/// Called when any property that is marked as an association is changed (thus updating the association).
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting LineControlData.OnUpdatedAssociation()");
			int iCount = 0;
			// Same retry rules as the constructors.
			while (iCount<this.SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Make sure the service is alive.
					if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
					{
						ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref iCount);
						continue;
					}

					// (int)this._aid is the value stored by the two internal constructors that
					// take an AssociationId.
					GetChannel().AssociationChanged_Int(base.ServerObjectId, base.ParentId, base.ServerObjectId, (int)this._aid);
					
					//If we successfully loaded the data, indicate this
					this.SessionInstance.IsServiceAlive = true;
					return;
				}
				catch (CommunicationException exCom)
				{
					ReliableChannelHelper.HandleCommunicationError(ref iCount, exCom, this.SessionInstance);
				}
				catch (SocketException exSock)
				{
					ReliableChannelHelper.HandleCommunicationError(ref iCount, exSock, this.SessionInstance);
				}
				catch (Exception exc)
				{
					Logger.DoLog("LineControlData.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exc);
					throw;
				}
			}

			return;
		}
		#endregion
		#region GetChannel
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILineControlData GetChannel()
		{
			// The channel is looked up by contract name on every call and never held in this
			// object.
			return ProxyArch.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILineControlData>("ILineControlData", SessionInstance);
		}

		object ProxyArch.Interfaces.IProxy.GetProxy()
		{
			return this.GetChannel();
		}
		#endregion
		#region ProcessCreateNotification
		
		/// <summary>
		/// Called by the objectbase to do the per class processing of an individual create sub-object notification 
		/// </summary>
		/// <param name="notificationCreate">A notification to process.</param>
		internal override void ProcessCreateNotification(DataArch.Notifications.NotificationCreateSubObject notificationCreate)
		{
			// Dispatch is by association id, and ids that are not one of the three go to the
			// custom hook. All three dictionaries must already exist, or a matching id throws
			// NullReferenceException.
			switch ((AssociationId)notificationCreate.AID_Int)
			{
				
				case AssociationId.LineControlData_m_spDownloadData:
					this._fieldDownloadData.ProcessCreateNotification(notificationCreate);
					break;
				
				case AssociationId.LineControlData_m_spNextManufacturedData:
					this._fieldNextManufacturedData.ProcessCreateNotification(notificationCreate);
					break;
				
				case AssociationId.LineControlData_m_spConnectionInformation:
					this._fieldConnectionInformation.ProcessCreateNotification(notificationCreate);
					break;
								
				default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}
		#endregion
		#region ProcessDeleteSubObjectNotification
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			
			// The first collection that claims the OID ends the search, in the order DownloadData,
			// NextManufacturedData, ConnectionInformation. The custom hook runs only when none of
			// them claims it. All three dictionaries must be non-null.
			if (this._fieldDownloadData.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			
			if (this._fieldNextManufacturedData.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			
			if (this._fieldConnectionInformation.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		#endregion
		#region ProcessUpdateNotification
		internal override void ProcessUpdateNotification(DataArch.Notifications.NotificationUpdate notificationUpdate)
		{
			// No property has a generated case, so every packet goes to
			// OnCustomProcessUpdateNotification in packet order.
			foreach (DataArch.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int iVersion = packet.Version;
				PropertyId eProp = (PropertyId)packet.PropertyId_Int;
				switch (eProp)
				{
				
				default:
					
					OnCustomProcessUpdateNotification(packet);
					break;
				}
		 	}
		 }
		#endregion
		#region Object Tree Manipulation
		
		/// <summary>
		/// Finds an object within the known hierarchical structure.
		/// </summary>
		/// <param name="nOid">The OID of the proxy object being searched for in the hierachical structure.</param>
		/// <returns>The proxy object, if found. Otherwise, null is returned.</returns>
		public override ProxyArch.Interfaces.IObject FindObject(int nOid)
		{
			ProxyArch.Interfaces.IObject objFound = null;

			// The finally logs the outcome even when the search throws. objFound is then still
			// null, so the log reads "did not find" before the exception propagates.
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting LineControlData[{1}]:FindObject({0})", nOid, this.OID);
			try
			{
				objFound = this.InternalFindObject(nOid);
				
			}
			catch (Exception exc)
			{
				Logger.DoLog("LineControlData.FindObject(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				if (objFound != null)
					Logger.DoLog("LineControlData[{2}].FindObject({0}) found object type: {1}", nOid, objFound.GetType().Name, this.OID);
				else
					Logger.DoLog("LineControlData[{1}].FindObject({0}) did not find Object", nOid, this.OID);
			}

			return objFound;
		}
		#endregion
		#region FindObjectDeep
		/// <summary>
		/// Finds any object (shallow or deep) within the hierarchical structure.
		/// </summary>
		/// <param name="nOid">The OID of the proxy object being searched for in the hierachical structure is to be found.</param>
		/// <returns>The proxy object, if found. Otherwise, null is returned.</returns>
		public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
		{
			ProxyArch.Interfaces.IObject objFound = null;

			// Same logging rule as FindObject: a thrown search is logged as "did not find".
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting LineControlData[{1}]:FindObjectDeep({0})", nOid, this.OID);
			try
			{
				objFound = this.InternalFindObjectDeep(nOid);
				
			}
			catch (Exception exc)
			{
				Logger.DoLog("LineControlData.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				if (objFound != null)
					Logger.DoLog("LineControlData[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objFound.GetType().Name, this.OID);
				else
					Logger.DoLog("LineControlData[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID);
			}

			return objFound;
		}
		#endregion
		#region GetChildServerObjects
		/// <summary>
		/// Iterate the hierarchy, recursively adding all non-resource object children.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">A flag that indicates whether only loaded (instantiated) child objects are to be considered in the recursion.</param>
		/// <param name="nHiearchyLevel">The level in the hieararchy, 0 base, that we are iterating to find the server child objects.</param>
		/// <param name="dictServerObjects">A dictionary of all non-resource server proxy objects found in the parent and all of its children.</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			// The check sits outside the try, so a null argument is neither logged as an error nor
			// reaches the finally. There, dictServerObjects.Count would throw.
			if (dictServerObjects == null)
				throw new ArgumentNullException("dictServerObjects");

			if (Logger.IsDebugEnabled) Logger.DoLog("Starting LineControlData[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID);
			try
			{
				this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				return;
			}
			catch (Exception exc)
			{
				Logger.DoLog("LineControlData.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				Logger.DoLog("LineControlData[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID, dictServerObjects.Count);
			}
		}
		#endregion
		#region GetChildSubObjects
		/// <summary>
		/// Iterates the hierarchy, recursively adding all sub-objects (non-resource and non-name objects).
		/// </summary>
		/// <param name="childObjects">A list of all sub-object proxy objects found in the parent and all of its children.</param>
		public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
			// Checked outside the try, so a null argument is not logged as an error.
			if (childObjects == null)
				throw new ArgumentNullException("childObjects");

			try
			{
				this.InternalGetChildSubObjects(childObjects);
				return;
			}
			catch (Exception exc)
			{
				Logger.DoLog("LineControlData.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}
		#endregion
		#region FindServerObject
		/// <summary>
		/// Finds a server object (either local or deep) information in the hierarchical structure.
		/// </summary>
		/// <param name="nServerObjectId">The server ObjectID of the server object whose information is to be returned.</param>
		/// <returns>The server object, if found, null otherwise.</returns>
		public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			ProxyArch.Interfaces.IObject objFound = null;

			// Same logging rule as FindObject: a thrown search is logged as "did not find".
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting LineControlData[{1}]:FindServerObject({0})", nServerObjectId, this.OID);
			try
			{
				objFound = this.InternalFindServerObject(nServerObjectId);
				
			}
			catch (Exception exc)
			{
				Logger.DoLog("LineControlData.FindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				if (objFound != null)
					Logger.DoLog("LineControlData[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objFound.GetType().Name, this.OID);
				else
					Logger.DoLog("LineControlData[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID);
			}

			return objFound;
		}
		#endregion
		#region IsReferencedInHierarchy
		/// <summary>
		/// Returns true if the OID that has been passed in refers to this object or any of its children.
		/// </summary>
		/// <param name="nOid">The OID of the object which is being checked to see if it is referenced in this object's hierarchy of children.</param>
		/// <returns>True if this object or any of its children have a matching matching OID, false if this object or none of its children have a matching OID.</returns>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			bool bResult = false;
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting LineControlData[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID);
			try
			{
				bResult = this.InternalIsReferencedInHierarchy(nOid);
				
			}
			catch (Exception exc)
			{
				Logger.DoLog("LineControlData.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				if (bResult == true)
					Logger.DoLog("LineControlData[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult, this.OID);
				else
					Logger.DoLog("LineControlData[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult, this.OID);
			}

			return bResult;
		}
		#endregion
		#region Undo
		void ProxyArch.Interfaces.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
		{
			// Only the first UndoProperty of the operation is used, so the operation must hold at
			// least one entry. Every property goes to OnCustomUndo, and its result is written back
			// into that entry.
			ProxyArch.Rollback.UndoProperty undoProper = operation[0];
			PropertyId eProp = undoProper.Id;
			object oldValue = undoProper.Value;
			
			switch (eProp)
			{
	
				#region custom_undo_sets
				default:
					oldValue = OnCustomUndo(eProp, oldValue);
					undoProper.Value = oldValue;
					break;
				#endregion
			}
        }

		#endregion
		#region InternalFindObject
		/// <summary>
		/// Search order: this object first, then each collection in turn. Within a collection, its
		/// contents are searched before the collection's own OID. The custom hook comes last, and
		/// the first match wins.
		/// </summary>
		public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
		{
			try
			{
				// check to see if this is the object we're looking for
				if (this.OID == nOid)
				{
					return this;
				}

				//Else doest match, call recursively
				ProxyArch.Interfaces.IObject objResult = null;
				if (this._fieldDownloadData != null)
				{
					objResult = ((ProxyArch.Interfaces.InternalIObject)this._fieldDownloadData).InternalFindObject(nOid);
					if (objResult != null)
						return objResult;
					if (((ProxyArch.Interfaces.IObject)this._fieldDownloadData).OID == nOid)
					{
						return this._fieldDownloadData;
					}
				}
				if (this._fieldNextManufacturedData != null)
				{
					objResult = ((ProxyArch.Interfaces.InternalIObject)this._fieldNextManufacturedData).InternalFindObject(nOid);
					if (objResult != null)
						return objResult;
					if (((ProxyArch.Interfaces.IObject)this._fieldNextManufacturedData).OID == nOid)
					{
						return this._fieldNextManufacturedData;
					}
				}
				if (this._fieldConnectionInformation != null)
				{
					objResult = ((ProxyArch.Interfaces.InternalIObject)this._fieldConnectionInformation).InternalFindObject(nOid);
					if (objResult != null)
						return objResult;
					if (((ProxyArch.Interfaces.IObject)this._fieldConnectionInformation).OID == nOid)
					{
						return this._fieldConnectionInformation;
					}
				}
				objResult = OnInternalFindObject(nOid);

				return objResult;
			}
			catch(Exception exc)
			{
				Logger.DoLog("LineControlData.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}
		#endregion
		#region InternalFindObjectDeep
		/// <summary>
		/// Same order as InternalFindObject, but each collection is searched deep.
		/// </summary>
		public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				ProxyArch.Interfaces.IObject objResult = null;
				// check to see if this is the object we're looking for
				if (this.OID == nOid)
				{
					return this;
				}

				//Else doest match, call recursively
				if (this._fieldDownloadData != null)
				{
					//Check if the Child is our match
					objResult = ((ProxyArch.Interfaces.InternalIObject)this._fieldDownloadData).InternalFindObjectDeep(nOid);
					if (objResult != null)
						return objResult;
					if (((ProxyArch.Interfaces.IObject)this._fieldDownloadData).OID == nOid)
					{
						return this._fieldDownloadData;
					}
				}
				if (this._fieldNextManufacturedData != null)
				{
					//Check if the Child is our match
					objResult = ((ProxyArch.Interfaces.InternalIObject)this._fieldNextManufacturedData).InternalFindObjectDeep(nOid);
					if (objResult != null)
						return objResult;
					if (((ProxyArch.Interfaces.IObject)this._fieldNextManufacturedData).OID == nOid)
					{
						return this._fieldNextManufacturedData;
					}
				}
				if (this._fieldConnectionInformation != null)
				{
					//Check if the Child is our match
					objResult = ((ProxyArch.Interfaces.InternalIObject)this._fieldConnectionInformation).InternalFindObjectDeep(nOid);
					if (objResult != null)
						return objResult;
					if (((ProxyArch.Interfaces.IObject)this._fieldConnectionInformation).OID == nOid)
					{
						return this._fieldConnectionInformation;
					}
				}

				objResult = OnInternalFindObjectDeep(nOid);
				return objResult;
			}
			catch(Exception exc)
			{
				Logger.DoLog("LineControlData.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}
		#endregion
		#region InternalFindServerObject
		/// <summary>
		/// Unlike the OID searches, neither this object nor a collection's own id is compared here.
		/// Only collection contents are searched, and then the custom hook.
		/// </summary>
		public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				//Else doest match, call recursively
				ProxyArch.Interfaces.IObject objResult = null;
				if (this._fieldDownloadData != null)
				{
					//Check if the Child is our match
					objResult = ((ProxyArch.Interfaces.InternalIObject)this._fieldDownloadData).InternalFindServerObject(nServerObjectId);
					if (objResult != null)
						return objResult;
				}
				if (this._fieldNextManufacturedData != null)
				{
					//Check if the Child is our match
					objResult = ((ProxyArch.Interfaces.InternalIObject)this._fieldNextManufacturedData).InternalFindServerObject(nServerObjectId);
					if (objResult != null)
						return objResult;
				}
				if (this._fieldConnectionInformation != null)
				{
					//Check if the Child is our match
					objResult = ((ProxyArch.Interfaces.InternalIObject)this._fieldConnectionInformation).InternalFindServerObject(nServerObjectId);
					if (objResult != null)
						return objResult;
				}

				objResult = OnInternalFindServerObject(nServerObjectId);
				return objResult;
			}
			catch(Exception exc)
			{
				Logger.DoLog("LineControlData.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}
		#endregion
		#region InternalGetChildServerObjects
		/// <summary>
		/// A recusive helper method, that simply dumps all the server proxy objects to a Dictionary.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">A flag that indicates whether only loaded (instantiated) child objects are to be considered in the recursion.</param>
		/// <param name="nHiearchyLevel">The level in the hieararchy, 0 base, that we are iterating to find the server child objects.</param>
		/// <param name="dictServerObjects">A dictionary of all non-resource server proxy objects found in the parent and all of its children.</param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// Raised once, so all three collections and the hook see the same child level. For
				// example, a call with 0 passes 1 to each. Collections flagged as resource objects
				// are skipped, and this object itself is never added here.
				nHierarchyLevel++;

				// Handle DownloadData
				if (this._fieldDownloadData != null && ((ProxyArch.Interfaces.IObject)this._fieldDownloadData).IsResourceObject == false)
				{
					((ProxyArch.Interfaces.InternalIObject)this._fieldDownloadData).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				// Handle NextManufacturedData
				if (this._fieldNextManufacturedData != null && ((ProxyArch.Interfaces.IObject)this._fieldNextManufacturedData).IsResourceObject == false)
				{
					((ProxyArch.Interfaces.InternalIObject)this._fieldNextManufacturedData).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				// Handle ConnectionInformation
				if (this._fieldConnectionInformation != null && ((ProxyArch.Interfaces.IObject)this._fieldConnectionInformation).IsResourceObject == false)
				{
					((ProxyArch.Interfaces.InternalIObject)this._fieldConnectionInformation).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

				return; 
			}
			catch (Exception exc)
			{
				Logger.DoLog("LineControlData.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}
		#endregion
		#region InternalGetChildSubObjects

		/// <summary>
		/// A helper method, that simply dumps all sub objects (in a list).
		/// </summary>
		/// <param name="childObjects">A list of all sub-object proxy objects (not members of collections) found in the parent and all of its children.</param>
		public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
			// childObjects must be non-null, or Add throws. This object is added first, every
			// time, with no duplicate check. Collections that are resource or named objects are
			// not descended into.
			try
			{
				//Always add your self...
				childObjects.Add(this);
				

				// Handle DownloadData
				if (this._fieldDownloadData != null && 
					((ProxyArch.Interfaces.IObject)this._fieldDownloadData).IsResourceObject == false &&
					((ProxyArch.Interfaces.IObject)this._fieldDownloadData).IsNamedObject == false
				)
				{
					((ProxyArch.Interfaces.InternalIObject)this._fieldDownloadData).InternalGetChildSubObjects(childObjects);
				}

				// Handle NextManufacturedData
				if (this._fieldNextManufacturedData != null && 
					((ProxyArch.Interfaces.IObject)this._fieldNextManufacturedData).IsResourceObject == false &&
					((ProxyArch.Interfaces.IObject)this._fieldNextManufacturedData).IsNamedObject == false
				)
				{
					((ProxyArch.Interfaces.InternalIObject)this._fieldNextManufacturedData).InternalGetChildSubObjects(childObjects);
				}

				// Handle ConnectionInformation
				if (this._fieldConnectionInformation != null && 
					((ProxyArch.Interfaces.IObject)this._fieldConnectionInformation).IsResourceObject == false &&
					((ProxyArch.Interfaces.IObject)this._fieldConnectionInformation).IsNamedObject == false
				)
				{
					((ProxyArch.Interfaces.InternalIObject)this._fieldConnectionInformation).InternalGetChildSubObjects(childObjects);
				}

				this.OnInternalGetChildSubObjects(childObjects);
				return;
			 }
			catch (Exception exc)
			{
				Logger.DoLog("LineControlData.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}
		#endregion
		#region InternalIsReferencedInHierarchy
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				// Check to see if this objecct is the one being looked for.
				if (this.OID == nOid)
				{
					return true;
				}

				// Check the Children...

				if (this._fieldDownloadData != null)
				{
					if (((ProxyArch.Interfaces.InternalIObject)this._fieldDownloadData).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					if (((ProxyArch.Interfaces.IObject)this._fieldDownloadData).OID == nOid)
					{
						return true;
					}
				}
				if (this._fieldNextManufacturedData != null)
				{
					if (((ProxyArch.Interfaces.InternalIObject)this._fieldNextManufacturedData).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					if (((ProxyArch.Interfaces.IObject)this._fieldNextManufacturedData).OID == nOid)
					{
						return true;
					}
				}
				if (this._fieldConnectionInformation != null)
				{
					if (((ProxyArch.Interfaces.InternalIObject)this._fieldConnectionInformation).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					if (((ProxyArch.Interfaces.IObject)this._fieldConnectionInformation).OID == nOid)
					{
						return true;
					}
				}

				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception exc)
			{
				Logger.DoLog("LineControlData.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}
		#endregion

		#region Private Fields
		/// <summary>
		/// Each of these fields is set once per construction path. Handlers are always hooked,
		/// except when LoadData builds a field for a resource object.
		/// </summary>
		private DictionaryProxy<Identity, DownloadData> _fieldDownloadData = null;
		private DictionaryProxy<Identity, NextManufacturedData> _fieldNextManufacturedData = null;
		private DictionaryProxy<Identity, DeviceConnectionInfo> _fieldConnectionInformation = null;
		#endregion Private Fields
	}
	#endregion
}
