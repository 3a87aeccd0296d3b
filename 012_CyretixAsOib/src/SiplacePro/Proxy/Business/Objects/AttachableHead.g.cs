namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
/// <summary>
/// Class AttachableHead.
/// </summary>
	[global::System.Serializable]		
/// <summary>
/// AttachableHead object
/// </summary>
	public sealed class AttachableHead : global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, global::System.Runtime.Serialization.IDeserializationCallback, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{
		private global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Segment> _fieldSegments;
		private readonly global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldStaticAttachableHeadId = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();
		private global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticAttachableHead _fieldStaticAttachableHead;
		private int _fieldHeadPositionIndex;
		private bool _fieldOmitHead;	
		#region constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="AttachableHead" /> class.
		/// </summary>
		/// <param name="objStaticAttachableHead">ProxyBiz.StaticAttachableHead.</param>
		/// <param name="nHeadPositionIndex">int.</param>
		/// <param name="bOmitHead">bool.</param>
		/// <remarks>This constructor only works when connecting to one SPI adapter. Please use AttachableHead(ProxyArch.Session session) if you are connecting to more than one adapter.</remarks>			
		[global::System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use AttachableHead(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public AttachableHead(			
			global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticAttachableHead objStaticAttachableHead,
			int? nHeadPositionIndex,
			bool? bOmitHead)
			: base()
		{ 
			if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{ 
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting AttachableHead(objStaticAttachableHead==null?0:objStaticAttachableHead.OID,nHeadPositionIndex,bOmitHead)");
			}
			using(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				for (int nAttempt = 0; nAttempt < SessionInstance.MaxNumberOfRetryAttempts;)
				{
					try
					{ 
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
							continue; // Skip the rest of the instructions in the loop
						}
				  
				var proxyData = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHead();
				if(objStaticAttachableHead != null)
				{
					proxyData.StaticAttachableHead_Long = objStaticAttachableHead.OID_Long;
				}
				if(nHeadPositionIndex.HasValue)
				{
					proxyData.HeadPositionIndex = nHeadPositionIndex.Value;
				}
				if(bOmitHead.HasValue)
				{
					proxyData.OmitHead = bOmitHead.Value;
				}
						LoadData(GetChannel().CreateWithInitialData( proxyData));
				SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (global::System.ServiceModel.CommunicationException exc)
					{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, exc,SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException sexc)
					{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, sexc,SessionInstance);
					}
					catch (global::System.Exception ex)
					{
						global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AttachableHead(ProxyBiz.StaticAttachableHead objStaticAttachableHead,int? nHeadPositionIndex,bool? bOmitHead): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				transactionScope.Commit();
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AttachableHead" /> class.
		/// </summary>
		/// <param name="objStaticAttachableHead">ProxyBiz.StaticAttachableHead.</param>
		/// <param name="nHeadPositionIndex">int.</param>
		/// <param name="bOmitHead">bool.</param>
		/// <param name="session"> ProxyArch.Session</param>
		public AttachableHead(			
			global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticAttachableHead objStaticAttachableHead,
			int? nHeadPositionIndex,
			bool? bOmitHead,
			global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{ 
			if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{ 
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting AttachableHead(objStaticAttachableHead==null?0:objStaticAttachableHead.OID,nHeadPositionIndex,bOmitHead)");
			}
			using(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				for (int nAttempt = 0; nAttempt < SessionInstance.MaxNumberOfRetryAttempts;)
				{
					try
					{ 
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
							continue; // Skip the rest of the instructions in the loop
						}
				  
				var proxyData = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHead();
				if(objStaticAttachableHead != null)
				{
					proxyData.StaticAttachableHead_Long = objStaticAttachableHead.OID_Long;
				}
				if(nHeadPositionIndex.HasValue)
				{
					proxyData.HeadPositionIndex = nHeadPositionIndex.Value;
				}
				if(bOmitHead.HasValue)
				{
					proxyData.OmitHead = bOmitHead.Value;
				}
						LoadData(GetChannel().CreateWithInitialData( proxyData));
				SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (global::System.ServiceModel.CommunicationException exc)
					{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, exc,SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException sexc)
					{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, sexc,SessionInstance);
					}
					catch (global::System.Exception ex)
					{
						global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AttachableHead(ProxyBiz.StaticAttachableHead objStaticAttachableHead,int? nHeadPositionIndex,bool? bOmitHead, ProxyArch.Session session): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				transactionScope.Commit();
			}
		}		
		#endregion
		private void OnInitSegmentsBusinessRuleCheck()
		{ 
			BusinessRuleReload();
		}
		void global::System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			SetSessionInstance(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			SetParentsAfterDeserialization();
		}
	
		#region constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="AttachableHead" /> class.
		/// </summary>
		/// <remarks>This constructor only works when connecting to one SPI adapter. Please use AttachableHead(ProxyArch.Session session) if you are connecting to more than one adapter.</remarks>		
		[global::System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use AttachableHead(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public AttachableHead()
			: base()
		{ 
			if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{ 
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting AttachableHead()");
			}
			for (int nAttempt = 0; nAttempt < SessionInstance.MaxNumberOfRetryAttempts;)
			{
				try
				{ 
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
						continue; // Skip the rest of the instructions in the loop
					}
				LoadData(GetChannel().Create());
				SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (global::System.ServiceModel.CommunicationException exc)
				{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, exc,SessionInstance);
				}
				catch (global::System.Net.Sockets.SocketException sexc)
				{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, sexc,SessionInstance);
				}
				catch (global::System.Exception ex)
				{
						global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AttachableHead(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AttachableHead" /> class.
		/// </summary>
		/// <param name="session"> ProxyArch.Session</param>
		public AttachableHead(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{ 
			if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{ 
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting AttachableHead()");
			}
			for (int nAttempt = 0; nAttempt < SessionInstance.MaxNumberOfRetryAttempts;)
			{
				try
				{ 
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
						continue; // Skip the rest of the instructions in the loop
					}
				LoadData(GetChannel().Create());
				SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (global::System.ServiceModel.CommunicationException exc)
				{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, exc,SessionInstance);
				}
				catch (global::System.Net.Sockets.SocketException sexc)
				{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, sexc,SessionInstance);
				}
				catch (global::System.Exception ex)
				{
						global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AttachableHead(ProxyArch.Session session): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
		#endregion
		internal AttachableHead(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHead data, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}
		internal AttachableHead(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHead data, 
			global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, 
			global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid,
			global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}
		internal AttachableHead(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent,
			global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate,
			global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			UpdateObjectType(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.AttachableHead);
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			_fieldSegments = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Segment>(SessionInstance, this, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.AttachableHead_m_spSegments, false, false);
			_fieldSegments.ListAdding+=OnSegmentsAdding;
			_fieldSegments.ListRemoving+=OnSegmentsRemoving;
			_fieldSegments.ListClearing+=OnSegmentsClearing;
			_fieldSegments.ListSwapping+=OnSegmentsSwapping;
			_fieldSegments.ListMoving+=OnSegmentsMoving;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		internal AttachableHead(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, 
			global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid,
			global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.AttachableHead);
			_fieldSegments = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Segment>(SessionInstance, this, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.AttachableHead_m_spSegments, false, false);
			_fieldSegments.ListAdding+=OnSegmentsAdding;
			_fieldSegments.ListRemoving+=OnSegmentsRemoving;
			_fieldSegments.ListClearing+=OnSegmentsClearing;
			_fieldSegments.ListSwapping+=OnSegmentsSwapping;
			_fieldSegments.ListMoving+=OnSegmentsMoving;
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		internal override void LoadDataFromBase(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			var proxyData = data as global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHead;
			if(proxyData != null)
			{
				LoadData(proxyData);
			}
		}

		internal void LoadData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHead data)
		{
			lock(LockObject)
			{					
				if (IsLoaded && IsResourceObject)
				{
					return; // do not reload preloaded objects
				}
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading AttachableHead with OID: {0}", data.OID_Long);
				IsLoaded = false;

			if(data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
			{
				data.OID_Long = SessionInstance.MapOids[data.OID_Long];
			}
				
			SetOid(data.OID_Long);			
			base.LoadData(data);
			SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
			_fieldHeadPositionIndex = data.HeadPositionIndex;
			_fieldOmitHead = data.OmitHead;
			if(_fieldSegments == null)
			{
				if(IsResourceObject)
				{
				_fieldSegments = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Segment>(SessionInstance, this, false, false);
				}
				else
				{
				_fieldSegments = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Segment>(SessionInstance, this, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.AttachableHead_m_spSegments, false, false);
				_fieldSegments.ListAdding+=OnSegmentsAdding;
				_fieldSegments.ListRemoving+=OnSegmentsRemoving;
				_fieldSegments.ListClearing+=OnSegmentsClearing;
				_fieldSegments.ListSwapping+=OnSegmentsSwapping;
				_fieldSegments.ListMoving+=OnSegmentsMoving;
				}
				if(data.Segments != null)
				{
					foreach (var dataChild in data.Segments)
					{
						var child = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Segment,Segment>(SessionInstance, dataChild, _fieldSegments, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.AttachableHead_m_spSegments, false); 
						_fieldSegments.AddInternal(child);
					}
				}
			}
			else
			{
				if(data.Segments != null)
				{
					var dictOldIndexesToObjects = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects(_fieldSegments, data.Segments);
					var syncedObjects = new global::System.Collections.Generic.List<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Segment>(data.Segments.Count);
					int nCnt = 0;
					foreach (var dataChild in data.Segments)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Segment child = null;
						if(dictOldIndexesToObjects.ContainsKey(nCnt))
						{
							child = dictOldIndexesToObjects[nCnt];
							child.LoadData(dataChild);
						}
						else
						{
							child = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Segment,Segment>(SessionInstance, dataChild, _fieldSegments, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.AttachableHead_m_spSegments, false); 
						}
						syncedObjects.Add(child);
						nCnt++;
					}
					_fieldSegments.SyncInternal(syncedObjects);
				}
				else
				{
					_fieldSegments.ClearInternal();
				}
			}
			_fieldStaticAttachableHeadId.SetOID(data.StaticAttachableHead_Long, SessionInstance);
			_fieldStaticAttachableHead = null;			
			if(IsResourceObject)
			{
				SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			UpdateObjectType(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.AttachableHead);
			OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}
		/// <summary>
		/// Reloads this object's data from the SPI server.
		/// </summary>
		public override void Reload()
		{
			if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{ 
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting AttachableHead.Reload()");
			}
			for (int nAttempt = 0; nAttempt < SessionInstance.MaxNumberOfRetryAttempts;)
			{
				try
				{ 
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
						continue; // Skip the rest of the instructions in the loop
					}
					var dataTemp = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
					LoadData(dataTemp);
				SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (global::System.ServiceModel.CommunicationException exc)
				{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, exc,SessionInstance);
				}
				catch (global::System.Net.Sockets.SocketException sexc)
				{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, sexc,SessionInstance);
				}
				catch (global::System.Exception ex)
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AttachableHead.Reload(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
		private long OnSegmentsAdding(object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
		{
			long nSegmentsSubObjectIndex= -1;
			using(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope= new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				ValidateObjectSessionInstances(args.Item);
				GetChannel().SegmentsAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Segment)args.Item).OID_Long);
				transactionScope.Commit();
			}
			return nSegmentsSubObjectIndex;
		}
		private long OnSegmentsRemoving(object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
		{
			long nSegmentsSubObjectIndex = -1;
			using(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				GetChannel().SegmentsRemove_Long(OID_Long, ParentId_Long, ServerObjectId, Segments.IndexOf(((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Segment)args.Item)));
				transactionScope.Commit();
			}
			return nSegmentsSubObjectIndex;
		}
		private long OnSegmentsClearing(object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
		{
			long nSegmentsSubObjectIndex = -1;
			using(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				GetChannel().SegmentsClear_Long(OID_Long, ParentId_Long, ServerObjectId);
				transactionScope.Commit();
			}
			return nSegmentsSubObjectIndex;
		}
		private long OnSegmentsSwapping(object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
		{
			long nSegmentsSubObjectIndex = -1;
			using(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				GetChannel().SegmentsSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
				transactionScope.Commit();
			}
			return nSegmentsSubObjectIndex;
		}
		private long OnSegmentsMoving(object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
		{
			long nSegmentsSubObjectIndex = -1;
			using(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				GetChannel().SegmentsMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
				transactionScope.Commit();
			}
			return nSegmentsSubObjectIndex;
		}
		/// <summary>
		/// A segment is a detachable part of a head that contains a nozzle, which picks up and places a component at a specific point and at a specific angle.  This object property links to the Segment Collection.
		/// </summary>
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		[global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("Segment", global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, 
			global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, 
			global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SegmentCollection_Token1)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("A segment is a detachable part of a head that contains a nozzle, which picks up and places a component at a specific point and at a specific angle.  This object property links to the Segment Collection.")]
		public global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Segment> Segments
		{
			get
			{
				return _fieldSegments;
			}
		}
		/// <summary>
		/// Links to StaticAttachableHead, containing the operating range of a particular head type.
		/// </summary>
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Reference)]
		[global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Links to StaticAttachableHead, containing the operating range of a particular head type.")]
		public global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticAttachableHead StaticAttachableHead
		{
			get
			{			
				for (int nAttempt = 0; nAttempt < SessionInstance.MaxNumberOfRetryAttempts;)
				{
					try
					{ 
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
							continue; // Skip the rest of the instructions in the loop
						}
						if (_fieldStaticAttachableHead != null)
						{
							break;
						}
						if (_fieldStaticAttachableHeadId.IsLoaded)
						{
							_fieldStaticAttachableHead = SessionInstance.ObjectCache.GetSubObject<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticAttachableHead>(_fieldStaticAttachableHeadId.OID);
						}
						if (_fieldStaticAttachableHeadId.IsEmpty || _fieldStaticAttachableHead == null) // retrieve object from SPI server
						{
							var child = GetChannel().get_StaticAttachableHeadNi_Long(OID_Long, ParentId_Long, ServerObjectId);
					SessionInstance.IsServiceAlive = true;
							if (child != null)
							{
								_fieldStaticAttachableHeadId.SetOID(child.OID_Long, SessionInstance);
								_fieldStaticAttachableHead = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverReference<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticAttachableHead, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticAttachableHead>(SessionInstance, child, this, ServerParentNamed);
							}
						}
						break;
					}
					catch (global::System.ServiceModel.CommunicationException exc)
					{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, exc,SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException sexc)
					{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, sexc,SessionInstance);
					}
					catch (global::System.Exception ex)
					{
						global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AttachableHead:ProxyBiz.StaticAttachableHead StaticAttachableHead: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				return _fieldStaticAttachableHead;
			}
			set
			{
				if((_fieldStaticAttachableHead != null && _fieldStaticAttachableHead.Equals(value)) || (!_fieldStaticAttachableHeadId.IsLoaded && value == null))
				{
					return;
				}
				ValidateObjectSessionInstances(value);
				using(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					for (int nAttempt = 0; nAttempt < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{ 
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
								continue; // Skip the rest of the instructions in the loop
							}
							if (value != null)
					{
							GetChannel().set_StaticAttachableHeadRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
								_fieldStaticAttachableHeadId.SetOID(value.OID_Long, SessionInstance);
							RollbackManager.Set(_fieldStaticAttachableHead, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AttachableHead_StaticAttachableHead, this);
								_fieldStaticAttachableHead = value;
							}
							else
							{
							GetChannel().set_StaticAttachableHead_Long(OID_Long, ParentId_Long, ServerObjectId, null);
								_fieldStaticAttachableHeadId.SetOID(0, SessionInstance);
							RollbackManager.Set(_fieldStaticAttachableHead, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AttachableHead_StaticAttachableHead, this);
							if(ServerParentNamed != null)
							{
								ServerParentNamed.RemoveSubObject(_fieldStaticAttachableHead);
							}
								_fieldStaticAttachableHead = null;
				}
				SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (global::System.ServiceModel.CommunicationException exc)
						{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, exc,SessionInstance);
						}
						catch (global::System.Net.Sockets.SocketException sexc)
						{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, sexc,SessionInstance);
						}
						catch (global::System.Exception ex)
						{
							global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AttachableHead:ProxyBiz.StaticAttachableHead StaticAttachableHead: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Index pointing to an HeadPositionObject in the currently configured static attachable head.This selects e.g. the configured head height.
		/// </summary>
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Index pointing to an HeadPositionObject in the currently configured static attachable head.This selects e.g. the configured head height.")]		
		[System.ComponentModel.DefaultValue(0)] 
		public int HeadPositionIndex
		{
			get
			{
				return _fieldHeadPositionIndex;
			}
			set
			{
				if(_fieldHeadPositionIndex.Equals(value))
				{
					return;
				}
				using(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					for (int nAttempt = 0; nAttempt < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{ 
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
								continue; // Skip the rest of the instructions in the loop
							}
						GetChannel().set_HeadPositionIndex_Long(OID_Long, ParentId_Long, ServerObjectId, value);
						RollbackManager.Set(_fieldHeadPositionIndex, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AttachableHead_HeadPositionIndex, this);
						_fieldHeadPositionIndex = value;
						SessionInstance.IsServiceAlive = true;
						break;
						}
						catch (global::System.ServiceModel.CommunicationException exc)
						{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, exc,SessionInstance);
						}
						catch (global::System.Net.Sockets.SocketException sexc)
						{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, sexc,SessionInstance);
						}
						catch (global::System.Exception ex)
						{
							global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AttachableHead:int HeadPositionIndex: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Omits a placement head. The optmizer won't assign any placement position to the head and won't assign any fiducial measurement to the PCB Camera mounted on the heads gantry. This can be used to deactivate a head on the station in case of e.g.. enduring maintainance operations.
		/// </summary>
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Omits a placement head. The optmizer won't assign any placement position to the head and won't assign any fiducial measurement to the PCB Camera mounted on the heads gantry. This can be used to deactivate a head on the station in case of e.g.. enduring maintainance operations.")]		
		[System.ComponentModel.DefaultValue(false)] 
		public bool OmitHead
		{
			get
			{
				return _fieldOmitHead;
			}
			set
			{
				if(_fieldOmitHead.Equals(value))
				{
					return;
				}
				using(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					for (int nAttempt = 0; nAttempt < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{ 
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
								continue; // Skip the rest of the instructions in the loop
							}
						GetChannel().set_OmitHead_Long(OID_Long, ParentId_Long, ServerObjectId, value);
						RollbackManager.Set(_fieldOmitHead, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AttachableHead_OmitHead, this);
						_fieldOmitHead = value;
						SessionInstance.IsServiceAlive = true;
						break;
						}
						catch (global::System.ServiceModel.CommunicationException exc)
						{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, exc,SessionInstance);
						}
						catch (global::System.Net.Sockets.SocketException sexc)
						{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, sexc,SessionInstance);
						}
						catch (global::System.Exception ex)
						{
							global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AttachableHead:bool OmitHead: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}

			[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
			public bool SupportsOmit
		{
			get
			{
				bool bRetVal = false;
				for (int nAttempt = 0; nAttempt < SessionInstance.MaxNumberOfRetryAttempts;)
				{
					try
					{ 
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
							continue; // Skip the rest of the instructions in the loop
						}
						bRetVal = GetChannel().get_SupportsOmit_Long(OID_Long, ParentId_Long, ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (global::System.ServiceModel.CommunicationException exc)
					{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, exc,SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException sexc)
					{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, sexc,SessionInstance);
					}
					catch (global::System.Exception ex)
					{
						global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AttachableHead:bool SupportsOmit: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				return bRetVal;
			}
		}

			[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
			public bool IsAnySegmentFixed
		{
			get
			{
				bool bRetVal = false;
				for (int nAttempt = 0; nAttempt < SessionInstance.MaxNumberOfRetryAttempts;)
				{
					try
					{ 
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
							continue; // Skip the rest of the instructions in the loop
						}
						bRetVal = GetChannel().get_IsAnySegmentFixed_Long(OID_Long, ParentId_Long, ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (global::System.ServiceModel.CommunicationException exc)
					{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, exc,SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException sexc)
					{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, sexc,SessionInstance);
					}
					catch (global::System.Exception ex)
					{
						global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AttachableHead:bool IsAnySegmentFixed: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				return bRetVal;
			}
		}		
		/// <summary>
		/// use only as advice
		/// </summary>
		public global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SpatialCube GetTravelRangeCube()
		{ 
			try
			{ 
				global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SpatialCube objRetVal = null;
				global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SpatialCube objChild = null;

				for (int nAttempt = 0; nAttempt < SessionInstance.MaxNumberOfRetryAttempts;)
				{
					try
					{ 
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
							continue; // Skip the rest of the instructions in the loop
						}
						objChild = GetChannel().GetTravelRangeCube_Long(OID_Long, ParentId_Long, ServerObjectId);
				SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (global::System.ServiceModel.CommunicationException exc)
					{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, exc,SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException sexc)
					{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, sexc,SessionInstance);
					}
				}
				if (objChild != null)
				{
					objRetVal = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SpatialCube,global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SpatialCube>(SessionInstance, objChild, this, true);
				}
				return objRetVal;
			}
			catch (global::System.Exception ex)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AttachableHead.GetTravelRangeCube(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// use only as advice
		/// </summary>
		public void GetTravelRangeSelectors(out global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StaticSupportPinPickerTypeTravelRangeSelector pnStaticSupportPinPickerTypeTravelRangeSelector, 
			out global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StaticTableTravelRangeSelector pnStaticTableTravelRangeSelector)
		{ 
			try
			{ 
				int nStaticSupportPinPickerTypeTravelRangeSelector = 0;
				int nStaticTableTravelRangeSelector = 0;
				
			pnStaticSupportPinPickerTypeTravelRangeSelector = global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StaticSupportPinPickerTypeTravelRangeSelector.Undefined;
			pnStaticTableTravelRangeSelector = global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StaticTableTravelRangeSelector.Undefined;

				for (int nAttempt = 0; nAttempt < SessionInstance.MaxNumberOfRetryAttempts;)
				{
					try
					{ 
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
							continue; // Skip the rest of the instructions in the loop
						}
						GetChannel().GetTravelRangeSelectors_Int_Long(OID_Long, ParentId_Long, ServerObjectId, out nStaticSupportPinPickerTypeTravelRangeSelector, out nStaticTableTravelRangeSelector);
				SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (global::System.ServiceModel.CommunicationException exc)
					{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, exc,SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException sexc)
					{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, sexc,SessionInstance);
					}
				}
				pnStaticSupportPinPickerTypeTravelRangeSelector = (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StaticSupportPinPickerTypeTravelRangeSelector)nStaticSupportPinPickerTypeTravelRangeSelector;
				pnStaticTableTravelRangeSelector = (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StaticTableTravelRangeSelector)nStaticTableTravelRangeSelector;
			}
			catch (global::System.Exception ex)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AttachableHead.GetTravelRangeSelectors_Int(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		public void InitSegments()
		{ 
			try
			{ 

				using(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					for (int nAttempt = 0; nAttempt < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{ 
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
								continue; // Skip the rest of the instructions in the loop
							}
						GetChannel().InitSegments_Long(OID_Long, ParentId_Long, ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						break;
						}
						catch (global::System.ServiceModel.CommunicationException exc)
						{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, exc,SessionInstance);
						}
						catch (global::System.Net.Sockets.SocketException sexc)
						{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, sexc,SessionInstance);
						}
					}
					transactionScope.Commit();
				}

			OnInitSegmentsBusinessRuleCheck();
			}
			catch (global::System.Exception ex)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AttachableHead.InitSegments(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
        /// <summary>
        /// Called when this object's association has been updated.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
			if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{ 
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting AttachableHead.OnUpdatedAssociation()");
			}
			for (int nAttempt = 0; nAttempt < SessionInstance.MaxNumberOfRetryAttempts;)
			{
				try
				{ 
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
						continue; // Skip the rest of the instructions in the loop
					}
				GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
				SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (global::System.ServiceModel.CommunicationException exc)
				{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, exc,SessionInstance);
				}
				catch (global::System.Net.Sockets.SocketException sexc)
				{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, sexc,SessionInstance);
				}
				catch (global::System.Exception ex)
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AttachableHead.OnUpdatedAssociation(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}

        }
		private global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IAttachableHead GetChannel()
		{
			return global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IAttachableHead>("IAttachableHead", SessionInstance);
		}
		object global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
		{
			return GetChannel();
		}

 		internal override void ProcessCreateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			var aid=(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int;
							if(aid == global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.AttachableHead_m_spSegments)
			{
				_fieldSegments.ProcessCreateNotification(notificationCreate);
				return;
			}
			OnCustomProcessCreateNotification(notificationCreate);
		}
 		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			if (_fieldSegments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		internal override void ProcessUpdateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{	
			foreach (var notificationUpdatePacket in notificationUpdate.Packets)
			{
				var nVersion = notificationUpdatePacket.Version;
				switch((global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)notificationUpdatePacket.PropertyId_Int )
				{
						case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AttachableHead_StaticAttachableHead:
							this.SetVersionAndUpdateReference<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticAttachableHead>(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AttachableHead_StaticAttachableHead, nVersion, ref _fieldStaticAttachableHead, _fieldStaticAttachableHeadId, (long)notificationUpdatePacket.NewValue);
							break;
						case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AttachableHead_HeadPositionIndex:
							this.SetVersionAndUpdate<int>(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AttachableHead_HeadPositionIndex, nVersion, ref _fieldHeadPositionIndex, (int)notificationUpdatePacket.NewValue);
							break;
						case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AttachableHead_OmitHead:
							this.SetVersionAndUpdate<bool>(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AttachableHead_OmitHead, nVersion, ref _fieldOmitHead, (bool)notificationUpdatePacket.NewValue);
							break;	
					default:
						OnCustomProcessUpdateNotification(notificationUpdatePacket);
						break;
				}
			}
		}
		/// <summary>
		/// Find an object contained by this object structure.
		/// </summary>
		/// <param name="nOid">OID of object to find.</param>
		/// <returns></returns>
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
		{
			return FindObject((long)nOid);
		}
		/// <summary>
		/// Find an object contained by this object structure.
		/// </summary>
		/// <param name="nOid">OID of object to find.</param>
		/// <returns></returns>
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
		{
			global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objFoundObject = null;
			if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting AttachableHead[{1}]:FindObject({0})", nOid, OID_Long);
			}
			try
			{
				objFoundObject = InternalFindObject(nOid);
			}
			catch (global::System.Exception ex)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AttachableHead.FindObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (objFoundObject != null)
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AttachableHead[{2}].FindObject({0}) found object type: {1}", nOid, objFoundObject.GetType().Name, OID_Long);
				}
				else
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AttachableHead[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
			return objFoundObject;
		}
		/// <summary>
		/// Find an object contained by this object structure, including in server objects.
		/// </summary>
		/// <param name="nOid">OID of object to find.</param>
		/// <returns></returns>
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}
		/// <summary>
		/// Find an object contained by this object structure, including in server objects.
		/// </summary>
		/// <param name="nOid">OID of object to find.</param>
		/// <returns></returns>
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
		{
			global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objFoundObject = null;
			if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting AttachableHead[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			}
			try
			{
				objFoundObject = InternalFindObjectDeep(nOid);
			}
			catch (global::System.Exception ex)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AttachableHead.FindObjectDeep(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (objFoundObject != null)
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AttachableHead[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objFoundObject.GetType().Name, OID_Long);
				}
				else
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AttachableHead[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}
			}
			return objFoundObject;
		}
		
		/// <summary>
		/// Gets (recursively) all child ServerObjects hosted by this object.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Whether to load child ServerObjects or not.</param>
		/// <param name="nHierarchyLevel">Used internally.</param>
		/// <param name="dictServerObjects">Results added to, must not be null.</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, global::System.Collections.Generic.Dictionary<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			if(dictServerObjects == null)
			{
				throw new global::System.ArgumentNullException("dictServerObjects");
			}
			if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) 
			{ 
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting AttachableHead[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			}
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (global::System.Exception ex)
			{ 
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AttachableHead.GetChildServerObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AttachableHead[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}
		/// <summary>
		/// Gets (recursively) all child SubObjects hosted by this object.
		/// </summary>
		/// <param name="childObjects"></param>
		public override void GetChildSubObjects(global::System.Collections.Generic.List<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			if(childObjects == null)
			{
				throw new global::System.ArgumentNullException("childObjects");
			}
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (global::System.Exception ex)
			{ 
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AttachableHead.GetChildSubObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}		
		/// <summary>
		/// Find an object contained by this object structure, including server objects.
		/// </summary>
		/// <param name="nServerObjectId">ServerObjectId of object to find.</param>
		/// <returns></returns>
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// Find an object contained by this object structure, including server objects.
		/// </summary>
		/// <param name="nServerObjectId">ServerObjectId of object to find.</param>
		/// <returns></returns>
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
		{
			global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objFoundObject = null;
			if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting AttachableHead[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}
			try
			{
				objFoundObject = InternalFindServerObject(nServerObjectId);
			}
			catch (global::System.Exception ex)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AttachableHead.FindServerObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (objFoundObject != null)
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AttachableHead[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objFoundObject.GetType().Name, OID_Long);
				}
				else
				{
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AttachableHead[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
			return objFoundObject;
		}
	
		/// <summary>
		/// Checks if the object with the given OID is referenced within the hierarchy
		/// </summary>
		/// <param name="nOid">OID to be checked for.</param>
		/// <returns>True if the object with the given OID is referenced, otherwise false.</returns>
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}
		/// <summary>
		/// Checks if the object with the given OID is referenced within the hierarchy
		/// </summary>
		/// <param name="nOid">OID to be checked for.</param>
		/// <returns>True if the object with the given OID is referenced, otherwise false.</returns>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool bIsReferenced = false;
			if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting AttachableHead[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			}
			try
			{
				bIsReferenced = InternalIsReferencedInHierarchy(nOid);
			}
			catch (global::System.Exception ex)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AttachableHead.IsReferencedInHierarchy(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{ 
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AttachableHead[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferenced, OID_Long);
			}
			return bIsReferenced;
		}

		void global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
		{
			var undoProperty = operation[0];
			var propertyId=undoProperty.Id;
			var oOriginalValue = undoProperty.Value;
			switch (propertyId)
			{
						case  global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AttachableHead_StaticAttachableHead:
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldStaticAttachableHead + "] Orig Value = [" + oOriginalValue + "].", "Undo");
					if(_fieldStaticAttachableHead != null && !ReferenceEquals(_fieldStaticAttachableHead, (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticAttachableHead)oOriginalValue))
					{
						_fieldStaticAttachableHead.RemoveFromSubObjectCacheAndSetParentNull();
					}
					var tempStaticAttachableHead = _fieldStaticAttachableHead;
					_fieldStaticAttachableHead = (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticAttachableHead)oOriginalValue;
					if(_fieldStaticAttachableHead != null)
					{
						_fieldStaticAttachableHead.SetParent(this, false, true);
						_fieldStaticAttachableHead.AddToServerObjectSubObjectCache(this);
					}
					oOriginalValue = tempStaticAttachableHead;
					break;									
						case  global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AttachableHead_HeadPositionIndex:
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldHeadPositionIndex + "] Orig Value = [" + oOriginalValue + "].", "Undo");
					var oHeadPositionIndex = _fieldHeadPositionIndex;
					_fieldHeadPositionIndex = (int)oOriginalValue;
					oOriginalValue = oHeadPositionIndex;
					break;									
						case  global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AttachableHead_OmitHead:
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOmitHead + "] Orig Value = [" + oOriginalValue + "].", "Undo");
					var oOmitHead = _fieldOmitHead;
					_fieldOmitHead = (bool)oOriginalValue;
					oOriginalValue = oOmitHead;
					break;
			default:
				oOriginalValue = OnCustomUndo(propertyId, oOriginalValue);
				break;
			}
		}
		/// <summary>
		/// Find an object contained by this object structure (not including server objects or resource objects).
		/// </summary>
		/// <param name="nOid">OID of object to find.</param>
		/// <returns></returns>
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}
		/// <summary>
		/// Find an object contained by this object structure (not including server objects or resource objects).
		/// </summary>
		/// <param name="nOid">OID of object to find.</param>
		/// <returns></returns>
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
		{ 
			try
			{ 
				if (OID_Long == nOid) 
				{
					return this;
				}
				global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objInternal = null;
				if (_fieldSegments !=null)
			{
					if (_fieldSegments.OID_Long == nOid)
				{
						return _fieldSegments;
					}
					objInternal = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldSegments).InternalFindObject(nOid);
					if(objInternal != null)
					{
						return objInternal;
					}
				}
				if (_fieldStaticAttachableHead !=null)
				{
					if (_fieldStaticAttachableHead.OID_Long == nOid)
					{
						return _fieldStaticAttachableHead;
					}
					objInternal = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldStaticAttachableHead).InternalFindObject(nOid);
					if(objInternal != null)
					{
						return objInternal;
					}
				}
				objInternal = OnInternalFindObject(nOid);				
				return objInternal;
			}
			catch (global::System.Exception ex)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AttachableHead.InternalFindObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Find an object contained by this object structure (not including resource objects).
		/// </summary>
		/// <param name="nOid">OID of object to find.</param>
		/// <returns></returns>
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}
		/// <summary>
		/// Find an object contained by this object structure (not including resource objects).
		/// </summary>
		/// <param name="nOid">OID of object to find.</param>
		/// <returns></returns>
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
#pragma warning disable 219
				global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objInternal = null;
#pragma warning restore 219
                if (OID_Long == nOid)
                {
                    return this;
                }
                if (_fieldSegments !=null)
				{
					if (_fieldSegments.OID_Long == nOid)
					{
						return _fieldSegments;
					}
				objInternal = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldSegments).InternalFindObjectDeep(nOid);
					if (objInternal != null) 
					{
						return objInternal;
					}
				}
				if (_fieldStaticAttachableHead !=null)
				{
					if (_fieldStaticAttachableHead.OID_Long == nOid)
					{
						return _fieldStaticAttachableHead;
					}
				objInternal = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldStaticAttachableHead).InternalFindObjectDeep(nOid);
					if (objInternal != null) 
					{
						return objInternal;
					}
				}
				objInternal = OnInternalFindObjectDeep(nOid);
				return objInternal;
			}
			catch (global::System.Exception ex)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AttachableHead.InternalFindObjectDeep(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Find an object contained by this object structure (not including sub objects).
		/// </summary>
		/// <param name="nServerObjectId">ServerObjectId of object to find.</param>
		/// <returns></returns>
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// Find an object contained by this object structure (not including sub objects).
		/// </summary>
		/// <param name="nServerObjectId">ServerObjectId of object to find.</param>
		/// <returns></returns>
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
#pragma warning disable 219
				global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objInternal = null;
#pragma warning restore 219
                if (_fieldSegments != null)
				{
									objInternal = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldSegments).InternalFindServerObject(nServerObjectId);
					if (objInternal != null)
					{
						return objInternal;
					}
				}
				if (_fieldStaticAttachableHead != null)
				{
									objInternal = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldStaticAttachableHead).InternalFindServerObject(nServerObjectId);
					if (objInternal != null)
					{
						return objInternal;
					}
				}
				objInternal = OnInternalFindServerObject(nServerObjectId);
				return objInternal;
			}
			catch (global::System.Exception ex)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AttachableHead.InternalFindServerObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		/// <summary>
		/// Gets (recursively) all child ServerObjects hosted by this object.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Whether to load child ServerObjects or not.</param>
		/// <param name="nHierarchyLevel">Used internally.</param>
		/// <param name="dictServerObjects">Results added to, must not be null.</param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, global::System.Collections.Generic.Dictionary<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				nHierarchyLevel++;
				if (_fieldSegments != null && !_fieldSegments.IsResourceObject)
				{
					( (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldSegments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldStaticAttachableHead !=null && !_fieldStaticAttachableHead.IsResourceObject)
				{
					 ( (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldStaticAttachableHead).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (global::System.Exception ex)
			{ 
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AttachableHead.InternalGetChildServerObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Gets (recursively) all child SubObjects hosted by this object and adds them to the <see cref="childObjects"/> List.
		/// See <see cref="IObject.GetChildSubObjects"/> for the entry point of this method.
		/// </summary>
		/// <param name="childObjects"></param>
		public override void InternalGetChildSubObjects(global::System.Collections.Generic.List<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			try
			{
				childObjects.Add(this);
				if (_fieldSegments != null && !_fieldSegments.IsResourceObject && !_fieldSegments.IsNamedObject)
				{
					(((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldSegments))).InternalGetChildSubObjects(childObjects);
				}
				if (_fieldStaticAttachableHead != null && !_fieldStaticAttachableHead.IsResourceObject && !_fieldStaticAttachableHead.IsNamedObject)
				{
					(((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldStaticAttachableHead))).InternalGetChildSubObjects(childObjects);
				}
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (global::System.Exception ex)
			{ 
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AttachableHead.InternalGetChildSubObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}		
		/// <summary>
		/// Checks if the object with the given OID is referenced within the hierarchy
		/// </summary>
		/// <param name="nOid">OID to be checked for.</param>
		/// <returns>True if the object with the given OID is referenced, otherwise false.</returns>
		[global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}
		/// <summary>
		/// Checks if the object with the given OID is referenced within the hierarchy
		/// </summary>
		/// <param name="nOid">OID to be checked for.</param>
		/// <returns>True if the object with the given OID is referenced, otherwise false.</returns>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{ 
				if (OID_Long == nOid) 
				{
					return true;
				}
				if (_fieldSegments !=null)
				{
					if (_fieldSegments.OID_Long == nOid)
					{
						return true;
					}
						if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldSegments).InternalIsReferencedInHierarchy(nOid))
						{
							return true;
						}
				}
				if (_fieldStaticAttachableHead !=null)
				{
					if (_fieldStaticAttachableHead.OID_Long == nOid)
					{
						return true;
					}
						if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldStaticAttachableHead).InternalIsReferencedInHierarchy(nOid))
						{
							return true;
						}
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (global::System.Exception ex)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AttachableHead.InternalIsReferencedInHierarchy(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

	}
}
