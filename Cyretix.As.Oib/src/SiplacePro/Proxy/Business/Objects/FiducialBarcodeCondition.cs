#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Business level FiducialBarcodeCondition Proxy object.  This class provides all the property get/set methods and methods that are exposed on SiplacePro Business level FiducialBarcodeCondition objects. (see CYRETIX SRS documentation)
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1649:FileHeaderFileNameDocumentationMustMatchTypeName", Justification = "Done by CodeSmith.")]
    [System.SerializableAttribute()]
    public sealed class FiducialBarcodeCondition : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        /// <summary>
        /// Minimum length which the barcode string must have.
        /// </summary>
        private int _fieldMinLength;

        /// <summary>
        /// Maximum length a barcode a barcode can have.
        /// </summary>
        private int _fieldMaxLength;

        /// <summary>
        /// Textual condition
        /// </summary>
        private FiducialBarcodeConditionText _fieldText;
        
        #region BusinessRuleCheck

        /// <summary>
        /// Method which is called automatically by the setter of MinLength.
        /// </summary>
        private void OnBusinessRuleCheckSetMinLength()
        {
            // The grandparent is tried first. The direct parent is checked only if that cast
            // yields null.
            var parentFidShapeBarcode = this.Parent?.Parent as FidShapeBarcode;
            if (parentFidShapeBarcode != null)
            {
                // Any MinLength change makes the owning barcode shape re-evaluate its rules. If no
                // such shape is found, nothing is reloaded.
                parentFidShapeBarcode.BusinessRuleReload();
            }
            else 
			{
				var parentFiducialBarcodeRule = this.Parent as FidShapeBarcode;
				if (parentFiducialBarcodeRule != null)
				{
				    parentFiducialBarcodeRule.BusinessRuleReload();
		        }
			}
        }

        /// <summary>
        /// Method which is called automatically by the setter of MaxLength.
        /// </summary>
        private void OnBusinessRuleCheckSetMaxLength()
        {
            // Same parent lookup as for MinLength.
            var parentFidShapeBarcode = this.Parent?.Parent as FidShapeBarcode;
            if (parentFidShapeBarcode != null)
            {
                parentFidShapeBarcode.BusinessRuleReload();
            }
            else 
			{
				var parentFiducialBarcodeRule = this.Parent as FidShapeBarcode;
				if (parentFiducialBarcodeRule != null)
				{
				    parentFiducialBarcodeRule.BusinessRuleReload();
		        }
			}
        }

        /// <summary>
        /// Method which is called automatically by the setter of Text.
        /// </summary>
        private void OnBusinessRuleCheckSetText()
        {
            // Same parent lookup as for MinLength; it runs after every Text assignment that
            // reaches the server.
            var parentFidShapeBarcode = this.Parent?.Parent as FidShapeBarcode;
            if (parentFidShapeBarcode != null)
            {
                parentFidShapeBarcode.BusinessRuleReload();
            }
            else 
			{
				var parentFiducialBarcodeRule = this.Parent as FidShapeBarcode;
				if (parentFiducialBarcodeRule != null)
				{
				    parentFiducialBarcodeRule.BusinessRuleReload();
		        }
			}
        }

        #endregion

        /// <summary>
		/// Invoked via IDeserialization.  Do not call directly.
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			// The session is taken from the static initializing session, because deserialized
			// objects carry no session reference of their own.
			this.SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
			// Only resource objects are put back into the static cache. Ordinary objects rely on
			// SetParentsAfterDeserialization to rebuild their links.
			if (_session != null && this.IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
			}
			this.SetParentsAfterDeserialization();
		}
		
        #region Constructors
        
        /// <summary>
        /// <para>Creates an instance of the FiducialBarcodeCondition class for this CYRETIX SiplacePro client session.  The instance can be used to invoke FiducialBarcodeCondition methods or raise FiducialBarcodeCondition changed events.</para>
        /// <para>NOTE: This constructor only works when connecting to one SPI adapter.  Please use FiducialBarcodeCondition(ProxyArch.Session session) if you are connecting to more than one adapter.</para>
        /// </summary>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialBarcodeCondition(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FiducialBarcodeCondition()
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FiducialBarcodeCondition()");
			}
			int nRetryAttempt = 0;
			// The lock is held across every retry, including waits in ForceCheckAlive. Other calls
			// on this object block until creation finishes or the retries run out.
			lock (this.LockObject)
			{
				while (nRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// During session initialization the call is attempted even when the
						// service is not yet marked alive.
						if(this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)
						{
							// The server creates the object and returns its DTO. A successful call
							// also marks the service alive again.
							this.LoadData(this.GetChannel().Create());
							this.SessionInstance.IsServiceAlive = true;
							break;
						}
						else
						{
							// ForceCheckAlive receives the retry counter by reference and advances
							// or resets it. The loop ends when it reaches
							// MaxNumberOfRetryAttempts.
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempt);
						}
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						// Communication and socket errors are retried through the shared helper.
						// Every other exception is logged and rethrown at once without retry.
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, this.SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, this.SessionInstance);
					}
					catch(System.Exception ex)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeCondition(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
	    }
			
        /// <summary>
        /// Creates an instance of the FiducialBarcodeCondition class for the specified SiplacePro client session.  The instance can be used to invoke FiducialBarcodeCondition methods or raise FiducialBarcodeCondition changed events.
        /// <param name="session">An instance of Proxy session.</param>
        /// </summary>
        public FiducialBarcodeCondition(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FiducialBarcodeCondition()");
			}
			int nRetryAttempt = 0;
			lock (this.LockObject)
			{
				while (nRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)
						{
							// Same retry protocol as the parameterless constructor, but bound to
							// the session given by the caller.
							this.LoadData(this.GetChannel().Create());
							this.SessionInstance.IsServiceAlive = true;
							break;
						}
						else
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempt);
						}
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, this.SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, this.SessionInstance);
					}
					catch(System.Exception ex)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeCondition(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Constructor for a server object.
		/// </summary>
        /// <param name="data">The data transfer object representing an instance of a server object.</param>
        /// <param name="parent">The parent proxy object.</param>
        /// <param name="session">Current <see cref="Architecture.Objects.Session"/> from which the object is to be created.</param>
		internal FiducialBarcodeCondition(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeCondition data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			// Server-object constructor: parent is set before LoadData, so cache registration
			// inside LoadData already knows the parent.
			this.SetParent(parent, true, true);
			this.LoadData(data);
			this.AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// Constructor for a non-server object that is a child of another object.
		/// </summary>
		/// <param name="data">The data transfer object representing an instance of a server object.</param>
		/// <param name="parent">The parent proxy object.</param>
		/// <param name="aid">The parent which holds the non-server object collection or reference.</param>
		///  <param name="session">Current <see cref="Architecture.Objects.Session"/> from which the object is to be created.</param>
		internal FiducialBarcodeCondition(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeCondition data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			this.SetParent(parent, false, true);
			this.LoadData(data);
			// The association id is stored after LoadData, so LoadData cannot see it.
			// OnUpdatedAssociation later sends it to the server.
			this._aid = aid;
			this.AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// Constructor for a newly created non-server object.
		/// </summary>
		/// <param name="parent">The parent proxy object.</param>
		///  <param name="notificationCreate">Notification with which the object was to be created.</param>
		///  <param name="session">Current <see cref="Architecture.Objects.Session"/> from which the object is to be created.</param>
		internal FiducialBarcodeCondition(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session, notificationCreate)
		{
			this.SetParent(parent, false, true);
			this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.FiducialBarcodeCondition);
		    
            //New object was created, need to update again, just in case there where changes between now and reading the DTO object.
		    if (notificationCreate.NotificationUpdate != null)
		    {
		        this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
		    }
		    //End of update

		    this.IsLoaded = true;
			this.AddToServerObjectSubObjectCache(parent);
		}
        
        /// <summary>
		/// Constructor for a non-server null object that is a child of another object.
		/// </summary>
		/// <param name="parent">The parent proxy object.</param>
		/// <param name="aid">The parent which holds the non-server object collection or reference.</param>
		///  <param name="session">Current <see cref="Architecture.Objects.Session"/> from which the object is to be created.</param>
		internal FiducialBarcodeCondition(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
	    	// Null-object constructor: there is no DTO, so the OID stays unset and IsLoaded is
	    	// forced true.
	    	this.SetParent(parent, false, true);
			this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.FiducialBarcodeCondition);
			this._aid = aid;
		    this.IsLoaded = true;
			this.AddToServerObjectSubObjectCache(parent);
		}
		
		#endregion
				
		#region LoadDataFromBase
		
		/// <summary>
		/// Loads an instance of the object defined in CCB File by calling its 
		/// appropriate LoadData method.
		/// </summary>
		/// <param name="data">Object which makes an instance of SiplacePro client session CCB file</param>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// A DTO of another type is ignored silently.
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeCondition objectData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeCondition;
			if (objectData != null)
			{
				this.LoadData(objectData);
			}
		}
		
		#endregion
		
		#region LoadData

		/// <summary>
		/// Loads the FiducialBarcodeCondition object state with an FiducialBarcodeCondition data transfer object.
		/// </summary>
		/// <param name="data"> The FiducialBarcodeCondition data transfer object.</param>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeCondition data)
		{
			lock (this.LockObject)
			{
				// A resource object that is already loaded is never reloaded from a DTO. This
				// keeps the shared instance registered in the static cache stable.
				if (this.IsLoaded && this.IsResourceObject)
				{
					return;
				}
			Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading FiducialBarcodeCondition with OID: {0}", data.OID_Long);


			// mark object as loading to prevent concurrent load
			this.IsLoaded = false;
			// check if oid is in dictionary
			if (data.OID_Long < 0 && this.SessionInstance.MapOids.ContainsKey(data.OID_Long))
			{
				// if so, update oid
				data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
			}
			// update oid
			this.SetOid(data.OID_Long);

			// load data from base
			base.LoadData(data);
			
			// update object cache
			this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long,this);

			// update all single properties
			_fieldMinLength = data.MinLength;
			_fieldMaxLength = data.MaxLength;
			
			// update aggregation properties
			if (data.Text != null)
			{
				// The existing Text is reused only when both OID and object type match the
				// incoming data. A match on OID alone is not enough, and a mismatch builds or
				// fetches a different proxy instead of overwriting the old one in place.
				if (_fieldText != null && _fieldText.OID_Long == data.Text.OID_Long && (int) _fieldText.ObjectType == data.Text.ObjectType_Int)
				{
					// update existing value
					_fieldText.LoadData(data.Text);
				}
				else
				{
					// create new value (dont create parent/child relationship. This is done locally later when Parent of Text gets set)
					_fieldText = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeConditionText, FiducialBarcodeConditionText>(SessionInstance, data.Text, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.FiducialBarcodeCondition_m_spText, false);
				}
			}
			else // set aggregation to null
			{
				// A null Text in the DTO clears the field without detaching the previous Text from
				// its parent or cache.
				_fieldText = null;
			}
	

			if(this.IsResourceObject)
			{
				// Resource objects also go into the static non-server cache, which deserialization
				// later uses to find them.
				this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long,this);
			}


			// mark object with its type
			this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.FiducialBarcodeCondition);
			
			// The hook sees the fully loaded fields but runs while IsLoaded is still false.
			OnLoadDataComplete(data);
			// mark object as loaded
			this.IsLoaded = true;
			}
		}
		
		#endregion
		
		#region Reload
		
        /// <summary>
        /// Synchronizes the properties of the object with the properties of an object that already exists on the server.
        /// </summary>
		public override void Reload()
		{
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FiducialBarcodeCondition.Reload()");
			}
			int nRetryAttempt = 0;
			lock (this.LockObject)
			{
				while (nRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)
						{
							// Reload is keyed by this object's OID, its parent id and the owning
							// server object id. Non-server objects are addressed through their
							// server owner.
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeCondition data = this.GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
							// LoadData returns early for an already loaded resource object, so
							// Reload does not refresh such an object.
							this.LoadData(data);
							this.SessionInstance.IsServiceAlive = true;
							break;
						}
						else
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempt);
						}
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, this.SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, this.SessionInstance);
					}
					catch(System.Exception ex)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeCondition.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}
		
		#endregion

        #region Properties		
	

        #region MinLength
        /// <summary>
        /// Minimum length which the barcode string must have.
        /// <P> Stereotypes: Primitive Valid Values: 0 .. 9999999. </p>
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Minimum length which the barcode string must have.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]		
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue( 0, 9999999 )]		
		[System.ComponentModel.DefaultValue(0)]		
		public int MinLength
		{
			get
			{
				return _fieldMinLength;
			}
			set
			{
				if (_fieldMinLength.Equals(value))
				{
					return;
				}
				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int nRetryAttempt = 0;
					lock (this.LockObject)
					{
						while (nRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if(this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)
								{								
									// Sending an identical value is avoided by the early return
									// above. That return means a no-op set also skips the
									// business-rule reload.
									this.GetChannel().set_MinLength_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId  , value);
									// The server call comes first. The old value is recorded for
									// rollback only after the call succeeds, so a failed call
									// leaves neither a rollback entry nor a local change.
									this.RollbackManager.Set(_fieldMinLength, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialBarcodeCondition_MinLength, this);
									_fieldMinLength = value;								
									this.SessionInstance.IsServiceAlive = true;
									break;
								}
								else
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempt);
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, this.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, this.SessionInstance);
							}
							catch(System.Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeCondition:int MinLength: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}					
					// Commit is reached only when the loop exits through the break. If the retries
					// run out, the scope is disposed without commit while the field keeps its old
					// value.
					transactionScope.Commit();
				}
				// This runs after the transaction scope and outside the lock. The parent shape
				// re-checks its rules with the new value already stored.
				this.OnBusinessRuleCheckSetMinLength();
			}
		}
        #endregion
        #region MaxLength
        /// <summary>
        /// Maximum length a barcode a barcode can have.
        /// <P> Stereotypes: Primitive Valid Values: 0 .. 9999999. </p>
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Maximum length a barcode a barcode can have.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]		
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue( 0, 9999999 )]		
		[System.ComponentModel.DefaultValue(0)]		
		public int MaxLength
		{
			get
			{
				return _fieldMaxLength;
			}
			set
			{
				if (_fieldMaxLength.Equals(value))
				{
					return;
				}
				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int nRetryAttempt = 0;
					lock (this.LockObject)
					{
						while (nRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if(this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)
								{								
									this.GetChannel().set_MaxLength_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId  , value);
									// The old value is recorded before the field is overwritten,
									// the same order as MinLength. Undo needs the previous value,
									// not the new one.
									this.RollbackManager.Set(_fieldMaxLength, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialBarcodeCondition_MaxLength, this);
									_fieldMaxLength = value;								
									this.SessionInstance.IsServiceAlive = true;
									break;
								}
								else
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempt);
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, this.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, this.SessionInstance);
							}
							catch(System.Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeCondition:int MaxLength: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}					
					// Commit is skipped if the retry budget is exhausted without success.
					transactionScope.Commit();
				}
				this.OnBusinessRuleCheckSetMaxLength();
			}
		}
        #endregion
        #region Text
		/// <summary>
		/// Textual condition
		/// <P> Stereotypes: Aggregate. </p>
		/// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Textual condition")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate)]		
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]		
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialBarcodeConditionText Text
		{
			get
			{
				return _fieldText;
			}
			set
			{
				// A null current Text never short-circuits, so assigning null to a null Text still
				// calls the server and records a rollback entry.
				if (_fieldText != null && _fieldText.Equals(value))
				{
					return;
				}
				// Validation runs before the transaction opens and before the old Text is
				// detached. A value from another session is rejected before anything changes.
				this.ValidateObjectSessionInstances(value);
				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int nRetryAttempt = 0;
					lock (this.LockObject)
					{
						while (nRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if(this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)
								{
                                    //make sure to trigger "death" of now current class if there will be a new class. Otherwise we have a "Zombie"
                                    //If our old class still has a parent , make sure to notify the parent that no longer contains us
										if(_fieldText != null && (object)_fieldText != (object)value)
										{					
											_fieldText.RemoveFromSubObjectCacheAndSetParentNull();							
										}

                                        if (value != null)
                                        {
                                            // Only the OID crosses the wire. The server links to
                                            // the object by id, not by content.
                                            this.GetChannel().set_Text_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId  , value.OID_Long);
                                            this.RollbackManager.Set(_fieldText, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialBarcodeCondition_Text, this);
                                            _fieldText = value;
                                            // The new Text is parented and cached only after the
                                            // server accepts the link, so a failed call does not
                                            // attach it locally.
                                            _fieldText.SetParent(this, false, true);
                                            _fieldText.AddToServerObjectSubObjectCache(this);
                                        }
                                        else
                                        {
                                            // Clearing sends a null OID. The old Text was already
                                            // detached above.
                                            this.GetChannel().set_Text_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId  , null);
                                            this.RollbackManager.Set(_fieldText, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialBarcodeCondition_Text, this);
                                            _fieldText = null;
                                        }
								this.SessionInstance.IsServiceAlive = true;
								break;
								}
								else
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempt);
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, this.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, this.SessionInstance);
							}
							catch(System.Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeCondition:ProxyBiz.FiducialBarcodeConditionText Text: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}					
					transactionScope.Commit();
				}
				// The rule reload runs even when the new Text is null.
				this.OnBusinessRuleCheckSetText();
			}
		}
        #endregion
		
		#endregion

		#region OnUpdatedAssociation

		/// <summary>
		/// Is called on an object of a sub object cache, when this object was moved to another cache.
		/// </summary>
		protected override void OnUpdatedAssociation() 
		{ 
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FiducialBarcodeCondition.OnUpdatedAssociation()");
			}
			int nRetryAttempt = 0;
			lock (this.LockObject)
			{
				while (nRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(this.SessionInstance.IsServiceAlive || this.SessionInstance.IsInitializing)
						{
							// The first argument is ServerObjectId, not OID_Long. The association
							// id is sent as int.
							this.GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, (int)_aid);
							this.SessionInstance.IsServiceAlive = true;
							break;
						}
						else
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempt);
						}
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, this.SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, this.SessionInstance);
					}
					catch(System.Exception ex)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeCondition.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}
		
		#endregion
		
		#region GetChannel
		
		/// <summary>
		/// Gets WCF FiducialBarcodeCondition Channel Proxy.
		/// </summary>
		/// <returns>WCF FiducialBarcodeCondition Channel Proxy.</returns>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFiducialBarcodeCondition GetChannel()
		{	
		    // A channel is fetched per call from the session manager under the contract name.
		    // Nothing is cached on the instance.
		    return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFiducialBarcodeCondition>("IFiducialBarcodeCondition", this.SessionInstance);
		}
		
		#endregion
		
		#region Implicit IProxy Methods
		
		object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
		{
			// The raw WCF channel is exposed as object for generic callers.
			return (object) this.GetChannel();
		}
		
		#endregion

		#region NotificationProcessing
		
		/// <summary>
		/// Processes create notification.
		/// </summary>
		/// <exception cref="ArgumentOutOfRangeException">Invalid member id</exception>
		/// <param name="notificationCreate">The notification create for this object.</param>
		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{			
            // Only this association id is handled here; any other id goes to
            // OnCustomProcessCreateNotification. A Text is created only when the field is empty or
            // holds an object with OID 0, so a create notification never replaces a Text that
            // already has a real OID.
            if (notificationCreate.AID_Int == 856)
			{
				//handling of multiplicity 0..1 needed because car does not inform client about deleted obj before
				if (_fieldText == null || _fieldText.OID_Long == 0)
				{
					// create text (nothing more to update)
					_fieldText = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FiducialBarcodeConditionText>(SessionInstance, notificationCreate, this);									
				}
			}
            else
            {
                OnCustomProcessCreateNotification(notificationCreate);
            }
		}

		/// <summary>
		/// Processes delete notification for sub object collections or references.
		/// </summary>
		/// <exception cref="ArgumentOutOfRangeException">Invalid member id</exception>
		/// <param name="nDeleteSubObjectOid">The OID for the object being deleted.</param>
		/// <returns>true if the delete notification was processed.  false if it could not be processed and should be passed to the base class for processing.</returns>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			// The OID is read through IObject. Only a delete matching the current Text clears it;
			// other OIDs fall through to the custom handler.
			if (_fieldText != null && ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)_fieldText).OID_Long == nDeleteSubObjectOid)
			{
				// Without a named server parent, the field is cleared but no sub-object is removed
				// from a parent.
				if(this.ServerParentNamed != null) 
				{
					this.ServerParentNamed.RemoveSubObject(_fieldText);
				}				
				_fieldText = null;
				return true;
			}
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Processes update notification.
		/// </summary>
		/// <exception cref="ArgumentOutOfRangeException">Invalid Property Id</exception>
		/// <param name="notificationUpdate">The notification update for this object.</param>
		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
			{
                // The packet version goes to SetVersionAndUpdate along with the value, so the
                // stored version decides whether the new value is applied.
                int version = updatePacket.Version;
				switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId) updatePacket.PropertyId_Int)
				{
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialBarcodeCondition_MinLength:
					// NewValue is unboxed directly to Int32. A packet carrying any other boxed
					// type throws InvalidCastException.
					this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialBarcodeCondition_MinLength, version, ref _fieldMinLength, (System.Int32)updatePacket.NewValue);
					break;					
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialBarcodeCondition_MaxLength:
					this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialBarcodeCondition_MaxLength, version, ref _fieldMaxLength, (System.Int32)updatePacket.NewValue);
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialBarcodeCondition_Text:
					// The Text value arrives as a proxy object and is assigned without the parent
					// or cache handling the setter does.
					this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialBarcodeCondition_Text, version, ref _fieldText, (FiducialBarcodeConditionText) updatePacket.NewValue);
					break;					
				default:
                        // Unknown property ids are passed on, not rejected.
                        OnCustomProcessUpdateNotification(updatePacket);
						break;
				}
			}
		}
		
		#endregion	
		
		#region Internal Methods
		
		#region Internal FindObject Methods
		
		/// <summary>
		/// Gets an CYRETIX object in the object hierarchy given an OID (optimized to only look for direct children)
		/// </summary>
		/// <param name="nOid">The OID to return</param>
		/// <returns>The CYRETIX object for the provided OID or null if the OID is not found.</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
	        // The int overload only widens to long; all logic lives in the long overload.
	        return FindObject((long) nOid);
        }

        /// <inheritdoc/>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnObject = null;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FiducialBarcodeCondition[{1}]:FindObject({0})", nOid, this.OID_Long);
			}
			try
			{
				returnObject = this.InternalFindObject(nOid);
				return returnObject;
			}
			catch (System.Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeCondition.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The outcome is logged without the debug check, so every lookup writes a log
				// line.
				if (returnObject != null)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeCondition[{2}].FindObject({0}) found object type: {1}", nOid, returnObject.GetType().Name, this.OID_Long);
				}
				else
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeCondition[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
				}
			}
		}
		
		/// <summary>
		/// Gets an CYRETIX object in the object hierarchy given an OID
		/// </summary>
		/// <param name="nOid">The OID to return</param>
		/// <returns>The CYRETIX object for the provided OID or null if the OID is not found.</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
	        return FindObjectDeep((long) nOid);
        }

        /// <inheritdoc/>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnObject = null;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FiducialBarcodeCondition[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
			}
			try
			{
				returnObject = this.InternalFindObjectDeep(nOid);
				return returnObject;
			}
			catch (System.Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeCondition.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (returnObject != null)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeCondition[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnObject.GetType().Name, this.OID_Long);
				}
				else
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeCondition[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
				}
			}
		}
		
		#endregion FindObject Methods
		
		#region GetChildServerObjects
			
		/// <summary>
		/// Recursively gets the child server objects of this object (for subscriptions).
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Only include loaded server objects.</param>
		/// <param name="nHierarchyLevel">The hierarchy level of the server object being processed (this object)</param>
		/// <param name="dictServerObjects">Model.Primitive dictionary.</param>
		/// <exception cref="ArgumentNullException">Thrown when dictServerObjects is null.</exception>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			// The null check runs before logging, because the finally block reads
			// dictServerObjects.Count.
			if (dictServerObjects == null)
			{
				throw new System.ArgumentNullException("dictServerObjects");
			}
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FiducialBarcodeCondition[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
			}
			try
			{
				//Pass the buck to internal class.
				this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				return;
			}
			catch (System.Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeCondition.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The count logged is the dictionary's total size, including entries added before
				// this call.
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeCondition[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
			}
		}
		
		/// <summary>
		/// Recursively gets the child non-server objects of this object (for caching new objects just created).
		/// </summary>
		/// <param name="childObjects">List of child non-server objects.</param>
		/// <exception cref="ArgumentNullException">Thrown when childObjects is null.</exception>
		public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			if (childObjects == null)
			{
				throw new System.ArgumentNullException("childObjects");
			}
			try
			{
				//Pass the buck to internal class.
				this.InternalGetChildSubObjects(childObjects);
			}
			catch (System.Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeCondition.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		#endregion GetChildServerObjects
		
		#region FindServerObject
		
		/// <summary>
		/// Gets a server object in the object hierarchy given a server object id.
		/// </summary>
		/// <param name="nServerObjectId">Server object id.</param>
		/// <returns>Server object if found else null.</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
	        return FindServerObject((long) nServerObjectId);
        }

        /// <inheritdoc/>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnObject = null;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FiducialBarcodeCondition[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
			}
			try
			{
				returnObject = this.InternalFindServerObject(nServerObjectId);
				return returnObject;
			}
			catch (System.Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeCondition.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (returnObject != null)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeCondition[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnObject.GetType().Name, this.OID_Long);
				}
				else
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeCondition[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
				}
			}
		}
		
		#endregion FindServerObject
		
		#region IsReferencedInHierarchy
		
		/// <summary>
		/// Gets whether the requesting propery id is referenced in this object hierarchy.
		/// </summary>
		/// <param name="nOid">The requesting object.</param>
		/// <returns>True if referenced else False.</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
	        return IsReferencedInHierarchy((long) nOid);
        }

        /// <inheritdoc/>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool blnReturnValue = false;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FiducialBarcodeCondition[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
			}
			try
			{
				blnReturnValue = this.InternalIsReferencedInHierarchy(nOid);
				return blnReturnValue;
			}
			catch (System.Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeCondition.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// This also logs unconditionally, even when an exception is propagating, in which
				// case it shows false.
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeCondition[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, blnReturnValue, this.OID_Long);
			}
		}
		
		#endregion
		
		#endregion Internal Methods

        /// <summary>
        /// Called when an operation is undone.
        /// </summary>
        /// <param name="operation">The operation.</param>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
        {
            // Only the first property in the operation is processed; any further entries are
            // ignored here.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty undoProperty = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = undoProperty.Id;
            object value = undoProperty.Value;

            switch (propertyId)
            {
            #region Process I set commands
			    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialBarcodeCondition_MinLength:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] " + "Value ] [" + this._fieldMinLength.ToString() + "] " + "Orig Value = [" + (value is null ? "" : value.ToString()) + "].", "Undo");
                    // The current value is swapped into value, so the same undo entry can reapply
                    // it. For example, with MinLength 5 and a recorded value of 3, the field
                    // becomes 3 and value holds 5.
                    object undoObject = _fieldMinLength;
                    _fieldMinLength = (int) value;
                    value = undoObject;
					break;
			    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialBarcodeCondition_MaxLength:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] " + "Value ] [" + this._fieldMaxLength.ToString() + "] " + "Orig Value = [" + (value is null ? "" : value.ToString()) + "].", "Undo");
                    object undoObject_MaxLength = _fieldMaxLength;
                    _fieldMaxLength = (int) value;
                    value = undoObject_MaxLength;
					break;
			    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialBarcodeCondition_Text:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] " + "Value ] [" + this._fieldText?.ToString() + "] " + "Orig Value = [" + (value is null ? "" : value.ToString()) + "].", "Undo");
					//switching associations to old state is as simple as restore old associations before triggering potentially dependent code (new object might lie in another collection)
					//make sure to trigger "death" of now current class if there will be a new class. Otherwise we have a "Zombie"
					if(_fieldText != null && (object)_fieldText != (object)(FiducialBarcodeConditionText)value)
					{
				        _fieldText.RemoveFromSubObjectCacheAndSetParentNull();
					}		

					object undoObject_Text = _fieldText;
					_fieldText = (FiducialBarcodeConditionText) value;
					// Restoring a non-null Text re-establishes the parent link and cache entry
					// that the setter had removed. A null restore leaves nothing to attach.
					if (_fieldText != null)
					{
						_fieldText.SetParent(this, false, true);
						_fieldText.AddToServerObjectSubObjectCache(this);
					}
					value = undoObject_Text;
					break;
			    #endregion
                default:
                        // Properties not generated here are delegated, and the returned value
                        // replaces value for the redo swap.
                        value = OnCustomUndo(propertyId, value);
                        break;
            }
        }
		
		#region InternalFindObject
		
		/// <summary>
		/// Gets an CYRETIX object in the object hierarchy given an OID (optimized to only look for direct children)
		/// </summary>
		/// <param name="nOid">The OID to return</param>
		/// <returns>The CYRETIX object for the provided OID or null if the OID is not found.</returns>
		/// <exception cref="ArgumentException">Model.Primitive object type is invalid.</exception>
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long) nOid);
		}

        /// <inheritdoc/>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
		{
			try
			{
				// The object itself counts as a match before its children are searched.
				if(nOid == this.OID_Long)
				{
					return this;
				}
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject findObject = null;
				if(_fieldText != null)
				{
					if(_fieldText.OID_Long == nOid)
					{
						return _fieldText;
					}
					// The search descends into Text before asking the custom hook, so a hit in
					// Text takes precedence.
					findObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldText).InternalFindObject(nOid);
					if(findObject != null)
					{
						return findObject;
					}
				}
				findObject = OnInternalFindObject(nOid);
				return findObject;
			}
			catch (System.Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeCondition.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		#endregion InternalFindObject
		
		#region InternalFindObjectDeep
		
		/// <summary>
		/// Gets an CYRETIX object in the object hierarchy given an OID
		/// </summary>
		/// <param name="nOid">The OID to return</param>
		/// <returns>The CYRETIX object for the provided OID or null if the OID is not found.</returns>
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long) nOid);
		}

        /// <inheritdoc/>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject findObject = null;
				if(nOid == this.OID_Long)
				{
					return this;
				}
				 if(_fieldText != null)
				{
					 if(_fieldText.OID_Long == nOid)
					{
						return _fieldText;
					}
					findObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) _fieldText).InternalFindObjectDeep(nOid);
					if(findObject != null)
					{
						return findObject;
					}
				}
				findObject = OnInternalFindObjectDeep(nOid);
				return findObject;
			}
			catch (System.Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeCondition.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		#endregion FindObjectDeep
		
		#region InternalFindServerObject
		
		/// <summary>
		/// Gets a server object in the object hierarchy given a server object id.
		/// </summary>
		/// <param name="nServerObjectId">Server object id.</param>
		/// <returns>Server object if found else null.</returns>
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long) nServerObjectId);
		}

        /// <inheritdoc/>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject findObject = null;
				if(_fieldText != null)
				{
					// This object itself is not a server object, so only Text and the hook are
					// searched.
					findObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) _fieldText).InternalFindServerObject(nServerObjectId);
					if(findObject != null)
					{
						return findObject;
					}
				}
				findObject = OnInternalFindServerObject(nServerObjectId);
				return findObject;
			}
			catch (System.Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeCondition.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		#endregion FindServerObject
		
		#region InternalGetChildServerObjects
		
		/// <summary>
		/// Recursively gets the child server objects of this object (for subscriptions).
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Only include loaded server objects.</param>
		/// <param name="nHierarchyLevel">Hierarchy level of the server object being processed (current object)</param>
		/// <param name="dictServerObjects">ModelParameter dictionary.</param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is incremented once for this object before descending, so Text and the
				// hook see the child level.
				nHierarchyLevel++;

 				// Resource Text objects are shared and skipped, so the subscription walk does not
 				// reach into shared data.
 				if (_fieldText != null && !_fieldText.IsResourceObject)
				{
					((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) _fieldText).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (System.Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeCondition.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		#endregion InternalGetChildServerObjects
		
		#region InternalGetChildSubObjects
		
		/// <summary>
		/// Recursively gets the child non-server objects of this object (for caching new objects just created).
		/// </summary>
		/// <param name="childObjects">List of child non-server objects.</param>
		public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			try
			{
				// This object is added first, so it appears before its descendants.
				childObjects.Add(this);

				// Named and resource Text objects are not collected as sub-objects of this
				// condition.
				if (_fieldText != null && (!_fieldText.IsResourceObject && !_fieldText.IsNamedObject))
				{
					((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) _fieldText).InternalGetChildSubObjects(childObjects);
				}
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (System.Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeCondition.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		#endregion InternalGetChildSubObjects

		#region InternalIsReferencedInHierarchy
		
		/// <summary>
		/// Gets whether the requesting propery id is referenced in this object hierarchy.
		/// </summary>
		/// <param name="nOid">The requesting object.</param>
		/// <returns>True if referenced else False.</returns>
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long) nOid);
		}

        /// <inheritdoc/>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// Reference check order is self, then Text, then Text's hierarchy, then the custom
				// hook.
				if(nOid == this.OID_Long)
				{
					return true;
				}
				if(_fieldText != null)
				{
					if(_fieldText.OID_Long == nOid)
					{
						return true;
					}
					if(((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) _fieldText).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}				
				}	
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (System.Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FiducialBarcodeCondition.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		#endregion IsReferencedInHierarchy
    }
}

#pragma warning restore 1591
