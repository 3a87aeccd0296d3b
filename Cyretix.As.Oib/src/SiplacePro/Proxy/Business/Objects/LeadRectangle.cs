namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
#pragma warning disable 1591

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using ProxyArchBase = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using ProxyArchAttrib = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using ProxyArchNotify = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications;
    using ProxyArchObj = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using ProxyArchRollback = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using ProxyArchType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using ProxyBase = System.Object;
    using ProxyBI = Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using ProxyBO = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    using ProxyCommon = Cyretix.As.Oib.Common.Proxy;
    using ProxyContracts = Cyretix.As.Oib.SiplacePro.Contracts;
    using ProxyContractsArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
    using ProxyContractsBO = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using ProxyContractsNotify = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using ProxyIfcs = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
    
    
    
	/// <summary>
	/// Client proxy for one lead rectangle's vision settings. Each setter first writes to the
	/// remote data service, then records the old value for undo, then updates the local field.
	/// Server notifications refresh the fields without calling back to the service. Every remote
	/// call runs under LockObject, so service calls and local loads never overlap on one instance.
	/// </summary>
	[Serializable()]
	public sealed class LeadRectangle : ProxyArch.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
	{
    
		#region Private fields

		/// <summary>
		/// Color has no initializer, so it starts as default(Color), which is Color.Empty. That
		/// matches the null DefaultValue on the Color property.
		/// </summary>
		private Color _fieldColor;
		/// <summary>
		/// These initial values match the DefaultValue attributes on the properties: true, 2, 0.15,
		/// 0.2 and 0.05. Keep the two in step.
		/// </summary>
		private bool _fieldFeatureIsBright = true;
		private double _fieldSizeX = 2;
		private double _fieldSizeY = 0.15;
		private double _fieldSizeTolX = 0.2;
		private double _fieldSizeTolY = 0.05;
	
		#endregion        // private fields
		
		#region Constructors

        /// <summary>
        /// Constructor method.
        /// </summary>
        /// <remarks>
        /// The purpose of this method is to initialize default values for the class.
        /// </remarks>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadRectangle(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public LeadRectangle(Nullable<bool> bFeatureIsBright, Nullable<double> dSizeX, Nullable<double> dSizeY, Nullable<double> dSizeTolX, Nullable<double> dSizeTolY, Nullable<Color> objColor)
			: base()
		{
			// Simple output for entering the method
			if (ProxyCommon.Logging.Logger.IsDebugEnabled)
			{
				ProxyCommon.Logging.Logger.DoLog("{0}", "Starting LeadRectangle(bFeatureIsBright,dSizeX,dSizeY,dSizeTolX,dSizeTolY,objColor)");
			}
			
			using (ProxyArchObj.TransactionScope ts = new ProxyArchObj.TransactionScope(SessionInstance))
			{
				int retries = 0;

				lock (LockObject)
				{
					// The retries counter is advanced only by the two helpers, which take it by
					// reference. When the session limit is reached, the loop simply ends.
					while (retries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// While there was an error the last time,
							// we will check if the connection is working before
							// trying to call the service again
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// Force check, this will block until we receive the valid connection info
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
							}
							else
							{
								ProxyContracts.Data.Business.Objects.LeadRectangle dataWithInitialValues = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadRectangle();
								// Only arguments that are not null overwrite the contract's own
								// defaults. For example, passing only dSizeX = 3 sends SizeX 3,
								// and the other members keep whatever the new contract object
								// holds.
								if(bFeatureIsBright != null)
								{
									dataWithInitialValues.FeatureIsBright = bFeatureIsBright.Value;
								}
								if(dSizeX != null)
								{
									dataWithInitialValues.SizeX = dSizeX.Value;
								}
								if(dSizeY != null)
								{
									dataWithInitialValues.SizeY = dSizeY.Value;
								}
								if(dSizeTolX != null)
								{
									dataWithInitialValues.SizeTolX = dSizeTolX.Value;
								}
								if(dSizeTolY != null)
								{
									dataWithInitialValues.SizeTolY = dSizeTolY.Value;
								}
								if(objColor != null)
								{
									dataWithInitialValues.Color = objColor.Value;
								}
								// The service creates the object from the given values, and
								// LoadData copies the returned state into this proxy, including
								// its OID. A fresh instance is not yet loaded, so the early exit
								// in LoadData does not apply.
								LoadData(GetChannel().CreateWithInitialData(dataWithInitialValues));
								// Marking the service alive lets later calls skip the blocking
								// alive check.
								SessionInstance.IsServiceAlive = true;
								// This uses break, not return, so that ts.Commit below runs after
								// the object was created with its initial values.
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							// Communication and socket failures are counted and retried. Any other
							// exception is logged and rethrown at once without a retry.
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance);
						}
						catch (System.Exception e)
						{
							// Exceptions that are not communication errors leave the using block,
							// so the transaction scope is disposed without Commit.
							ProxyCommon.Logging.Logger.DoLog("{0}", ProxyCommon.Logging.Logger.LogLevel.Error, e, "LeadRectangle(bool? bFeatureIsBright,double? dSizeX,double? dSizeY,double? dSizeTolX,double? dSizeTolY,System.Drawing.Color? objColor): Got exception!");
							throw;
						}
					} //while 
				} // lock

				ts.Commit();
			}
		}

		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			// The session has to be set before the cache registration below, because the
			// registration goes through _session.
			SetSessionInstance(Architecture.Objects.Session.InitializingSessionForDeserialization);
			if (_session != null)
			{
				// Only resource objects are registered as static in the session cache, keyed by
				// OID, in the same way as in LoadData.
				if (IsResourceObject)
				{
					_session.ObjectCache.AddStaticNonServer(OID_Long, this);
				}
			}
			// Parent links are restored last, after the session and cache are in place.
			SetParentsAfterDeserialization();
		}
		
                    
        /// <summary>
        /// Creates an instance of the "LeadRectangle" Proxy object.
        /// </summary>
        /// <remarks>
        /// This constructor creates a server side instance of this object.
        /// </remarks>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadRectangle(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public LeadRectangle()
			: base()
		{
			// Simple output for entering the method
			if (ProxyCommon.Logging.Logger.IsDebugEnabled)
			{
				ProxyCommon.Logging.Logger.DoLog("{0}", "Starting LeadRectangle()");
			}
			
			int retries = 0;

			lock (LockObject)
			{
				while (retries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// While there was an error the last time,
						// we will check if the connection is working before
						// trying to call the service again
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							// Force check, this will block until we receive the valid connection info.
							ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
						}
						else
						{
							// The parameterless Create lets the server pick every initial value.
							// The field initializers above are then overwritten by LoadData.
							LoadData(GetChannel().Create());
							SessionInstance.IsServiceAlive = true;
							// Here return is enough because this constructor opens no transaction
							// scope.
							return;
						}
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance);
					}
					catch (System.Exception e)
					{
						ProxyCommon.Logging.Logger.DoLog("{0}", ProxyCommon.Logging.Logger.LogLevel.Error, e, "LeadRectangle(): Got exception!");
						throw;
					}
				} // while
			} // lock
		}

        //--------------------------------------------------------------------
        #endregion        // Constructors

		#region Constructors with SessionInstance as Parameter

        /// <summary>
        /// Creates an instance of the "LeadRectangle" Proxy object.
        /// </summary>
        /// <remarks>
        /// This constructor creates a server side instance of this object.
        /// </remarks>
        public LeadRectangle(Nullable<bool> bFeatureIsBright, Nullable<double> dSizeX, Nullable<double> dSizeY, Nullable<double> dSizeTolX, Nullable<double> dSizeTolY, Nullable<Color> objColor, ProxyArch.Objects.Session session)
			: base(session)
		{
			// Simple output for entering the method
			if (ProxyCommon.Logging.Logger.IsDebugEnabled)
			{
				ProxyCommon.Logging.Logger.DoLog("{0}", "Starting LeadRectangle(bFeatureIsBright,dSizeX,dSizeY,dSizeTolX,dSizeTolY,objColor)");
			}
			
			using (ProxyArchObj.TransactionScope ts = new ProxyArchObj.TransactionScope(SessionInstance))
			{
				int retries = 0;

				lock (LockObject)
				{
					while (retries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// While there was an error the last time,
							// we will check if the connection is working before
							// trying to call the service again
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// Force check, this will block until we receive the valid connection info
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
							}
							else
							{
								ProxyContracts.Data.Business.Objects.LeadRectangle dataWithInitialValues = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadRectangle();
								if(bFeatureIsBright != null)
								{
									dataWithInitialValues.FeatureIsBright = bFeatureIsBright.Value;
								}
								if(dSizeX != null)
								{
									dataWithInitialValues.SizeX = dSizeX.Value;
								}
								if(dSizeY != null)
								{
									dataWithInitialValues.SizeY = dSizeY.Value;
								}
								if(dSizeTolX != null)
								{
									dataWithInitialValues.SizeTolX = dSizeTolX.Value;
								}
								if(dSizeTolY != null)
								{
									dataWithInitialValues.SizeTolY = dSizeTolY.Value;
								}
								if(objColor != null)
								{
									dataWithInitialValues.Color = objColor.Value;
								}
								LoadData(GetChannel().CreateWithInitialData(dataWithInitialValues));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance);
						}
						catch (System.Exception e)
						{
							ProxyCommon.Logging.Logger.DoLog("{0}", ProxyCommon.Logging.Logger.LogLevel.Error, e, "LeadRectangle(bool? bFeatureIsBright,double? dSizeX,double? dSizeY,double? dSizeTolX,double? dSizeTolY,System.Drawing.Color? objColor, ProxyArch.Session session): Got exception!");
							throw;
						}
					} //while 
				} // lock

				ts.Commit();
			}
		}
                    
        /// <summary>
        /// Creates an instance of the "LeadRectangle" Proxy object.
        /// </summary>
        /// <remarks>
        /// This constructor creates a server side instance of this object.
        /// </remarks>
        public LeadRectangle(ProxyArch.Objects.Session session)
			: base(session)
		{
			// Simple output for entering the method
			if (ProxyCommon.Logging.Logger.IsDebugEnabled)
			{
				ProxyCommon.Logging.Logger.DoLog("{0}", "Starting LeadRectangle()");
			}
			
			int retries = 0;

			lock (LockObject)
			{
				while (retries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// While there was an error the last time,
						// we will check if the connection is working before
						// trying to call the service again
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							// Force check, this will block until we receive the valid connection info.
							ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
						}
						else
						{
							LoadData(GetChannel().Create());
							SessionInstance.IsServiceAlive = true;
							return;
						}
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance);
					}
					catch (System.Exception e)
					{
						ProxyCommon.Logging.Logger.DoLog("{0}", ProxyCommon.Logging.Logger.LogLevel.Error, e, "LeadRectangle(ProxyArch.Session session): Got exception!");
						throw;
					}
				} // while
			} // lock
		}

        //--------------------------------------------------------------------
		#endregion Constructors with SessionInstance as Parameter
        #region Internal Constructors
       
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="data">Contract used to initialize this instance.</param>
        /// <param name="parent">Initial parent.</param>
        /// <param name="session">The session instance.</param>
        /// <remarks>
        /// This constructor is used to instantiate an object on the client side. 
        /// </remarks>
		internal LeadRectangle(ProxyContracts.Data.Business.Objects.LeadRectangle data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session)
			: base(session)
		{
			//Set the parent 
            SetParent(parent, true, true);
			
			// When creating an instance of this helper, we know that it already exists! So load the data passed.
			LoadData(data);
            // The instance is registered in the parent's sub-object cache only after its data and
            // OID are loaded.
            AddToServerObjectSubObjectCache(parent);
        }
                    
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="data">Contract used to initialize this instance.</param>
        /// <param name="parent">Initial parent.</param>
        /// <param name="aid"></param>
        /// <param name="session">The session instance.</param>
        /// <remarks>
        /// This constructor is used to instantiate an object on the client side. 
        /// </remarks>
		internal LeadRectangle(ProxyContracts.Data.Business.Objects.LeadRectangle data, ProxyArch.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session)
			: base(session)
		{
			//Set the parent 
            SetParent(parent, false, true);
			
			// When creating an instance of this helper, we know that it already exists! So load the data passed.
			LoadData(data);
			// The association id is set after LoadData, so LoadData cannot overwrite it.
			_aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="parent">Initial parent.</param>
        /// <param name="notificationCreate">Data notification that arrived from the server.</param>
        /// <param name="session">The session instance.</param>
		internal LeadRectangle(ProxyArch.Interfaces.IObject parent, ProxyContracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session)
			: base(session, notificationCreate)
		{
            //Set the parent 
            SetParent(parent, false, true);

            // A notification-built instance has no contract to load from, so the object type is
            // set explicitly here.
            UpdateObjectType(ProxyTypes.ObjectType.LeadRectangle);

			// A create notification may carry no update. In that case the fields keep their
			// initializer values.
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

            // The instance is marked loaded only after any update has been applied, so no load is
            // triggered for data the notification already delivered.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
                    
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="parent">Initial parent.</param>
        /// <param name="aid"></param>
        /// <param name="session">The session instance.</param>
		internal LeadRectangle(ProxyArch.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session)
			: base(session)
		{
            //Set the parent 
            SetParent(parent, false, true);
            // This constructor has no data at all. The fields keep their initializer values until
            // a notification or a Reload supplies real data.
            UpdateObjectType(ProxyTypes.ObjectType.LeadRectangle);

			_aid = aid;

			// When creating an instance of this helper, we know that it already exists! So Mark as loaded to avoid loading.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        //--------------------------------------------------------------------
        #endregion        // Internal Constructors
        
		#region Internal methods

		internal override void LoadDataFromBase(ProxyContractsArch.BaseClasses.ObjectBase data)
		{
			// A contract of any other type is ignored silently.
			if ((data as ProxyContractsBO.LeadRectangle) != null)
			{
				this.LoadData((data as ProxyContractsBO.LeadRectangle));
			}
		}

		internal void LoadData(ProxyContracts.Data.Business.Objects.LeadRectangle data)
		{
			lock(LockObject)
			{
				//Don't load if the object is already loaded
				if(this.IsLoaded && this.IsResourceObject)
				{
					return;
				}
				ProxyCommon.Logging.Logger.DoLog("Loading LeadRectangle with OID: {0}", data.OID_Long);

				// At this point, since we are loading the data again we won't need it again.
				// We will sync the server again later
				this.IsLoaded = false;
				//If there is a mapping for this object being processed then perform the mapping
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
                SetOid(data.OID_Long);

				// The base data is loaded before the cache entry below is made under OID_Long.
				base.LoadData(data);
				
				// The instance is cached under its final OID before the fields are copied, so a
				// lookup during the copy already finds this instance.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);

				this._fieldFeatureIsBright = data.FeatureIsBright;
				this._fieldSizeX = data.SizeX;
				this._fieldSizeY = data.SizeY;
				this._fieldSizeTolX = data.SizeTolX;
				this._fieldSizeTolY = data.SizeTolY;
				this._fieldColor = data.Color;

                // Resource objects are also kept in the static cache, which is what the early exit
                // above relies on.
                if(IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                UpdateObjectType(ProxyTypes.ObjectType.LeadRectangle);
                // The completion hook runs while IsLoaded is still false.
                OnLoadDataComplete(data);

				this.IsLoaded = true;
			}		
		}
                    
		#endregion        // Internal Methods
        
		#region Public Methods
            
        /// <summary>
        /// Reloads this instance based on the database information.
        /// </summary>
        /// <remarks>
        /// Use this method to reload the data from the database.
        /// </remarks>
        public override void Reload()
        {
            // Simple output for entering the method
            if (ProxyCommon.Logging.Logger.IsDebugEnabled)
            {
                ProxyCommon.Logging.Logger.DoLog("{0}", "Starting LeadRectangle.Reload()");
            }

            int retries = 0;

            lock (LockObject)
            {
                while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While there was an error the last time,
                        // we will check if the connection is working before
                        // trying to call the service again
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // Force check, this will block until we receive the valid connection info
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                        }
                        else
                        {
                            // The fresh state is fetched by OID, parent id and server object id. A
                            // loaded resource object ignores the result because of the check in
                            // LoadData.
                            ProxyContracts.Data.Business.Objects.LeadRectangle objectContents = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            this.LoadData(objectContents);
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance);
                    }
                    catch (System.Exception e)
                    {
                        ProxyCommon.Logging.Logger.DoLog("{0}", ProxyCommon.Logging.Logger.LogLevel.Error, e, "LeadRectangle.Reload(): Got exception!");
                        throw;
                    }
                }
            }
        }

        //--------------------------------------------------------------------
		#endregion        // Public Methods
		
		#region Public Properties
		
		[System.ComponentModel.DefaultValue(true)]
		[ProxyArchAttrib.Model(true),ProxyArchAttrib.Documentation(@"Specifies if lead is brighter than background (contrast)")]
		[ProxyArchAttrib.PropertyStereoType(ProxyArchType.PropertyType.Primitive)]
			public bool FeatureIsBright
		{
			get
			{
				return _fieldFeatureIsBright;
			}
			set
			{
				//If the value does not change, do nothing
				if (_fieldFeatureIsBright == value)
				{
					return;
				}

				// Each setter gets its own transaction scope. Commit runs only when the loop
				// leaves through break, or when the retries run out.
				using (ProxyArchObj.TransactionScope ts = new ProxyArchObj.TransactionScope(SessionInstance))
				{
					int retries = 0;

					lock (LockObject)
					{
						while (retries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// While there was an error the last time,
								// we will check if the connection is working before
								// trying to call the service again
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									// Force check, this will block until we receive the valid connection info
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
								}
								else
								{
									// The service call comes first on purpose. If it throws,
									// neither the rollback entry nor the field is touched, so the
									// local value never runs ahead of the server.
									GetChannel().set_FeatureIsBright_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// The value recorded here is the old field value, taken before
									// the assignment below. Undo swaps it back in. If this line
									// moved after the assignment, undo would restore the new
									// value.
									RollbackManager.Set(_fieldFeatureIsBright, ProxyTypes.PropertyId.LeadRectangle_FeatureIsBright, this);
									// The field changes only after the server accepted the value
									// and the old value was recorded.
									this._fieldFeatureIsBright = value;
									SessionInstance.IsServiceAlive = true;
									// This uses break rather than return so that control reaches
									// ts.Commit below. A return would leave the scope through
									// Dispose without committing.
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance);
							}
							catch (System.Exception e)
							{
								ProxyCommon.Logging.Logger.DoLog("{0}", ProxyCommon.Logging.Logger.LogLevel.Error, e, "LeadRectangle:bool FeatureIsBright: Got exception!");
								throw;
							}
						} //while
					} // lock

					ts.Commit();
				}
			}
		}
		
		/// <summary>
		/// The range attribute, 0 to 1000, is metadata only. This setter does not check it, so any
		/// range check happens elsewhere.
		/// </summary>
		[System.ComponentModel.DefaultValue(2)]
		[ProxyArchAttrib.Model(true),ProxyArchAttrib.RangeValueAttribute(0.000000d,1000.000000d),ProxyArchAttrib.Documentation(@"Length of the lead")]
		[ProxyArchAttrib.PropertyStereoType(ProxyArchType.PropertyType.Primitive)]
		public double SizeX
		{
			get
			{
				return _fieldSizeX;
			}
			set
			{
				//If the value does not change, do nothing
				if (_fieldSizeX.Equals(value))
				{
					return;
				}

				using (ProxyArchObj.TransactionScope ts = new ProxyArchObj.TransactionScope(SessionInstance))
				{
					int retries = 0;

					lock (LockObject)
					{
						while (retries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// While there was an error the last time,
								// we will check if the connection is working before
								// trying to call the service again
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									// Force check, this will block until we receive the valid connection info
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
								}
								else
								{
									GetChannel().set_SizeX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldSizeX, ProxyTypes.PropertyId.LeadRectangle_SizeX, this);
									this._fieldSizeX = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance);
							}
							catch (System.Exception e)
							{
								ProxyCommon.Logging.Logger.DoLog("{0}", ProxyCommon.Logging.Logger.LogLevel.Error, e, "LeadRectangle:double SizeX: Got exception!");
								throw;
							}
						} //while
					} // lock

					ts.Commit();
				}
			}
		}
		
		[System.ComponentModel.DefaultValue(0.15)]
		[ProxyArchAttrib.Model(true),ProxyArchAttrib.RangeValueAttribute(0.000000d,1000.000000d),ProxyArchAttrib.Documentation(@"Width of the lead.")]
		[ProxyArchAttrib.PropertyStereoType(ProxyArchType.PropertyType.Primitive)]
		public double SizeY
		{
			get
			{
				return _fieldSizeY;
			}
			set
			{
				//If the value does not change, do nothing
				if (_fieldSizeY.Equals(value))
				{
					return;
				}

				using (ProxyArchObj.TransactionScope ts = new ProxyArchObj.TransactionScope(SessionInstance))
				{
					int retries = 0;

					lock (LockObject)
					{
						while (retries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// While there was an error the last time,
								// we will check if the connection is working before
								// trying to call the service again
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									// Force check, this will block until we receive the valid connection info
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
								}
								else
								{
									GetChannel().set_SizeY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldSizeY, ProxyTypes.PropertyId.LeadRectangle_SizeY, this);
									this._fieldSizeY = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance);
							}
							catch (System.Exception e)
							{
								ProxyCommon.Logging.Logger.DoLog("{0}", ProxyCommon.Logging.Logger.LogLevel.Error, e, "LeadRectangle:double SizeY: Got exception!");
								throw;
							}
						} //while
					} // lock

					ts.Commit();
				}
			}
		}
		
		/// <summary>
		/// The tolerance range, 0 to 100, is also metadata only. This setter does not check it.
		/// </summary>
		[System.ComponentModel.DefaultValue(0.2)]
		[ProxyArchAttrib.Model(true),ProxyArchAttrib.RangeValueAttribute(0.000000d,100.000000d),ProxyArchAttrib.Documentation(@"Permissible length tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.")]
		[ProxyArchAttrib.PropertyStereoType(ProxyArchType.PropertyType.Primitive)]
		public double SizeTolX
		{
			get
			{
				return _fieldSizeTolX;
			}
			set
			{
				//If the value does not change, do nothing
				if (_fieldSizeTolX.Equals(value))
				{
					return;
				}

				using (ProxyArchObj.TransactionScope ts = new ProxyArchObj.TransactionScope(SessionInstance))
				{
					int retries = 0;

					lock (LockObject)
					{
						while (retries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// While there was an error the last time,
								// we will check if the connection is working before
								// trying to call the service again
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									// Force check, this will block until we receive the valid connection info
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
								}
								else
								{
									GetChannel().set_SizeTolX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldSizeTolX, ProxyTypes.PropertyId.LeadRectangle_SizeTolX, this);
									this._fieldSizeTolX = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance);
							}
							catch (System.Exception e)
							{
								ProxyCommon.Logging.Logger.DoLog("{0}", ProxyCommon.Logging.Logger.LogLevel.Error, e, "LeadRectangle:double SizeTolX: Got exception!");
								throw;
							}
						} //while
					} // lock

					ts.Commit();
				}
			}
		}
		
		[System.ComponentModel.DefaultValue(0.05)]
		[ProxyArchAttrib.Model(true),ProxyArchAttrib.RangeValueAttribute(0.000000d,100.000000d),ProxyArchAttrib.Documentation(@"Permissible width tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.")]
		[ProxyArchAttrib.PropertyStereoType(ProxyArchType.PropertyType.Primitive)]
		public double SizeTolY
		{
			get
			{
				return _fieldSizeTolY;
			}
			set
			{
				//If the value does not change, do nothing
				if (_fieldSizeTolY.Equals(value))
				{
					return;
				}

				using (ProxyArchObj.TransactionScope ts = new ProxyArchObj.TransactionScope(SessionInstance))
				{
					int retries = 0;

					lock (LockObject)
					{
						while (retries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// While there was an error the last time,
								// we will check if the connection is working before
								// trying to call the service again
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									// Force check, this will block until we receive the valid connection info
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
								}
								else
								{
									GetChannel().set_SizeTolY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldSizeTolY, ProxyTypes.PropertyId.LeadRectangle_SizeTolY, this);
									this._fieldSizeTolY = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance);
							}
							catch (System.Exception e)
							{
								ProxyCommon.Logging.Logger.DoLog("{0}", ProxyCommon.Logging.Logger.LogLevel.Error, e, "LeadRectangle:double SizeTolY: Got exception!");
								throw;
							}
						} //while
					} // lock

					ts.Commit();
				}
			}
		}
		
		/// <summary>
		/// DefaultValue is null here because Color has no literal default, and the field starts as
		/// Color.Empty.
		/// </summary>
		[ProxyArchAttrib.Model(true),ProxyArchAttrib.Documentation(@"Color of the lead."),System.ComponentModel.DefaultValue((string)null)]
		[ProxyArchAttrib.PropertyStereoType(ProxyArchType.PropertyType.Primitive)]
		public System.Drawing.Color Color
		{
			get
			{
				return _fieldColor;
			}
			set
			{
				//If the value does not change, do nothing
				if (_fieldColor == value)
				{
					return;
				}

				using (ProxyArchObj.TransactionScope ts = new ProxyArchObj.TransactionScope(SessionInstance))
				{
					int retries = 0;

					lock (LockObject)
					{
						while (retries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// While there was an error the last time,
								// we will check if the connection is working before
								// trying to call the service again
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									// Force check, this will block until we receive the valid connection info
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
								}
								else
								{
									GetChannel().set_Color_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldColor, ProxyTypes.PropertyId.LeadRectangle_Color, this);
									this._fieldColor = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance);
							}
							catch (System.Exception e)
							{
								ProxyCommon.Logging.Logger.DoLog("{0}", ProxyCommon.Logging.Logger.LogLevel.Error, e, "LeadRectangle:System.Drawing.Color Color: Got exception!");
								throw;
							}
						} //while
					} // lock

					ts.Commit();
				}
			}
		}

        #endregion        // Public Properties
		
        #region Overridden methods
        
        /// <summary>
        /// This method is called when the Association ID of this instance has been updated to a new value.
        /// </summary>
        /// <remarks>
        /// This method notifies the instance that an association id was changed to a new value.
        /// </remarks>
        protected override void OnUpdatedAssociation()
        {
            // Simple output for entering the method
            if (ProxyCommon.Logging.Logger.IsDebugEnabled)
            {
                ProxyCommon.Logging.Logger.DoLog("{0}", "Starting LeadRectangle.OnUpdatedAssociation()");
            }

            int retries = 0;

            lock (LockObject)
            {
                while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While there was an error the last time,
                        // we will check if the connection is working before
                        // trying to call the service again
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // Force check, this will block until we receive the valid connection info
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                        }
                        else
                        {
                            // The association id is sent as an int, using the value of _aid at the
                            // moment of the call.
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, e, SessionInstance);
                    }
                    catch (System.Exception e)
                    {
                        ProxyCommon.Logging.Logger.DoLog("{0}", ProxyCommon.Logging.Logger.LogLevel.Error, e, "LeadRectangle.OnUpdatedAssociation(): Got exception!");
                        throw;
                    }
                }
            }
        }

        #endregion        // Overridden methods

        #region Internal methods
        
        /// <summary>
        /// Returns the channel needed to communicate with the DataServices.
        /// </summary>
        /// <returns>The service channel.</returns>
        private ProxyContracts.Service.Business.Objects.ILeadRectangle GetChannel()
        {
            // The channel is looked up from the session on every call, so it matches the session
            // of this instance.
            return ProxyArchObj.SessionManager.GetChannel<ProxyContracts.Service.Business.Objects.ILeadRectangle>("ILeadRectangle", SessionInstance);
        }

        /// <summary>
        /// Returns the channel object to access this instance.
        /// </summary>
        /// <returns>The channel object.</returns>
        object ProxyArch.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// Handles the creation of sub-objects by the server.
        /// </summary>
        /// <param name="notificationCreate">The notification.</param>
        internal override void ProcessCreateNotification(ProxyContracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // The association id is read here but not used. All create handling goes to the custom
            // hook.
            int nAid = notificationCreate.AID_Int;
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Handles the deletion of a sub-object of this instance.
        /// </summary>
        /// <param name="nDeleteSubObjectOid">The OID for the object that needs to be removed from a sub-object collection of this instance.</param>
        /// <returns>true if the object was deleted as a direct child object of this instance</returns>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        
        /// <summary>
        /// Handles an update property notification and updates the object properties accordingly.
        /// </summary>
        /// <param name="notificationUpdate">The notification.</param>
		internal override void ProcessUpdateNotification(ProxyContracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// The packets are applied in the order they arrive. Later packets for the same
			// property override earlier ones, as far as SetVersionAndUpdate allows.
			foreach (ProxyContracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{	
                int nVersion = packet.Version;
                // The packet carries the property as an int, and it is cast to PropertyId. Ids
                // this class does not know go to the custom hook in the default branch.
                ProxyTypes.PropertyId instantiationAttributeTypeId = (ProxyTypes.PropertyId)packet.PropertyId_Int;
				switch (instantiationAttributeTypeId)
				{
				
					case ProxyTypes.PropertyId.LeadRectangle_FeatureIsBright:
							// Each packet value is cast to the field type. A packet whose value
							// has a different boxed type throws an InvalidCastException here.
							this.SetVersionAndUpdate(ProxyTypes.PropertyId.LeadRectangle_FeatureIsBright, nVersion, ref _fieldFeatureIsBright, (bool)packet.NewValue);
						break;
					
					case ProxyTypes.PropertyId.LeadRectangle_SizeX:
							this.SetVersionAndUpdate(ProxyTypes.PropertyId.LeadRectangle_SizeX, nVersion, ref _fieldSizeX, (double)packet.NewValue);
						break;
					
					case ProxyTypes.PropertyId.LeadRectangle_SizeY:
							this.SetVersionAndUpdate(ProxyTypes.PropertyId.LeadRectangle_SizeY, nVersion, ref _fieldSizeY, (double)packet.NewValue);
						break;
					
					case ProxyTypes.PropertyId.LeadRectangle_SizeTolX:
							this.SetVersionAndUpdate(ProxyTypes.PropertyId.LeadRectangle_SizeTolX, nVersion, ref _fieldSizeTolX, (double)packet.NewValue);
						break;
					
					case ProxyTypes.PropertyId.LeadRectangle_SizeTolY:
							this.SetVersionAndUpdate(ProxyTypes.PropertyId.LeadRectangle_SizeTolY, nVersion, ref _fieldSizeTolY, (double)packet.NewValue);
						break;
					
					case ProxyTypes.PropertyId.LeadRectangle_Color:
							// Color arrives in its own ColorValue member rather than in NewValue,
							// and it is assigned directly, without the version call the other
							// properties go through.
							this._fieldColor = packet.ColorValue;
						break;
					
					default:
						this.OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}

		//--------------------------------------------------------------------
        #endregion      // Internal methods

        #region ObjectFinding Methods
        
        /// <summary>
        /// Find an Object which is either a child or the Object itself.
        /// </summary>
        /// <param name="nOid">The Oid of the Object to search for</param>
        /// <returns>Returns a BusinessObject Reference or a null if the Object was not found</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObject(int nOid)
        {
            // The int OID is widened to long, so every int value maps to the same number.
            return FindObject((long)nOid);
        }
		/// <see cref=" Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject"/>
        public override ProxyArch.Interfaces.IObject FindObject(long nOid)
        {
            // Simple output for entering the method
            if (ProxyCommon.Logging.Logger.IsDebugEnabled)
            {
                ProxyCommon.Logging.Logger.DoLog("Starting LeadRectangle[{1}]:FindObject({0})", nOid, OID_Long);
            }

            ProxyArch.Interfaces.IObject objFound = null;
            try
            {
                objFound = InternalFindObject(nOid);
                return objFound;
            }
            catch (System.Exception e)
            {
                ProxyCommon.Logging.Logger.DoLog("LeadRectangle.FindObject(): Got exception!", ProxyCommon.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // The finally block logs the outcome even when the search throws. In that case
                // objFound is still null, so the log says not found.
                if (objFound != null)
                {
                    ProxyCommon.Logging.Logger.DoLog("LeadRectangle[{2}].FindObject({0}) found object type: {1}", nOid, objFound.GetType().Name, OID_Long);
                }
                else
                {
                    ProxyCommon.Logging.Logger.DoLog("LeadRectangle[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }
        
        /// <summary>
        /// Find a Object which is either not only child or the Object itself but also childs of childs etc.
        /// </summary>
        /// <param name="nOid">The Oid of the Object to search for</param>
        /// <returns>Returns a BusinessObject Reference or a null if the Object was not found</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }
		/// <see cref=" Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject"/>
        public override ProxyArch.Interfaces.IObject FindObjectDeep(long nOid)
        {
            // Simple output for entering the method
            if (ProxyCommon.Logging.Logger.IsDebugEnabled)
            {
                ProxyCommon.Logging.Logger.DoLog("Starting LeadRectangle[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }

            ProxyArch.Interfaces.IObject objFound = null;
            try
            {
                objFound = InternalFindObjectDeep(nOid);
                return objFound;
            }
            catch (System.Exception e)
            {
                ProxyCommon.Logging.Logger.DoLog("LeadRectangle.FindObjectDeep(): Got exception!", ProxyCommon.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (objFound != null)
                {
                    ProxyCommon.Logging.Logger.DoLog("LeadRectangle[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objFound.GetType().Name, OID_Long);
                }
                else
                {
                    ProxyCommon.Logging.Logger.DoLog("LeadRectangle[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
        }
                
        /// <summary>
        /// Retrieves all the direct child server objects for this instance.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Whether or not to include loaded objects</param>
        /// <param name="nHierarchyLevel">The hierarchy level, where we are in the chain.</param>
        /// <param name="dictServerObjects">The collection used to store the server objects found.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // validate parameters
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            // Simple output for entering the method
            if (ProxyCommon.Logging.Logger.IsDebugEnabled)
            {
                ProxyCommon.Logging.Logger.DoLog("Starting LeadRectangle[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception e)
            {
                ProxyCommon.Logging.Logger.DoLog("LeadRectangle.GetChildServerObjects(): Got exception!", ProxyCommon.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // This log runs in finally, so it reports the dictionary count even after an
                // exception.
                ProxyCommon.Logging.Logger.DoLog("LeadRectangle[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }
        
        /// <summary>
        /// Retrieves all the child sub objects.
        /// </summary>
        /// <param name="childObjects">The collection used to store the sub-objects found.</param>
        public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            // validate parameters
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception e)
            {
                ProxyCommon.Logging.Logger.DoLog("LeadRectangle.GetChildSubObjects(): Got exception!", ProxyCommon.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }
                    
        /// <summary>
        /// Find a Object which is either a server object 
        /// </summary>
        /// <param name="nOid">The Oid of the Object to search for</param>
        /// <returns>Returns a BusinessObject Reference or a null if the Object was not found</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

		/// <see cref=" Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject"/>
        public override ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            // Simple output for entering the method
            if (ProxyCommon.Logging.Logger.IsDebugEnabled)
            {
                ProxyCommon.Logging.Logger.DoLog("Starting LeadRectangle[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            ProxyArch.Interfaces.IObject objFound = null;
            try
            {
                objFound = InternalFindServerObject(nServerObjectId);
                return objFound;
            }
            catch (System.Exception e)
            {
                ProxyCommon.Logging.Logger.DoLog("LeadRectangle.FindServerObject(): Got exception!", ProxyCommon.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (objFound != null)
                {
                    ProxyCommon.Logging.Logger.DoLog("LeadRectangle[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objFound.GetType().Name, OID_Long);
                }
                else
                {
                    ProxyCommon.Logging.Logger.DoLog("LeadRectangle[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }

        /// <summary>
        /// Returns true if the specified OID is referenced by the object hierarchy.
        /// </summary>
        /// <param name="nOid">OID to find.</param>
        /// <returns>true if found, else false.</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }
        
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject.IsReferencedInHierarchy" />
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // Simple output for entering the method
            if (ProxyCommon.Logging.Logger.IsDebugEnabled)
            {
                ProxyCommon.Logging.Logger.DoLog("Starting LeadRectangle[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }

            // This starts as false, so the finally log reports false when the search throws.
            Boolean fIsReferenced = false;

            try
            {
                fIsReferenced = InternalIsReferencedInHierarchy(nOid);
                return fIsReferenced;
            }
            catch (System.Exception e)
            {
                ProxyCommon.Logging.Logger.DoLog("LeadRectangle.IsReferencedInHierarchy(): Got exception!", ProxyCommon.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                ProxyCommon.Logging.Logger.DoLog("LeadRectangle[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, fIsReferenced, OID_Long);
            }
         }
        
        #endregion ObjectFinding Methods

        #region IUndo method

        /// <see cref="ProxyArch.Interfaces.IUndo" />
        void ProxyArch.Interfaces.IUndo.Undo(ProxyArchRollback.UndoOperation operation)
        {
            // Only the first property of the undo operation is used. An operation from one setter
            // holds exactly one property.
            ProxyArchRollback.UndoProperty fProp = operation[0];

            ProxyTypes.PropertyId i_PropertyId = fProp.Id;
            object i_OrigValue = fProp.Value;

            // Undo?
            switch (i_PropertyId)
            {


				case ProxyTypes.PropertyId.LeadRectangle_FeatureIsBright:
					ProxyCommon.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + i_PropertyId.ToString() + "] Value ] [" + _fieldFeatureIsBright.ToString() + "] Orig Value = [" + (i_OrigValue == null ? null : i_OrigValue.ToString()) + "].", "Undo");
					// The current value is kept before the field is overwritten, so the two values
					// are swapped. For example, undoing a change of SizeX from 2 to 3 sets the
					// field back to 2 and leaves 3 in i_OrigValue.
					object fieldFeatureIsBright = this._fieldFeatureIsBright;
					// The unboxing cast must match the field type exactly. A boxed value of a
					// different type throws an InvalidCastException.
					this._fieldFeatureIsBright = (bool)i_OrigValue;
					i_OrigValue = fieldFeatureIsBright;
					break;
				
				case ProxyTypes.PropertyId.LeadRectangle_SizeX:
					ProxyCommon.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + i_PropertyId.ToString() + "] Value ] [" + _fieldSizeX.ToString() + "] Orig Value = [" + (i_OrigValue == null ? null : i_OrigValue.ToString()) + "].", "Undo");
					object fieldSizeX = this._fieldSizeX;
					this._fieldSizeX = (double)i_OrigValue;
					i_OrigValue = fieldSizeX;
					break;
				
				case ProxyTypes.PropertyId.LeadRectangle_SizeY:
					ProxyCommon.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + i_PropertyId.ToString() + "] Value ] [" + _fieldSizeY.ToString() + "] Orig Value = [" + (i_OrigValue == null ? null : i_OrigValue.ToString()) + "].", "Undo");
					object fieldSizeY = this._fieldSizeY;
					this._fieldSizeY = (double)i_OrigValue;
					i_OrigValue = fieldSizeY;
					break;
				
				case ProxyTypes.PropertyId.LeadRectangle_SizeTolX:
					ProxyCommon.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + i_PropertyId.ToString() + "] Value ] [" + _fieldSizeTolX.ToString() + "] Orig Value = [" + (i_OrigValue == null ? null : i_OrigValue.ToString()) + "].", "Undo");
					object fieldSizeTolX = this._fieldSizeTolX;
					this._fieldSizeTolX = (double)i_OrigValue;
					i_OrigValue = fieldSizeTolX;
					break;
				
				case ProxyTypes.PropertyId.LeadRectangle_SizeTolY:
					ProxyCommon.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + i_PropertyId.ToString() + "] Value ] [" + _fieldSizeTolY.ToString() + "] Orig Value = [" + (i_OrigValue == null ? null : i_OrigValue.ToString()) + "].", "Undo");
					object fieldSizeTolY = this._fieldSizeTolY;
					this._fieldSizeTolY = (double)i_OrigValue;
					i_OrigValue = fieldSizeTolY;
					break;
				
				case ProxyTypes.PropertyId.LeadRectangle_Color:
					ProxyCommon.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + i_PropertyId.ToString() + "] Value ] [" + _fieldColor.ToString() + "] Orig Value = [" + (i_OrigValue == null ? null : i_OrigValue.ToString()) + "].", "Undo");
					object fieldColor = this._fieldColor;
					// Undo writes only the local field. No service call is made here.
					this._fieldColor = (System.Drawing.Color)i_OrigValue;
					i_OrigValue = fieldColor;
					break;
				
                default:
                    // Unknown property ids go to the custom hook, which returns the value to keep.
                    i_OrigValue = OnCustomUndo(i_PropertyId, i_OrigValue);
                    break;
            }
        }

        #endregion        // IUndo methods

        #region Internal Methods for finding objects.

        /// <summary>
        /// Finds the object given the specified Oid.
        /// </summary>
        /// <param name="nOid">The Oid of the Object to search for </param>
        /// <returns>Returns a BusinessObject Reference or a null if the Object was not found</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject.InternalFindObject" />
        public override ProxyArch.Interfaces.IObject InternalFindObject(long nOid)
        {
            try
            {

				// An object matches itself first. Only otherwise is the search passed on to the
				// hook.
				if(this.OID_Long == nOid)
				{
					return this;
				}

                return OnInternalFindObject(nOid);
            }
            catch (System.Exception e)
            {
                ProxyCommon.Logging.Logger.DoLog("LeadRectangle.InternalFindObject(): Got exception!", ProxyCommon.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        /// <summary>
        /// Finds the object given the specified Oid.
        /// </summary>
        /// <param name="nOid">The Oid of the Object to search for </param>
        /// <returns>Returns a BusinessObject Reference or a null if the Object was not found</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject.InternalFindObjectDeep" />
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {

				if(this.OID_Long == nOid)
				{
					return this;
				}

				return OnInternalFindObjectDeep(nOid);
            }
            catch (System.Exception e)
            {
                ProxyCommon.Logging.Logger.DoLog("LeadRectangle.InternalFindObjectDeep(): Got exception!", ProxyCommon.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        /// <summary>
        /// Search the OID for all the direct child objects of this Object.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Whether or not to include loaded objects</param>
        /// <param name="nHierarchyLevel">The hierarchy level, where we are in the chain.</param>
        /// <param name="dictServerObjects">The collection to store the found objects.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The hierarchy level is raised by one before the children are visited. A call at
                // level 0 hands level 1 to the hook.
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception e)
            {
                ProxyCommon.Logging.Logger.DoLog("LeadRectangle.InternalGetChildServerObjects(): Got exception!", ProxyCommon.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        /// <summary>
        /// Search the OID for all the direct child objects of this Object.
        /// </summary>
        /// <param name="childObjects">The collection to store the found objects.</param>
        public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            try
            {
				// The instance adds itself before its children, so the list always holds at least
				// this object.
				childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception e)
            {
                ProxyCommon.Logging.Logger.DoLog("LeadRectangle.InternalGetChildSubObjects(): Got exception!", ProxyCommon.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        /// <summary>
        /// Searches the Object for the given OID in this server object and its server child objects.
        /// </summary>
        /// <param name="nServerObjectId">The server object Id to search for.</param>
        /// <returns>Returns a reference to the found Object or Null.</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
		/// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject.InternalFindServerObject" />
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // The search for a server object is passed straight to the hook, without a check
                // against this instance.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception e)
            {
                ProxyCommon.Logging.Logger.DoLog("LeadRectangle.InternalFindServerObject(): Got exception!", ProxyCommon.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        /// <summary>
        /// Recursively searches the Object for a reference to the OID.
        /// This search goes thru all server objects in the hierarchy.
        /// </summary>
        /// <param name="nOid">The Oid of the Object to search for.</param>
        /// <returns>Returns true if a reference was found, else false.</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject.InternalIsReferencedInHierarchy" />
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {

				// The object counts as referenced when its own OID matches.
				if(this.OID_Long == nOid)
				{
					return true;
				}

                return OnInternalIsReferencedInHierarchy(nOid);
			}
            catch (System.Exception e)
            {
                ProxyCommon.Logging.Logger.DoLog("LeadRectangle.InternalIsReferencedInHierarchy(): Got exception!", ProxyCommon.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        //--------------------------------------------------------------------
        #endregion      // Internal Methods for finding objects.
    }
}
