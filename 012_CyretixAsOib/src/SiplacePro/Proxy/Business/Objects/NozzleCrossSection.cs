namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region Using Directives

	using System;
	using System.ComponentModel;
	using System.Collections.Generic;
	using System.ServiceModel;
	using System.Runtime.Serialization;
	using System.Net.Sockets;

	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using Cyretix.As.Oib.SiplacePro.Contracts;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.ClientServer;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
	using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session;
	using ProxyBOTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
	using ProxyBizType = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
	using AppTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using DataContractTypes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
	using DataContractDCs = Cyretix.As.Oib.SiplacePro.Contracts.Data.DomainContracts;
	using DataContractArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
	using DataContractBusiness = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
	using ProjectBusiness = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

	#endregion

	/// <summary>
	/// Client-side proxy for one nozzle cross section. Each property setter writes through to the
	/// service first and only then updates the local field, so the local values follow the server.
	/// Local state is also changed by server notifications and by undo.
	/// </summary>
	[Serializable]
	public sealed class NozzleCrossSection : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{

		#region Private Fields

        private ProxyBOTypes.NozzleCrossSectionShape _fieldShape;
        private double _fieldInnerWidth;
        private double _fieldInnerLength;
        private double _fieldOuterWidth;
        private double _fieldOuterLength;
        /// <summary>
        /// Starts at 2 to match the declared default of SeparationNumber. LoadData overwrites it
        /// with whatever the server sends.
        /// </summary>
        private int _fieldSeparationNumber = 2;
		

		#endregion

        #region Constructors and Finalizers

        /// <summary>
        /// This method is due to a known race condition. This method will not be available in the next major release.
        /// It is being deprecated in the 5.0.17 release and is kept for backwards compatibiilty only.
        /// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleCrossSection(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public NozzleCrossSection(
            ProxyBOTypes.NozzleCrossSectionShape? objShape,
            double? dInnerWidth,
            double? dInnerLength,
            double? dOuterWidth,
            double? dOuterLength,
            int? nSeparationNumber)
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog( "Starting NozzleCrossSection((DataContractBizTypes.NozzleCrossSectionShape)(int)objShape,dInnerWidth,dInnerLength,dOuterWidth,dOuterLength,nSeparationNumber)" );
			}

			// The transaction scope wraps the whole retry loop. If the loop exits by rethrowing,
			// Commit is skipped and the scope is disposed without committing.
			using (TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				// The attempt counter is passed by ref to the helper methods, so they can move it
				// forward or back. The loop therefore does not always run exactly
				// MaxNumberOfRetryAttempts times.
				for (int attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts; attempt++)
				{
					try
					{
						// The liveness check runs only when the service is marked down and the
						// session is not initializing. During initialization the call goes
						// straight to the channel.
						if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)	// Service is down
						{
							// let the reliable channel helper do its thing
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
						}
						else
						{
                            DataContractBusiness.NozzleCrossSection loadData = new DataContractBusiness.NozzleCrossSection();
							
							// Any argument left null is not set on the data contract, so that
							// field keeps the contract's own default when it is sent for creation.
							if (objShape != null)
							{
                                loadData.Shape_Int = (int)objShape;
							}
							if (dInnerWidth != null)
							{
                                loadData.InnerWidth = (double)dInnerWidth;
							}
							if (dInnerLength != null)
							{
                                loadData.InnerLength = (double)dInnerLength;
							}
							if (dOuterWidth != null)
							{
                                loadData.OuterWidth = (double)dOuterWidth;
							}
							if (dOuterLength != null)
							{
                                loadData.OuterLength = (double)dOuterLength;
							}
							if (nSeparationNumber != null)
							{
                                loadData.SeparationNumber = (int)nSeparationNumber;
							}
						
                    		// The server creates the object and returns its data, which is loaded
                    		// here. The service is marked alive only after both the call and the
                    		// load succeeded.
                    		LoadData(GetChannel().CreateWithInitialData(loadData));
                    		SessionInstance.IsServiceAlive = true;	// everything is good.
	                        // Leaving the loop on success is required. Without this break, the
	                        // object would be created again on the next pass.
	                        break;
						}
					}
					catch(CommunicationException e)
					{
						// Communication and socket failures go to the retry helper. Every other
						// exception is logged and rethrown below, with no retry.
						ReliableChannelHelper.HandleCommunicationError(ref attempt, e, SessionInstance);
					}
					catch(SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempt, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog( "NozzleCrossSection(ProxyBizTypes.NozzleCrossSectionShape? objShape,double? dInnerWidth,double? dInnerLength,double? dOuterWidth,double? dOuterLength,int? nSeparationNumber): Got exception!", Logger.LogLevel.Error, e );
						throw;
					}
				}
				transaction.Commit();
			}
		}

        public NozzleCrossSection(
            ProxyBOTypes.NozzleCrossSectionShape? objShape,
            double? dInnerWidth,
            double? dInnerLength,
            double? dOuterWidth,
            double? dOuterLength,
            int? nSeparationNumber,
            Session session)
            : base(session)
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog( "Starting NozzleCrossSection((DataContractBizTypes.NozzleCrossSectionShape)(int)objShape,dInnerWidth,dInnerLength,dOuterWidth,dOuterLength,nSeparationNumber)" );
			}

			// Same sequence as the constructor above, except that the session is supplied
			// explicitly through the base constructor rather than taken from the shared instance.
			using (TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				for (int attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts; attempt++)
				{
					try
					{
						if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)	// Service is down
						{
							// let the reliable channel helper do its thing
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
						}
						else
						{
                            DataContractBusiness.NozzleCrossSection loadData = new DataContractBusiness.NozzleCrossSection();
							
							if (objShape != null)
							{
                                loadData.Shape_Int = (int)objShape;
							}
							if (dInnerWidth != null)
							{
                                loadData.InnerWidth = (double)dInnerWidth;
							}
							if (dInnerLength != null)
							{
                                loadData.InnerLength = (double)dInnerLength;
							}
							if (dOuterWidth != null)
							{
                                loadData.OuterWidth = (double)dOuterWidth;
							}
							if (dOuterLength != null)
							{
                                loadData.OuterLength = (double)dOuterLength;
							}
							if (nSeparationNumber != null)
							{
                                loadData.SeparationNumber = (int)nSeparationNumber;
							}
						
                    		LoadData(GetChannel().CreateWithInitialData(loadData));
                    		SessionInstance.IsServiceAlive = true;	// everything is good.
	                        break;
						}
					}
					catch(CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempt, e, SessionInstance);
					}
					catch(SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempt, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog( "NozzleCrossSection(ProxyBizTypes.NozzleCrossSectionShape? objShape,double? dInnerWidth,double? dInnerLength,double? dOuterWidth,double? dOuterLength,int? nSeparationNumber, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e );
						throw;
					}
				}
				transaction.Commit();
			}
		}

		/// <summary>
		/// Runs after binary deserialization. The session must be set before the cache and parent
		/// steps, because both go through _session.
		/// </summary>
		void IDeserializationCallback.OnDeserialization( object sender )
		{				
			SetSessionInstance( ProxyArch.InitializingSessionForDeserialization );
			
			// Only resource objects are put into the static non-server cache when they are
			// deserialized.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer( OID_Long, this );
			}

			// Inform parents so they know about this new object
			SetParentsAfterDeserialization();
		}

        /// <summary>
        /// This method is due to a known race condition. This method will not be available in the next major release.
        /// It is being deprecated in the 5.0.17 release and is kept for backwards compatibiilty only.
        /// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleCrossSection(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public NozzleCrossSection()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog( "Starting NozzleCrossSection()" );
			}

			// Unlike the constructors that take initial data, this one opens no transaction scope
			// around the create call.
			for (int attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts; attempt++)
			{
				try
				{
					if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)	// Service is down
					{
						// let the reliable channel helper do its thing
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
					}
					else
					{
                    	// The server assigns every value here; the local fields come only from the
                    	// returned data.
                    	LoadData(GetChannel().Create());
                    	SessionInstance.IsServiceAlive = true;	// everything is good.
                        break;
					}
				}
				catch(CommunicationException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref attempt, e, SessionInstance);
				}
				catch(SocketException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref attempt, e, SessionInstance);
				}
				catch (Exception e)
				{
					Logger.DoLog( "NozzleCrossSection(): Got exception!", Logger.LogLevel.Error, e );
					throw;
				}
			}
		}

        public NozzleCrossSection(Session session)
            : base(session)
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog( "Starting NozzleCrossSection()" );
			}

			for (int attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts; attempt++)
			{
				try
				{
					if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)	// Service is down
					{
						// let the reliable channel helper do its thing
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
					}
					else
					{
                    	LoadData(GetChannel().Create());
                    	SessionInstance.IsServiceAlive = true;	// everything is good.
                        break;
					}
				}
				catch(CommunicationException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref attempt, e, SessionInstance);
				}
				catch(SocketException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref attempt, e, SessionInstance);
				}
				catch (Exception e)
				{
					Logger.DoLog( "NozzleCrossSection(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e );
					throw;
				}
			}
		}

        /// <summary>
        /// Builds the proxy from data that is already loaded under a known parent. The flags passed
        /// to SetParent differ from those of the association-id overloads.
        /// </summary>
        internal NozzleCrossSection(DataContractBusiness.NozzleCrossSection data, IObject parent, Session session)
            : base(session)
		{
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

        internal NozzleCrossSection(DataContractBusiness.NozzleCrossSection data, IObject parent, AppTypes.AssociationId aid, Session session)
            : base(session)
		{
			SetParent(parent, false, true);
            LoadData(data);
			// The association id is set after LoadData, so nothing that runs during the load sees
			// it.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

        /// <summary>
        /// Builds the proxy from a server create notification. No channel call is made; the object
        /// counts as loaded once any initial update packets have been applied.
        /// </summary>
        internal NozzleCrossSection(IObject parent, DataContractArch.Notifications.NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
		{
			SetParent(parent, false, true);
            UpdateObjectType(AppTypes.ObjectType.NozzleCrossSection);
			if(notificationCreate.NotificationUpdate != null)
			{
				// Since we do not receive any updates on object creation unless some property changed after construction,
				// we have to initialize default values by ourselves.
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			// IsLoaded is set even when no update packet came with the notification. In that case
			// the fields keep their field initializers, for example SeparationNumber stays 2.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

        /// <summary>
        /// Creates an empty, loaded proxy bound to an association. No server data is read.
        /// </summary>
        internal NozzleCrossSection(IObject parent, AppTypes.AssociationId aid, Session session)
            : base(session)
		{
			SetParent(parent, false, true);
            UpdateObjectType(AppTypes.ObjectType.NozzleCrossSection);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
	 	}

		/// <summary>
		/// Accepts any ObjectBase. Data of any other contract type is ignored without an error.
		/// </summary>
		internal override void LoadDataFromBase(ObjectBase data)
		{
            var innerData = data as DataContractBusiness.NozzleCrossSection;
			if(innerData != null)
			{
				LoadData( innerData );
			}
		}

        /// <summary>
        /// Copies server data into this proxy. The lock makes concurrent loads of the same object
        /// happen one after another.
        /// </summary>
        internal void LoadData(DataContractBusiness.NozzleCrossSection data)
		{
			lock( LockObject )
			{
				// A resource object that is already loaded keeps its current state, and a second
				// load returns here without touching the fields.
				if( IsLoaded && IsResourceObject )
					// Serialized objects of resource type must reload data for client context!
					 return;

				Logger.DoLog( "Loading NozzleCrossSection with OID: {0}", data.OID_Long );
				// IsLoaded stays false while the fields are being replaced. If anything below
				// throws, the object is left marked as not loaded.
				IsLoaded = false;

				// A negative OID is a temporary client id. If the session has already mapped it to
				// a server id, the mapped id replaces it before SetOid, so the cache keys below
				// use the final id.
				if( data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey( data.OID_Long ) )
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];

				SetOid( data.OID_Long );
			
				// since an adapter object references another adapter object with an oid, but not pointer
				// we have to keep track which adapter this oid belongs to.
				base.LoadData(data);
							
				// The object is registered in the cache before its fields are assigned. A lookup
				// through the cache during the load can therefore return this instance with old
				// values.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);

                // The integer from the server is cast to the enum with no range check, so an
                // unknown value is stored as it is.
                _fieldShape = (ProxyBOTypes.NozzleCrossSectionShape)data.Shape_Int;
                _fieldInnerWidth = data.InnerWidth;
                _fieldInnerLength = data.InnerLength;
                _fieldOuterWidth = data.OuterWidth;
                _fieldOuterLength = data.OuterLength;
                _fieldSeparationNumber = data.SeparationNumber;

				if(IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer( OID_Long, this );
				}

                UpdateObjectType(AppTypes.ObjectType.NozzleCrossSection);

				// The completion hook runs before IsLoaded is set back to true.
				OnLoadDataComplete( data );
			
				IsLoaded = true;
			}
		}

        /// <remarks>
        /// Retrieve updated data from the server. Will not save any pending changes in the proxy. 
        /// Use <see cref="Save"/> to save pending changes before reloading.
        /// </remarks>
		public override void Reload()
		{
			// Reads the current state from the server by OID, parent id and server object id.
			// Local fields are overwritten, and unsaved edits are not sent first.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog( "Starting NozzleCrossSection.Reload()" );
			}

			for (int attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts; attempt++)
			{
				try
				{
					if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)	// Service is down
					{
						// let the reliable channel helper do its thing
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
					}
					else
					{
                    	var loadData = GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
	                    LoadData(loadData);
	                    SessionInstance.IsServiceAlive = true;	// everything is good.
                        break;
					}
				}
				catch(CommunicationException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref attempt, e, SessionInstance);
				}
				catch(SocketException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref attempt, e, SessionInstance);
				}
				catch (Exception e)
				{
					Logger.DoLog( "NozzleCrossSection.Reload(): Got exception!", Logger.LogLevel.Error, e );
					throw;
				}

			}
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Cross section shape, Body shape assigned to nozzle cross section.  (0 -- rectangle, 1 -- ellipse/circle,  2 -- user defined)
        /// The default value assigned to this property is: Rectangle
		/// </summary>
		[System.ComponentModel.DefaultValue(ProxyBOTypes.NozzleCrossSectionShape.Rectangle)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Cross section shape, Body shape assigned to nozzle cross section.  (0 -- rectangle, 1 -- ellipse/circle,  2 -- user defined)")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public ProxyBOTypes.NozzleCrossSectionShape Shape
		{
			get
			{
				return _fieldShape;
			}
			set 
			{
				// Setting the current value again returns at once: no service call, no transaction
				// and no undo entry.
				if (_fieldShape.Equals( value )) { return; }

				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					for (int attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts; attempt++)
					{
						try
						{
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)	// Service is down
							{
								// let the reliable channel helper do its thing
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
							}
							else
							{
	                    		// The server is updated first. If this call throws, the local
	                    		// field and the rollback log are both left unchanged.
	                    		GetChannel().set_Shape_Int_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (int)value);
								
                            	// The old value must be recorded before the field is overwritten,
                            	// because undo puts this recorded value back.
                            	RollbackManager.Set( this._fieldShape, AppTypes.PropertyId.NozzleCrossSection_Shape, this );
                            	_fieldShape = value;
		                    	SessionInstance.IsServiceAlive = true;	// everything is good.
								break;
							}
						}
						catch(CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempt, e, SessionInstance);
						}
						catch(SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempt, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog( "NozzleCrossSection:ProxyBizTypes.NozzleCrossSectionShape Shape: Got exception!", Logger.LogLevel.Error, e );
							throw;
						}
					}
					
					// The commit is reached only when the loop ends without an exception being
					// rethrown.
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// Inner width of a nozzle cross section. Default: 0.0
		/// For rectangle, it stands for the width of the inner contour;
		/// for ellipse/circle, it stands for the 1st diameter of the inner contour
        /// The default value assigned to this property is: 0
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Inner width of a nozzle cross section. Default: 0.0For rectangle, it stands for the width of the inner contour;for ellipse/circle, it stands for the 1st diameter of the inner contour")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double InnerWidth
		{
			get
			{
				return _fieldInnerWidth;
			}
			set 
			{
				// Double.Equals treats NaN as equal to NaN, so setting NaN twice also skips the
				// server call.
				if (_fieldInnerWidth.Equals( value )) { return; }

				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					for (int attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts; attempt++)
					{
						try
						{
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)	// Service is down
							{
								// let the reliable channel helper do its thing
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
							}
							else
							{
	                    		// Same order as the Shape setter: server write, rollback entry,
	                    		// then the local field.
	                    		GetChannel().set_InnerWidth_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (Double)value);
								
                            	RollbackManager.Set( this._fieldInnerWidth, AppTypes.PropertyId.NozzleCrossSection_InnerWidth, this );
                            	_fieldInnerWidth = value;
		                    	SessionInstance.IsServiceAlive = true;	// everything is good.
								break;
							}
						}
						catch(CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempt, e, SessionInstance);
						}
						catch(SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempt, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog( "NozzleCrossSection:double InnerWidth: Got exception!", Logger.LogLevel.Error, e );
							throw;
						}
					}
					
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// Inner length of a nozzle cross section. Default: 0.0
		/// For rectangle, it stands for the length of the inner contour;
		/// for ellipse/circle, it stands for the 2nd diameter of the inner contour.
		/// (if it is circle, the two diameters are the same)
        /// The default value assigned to this property is: 0
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Inner length of a nozzle cross section. Default: 0.0For rectangle, it stands for the length of the inner contour;for ellipse/circle, it stands for the 2nd diameter of the inner contour.(if it is circle, the two diameters are the same)")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double InnerLength
		{
			get
			{
				return _fieldInnerLength;
			}
			set 
			{
				if (_fieldInnerLength.Equals( value )) { return; }

				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					for (int attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts; attempt++)
					{
						try
						{
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)	// Service is down
							{
								// let the reliable channel helper do its thing
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
							}
							else
							{
	                    		// Same order as the Shape setter: server write, rollback entry,
	                    		// then the local field.
	                    		GetChannel().set_InnerLength_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (Double)value);
								
                            	RollbackManager.Set( this._fieldInnerLength, AppTypes.PropertyId.NozzleCrossSection_InnerLength, this );
                            	_fieldInnerLength = value;
		                    	SessionInstance.IsServiceAlive = true;	// everything is good.
								break;
							}
						}
						catch(CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempt, e, SessionInstance);
						}
						catch(SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempt, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog( "NozzleCrossSection:double InnerLength: Got exception!", Logger.LogLevel.Error, e );
							throw;
						}
					}
					
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// Outer width of a nozzle cross section. Default: 0.0
		/// For rectangle, it stands for the width of the outer contour;
		/// for ellipse/circle, it stands for the 1st diameter of the outer contour
        /// The default value assigned to this property is: 0
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Outer width of a nozzle cross section. Default: 0.0For rectangle, it stands for the width of the outer contour;for ellipse/circle, it stands for the 1st diameter of the outer contour")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OuterWidth
		{
			get
			{
				return _fieldOuterWidth;
			}
			set 
			{
				if (_fieldOuterWidth.Equals( value )) { return; }

				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					for (int attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts; attempt++)
					{
						try
						{
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)	// Service is down
							{
								// let the reliable channel helper do its thing
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
							}
							else
							{
	                    		// Same order as the Shape setter: server write, rollback entry,
	                    		// then the local field.
	                    		GetChannel().set_OuterWidth_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (Double)value);
								
                            	RollbackManager.Set( this._fieldOuterWidth, AppTypes.PropertyId.NozzleCrossSection_OuterWidth, this );
                            	_fieldOuterWidth = value;
		                    	SessionInstance.IsServiceAlive = true;	// everything is good.
								break;
							}
						}
						catch(CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempt, e, SessionInstance);
						}
						catch(SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempt, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog( "NozzleCrossSection:double OuterWidth: Got exception!", Logger.LogLevel.Error, e );
							throw;
						}
					}
					
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// Outer length of a nozzle cross section. Default: 0.0
		/// For rectangle, it stands for the length of the outer contour;
		/// for ellipse/circle, it stands for the 2nd diameter of the outer contour.
		/// (if it's circle, the two diameters are the same)
        /// The default value assigned to this property is: 0
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Outer length of a nozzle cross section. Default: 0.0For rectangle, it stands for the length of the outer contour;for ellipse/circle, it stands for the 2nd diameter of the outer contour.(if it's circle, the two diameters are the same)")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OuterLength
		{
			get
			{
				return _fieldOuterLength;
			}
			set 
			{
				if (_fieldOuterLength.Equals( value )) { return; }

				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					for (int attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts; attempt++)
					{
						try
						{
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)	// Service is down
							{
								// let the reliable channel helper do its thing
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
							}
							else
							{
	                    		// Same order as the Shape setter: server write, rollback entry,
	                    		// then the local field.
	                    		GetChannel().set_OuterLength_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (Double)value);
								
                            	RollbackManager.Set( this._fieldOuterLength, AppTypes.PropertyId.NozzleCrossSection_OuterLength, this );
                            	_fieldOuterLength = value;
		                    	SessionInstance.IsServiceAlive = true;	// everything is good.
								break;
							}
						}
						catch(CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempt, e, SessionInstance);
						}
						catch(SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempt, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog( "NozzleCrossSection:double OuterLength: Got exception!", Logger.LogLevel.Error, e );
							throw;
						}
					}
					
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// Number of separations in the nozzle suction area.
		/// Below are two different nozzle cross sections, the first with two separations
		/// and the second with none.
		/// Default: 2
        /// The default value assigned to this property is: 2
		/// </summary>
		[System.ComponentModel.DefaultValue(2)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Number of separations in the nozzle suction area.  Below are two different nozzle cross sections, the first with two separations and the second with none. Default: 2")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int SeparationNumber
		{
			get
			{
				return _fieldSeparationNumber;
			}
			set 
			{
				if (_fieldSeparationNumber.Equals( value )) { return; }

				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					for (int attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts; attempt++)
					{
						try
						{
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)	// Service is down
							{
								// let the reliable channel helper do its thing
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
							}
							else
							{
	                    		// The value is sent with no range check on the client side; any
	                    		// int is passed to the service.
	                    		GetChannel().set_SeparationNumber_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (Int32)value);
								
                            	RollbackManager.Set( this._fieldSeparationNumber, AppTypes.PropertyId.NozzleCrossSection_SeparationNumber, this );
                            	_fieldSeparationNumber = value;
		                    	SessionInstance.IsServiceAlive = true;	// everything is good.
								break;
							}
						}
						catch(CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempt, e, SessionInstance);
						}
						catch(SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempt, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog( "NozzleCrossSection:int SeparationNumber: Got exception!", Logger.LogLevel.Error, e );
							throw;
						}
					}
					
					transaction.Commit();
				}
			}
		}
		#endregion

		#region Non-Public Methods

		/// <summary>
		/// Tells the service that the association id of this object changed, using the same retry
		/// pattern as the setters but without a transaction.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog( "Starting NozzleCrossSection.OnUpdatedAssociation()" );
			}

			for (int attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts; attempt++)
			{
				try
				{
					if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)	// Service is down
					{
						// let the reliable channel helper do its thing
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
					}
					else
					{
                    	GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, (Int32)_aid);
                    	SessionInstance.IsServiceAlive = true;	// everything is good.
                        break;
					}
				}
				catch(CommunicationException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref attempt, e, SessionInstance);
				}
				catch(SocketException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref attempt, e, SessionInstance);
				}
				catch (Exception e)
				{
					Logger.DoLog( "NozzleCrossSection.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e );
					throw;
				}
			}
		}

        /// <summary> Returns the Channel for this object </summary>
        private ProjectBusiness.INozzleCrossSection GetChannel()
        {
            // The string is the contract name used to look up the channel and must match the
            // contract type INozzleCrossSection.
            return SessionManager.GetChannel<ProjectBusiness.INozzleCrossSection>("INozzleCrossSection", SessionInstance);
        }

		#endregion

		#region Implementation of IProxy

		/// <summary>
		/// Returns the service channel, not this proxy object.
		/// </summary>
		object IProxy.GetProxy()
		{
			return this.GetChannel();
		}

		#endregion

		#region Interface IObject

		/// <summary> Processes the create notification </summary>
		/// <remarks> Do not change the signature of this method! </remarks>
		/// <exclude/>
		internal override void ProcessCreateNotification(DataContractArch.Notifications.NotificationCreateSubObject notificationCreate)
		{
			AppTypes.AssociationId aid = (AppTypes.AssociationId) notificationCreate.AID_Int;
			OnCustomProcessCreateNotification(notificationCreate);
		}
		/// <summary> Processes the delete notification </summary>
		/// <returns> If true, delete the object from all caches. If false, leave object alone. </returns>
		/// <remarks> Do not change the signature of this method! </remarks>
		/// <exclude/>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary> Processes the update notification </summary>
		/// <remarks> Do not change the signature of this method! </remarks>
		/// <exclude/>
		internal override void ProcessUpdateNotification(DataContractArch.Notifications.NotificationUpdate notificationUpdate)
		{
			// Each packet carries one property change together with its version. Packets are
			// applied in the order they arrive.
			foreach (var packet in notificationUpdate.Packets)
			{
				var version = packet.Version;
				switch ( (AppTypes.PropertyId) packet.PropertyId_Int)
                {
                    case AppTypes.PropertyId.NozzleCrossSection_Shape:
                        {
                            // Goes through SetVersionAndUpdate with the packet's version rather
                            // than assigning the field directly, so the stored version is kept
                            // with the value.
                            SetVersionAndUpdate<ProxyBOTypes.NozzleCrossSectionShape>(AppTypes.PropertyId.NozzleCrossSection_Shape, version, ref _fieldShape, (ProxyBOTypes.NozzleCrossSectionShape)packet.NewValue);
                            break;
                        }
                    case AppTypes.PropertyId.NozzleCrossSection_InnerWidth:
                        {
                            SetVersionAndUpdate<Double>(AppTypes.PropertyId.NozzleCrossSection_InnerWidth, version, ref _fieldInnerWidth, (Double)packet.NewValue);
                            break;
                        }
                    case AppTypes.PropertyId.NozzleCrossSection_InnerLength:
                        {
                            SetVersionAndUpdate<Double>(AppTypes.PropertyId.NozzleCrossSection_InnerLength, version, ref _fieldInnerLength, (Double)packet.NewValue);
                            break;
                        }
                    case AppTypes.PropertyId.NozzleCrossSection_OuterWidth:
                        {
                            SetVersionAndUpdate<Double>(AppTypes.PropertyId.NozzleCrossSection_OuterWidth, version, ref _fieldOuterWidth, (Double)packet.NewValue);
                            break;
                        }
                    case AppTypes.PropertyId.NozzleCrossSection_OuterLength:
                        {
                            SetVersionAndUpdate<Double>(AppTypes.PropertyId.NozzleCrossSection_OuterLength, version, ref _fieldOuterLength, (Double)packet.NewValue);
                            break;
                        }
                    case AppTypes.PropertyId.NozzleCrossSection_SeparationNumber:
                        {
                            SetVersionAndUpdate<Int32>(AppTypes.PropertyId.NozzleCrossSection_SeparationNumber, version, ref _fieldSeparationNumber, (Int32)packet.NewValue);
                            break;
                        }
                    // Property ids that do not belong to this class go to the custom hook.
                    default:
                        {
                    		OnCustomProcessUpdateNotification(packet);
                            break;
                        }
                }
			}
		}

        /// <summary>
        /// Finds the object with the specified OID in the local cache
        /// </summary>
        /// <param name="nOid">the specified OID</param>
        /// <returns> Returns the object with the specified OID if currently in the local cache or null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // Widening int to long never loses a value, so the long overload gives the same
            // result.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Finds the object with the specified OID in the local cache
        /// </summary>
        /// <param name="nOid">the specified OID</param>
        /// <returns> Returns the object with the specified OID if currently in the local cache or null</returns>
        public override IObject FindObject(long nOid)
		{
			IObject retVal = null;

			if ( Logger.IsDebugEnabled )
			{
				Logger.DoLog( "Starting NozzleCrossSection[{1}]:FindObject({0})", nOid, this.OID_Long);
			}

			// The lookup result is logged in the finally block whether or not the search throws.
			try
			{
				retVal = InternalFindObject(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog( "NozzleCrossSection.FindObject(): Got exception!", Logger.LogLevel.Error, e );
				throw;
			}
			finally
			{
				if (retVal != null)
				{
					Logger.DoLog( "NozzleCrossSection[{2}].FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, this.OID_Long );
				}
				else
				{
					Logger.DoLog( "NozzleCrossSection[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long );
				}
			}	
		
			return retVal;
		}


        /// <summary>
        /// Finds the object with the specified OID in the local cache and child collections
        /// </summary>
        /// <param name="nOid">the specified OID</param>
        /// <returns> Returns the object with the specified OID if currently in the local cache or null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Finds the object with the specified OID in the local cache and child collections
        /// </summary>
        /// <param name="nOid">the specified OID</param>
        /// <returns> Returns the object with the specified OID if currently in the local cache or null</returns>
        public override IObject FindObjectDeep(long nOid)
		{
			IObject retVal = null;

			if ( Logger.IsDebugEnabled )
			{
				Logger.DoLog( "Starting NozzleCrossSection[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
			}

			try
			{
				retVal = InternalFindObjectDeep(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog( "NozzleCrossSection.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e );
				throw;
			}
			finally
			{
				if (retVal != null)
				{
					Logger.DoLog( "NozzleCrossSection[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, this.OID_Long );
				}
				else
				{
					Logger.DoLog( "NozzleCrossSection[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long );
				}
			}	
		
			return retVal;
		}

		/// <summary>
		/// Returns objects in the local cache and child collections that are stored locally in the server object cache. 
		/// Only IServerObjects are listed!
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">If set to true will only include IServerObjects that have already been loaded</param>
		/// <param name="nHierarchyLevel">Defines how many hierarchy levels (including this one) to search. 
		/// Set to 0 for unlimited search.</param>
		/// <param name="dictServerObjects">Found objects as dictionary: If there is no value for a given key, 
		/// it was not already loaded (and will only be returned if bOnlyIncludeLoaded was set to false)</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// This check must stay before the try block, because the finally block reads
			// dictServerObjects.Count.
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}

			if ( Logger.IsDebugEnabled )
			{
				Logger.DoLog( "Starting NozzleCrossSection[{2}]:GetChildServerObjects({0},{1})", 
				   bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long );
			}

			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog( "NozzleCrossSection.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e );
				throw;
			}
			finally
			{
				Logger.DoLog( "NozzleCrossSection[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", 
				   bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count );
			}
		}

        /// <summary>
        /// Returns all sub-objects of this class
        /// </summary>
        /// <param name="childObjects">List of child objects that are sub-objects</param>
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
                Logger.DoLog("NozzleCrossSection.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

		/// <summary>
		/// Finds a server object contained in this object from the server object cache, or null
		/// </summary>
		/// <param name="nServerObjectId">the server object id of the server object we're looking for</param>
		/// <returns> Returns with the specified server object if currently in the ServerObjectCache, otherwise null</returns>	
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

		/// <summary>
		/// Finds a server object contained in this object from the server object cache, or null
		/// </summary>
		/// <param name="nServerObjectId">the server object id of the server object we're looking for</param>
		/// <returns> Returns with the specified server object if currently in the ServerObjectCache, otherwise null</returns>	
        public override IObject FindServerObject(long nServerObjectId)
		{
			IObject retVal = null;

			if ( Logger.IsDebugEnabled )
			{
				Logger.DoLog( "Starting NozzleCrossSection[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
			}

			try
			{
				retVal = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception e)
			{
				Logger.DoLog( "NozzleCrossSection.FindServerObject(): Got exception!", Logger.LogLevel.Error, e );
				throw;
			}
			finally
			{
				if (retVal != null)
				{
					Logger.DoLog( "NozzleCrossSection[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, this.OID_Long );
				}
				else
				{
					Logger.DoLog( "NozzleCrossSection[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long );
				}
			}	
		
			return retVal;
		}

        /// <summary>
        /// Lets the caller know if this object is at any level the parent of the specified OID
        /// </summary>
        /// <param name="nOid">the OID to seek</param>
        /// <returns>True if found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Lets the caller know if this object is at any level the parent of the specified OID
        /// </summary>
        /// <param name="nOid">the OID to seek</param>
        /// <returns>True if found</returns>
        public override bool IsReferencedInHierarchy(long nOid)
		{
			bool retVal = false;

			if ( Logger.IsDebugEnabled )
			{
				Logger.DoLog( "Starting NozzleCrossSection[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
			}


			try
			{
				retVal = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog( "NozzleCrossSection.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e );
				throw;
			}
			finally
			{
				Logger.DoLog( "NozzleCrossSection[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, this.OID_Long );
			}	
		
			return retVal;
		}
		#endregion

		#region interface IUndo

        /// <summary>
        /// Resets the value identified by the specified id to the given value
        /// </summary>
        /// <param name="operation">the undo operation</param>
        void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property of the operation is restored.
			UndoProperty up = operation[0];
			
			AppTypes.PropertyId id = up.Id;
			object value = up.Value; 
			
			// Undo writes the fields directly, with no service call and no new rollback entry.
			switch (id)
			{
                case AppTypes.PropertyId.NozzleCrossSection_Shape:
                    {
    			        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldShape + "] Orig Value = [" + value + "].", "Undo");

                        object o =_fieldShape;
                        _fieldShape = (ProxyBOTypes.NozzleCrossSectionShape)value;
                        value = o;
                        return;
                    }
                case AppTypes.PropertyId.NozzleCrossSection_InnerWidth:
                    {
    			        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldInnerWidth + "] Orig Value = [" + value + "].", "Undo");

                        object o =_fieldInnerWidth;
                        _fieldInnerWidth = (Double)value;
                        value = o;
                        return;
                    }
                case AppTypes.PropertyId.NozzleCrossSection_InnerLength:
                    {
    			        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldInnerLength + "] Orig Value = [" + value + "].", "Undo");

                        object o =_fieldInnerLength;
                        _fieldInnerLength = (Double)value;
                        value = o;
                        return;
                    }
                case AppTypes.PropertyId.NozzleCrossSection_OuterWidth:
                    {
    			        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldOuterWidth + "] Orig Value = [" + value + "].", "Undo");

                        object o =_fieldOuterWidth;
                        _fieldOuterWidth = (Double)value;
                        value = o;
                        return;
                    }
                case AppTypes.PropertyId.NozzleCrossSection_OuterLength:
                    {
    			        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldOuterLength + "] Orig Value = [" + value + "].", "Undo");

                        object o =_fieldOuterLength;
                        _fieldOuterLength = (Double)value;
                        value = o;
                        return;
                    }
                case AppTypes.PropertyId.NozzleCrossSection_SeparationNumber:
                    {
    			        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldSeparationNumber + "] Orig Value = [" + value + "].", "Undo");

                        object o =_fieldSeparationNumber;
                        _fieldSeparationNumber = (Int32)value;
                        value = o;
                        return;
                    }
                default:
                    {
                    	// Properties that are not handled here go to the custom undo hook.
                    	value = OnCustomUndo(id, value);
                        return;
                    }
			}
		}
		#endregion

		#region IObject

        /// <summary>
        /// Finds the object with the specified OID in the local cache
        /// </summary>
        /// <param name="nOid">the specified OID</param>
        /// <returns> Returns the object with the specified OID if currently in the local cache or null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Finds the object with the specified OID in the local cache
        /// </summary>
        /// <param name="nOid">the specified OID</param>
        /// <returns> Returns the object with the specified OID if currently in the local cache or null</returns>
        public override IObject InternalFindObject(long nOid)
		{
			try
			{
				// This object matches its own OID before any child search is tried.
				if (this.OID_Long == nOid)
				{
					return this;
				}

				return OnInternalFindObject(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog( "NozzleCrossSection.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e );
				throw;
			}	
		}


        /// <summary>
        /// Finds the object with the specified OID in the local cache and child collections
        /// </summary>
        /// <param name="nOid">the specified OID</param>
        /// <returns> Returns the object with the specified OID if currently in the local cache or null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Finds the object with the specified OID in the local cache and child collections
        /// </summary>
        /// <param name="nOid">the specified OID</param>
        /// <returns> Returns the object with the specified OID if currently in the local cache or null</returns>
        public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				if (this.OID_Long == nOid)
				{
					return this;
				}

				return OnInternalFindObjectDeep(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog( "NozzleCrossSection.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e );
				throw;
			}	
		}

		/// <summary>
		/// Returns objects in the local cache and child collections that are stored locally in the server object cache. 
		/// Only IServerObjects are listed!
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">If set to true will only include IServerObjects that have already been loaded</param>
		/// <param name="nHierarchyLevel">Defines how many hierarchy levels (including this one) to search. 
		/// Set to 0 for unlimited search.</param>
		/// <param name="dictServerObjects">Found objects as dictionary: If there is no value for a given key, 
		/// it was not already loaded (and will only be returned if bOnlyIncludeLoaded was set to false)</param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised by one before it is passed on. For example, called with 1 it
				// passes 2 to the hook.
				nHierarchyLevel++;
				this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog( "NozzleCrossSection.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e );
				throw;
			}	

		}

        /// <summary>
        /// Finding all sub objects of this object
        /// </summary>
        /// <param name="childObjects">List of objects that are sub objects</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added ahead of its sub-objects, so the list always includes it
                // first.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("NozzleCrossSection.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

		/// <summary>
		/// Finds a server object contained in this object from the server object cache, or null
		/// </summary>
		/// <param name="nServerObjectId">the server object id of the server object we're looking for</param>
		/// <returns> Returns with the specified server object if currently in the ServerObjectCache, otherwise null</returns>	
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

		/// <summary>
		/// Finds a server object contained in this object from the server object cache, or null
		/// </summary>
		/// <param name="nServerObjectId">the server object id of the server object we're looking for</param>
		/// <returns> Returns with the specified server object if currently in the ServerObjectCache, otherwise null</returns>	
        public override IObject InternalFindServerObject(long nServerObjectId)
		{
			// There is no self-match here, unlike the OID lookups; this object itself is never
			// returned.
			try
			{
				return OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception e)
			{
				Logger.DoLog( "NozzleCrossSection.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e );
				throw;
			}	
		}

        /// <summary>
        /// Lets the caller know if this object is some kind of child of the specified OID
        /// </summary>
        /// <param name="nOid">the OID to seek</param>
        /// <returns>True if found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Lets the caller know if this object is some kind of child of the specified OID
        /// </summary>
        /// <param name="nOid">the OID to seek</param>
        /// <returns>True if found</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// An OID equal to this object's own counts as referenced.
				if (this.OID_Long == nOid)
				{
					return true;
				}

				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog( "NozzleCrossSection.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e );
				throw;
			}	
		}

		#endregion
	}
}
