using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Runtime.Serialization;
	using System.ServiceModel;
	using System.Net.Sockets;
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Errors;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Results;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
	using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture;
	using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using ServerArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
	using ServerBaseClasses = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
	using ServiceTypes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
	using ServerObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
	/// <remarks>
	/// 
	/// The <see cref="NextManufacturedJobData" /> stores the display path of the Job that should be produced next.
	/// 
	/// </remarks>
	[SerializableAttribute()]
	public sealed partial class NextManufacturedJobData : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Methods

		void IDeserializationCallback.OnDeserialization(object sender)
		{
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			if (_session != null)
			{
				if (IsResourceObject)
				{
					_session.ObjectCache.AddStaticNonServer(OID, this);
				}
			}

			// Sub-object Parents don't get set to correct instance on the Client, and
			// thus can't get back to a ServerObject to mark things Dirty.  As children
			// are deserialized establish parent pointers for all children.
			SetParentsAfterDeserialization();
		}

		#endregion // Methods

		#region Constructors

		/// <summary>
		/// <see cref="NextManufacturedJobData" /> Default Constructor
		/// </summary>
		/// <remarks>
		/// This constructor should be designated for singleton objects only.
		/// It will always retrieve the singleton instance from the current SPI adapter.
		/// </remarks>
		[Obsolete(@"This constructor only works when connecting to one SPI adapter. Please use NextManufacturedJobData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public NextManufacturedJobData(string strJobDisplayPath)
		{
#if TRACE
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog(@"Starting NextManufacturedJobData(strJobDisplayPath)");
			} // IF
#endif // TRACE

			using (TransactionScope tranScope = new TransactionScope(SessionInstance))
			{
				for (int nRetryNumber = 0;
					nRetryNumber < SessionInstance.MaxNumberOfRetryAttempts;
					++nRetryNumber)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryNumber);
							continue;
						}

						ServerObjects.NextManufacturedJobData data = new ServerObjects.NextManufacturedJobData();
						// No SingletonId means it is the Singleton Item (for which the ID is not significant)
						if ((strJobDisplayPath != null))
						{
							data.JobDisplayPath = strJobDisplayPath;
						} // IF  (strJobDisplayPath != NULL)

						// Create Singleton (to ServerObject)
						LoadData(GetChannel().CreateWithInitialData(data));
						SessionInstance.IsServiceAlive = true;
						break;
#region Error Handling
					}
					catch (CommunicationException ceException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryNumber, ceException, SessionInstance);

					}
					catch (SocketException seException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryNumber, seException, SessionInstance);
					}
					catch (Exception ex)
					{
#if TRACE
						Logger.DoLog(@"NextManufacturedJobData(string strJobDisplayPath): Got exception!", Logger.LogLevel.Error, ex); // NOTE SINGLETON
#endif // TRACE
						throw;
					} // END CATCH  try
#endregion // Error Handling
				}
				
				tranScope.Commit();
			} // END using (TransactionScope tranScope... )
		} // END Constructor

		/// <summary>
		/// <see cref="NextManufacturedJobData" /> Default Constructor
		/// </summary>
		/// <remarks>
		/// This constructor should be designated for singleton objects only.
		/// It will always retrieve the singleton instance from the specified SPI adapter's session.
		/// </remarks>
		public NextManufacturedJobData(string strJobDisplayPath, Session session)
			: base(session)
		{
#if TRACE
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog(@"Starting NextManufacturedJobData(strJobDisplayPath)");
			} // IF
#endif // TRACE

			using (TransactionScope tranScope = new TransactionScope(SessionInstance))
			{
				for (int nRetryNumber = 0;
					nRetryNumber < SessionInstance.MaxNumberOfRetryAttempts;
					++nRetryNumber)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryNumber);
							continue;
						}

						ServerObjects.NextManufacturedJobData data = new ServerObjects.NextManufacturedJobData();
						// No SingletonId means it is the Singleton Item (for which the ID is not significant)
						if ((strJobDisplayPath != null))
						{
							data.JobDisplayPath = strJobDisplayPath;
						} // IF  (strJobDisplayPath != NULL)

						// Create Singleton (to ServerObject)
						LoadData(GetChannel().CreateWithInitialData(data));
						SessionInstance.IsServiceAlive = true;
						break;
#region Error Handling
					}
					catch (CommunicationException ceException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryNumber, ceException, SessionInstance);

					}
					catch (SocketException seException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryNumber, seException, SessionInstance);
					}
					catch (Exception ex)
					{
#if TRACE
						Logger.DoLog(@"NextManufacturedJobData(string strJobDisplayPath, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex); // NOTE SINGLETON
#endif // TRACE
						throw;
					} // END CATCH  try
#endregion // Error Handling
				}
				
				tranScope.Commit();
			} // END using (TransactionScope tranScope... )
		} // END Constructor

		/// <summary>
		/// <see cref="NextManufacturedJobData" /> Default Constructor
		/// </summary>
		/// <remarks>
		/// This constructor should be designated for singleton objects only.
		/// It will always retrieve the singleton instance from the current SPI adapter.
		/// </remarks>
		[Obsolete(@"This constructor only works when connecting to one SPI adapter. Please use NextManufacturedJobData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public NextManufacturedJobData()
		{
#if TRACE
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog(@"Starting NextManufacturedJobData()");
			} // IF
#endif // TRACE

			for (int nRetryNumber = 0;
				nRetryNumber < SessionInstance.MaxNumberOfRetryAttempts;
				++nRetryNumber)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryNumber);
						continue;
					}

					// Create Singleton (to ServerObject)
					LoadData(GetChannel().Create());
					SessionInstance.IsServiceAlive = true;
					return;
#region Error Handling
				}
				catch (CommunicationException ceException)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryNumber, ceException, SessionInstance);

				}
				catch (SocketException seException)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryNumber, seException, SessionInstance);
				}
				catch (Exception ex)
				{
#if TRACE
					Logger.DoLog(@"NextManufacturedJobData(): Got exception!", Logger.LogLevel.Error, ex); // NOTE SINGLETON
#endif // TRACE
					throw;
				} // END CATCH  try
#endregion // Error Handling
			}
			
		} // END Constructor

		/// <summary>
		/// <see cref="NextManufacturedJobData" /> Default Constructor
		/// </summary>
		/// <remarks>
		/// This constructor should be designated for singleton objects only.
		/// It will always retrieve the singleton instance from the specified SPI adapter's session.
		/// </remarks>
		public NextManufacturedJobData(Session session)
			: base(session)
		{
#if TRACE
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog(@"Starting NextManufacturedJobData()");
			} // IF
#endif // TRACE

			for (int nRetryNumber = 0;
				nRetryNumber < SessionInstance.MaxNumberOfRetryAttempts;
				++nRetryNumber)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryNumber);
						continue;
					}

					// Create Singleton (to ServerObject)
					LoadData(GetChannel().Create());
					SessionInstance.IsServiceAlive = true;
					return;
#region Error Handling
				}
				catch (CommunicationException ceException)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryNumber, ceException, SessionInstance);

				}
				catch (SocketException seException)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryNumber, seException, SessionInstance);
				}
				catch (Exception ex)
				{
#if TRACE
					Logger.DoLog(@"NextManufacturedJobData(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex); // NOTE SINGLETON
#endif // TRACE
					throw;
				} // END CATCH  try
#endregion // Error Handling
			}
		} // END Constructor

	    #endregion // Constructors

		#region Non-serializable called only by the server
		/// <summary>
		///  A <see cref="NextManufacturedJobData"/> connected to the serverobject specified in the parameters.  This object will create and return an Object Instance from
		///  the parameters given in the <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedJobData"/>
		///  Data Object.
		/// <returns>
		/// A <see cref="NextManufacturedJobData"/> connected to the serverobject.
		/// </returns>
		/// </summary>
		/// <param name="data">The Data Object needed for the creation of this object.</param>
		/// <param name="parent">The Parent instance to which this instance is a child or peer.</param>
		internal NextManufacturedJobData(ServerObjects.NextManufacturedJobData data, IObject parent, Session session)
			: base(session)
		{
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		} // END Constructor

		/// <summary>
		///  A <see cref="NextManufacturedJobData"/> connected to the serverobject specified in the parameters.  This object will create and return an Object Instance from
		///  the parameters given in the <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedJobData"/>
		///  Data Object.
		/// <returns>
		/// A <see cref="NextManufacturedJobData"/> connected to the serverobject.
		/// </returns>
		/// </summary>
		/// <param name="data">The Data Object needed for the creation of this object.</param>
		/// <param name="parent">The Parent instance to which this instance is a child or peer.</param>
		///<param name="aid">The its unique <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId"/> relative to its owning object.</param>
		internal NextManufacturedJobData(ServerObjects.NextManufacturedJobData data, IObject parent, AssociationId aid, Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		} // END Constructor

		/// <summary>
		/// Builds the current instance of the type based on a <see cref="NotificationCreateSubObject"/>
		/// object received from the SPI hosting service.  Is primarily used by the Proxy Layer and never
		/// represents a ServerObject.
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="notificationCreate"></param>
		/// <param name="session"></param>
		/// <remarks>
		/// It is used by the factory mechanism to create classes instances from the above notifications.
		/// </remarks>
		internal NextManufacturedJobData(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
			: base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.NextManufacturedJobData);

			// Set NonServer Object State
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			_fieldNextManufacturedJobDataCol = new ListProxy<NextManufacturedRecipeDataJob>(SessionInstance, this, AssociationId.NextManufacturedJobData_m_spNextManufacturedJobDataCol, false, true);
			((IListChanged)_fieldNextManufacturedJobDataCol).ListAdding += this.OnNextManufacturedJobDataColAdding;
			((IListChanged)_fieldNextManufacturedJobDataCol).ListRemoving += this.OnNextManufacturedJobDataColRemoving;
			((IListChanged)_fieldNextManufacturedJobDataCol).ListClearing += this.OnNextManufacturedJobDataColClearing;

			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		} // END Constructor

		/// <summary>
		/// Builds the current instance of the type based on a <see cref="NextManufacturedJobData"/>
		/// object received from a SPI Server.  Is primarily used by the Proxy Layer and never
		/// represents a ServerObject.
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="session"></param>
		/// <remarks>
		/// It is used by the factory mechanism to create classes instances from the above notifications.
		/// </remarks>
		internal NextManufacturedJobData(IObject parent, AssociationId aid, Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.NextManufacturedJobData);

			_fieldNextManufacturedJobDataCol = new ListProxy<NextManufacturedRecipeDataJob>(SessionInstance, this, AssociationId.NextManufacturedJobData_m_spNextManufacturedJobDataCol, false, true);
			((IListChanged)_fieldNextManufacturedJobDataCol).ListAdding += this.OnNextManufacturedJobDataColAdding;
			((IListChanged)_fieldNextManufacturedJobDataCol).ListRemoving += this.OnNextManufacturedJobDataColRemoving;
			((IListChanged)_fieldNextManufacturedJobDataCol).ListClearing += this.OnNextManufacturedJobDataColClearing;

			_aid = aid;
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		} // END Constructor

		/// <summary>
		/// Called by POCO layer that cannot properly create its own type correctly.
		/// </summary>
		/// <param name="data">The wrapper to unpackage.</param>
		internal override void LoadDataFromBase(ServerBaseClasses.ObjectBase data)
		{
			ServerObjects.NextManufacturedJobData serverData = data as ServerObjects.NextManufacturedJobData;
			if (serverData != null)
			{
				LoadData(serverData);
			} // END IF
		}
		#endregion // Non-serializable called only by the server

		#region Data Loading
		// No new non-event methods need to be added.
		#endregion // Data Loading

		#region Reload
		/// <summary>
		/// Reloads the current instance of the <see cref="NextManufacturedJobData" /> without having to perform its Save() or Undo() functions.
		/// </summary>
		/// <remarks>
		/// To reload an object agregated inside a list property, please call ListProxy.Reload(int pos);
		/// or programatically use the Id of the item and each respective List.FindItemDeep(); or FindItem();
		///
		/// If this does not work for some reason.  Call Deselect() then Select() on the parent recipe.
		/// </remarks>
		public override void Reload() // Singleton
		{
#if TRACE
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog(@"Starting NextManufacturedJobData.Reload()");
			} // IF
#endif // TRACE

			for (int nRetryNumber = 0;
				nRetryNumber < SessionInstance.MaxNumberOfRetryAttempts;
				++nRetryNumber)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryNumber);
						continue;
					}

					ServerObjects.NextManufacturedJobData data =
						GetChannel().Reload(OID, ParentId, ServerObjectId);
					LoadData(data);
					SessionInstance.IsServiceAlive = true;
					return;
#region Error Handling
				}
				catch (CommunicationException ceException)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryNumber, ceException, SessionInstance);

				}
				catch (SocketException seException)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryNumber, seException, SessionInstance);
				}
				catch (Exception ex)
				{
#if TRACE
					Logger.DoLog(@"NextManufacturedJobData.Reload(): Got exception!", Logger.LogLevel.Error, ex); // NOTE SINGLETON
#endif // TRACE
					throw;
				} // END CATCH  try
#endregion // Error Handling
			}
			
		} // END Reload

		#endregion // Reload

		#region Proxy Event Handlers

		/// <summary>
		/// Event handler called when a new item is being added into NextManufacturedJobDataCol.
		/// </summary>
		/// <param name="sender">The source of this event.</param>
		/// <param name="args">The item changed and its index.</param>
		/// <returns>-1 if accepts the value or its index in the collection if it already exists.</returns>
		private int OnNextManufacturedJobDataColAdding(object sender, ListChangeArgs args) // PEER
		{
			int nReturn = -1;

			using (TransactionScope tranScope = new TransactionScope(SessionInstance))
			{
				ValidateObjectSessionInstances(args.Item);

				// Add PEER
				GetChannel().NextManufacturedJobDataColAdd(OID, ParentId, ServerObjectId, ((NextManufacturedRecipeDataJob)args.Item).OID);
				tranScope.Commit();
			} // END using (TransactionScope tranScope = ... )

			return nReturn;
		} // END OnNextManufacturedJobDataColAdding

		/// <summary>
		/// Event handler called when a new item is being removed from NextManufacturedJobDataCol.
		/// </summary>
		/// <param name="sender">The source of this event.</param>
		/// <param name="args">The item changed and its index.</param>
		/// <returns>-1 if removes the value or its index in the collection if it already not exists.</returns>
		private int OnNextManufacturedJobDataColRemoving(object sender, ListChangeArgs args) // PEER
		{
			int nReturn = -1;

			using (TransactionScope tranScope = new TransactionScope(SessionInstance))
			{
				// Remove (PEER)
				GetChannel().NextManufacturedJobDataColRemove(OID, ParentId, ServerObjectId, ((NextManufacturedRecipeDataJob)args.Item).OID);
				tranScope.Commit();
			} // END using (TransactionScope tranScope = ... )

			return nReturn;
		} // END OnNextManufacturedJobDataColRemoving

		/// <summary>
		/// Event handler called when a new item is being cleared into NextManufacturedJobDataCol.
		/// </summary>
		/// <param name="sender">The source of this event.</param>
		/// <param name="args">The item changed and its index.</param>
		/// <returns>-1 if accepts the clear or zero if not.</returns>
		private int OnNextManufacturedJobDataColClearing(object sender, ListChangeArgs args) // PEER
		{
			int nReturn = -1;

			using (TransactionScope tranScope = new TransactionScope(SessionInstance))
			{
				// Remove (PEER)
				GetChannel().NextManufacturedJobDataColClear(OID, ParentId, ServerObjectId);
				tranScope.Commit();
			} // END using (TransactionScope tranScope = ... )
			
			return nReturn;
		} // END OnNextManufacturedJobDataColClearing
		#endregion // Proxy Event Handlers

		#region Properties

		private string _fieldJobDisplayPath = @"";
		/// <summary>
		/// Gets or sets the JobDisplayPath property.
		/// </summary>
		///<remarks>
		///
		///Display Path of the job to be produced next
		///</remarks>
		[RangeValue(200)]
		[ModelAttribute(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(@"")]
		[DocumentationAttribute(@"Display Path of the job to be produced next")]
		public string JobDisplayPath
		{
			get
			{
				return _fieldJobDisplayPath;
			}
			set
			{
				if (_fieldJobDisplayPath.Equals(value)) return;
				using (TransactionScope tranScope = new TransactionScope(SessionInstance))
				{
					for (int nRetryNumber = 0;
						nRetryNumber < SessionInstance.MaxNumberOfRetryAttempts;
						++nRetryNumber)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryNumber);
								continue;
							}

							GetChannel().set_JobDisplayPath(OID, ParentId, ServerObjectId, value);
							RollbackManager.Set(_fieldJobDisplayPath, PropertyId.NextManufacturedJobData_JobDisplayPath, this);
							_fieldJobDisplayPath = value;
							SessionInstance.IsServiceAlive = true;
							break;
#region Error Handling
						}
						catch (CommunicationException ceException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryNumber, ceException, SessionInstance);

						}
						catch (SocketException seException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryNumber, seException, SessionInstance);
						}
						catch (Exception ex)
						{
#if TRACE
							Logger.DoLog(@"NextManufacturedJobData:string JobDisplayPath: Got exception!", Logger.LogLevel.Error, ex); // NOTE SINGLETON
#endif // TRACE
							throw;
						} // END CATCH  try	
#endregion // Error Handling
					}

					tranScope.Commit();
				} // END using (TransactionScope tranScope... )
			}
		} // END Property string JobDisplayPath

		private ListProxy<NextManufacturedRecipeDataJob> _fieldNextManufacturedJobDataCol;
		/// <summary>
		/// Gets the NextManufacturedJobDataCol property.
		/// </summary>
		///<remarks>
		///
		///Holds <see cref="NextManufacturedRecipeDataJob">NextManufacturedRecipeDataJob</see> Job related data.
		///</remarks>
		[ModelAttribute(true)]
		[PropertyStereoType(PropertyType.Collection)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DocumentationAttribute(@"Holds Job related data.")]
		[CollectionType("NextManufacturedRecipeDataJob", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object)]
		public ListProxy<NextManufacturedRecipeDataJob> NextManufacturedJobDataCol
		{
			get
			{
				return _fieldNextManufacturedJobDataCol;
			}
		} // END Property ListProxy<NextManufacturedRecipeDataJob> NextManufacturedJobDataCol

		#endregion // Properties

		#region OnUpdatedAssociation

		/// <summary>
		/// Called by the NextManufacturedRecipeDataJob when this object has been replaced and needs to update the Serveron new Object Instance.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
#if TRACE
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog(@"Starting NextManufacturedJobData.OnUpdatedAssociation()");
			} // IF
#endif // TRACE

			for (int nRetryNumber = 0;
				nRetryNumber < SessionInstance.MaxNumberOfRetryAttempts;
				++nRetryNumber)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryNumber);
						continue;
					}

					GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
					SessionInstance.IsServiceAlive = true;
					return;
#region Error Handling
				}
				catch (CommunicationException ceException)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryNumber, ceException, SessionInstance);

				}
				catch (SocketException seException)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryNumber, seException, SessionInstance);
				}
				catch (Exception ex)
				{
#if TRACE
					Logger.DoLog(@"NextManufacturedJobData.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex); // NOTE SINGLETON
#endif // TRACE
					throw;
				} // END CATCH  try
#endregion // Error Handling
			}
			
		} // END OnUpdatedAssociation
		#endregion // OnUpdatedAssociation
		#region Server Communications

		private INextManufacturedJobData GetChannel()
		{
			return SessionManager.GetChannel<INextManufacturedJobData>(@"INextManufacturedJobData", SessionInstance);
		} // END GetChannel()

		object IProxy.GetProxy()
		{
			return GetChannel();
		} // END IProxy.GetProxy

		#endregion // Server Communications

		#region Notification Methods

		#region ProcessCreateNotification
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			#region Switch on all aids to process the new object.
			AssociationId eAID = (AssociationId)notificationCreate.AID_Int;
			switch (eAID)
			{
				case AssociationId.NextManufacturedJobData_m_spNextManufacturedJobDataCol:
					_fieldNextManufacturedJobDataCol.ProcessCreateNotification(notificationCreate);
					break;
				default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			} // END SWITCH
			#endregion // switch
		} // END ProcessCreateNotification
		#endregion // ProcessCreateNotification

		#region ProcessDeleteSubObjectNotification
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			if (_fieldNextManufacturedJobDataCol.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			} // END IF
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		} // END ProcessDelete
		#endregion // ProcessDeleteSubObjectNotification

		#region ProcessUpdateNotification
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			for (int i = 0; i < notificationUpdate.Packets.Count; ++i)
			{
				NotificationUpdatePacket packet = notificationUpdate.Packets[i];
				int Version = packet.Version;
				// Switch on the property ids to set the property values of this class.
				switch ((PropertyId)packet.PropertyId_Int)
				{
					case PropertyId.NextManufacturedJobData_JobDisplayPath:  // JobDisplayPath
						SetVersionAndUpdate<string>(PropertyId.NextManufacturedJobData_JobDisplayPath, Version, ref _fieldJobDisplayPath, (System.String)packet.NewValue);
						break;
					default:
						OnCustomProcessUpdateNotification(packet);
						break;
				} // END SWITCH
			} // END FOR
		} // END method
		#endregion // ProcessUpdateNotification

		#endregion // Notification Methods

		#region InternalFindObject Methods

		#region Simple FindObject Search (only looks within cached values)

		/// <summary>
		/// Method to find a <see cref="IObject"/> in the object hierarchy.
		/// </summary>
		/// <remarks>
		/// This method is called internally to aid in <see cref="ServerObjectBase.Select()"/> operations.
		/// </remarks>
		/// <param name="nOid">The OID of the object to find.  <seealso cref="IObject.OID"/>.</param>
		/// <returns>The object instance if found in the cache hierarchy. <c>null</c> otherwise.</returns>
		public override IObject FindObject(int nOid)
		{
			IObject oReturn = null;
#if TRACE
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog(@"Starting NextManufacturedJobData[{1}]:FindObject({0})", nOid, OID);
			} // IF
#endif // TRACE

			try
			{
				oReturn = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
#if TRACE
				Logger.DoLog(@"NextManufacturedJobData.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
#endif // TRACE
				throw;
			}
			finally
			{
#if TRACE
				if (oReturn != null)
				{
					Logger.DoLog(@"NextManufacturedJobData[{2}].FindObject({0}) found object type: {1}",
						nOid, oReturn.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog(@"NextManufacturedJobData[{1}].FindObject({0}) did not find Object", nOid, OID);
				}
#endif // TRACE
			}

			return oReturn;
		} // END Method FindObject

		/// <summary>
		/// Method to find a <see cref="IObject"/> in the entire object hierarchy (by loading all portions of the object tree if necessary).
		/// </summary>
		/// <remarks>
		/// This method is called internally to aid in <see cref="ServerObjectBase.Select()"/> operations.
		/// </remarks>
		/// <param name="nOid">The OID of the object to find.  <seealso cref="IObject.OID"/>.</param>
		/// <returns>The object instance if found in the cached hierarchy or after loading all unloaded subobjects. <c>null</c> otherwise.</returns>
		public override IObject FindObjectDeep(int nOid)
		{
			IObject oReturn = null;
#if TRACE
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog(@"Starting NextManufacturedJobData[{1}]:FindObjectDeep({0})", nOid, OID);
			} // IF
#endif // TRACE

			try
			{
				oReturn = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
#if TRACE
				Logger.DoLog(@"NextManufacturedJobData.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
#endif // TRACE
				throw;
			}
			finally
			{
#if TRACE
				if (oReturn != null)
				{
					Logger.DoLog(@"NextManufacturedJobData[{2}].FindObjectDeep({0}) found object type: {1}",
						nOid, oReturn.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog(@"NextManufacturedJobData[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
				}
#endif // TRACE
			}

			return oReturn;
		} // END Method FindObject

		#endregion // Simple FindObject Search (only looks within cached values)

		#region Server Object Related Methods
		// Since this type is a subobject without the aid of a 
		// server cached parent we must provide the following
		// members individually versus calling them from the 
		// parent class.

		#region GetChildServerObjects
		/// <summary>
		/// Loads the child object heirarchy of Server objects for the specified object into a Dictionary with
		/// the value being the hierarchy level and the key being the object.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Only include objects that are loaded into memory.</param>
		/// <param name="nHierarchyLevel">The object hierarchy level.  Starts at zero and goes 
		/// as far as it needs to continue adding to the dictionary.</param>
		/// <param name="dictServerObjects">The dictionary to add the objects into.</param>
		/// <remarks>It is important to note that this is initially called from another dll and thus our classes which are generated into the xxx.structure.dll and then
		/// compiled into our application is the only mechanism that allows us to right a "switch" or "select case" mechanism that is level independent, and thus
		/// overridable.
		/// Also the reason for having the InternalXXX methods is to provide a consistent interface for this task rather than overriding method and requireing
		/// a change in signature each time a class derived from a class that derived from another overrode one of the methods.
		/// </remarks>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			if (dictServerObjects == null) throw new ArgumentNullException(@"dictServerObjects");

#if TRACE
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog(@"Starting NextManufacturedJobData[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
			} // IF
#endif // TRACE
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
#if TRACE
				Logger.DoLog(@"NextManufacturedJobData.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
#endif // TRACE
				throw;
			}
			finally
			{
#if TRACE
				Logger.DoLog(@"NextManufacturedJobData[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
#endif // TRACE
			}
		} // END Method GetChildServerObjects
		#endregion // GetChildServerObjects

		#region GetChildSubObjects
		/// <summary>
		/// Loads the child object heirarchy of Subobjects of this object into a referenced List.
		/// </summary>
		/// <param name="childObjects">The list to add the objects into.</param>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null) throw new ArgumentNullException(@"childObjects");
			
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
#if TRACE
				Logger.DoLog(@"NextManufacturedJobData.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
#endif // TRACE
				throw;
			}
		} // END Method GetChildSubObjects
		#endregion // GetChildSubObjects

		#region FindServerObject
		/// <summary>
		/// Method to find a <see cref="IObject"/> in the server object hierarchy.  An IObject could be a <see cref="ServerObjectBase"/>
		/// or a class decended from <see cref="SubObjectBase"/>.  In effect this method starts at the parent of the object instance
		/// it is called on and begins searching from there.
		/// </summary>
		/// <param name="nServerObjectId">The exact Id of the <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase"/> to look for.</param>
		/// <returns>An instance to the object matching the ID or null if none found.</returns>
		public override IObject FindServerObject(int nServerObjectId)
		{
			IObject oReturn = null;
#if TRACE
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog(@"Starting NextManufacturedJobData[{1}]:FindServerObject({0})", nServerObjectId, OID);
			} // IF
#endif // TRACE
			try
			{
				oReturn = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
#if TRACE
				Logger.DoLog(@"NextManufacturedJobData.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
#endif // TRACE
				throw;
			}
			finally
			{
#if TRACE
				if (oReturn != null)
				{
					Logger.DoLog(@"NextManufacturedJobData[{2}].FindServerObject({0}) found object type: {1}",
						nServerObjectId, oReturn.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog(@"NextManufacturedJobData[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
				}
#endif // TRACE
			}
			return oReturn;
		} // END Method FindServerObject
		#endregion // FindServerObject

		#region IsReferencedInHierarchy
		/// <summary>
		/// Starting from this object within the instance object hierarchy, determines if the specified OID is contained within the hierarchy.
		/// </summary>
		/// <param name="nOid">The Oid to search for.</param>
		/// <returns>True if the specified object is contained exactly in the hierarchy.</returns>
		/// <remarks>
		/// This is called from a client on one class in a object graph and only works down the object graph.  It does not check across 
		/// references or back up the object graph.  The client will need to work up or across the graph from the parent class.
		/// </remarks>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			bool bReturn = false;
#if TRACE
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog(@"Starting NextManufacturedJobData[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
			} // IF
#endif // TRACE
			try
			{
				bReturn = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
#if TRACE
				Logger.DoLog(@"NextManufacturedJobData.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
#endif // TRACE
				throw;
			}
			finally
			{
#if TRACE
				Logger.DoLog(@"NextManufacturedJobData[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReturn, OID);
#endif // TRACE
			}
			return bReturn;
		} // END IsReferencedInHierarchy
		#endregion // IsReferencedInHierarchy
		#endregion // Server Object Related Methods

		#region Internal Hierarchy Methods

		/// <summary>
		/// Searches this object and its cached collections for the specified OID.
		/// </summary>
		/// <param name="nOid">The OID of the object to find.</param>
		/// <returns>The object instance if found. <c>null</c> otherwise.</returns>
		public override IObject InternalFindObject(int nOid)
		{
			try
			{
				if (OID == nOid)
				{
					return this;
				} // END IF

				IObject oFound = null;
				if (_fieldNextManufacturedJobDataCol != null)
				{
					oFound = ((InternalIObject)_fieldNextManufacturedJobDataCol).InternalFindObject(nOid);
					if (oFound != null)
					{
						return oFound;
					} // END IF
					if (((IObject)_fieldNextManufacturedJobDataCol).OID == nOid)
					{
						return _fieldNextManufacturedJobDataCol;
					} // END IF
				} // END IF

				oFound = OnInternalFindObject(nOid);
				return oFound;
			}
			catch (Exception ex)
			{
#if TRACE
				Logger.DoLog(@"NextManufacturedJobData.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
#endif // TRACE
				throw;
			}
		} // END Method InternalFindObject

		/// <summary>
		/// Searches this object and its collections for the specified OID, loading them where necessary.
		/// </summary>
		/// <param name="nOid">The OID of the object to find.</param>
		/// <returns>The object instance if found. <c>null</c> otherwise.</returns>
		public override IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				IObject oFound = null;
				if (OID == nOid)
				{
					return this;
				} // END IF

				if (_fieldNextManufacturedJobDataCol != null)
				{
					oFound = ((InternalIObject)_fieldNextManufacturedJobDataCol).InternalFindObjectDeep(nOid);
					if (oFound != null)
					{
						return oFound;
					} // END IF
					if (((IObject)_fieldNextManufacturedJobDataCol).OID == nOid)
					{
						return _fieldNextManufacturedJobDataCol;
					} // END IF
				} // END IF

				oFound = OnInternalFindObjectDeep(nOid);
				return oFound;
			}
			catch (Exception ex)
			{
#if TRACE
				Logger.DoLog(@"NextManufacturedJobData.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
#endif // TRACE
				throw;
			}
		} // END Method InternalFindObjectDeep

		/// <summary>
		/// Searches the collections of this object for the server object with the specified Id.
		/// </summary>
		/// <param name="nServerObjectId">The Id of the server object to look for.</param>
		/// <returns>The object instance if found. <c>null</c> otherwise.</returns>
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				IObject oFound = null;
				if (_fieldNextManufacturedJobDataCol != null)
				{
					oFound = ((InternalIObject)_fieldNextManufacturedJobDataCol).InternalFindServerObject(nServerObjectId);
					if (oFound != null)
					{
						return oFound;
					} // END IF
				} // END IF

				oFound = OnInternalFindServerObject(nServerObjectId);
				return oFound;
			}
			catch (Exception ex)
			{
#if TRACE
				Logger.DoLog(@"NextManufacturedJobData.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
#endif // TRACE
				throw;
			}
		} // END Method InternalFindServerObject

		/// <summary>
		/// Adds the server objects below this object into the dictionary, one hierarchy level deeper.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Only include objects that are loaded into memory.</param>
		/// <param name="nHierarchyLevel">The hierarchy level of this object.</param>
		/// <param name="dictServerObjects">The dictionary to add the objects into.</param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				++nHierarchyLevel;
				if ((_fieldNextManufacturedJobDataCol != null) && !((IObject)_fieldNextManufacturedJobDataCol).IsResourceObject)
				{
					((InternalIObject)_fieldNextManufacturedJobDataCol).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				} // END IF

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
#if TRACE
				Logger.DoLog(@"NextManufacturedJobData.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
#endif // TRACE
				throw;
			}
		} // END Method InternalGetChildServerObjects

		/// <summary>
		/// Adds this object and its subobjects into the list.
		/// </summary>
		/// <param name="childObjects">The list to add the objects into.</param>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				childObjects.Add(this);
				if ((_fieldNextManufacturedJobDataCol != null)
					&& !((IObject)_fieldNextManufacturedJobDataCol).IsResourceObject
					&& !((IObject)_fieldNextManufacturedJobDataCol).IsNamedObject)
				{
					((InternalIObject)_fieldNextManufacturedJobDataCol).InternalGetChildSubObjects(childObjects);
				} // END IF

				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
#if TRACE
				Logger.DoLog(@"NextManufacturedJobData.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
#endif // TRACE
				throw;
			}
		} // END Method InternalGetChildSubObjects

		/// <summary>
		/// Determines if the specified OID is this object or is contained below it.
		/// </summary>
		/// <param name="nOid">The Oid to search for.</param>
		/// <returns>True if the specified object is contained in the hierarchy.</returns>
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				if (OID == nOid)
				{
					return true;
				} // END IF

				if (_fieldNextManufacturedJobDataCol != null)
				{
					if (((InternalIObject)_fieldNextManufacturedJobDataCol).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					} // END IF
					if (((IObject)_fieldNextManufacturedJobDataCol).OID == nOid)
					{
						return true;
					} // END IF
				} // END IF

				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
#if TRACE
				Logger.DoLog(@"NextManufacturedJobData.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
#endif // TRACE
				throw;
			}
		} // END Method InternalIsReferencedInHierarchy

		#endregion // Internal Hierarchy Methods

		#endregion // InternalFindObject Methods

		#region IUndo Methods

		void IUndo.Undo(UndoOperation operation)
		{
			UndoProperty sacrificialProp = operation[0];
			PropertyId sacrificialId = sacrificialProp.Id;
			object sacrificialObject = sacrificialProp.Value;
			switch(sacrificialId)
			{
				case PropertyId.NextManufacturedJobData_JobDisplayPath: // JobDisplayPath
				{
					// It is assumed that the Undo Manager verifies that all Rollback Packets are for
					// this Object.
#if TRACE
                    Logger.DoLog(@"Object [" + this.ObjectTypeName + @"] OID [" + OID + @"] PropertyId [" + sacrificialId
                        + @"] Value ] [" + _fieldJobDisplayPath + @"] Orig Value = [" + sacrificialObject + @"].", @"Undo");
#endif // TRACE
					object swap = _fieldJobDisplayPath;
					_fieldJobDisplayPath = (System.String)sacrificialObject;
					sacrificialObject = swap;
					break;
				} // region JobDisplayPath
				default: // This is a safeguard clause to make sure custom types are handled.
				{
					sacrificialObject = OnCustomUndo(sacrificialId, sacrificialObject);
					break;
				}
			} // END Switch
		} // END Undo
		#endregion // IUndo Methods
	} // END Class NextManufacturedJobData
} // END  Namespace
